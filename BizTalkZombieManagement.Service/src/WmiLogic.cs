/*
 * Queries BizTalk's WMI namespace. GetZombieMessage gathers the message instance ids of one
 * service instance and keeps them, with a found flag, on the object until the next call replaces
 * both, so it must run before either property is read. TerminateOrchestration calls Terminate on
 * matching service instances.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace BizTalkZombieManagement.Business
{
    public class WmiLogic
    {
        internal const string Scope = @"root\MicrosoftBizTalkServer";

        public bool MessageFound { get; private set; }

        public IEnumerable<Guid> ListMessageId { get; private set; }

        public void GetZombieMessage(Guid serviceInstanceId)
        {
            List<Guid> ids = new List<Guid>();
            // The B format writes the GUID in braces with hyphens, the form used in the WHERE
            // clause.
            string query = string.Format("SELECT * FROM MSBTS_MessageInstance WHERE ServiceInstanceID = '{0:B}'", serviceInstanceId);
            foreach (ManagementObject message in new ManagementObjectSearcher(Scope, query).Get())
            {
                ids.Add(new Guid((string)message["MessageInstanceID"]));
            }
            ListMessageId = ids;
            // An instance with no messages leaves an empty list and MessageFound false.
            MessageFound = ids.Count > 0;
        }

        public static void TerminateOrchestration(Guid serviceInstanceId)
        {
            // No match terminates nothing, and every match is terminated.
            string query = string.Format("SELECT * FROM MSBTS_ServiceInstance WHERE InstanceID = '{0:B}'", serviceInstanceId);
            foreach (ManagementObject instance in new ManagementObjectSearcher(Scope, query).Get())
            {
                instance.InvokeMethod("Terminate", null);
            }
        }
    }
}
