// Stand-in for BizTalk's operations API (Microsoft.BizTalk.Operations) and its message
// (Microsoft.BizTalk.Message.Interop): GetMessage reads the body file from the message-box folder.
using System;
using System.IO;
using System.Linq;
using BizTalkZombieManagement.Stubs;
using Microsoft.BizTalk.Message.Interop;

namespace Microsoft.BizTalk.Message.Interop
{
    public interface IBaseMessage
    {
        IBaseMessagePart BodyPart { get; }
    }

    public interface IBaseMessagePart
    {
        Stream GetOriginalDataStream();
    }
}

namespace Microsoft.BizTalk.Operations
{
    public class BizTalkOperations
    {
        public IBaseMessage GetMessage(Guid messageId, Guid instanceId)
        {
            // The body comes from a file in the message-box folder, not BizTalk's MessageBox
            // database; zero or several matches throw.
            string instance = MessageBox.Find(MessageBox.Root, instanceId).Single();
            return new FileMessage(MessageBox.Find(instance, messageId).Single());
        }

        private class FileMessage : IBaseMessage, IBaseMessagePart
        {
            private readonly string path;

            public FileMessage(string path)
            {
                this.path = path;
            }

            public IBaseMessagePart BodyPart
            {
                get { return this; }
            }

            public Stream GetOriginalDataStream()
            {
                return File.OpenRead(path);
            }
        }
    }
}
