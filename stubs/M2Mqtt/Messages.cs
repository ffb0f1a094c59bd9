// Stands in for the M2Mqtt library's message event arguments (uPLibrary.Networking.M2Mqtt.Messages).
using System;

namespace uPLibrary.Networking.M2Mqtt.Messages
{
    /// <summary>
    /// A message the broker delivered.
    /// </summary>
    public class MqttMsgPublishEventArgs : EventArgs
    {
        /// <summary>Arguments of one delivered message.</summary>
        public MqttMsgPublishEventArgs(string topic, byte[] message, bool dupFlag, byte qosLevel, bool retain)
        {
            Topic = topic;
            Message = message;
            DupFlag = dupFlag;
            QosLevel = qosLevel;
            Retain = retain;
        }

        /// <summary>Topic the message was published on.</summary>
        public string Topic { get; private set; }

        /// <summary>Payload.</summary>
        public byte[] Message { get; private set; }

        /// <summary>True when the broker sends it again.</summary>
        public bool DupFlag { get; private set; }

        /// <summary>Quality of service of the delivery.</summary>
        public byte QosLevel { get; private set; }

        /// <summary>True for a retained message.</summary>
        public bool Retain { get; private set; }
    }

    /// <summary>
    /// A subscription the broker acknowledged.
    /// </summary>
    public class MqttMsgSubscribedEventArgs : EventArgs
    {
        /// <summary>Arguments of one SUBACK.</summary>
        public MqttMsgSubscribedEventArgs(ushort messageId, byte[] grantedQoSLevels)
        {
            MessageId = messageId;
            GrantedQoSLevels = grantedQoSLevels;
        }

        /// <summary>Id of the SUBSCRIBE acknowledged.</summary>
        public ushort MessageId { get; private set; }

        /// <summary>QoS granted per topic.</summary>
        public byte[] GrantedQoSLevels { get; private set; }
    }
}
