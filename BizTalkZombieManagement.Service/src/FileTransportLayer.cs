/*
 * Implements ITransportLayer by writing each message body as a text file in the configured folder,
 * named by the message id.
 */
using System;
using System.IO;
using BizTalkZombieManagement.Contracts.CustomInterfaces;

namespace BizTalkZombieManagement.Business
{
    public class FileTransportLayer : ITransportLayer
    {
        private readonly string folderPath;

        public FileTransportLayer(string folderPath)
        {
            this.folderPath = folderPath;
        }

        public void SendMessage(string message, Guid messageId)
        {
            // The file has no extension, and a second save under the same id overwrites the first;
            // a missing folder throws DirectoryNotFoundException.
            File.WriteAllText(Path.Combine(folderPath, messageId.ToString()), message);
        }
    }
}
