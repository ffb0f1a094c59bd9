// Stands in for the M2Mqtt library's MqttCommunicationException (uPLibrary.Networking.M2Mqtt.Exceptions).
using System;

namespace uPLibrary.Networking.M2Mqtt.Exceptions
{
    /// <summary>
    /// The connection to the broker failed or was lost.
    /// </summary>
    public class MqttCommunicationException : Exception
    {
        /// <summary>Wraps the network error.</summary>
        public MqttCommunicationException(Exception e) : base(e.Message, e)
        {
        }
    }
}
