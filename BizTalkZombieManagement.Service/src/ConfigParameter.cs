using System.Configuration;
using BizTalkZombieManagement.Contracts.CustomInterfaces;

namespace BizTalkZombieManagement.Business
{
    public static class ConfigParameter
    {
        /// <summary>
        /// The transport layer set in App.config: the file layer for the FolderPath folder
        /// </summary>
        public static ITransportLayer GettingTheRightLayer()
        {
            string folderPath = ConfigurationManager.AppSettings["FolderPath"];
            if (string.IsNullOrEmpty(folderPath))
            {
                throw new ConfigurationErrorsException(ResourceLogic.GetString("Error_NoLayerActivated"));
            }
            return new FileTransportLayer(folderPath);
        }
    }
}
