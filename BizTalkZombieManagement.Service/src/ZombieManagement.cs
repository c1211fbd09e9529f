/*
 * Saves the zombie messages of one orchestration instance, then terminates that instance.
 * ReplayZombieMessage looks up the message ids through WMI and passes them to SaveMessages, which
 * writes each body to the configured transport layer. Termination runs only after SaveMessages
 * returns, so an exception while saving leaves the instance in place.
 */
using System;
using System.Collections.Generic;
using System.Text;
using BizTalkZombieManagement.Business;

namespace BizTalkZombieManagement.Service
{
    public static class ZombieManagement
    {
        /// <summary>
        /// Replay/resume zombies messages in a specified orchestrations
        /// </summary>
        /// <param name="serviceInstanceId">The root serviceId of the zombie Orchestrations</param>
        public static void ReplayZombieMessage(Guid serviceInstanceId)
        {
            // Stays false when no message is found, so the instance is then not terminated.
            bool bDeleteZombie = false;
            //Get Zombies messages
            WmiLogic wmi = new WmiLogic();
            BTArtifactLogic btArtifact = new BTArtifactLogic();
            // The results are read afterwards from this same object's MessageFound and
            // ListMessageId, so this call must come first.
            wmi.GetZombieMessage(serviceInstanceId);
            if (wmi.MessageFound)
            {
                bDeleteZombie = true;
                LogHelper.WriteInfo(string.Format(ResourceLogic.GetString("Zombie_Found"), serviceInstanceId));
                SaveMessages(serviceInstanceId, wmi.ListMessageId, btArtifact);
            }
            else
            {
                LogHelper.WriteInfo(string.Format(ResourceLogic.GetString("No_Zombie_Found"), serviceInstanceId));
            }
            if (bDeleteZombie)
            {
                LogHelper.WriteInfo(string.Format(ResourceLogic.GetString("Delete_Zombie_Orchestration")));
                //Delete zombie Orchestration
                WmiLogic.TerminateOrchestration(serviceInstanceId);
            }
        }

        private static void SaveMessages(Guid serviceInstanceId, IEnumerable<Guid> messageIds,BTArtifactLogic btArtifact)
        {
            LogHelper.WriteInfo(ResourceLogic.GetString("SavingMessage"));
            //getting Right layer to save the message
            Contracts.CustomInterfaces.ITransportLayer transportLayer = ConfigParameter.GettingTheRightLayer();
            string msgBody;
            //Writing Messages in the Right Transport layer
            foreach (Guid id in messageIds )
            {
                //get the message body
                msgBody = btArtifact.GetMessageBodyByMessageId(id,serviceInstanceId);
                // Each body is sent together with its own message id.
                transportLayer.SendMessage(msgBody,id);
                // Called once per message sent.
                PerfCounterAsync.UpdateStatistic();
            }
            LogHelper.WriteInfo(ResourceLogic.GetString("SavedMessage"));
        }
    }
}
