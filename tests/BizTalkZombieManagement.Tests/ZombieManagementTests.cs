/*
 * Tests replay against the folder-based stubs. Each test gets its own temporary root, used as the
 * message box through BIZTALK_MESSAGEBOX, with an Output subfolder set as FolderPath, and Dispose
 * deletes the whole root afterwards. AddInstance lays out one suspended instance with its
 * messages, and Messages captures a folder's files for comparison.
 */
using System;
using System.Configuration;
using System.Diagnostics.Metrics;
using System.IO;
using System.Linq;
using System.Threading;
using BizTalkZombieManagement.Business;
using BizTalkZombieManagement.Resources;
using BizTalkZombieManagement.Service;
using Xunit;

namespace BizTalkZombieManagement.Tests
{
    public class ZombieManagementTests : IDisposable
    {
        private readonly string root = Directory.CreateTempSubdirectory().FullName;
        private readonly string output;
        private readonly Guid instanceId = Guid.NewGuid();

        public ZombieManagementTests()
        {
            // The Output folder is safe inside the message box, because the stub only matches
            // entries whose names parse as GUIDs.
            output = Directory.CreateDirectory(Path.Combine(root, "Output")).FullName;
            Environment.SetEnvironmentVariable("BIZTALK_MESSAGEBOX", root);
            ConfigurationManager.AppSettings["FolderPath"] = output;
        }

        public void Dispose()
        {
            Directory.Delete(root, true);
        }

        private string AddInstance(params string[] bodies)
        {
            // The folder is named by instanceId, so the WMI and BizTalk stubs find it, and each
            // body file gets a fresh GUID that serves as its message id.
            string instance = Directory.CreateDirectory(Path.Combine(root, instanceId.ToString())).FullName;
            foreach (string body in bodies)
            {
                File.WriteAllText(Path.Combine(instance, Guid.NewGuid().ToString()), body);
            }
            return instance;
        }

        private static string[] Messages(string folder)
        {
            // Each entry joins the file name and content, e.g. the id followed by <first/>.
            // Sorting makes the comparison independent of enumeration order.
            return Directory.GetFiles(folder).Select(f => Path.GetFileName(f) + File.ReadAllText(f)).OrderBy(m => m).ToArray();
        }

        [Fact]
        public void ReplaySavesAndCountsEachZombieMessageAndTerminatesTheInstance()
        {
            string instance = AddInstance("<first/>", "<second/>");
            string[] messages = Messages(instance);
            long counted = 0;
            using (MeterListener listener = new MeterListener())
            {
                listener.InstrumentPublished = (i, l) => l.EnableMeasurementEvents(i);
                // Measurements from any other meter or instrument add 0, so only SavedMessages is
                // counted.
                listener.SetMeasurementEventCallback<long>((i, value, tags, state) =>
                    Interlocked.Add(ref counted, i.Meter.Name == "BizTalkZombieManagement" && i.Name == "SavedMessages" ? value : 0));
                listener.Start();
                ZombieManagement.ReplayZombieMessage(instanceId);
                // PerfCounterAsync adds on a Task.Run thread, so the count is polled for up to
                // 5000 ms until it reaches 2, one for each message.
                Assert.True(SpinWait.SpinUntil(() => Interlocked.Read(ref counted) == 2, 5000));
            }
            // The output must hold one file per message, with the same name and body.
            Assert.Equal(messages, Messages(output));
            // Terminate in the stub deletes the instance folder, so its absence shows that the
            // instance was terminated.
            Assert.False(Directory.Exists(instance));
        }

        [Fact]
        public void InstanceWithoutZombieMessagesIsLeftInPlace()
        {
            // With no bodies the instance folder is empty, so nothing should be written and the
            // instance should not be terminated.
            string instance = AddInstance();
            ZombieManagement.ReplayZombieMessage(instanceId);
            Assert.True(Directory.Exists(instance));
            Assert.Empty(Directory.GetFiles(output));
        }

        [Fact]
        public void NoFolderPathGivesNoLayerErrorAndKeepsTheInstance()
        {
            string instance = AddInstance("<body/>");
            // With an empty FolderPath, ConfigParameter throws ConfigurationErrorsException
            // carrying the Error_NoLayerActivated text.
            ConfigurationManager.AppSettings["FolderPath"] = "";
            Exception error = Assert.ThrowsAny<Exception>(() => ZombieManagement.ReplayZombieMessage(instanceId));
            Assert.Equal(ZombieResource.Error_NoLayerActivated, error.Message);
            Assert.True(Directory.Exists(instance));
        }

        [Fact]
        public void MissingOutputFolderThrowsAndKeepsTheInstance()
        {
            string instance = AddInstance("<body/>");
            // Without the output folder, File.WriteAllText throws, and the instance must survive
            // the failed save.
            Directory.Delete(output);
            Assert.Throws<DirectoryNotFoundException>(() => ZombieManagement.ReplayZombieMessage(instanceId));
            Assert.True(Directory.Exists(instance));
        }

        [Fact]
        public void EveryResourceHasATextAndAnUnknownKeyThrows()
        {
            // Reflection reads each static string property of ZombieResource, and each of them
            // must have a non-empty text.
            foreach (var property in typeof(ZombieResource).GetProperties().Where(p => p.PropertyType == typeof(string)))
            {
                Assert.False(string.IsNullOrEmpty((string)property.GetValue(null)), property.Name);
            }
            Exception error = Assert.ThrowsAny<Exception>(() => ResourceLogic.GetString("Unknown"));
            Assert.Equal(string.Format(ZombieResource.Error_ResourceKeyNotFound, "Unknown"), error.Message);
        }
    }
}
