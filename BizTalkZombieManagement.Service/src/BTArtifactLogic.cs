/*
 * Fetches a BizTalk message by its message and service instance ids, and returns its body part
 * read to the end as text.
 */
using System;
using System.IO;
using Microsoft.BizTalk.Operations;

namespace BizTalkZombieManagement.Business
{
    public class BTArtifactLogic
    {
        public string GetMessageBodyByMessageId(Guid messageId, Guid serviceInstanceId)
        {
            Stream body = new BizTalkOperations().GetMessage(messageId, serviceInstanceId).BodyPart.GetOriginalDataStream();
            // StreamReader detects the encoding from a byte order mark and otherwise reads UTF-8;
            // disposing it also closes the body stream.
            using (StreamReader reader = new StreamReader(body))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
