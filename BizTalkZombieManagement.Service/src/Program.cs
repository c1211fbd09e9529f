/*
 * Subscribes to the BizTalk WMI event raised when a service instance is suspended, and keeps the
 * process alive until a console line is read. Each event's InstanceID is parsed, logged and passed
 * to ZombieManagement.ReplayZombieMessage.
 */
using System;
using System.Management;
using BizTalkZombieManagement.Business;

namespace BizTalkZombieManagement.Service
{
    public static class Program
    {
        /// <summary>
        /// Replays each service instance that BizTalk suspends, until Enter is pressed
        /// </summary>
        public static void Main()
        {
            ManagementEventWatcher watcher = new ManagementEventWatcher(new ManagementScope(WmiLogic.Scope), new WqlEventQuery("SELECT * FROM MSBTS_ServiceInstanceSuspendedEvent"));
            // The handler is attached before Start, so no event can arrive while nobody is
            // listening.
            watcher.EventArrived += OnEventArrived;
            watcher.Start();
            Console.ReadLine();
            watcher.Stop();
        }

        private static void OnEventArrived(object sender, EventArrivedEventArgs e)
        {
            try
            {
                // The Guid constructor takes the braced form and the plain hyphenated form alike.
                Guid serviceInstanceId = new Guid((string)e.NewEvent["InstanceID"]);
                LogHelper.WriteInfo(string.Format(ResourceLogic.GetString("EventArrived"), serviceInstanceId));
                ZombieManagement.ReplayZombieMessage(serviceInstanceId);
            }
            catch (Exception ex)
            {
                // Only the exception's message is logged and the handler returns normally, so a
                // failed instance ends here and later events are still handled.
                LogHelper.WriteInfo(ex.Message);
            }
        }
    }
}
