using System;
using System.Collections.Concurrent;
using System.Threading;
using cashier_common.util;

namespace cashier_plug.util.PrintModel
{
    /// <summary>
    /// The print queue: one worker thread prints the queued tickets in turn, Config.setting.PrintNum
    /// copies of each.
    /// </summary>
    public class QueueThread
    {
        private static readonly QueueThread _instance = new QueueThread();
        private readonly BlockingCollection<PrintTicketEntity> _queue = new BlockingCollection<PrintTicketEntity>();

        private QueueThread()
        {
            new Thread(Work) { IsBackground = true, Name = "PrintQueue" }.Start();
        }

        /// <summary>
        /// The queue; its worker starts with the first call.
        /// </summary>
        public static QueueThread Instance()
        {
            return _instance;
        }

        /// <summary>
        /// Queues a ticket.
        /// </summary>
        public void EnqueueTask(PrintTicketEntity entity)
        {
            _queue.Add(entity);
        }

        private void Work()
        {
            foreach (var entity in _queue.GetConsumingEnumerable())
            {
                try
                {
                    for (int i = 0; i < Config.setting.PrintNum; i++)
                    {
                        PrintOrder.Instance.Queue_PrintTicket(entity);
                    }
                }
                catch (Exception ex)
                {
                    Logger.Default.Error("[QueueThread]", ex);
                }
            }
        }
    }
}
