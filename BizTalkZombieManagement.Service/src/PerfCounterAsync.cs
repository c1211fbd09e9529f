using System.Diagnostics.Metrics;
using System.Threading.Tasks;

namespace BizTalkZombieManagement.Business
{
    public static class PerfCounterAsync
    {
        private static readonly Counter<long> savedMessages = new Meter("BizTalkZombieManagement").CreateCounter<long>("SavedMessages");

        /// <summary>
        /// Counts one saved message, off the caller's thread
        /// </summary>
        public static void UpdateStatistic()
        {
            Task.Run(() => savedMessages.Add(1));
        }
    }
}
