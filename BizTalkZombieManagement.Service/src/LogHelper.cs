/*
 * Prefixes each message with the local time as yyyy-MM-dd HH:mm:ss and writes it to the console.
 */
using System;

namespace BizTalkZombieManagement.Business
{
    public static class LogHelper
    {
        public static void WriteInfo(string message)
        {
            Console.WriteLine("{0:yyyy-MM-dd HH:mm:ss} {1}", DateTime.Now, message);
        }
    }
}
