using System;

namespace BizTalkZombieManagement.Contracts.CustomInterfaces
{
    /// <summary>
    /// A place where the zombie messages are saved
    /// </summary>
    public interface ITransportLayer
    {
        void SendMessage(string message, Guid messageId);
    }
}
