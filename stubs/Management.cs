// Stand-in for WMI (System.Management) on a BizTalk server, over a folder standing in for the message
// box: BIZTALK_MESSAGEBOX (default "MessageBox") holds one folder a suspended service instance, named
// by its id, with one file a zombie message, named by the message id, whose content is the body.
// The MSBTS_MessageInstance and MSBTS_ServiceInstance queries list them (ids compared as GUIDs),
// Terminate removes an instance's folder, and an instance folder moved in raises EventArrived.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using BizTalkZombieManagement.Stubs;

namespace BizTalkZombieManagement.Stubs
{
    internal static class MessageBox
    {
        public static string Root
        {
            get { return Environment.GetEnvironmentVariable("BIZTALK_MESSAGEBOX") ?? "MessageBox"; }
        }

        public static IEnumerable<string> Find(string folder, Guid id)
        {
            return Directory.Exists(folder)
                ? Directory.EnumerateFileSystemEntries(folder).Where(p => Guid.TryParse(Path.GetFileName(p), out Guid name) && name == id)
                : Enumerable.Empty<string>();
        }
    }
}

namespace System.Management
{
    public class ManagementBaseObject
    {
        private readonly string name;
        private readonly string value;

        internal ManagementBaseObject(string name, string value)
        {
            this.name = name;
            this.value = value;
        }

        public object this[string propertyName]
        {
            // Any other property throws KeyNotFoundException here, while System.Management throws
            // ManagementException for an unknown property.
            get { return propertyName == name ? value : throw new KeyNotFoundException(propertyName); }
        }
    }

    public class ManagementObject : ManagementBaseObject
    {
        private readonly string path;

        internal ManagementObject(string path, string name, string value) : base(name, value)
        {
            this.path = path;
        }

        /// <summary>
        /// The method name and arguments are ignored and the folder is always deleted, where
        /// System.Management invokes the named WMI method.
        /// </summary>
        public object InvokeMethod(string methodName, object[] args)
        {
            Directory.Delete(path, true);
            return null;
        }
    }

    public class ManagementObjectSearcher
    {
        private readonly string queryString;

        /// <summary>
        /// The scope is ignored; only the class name and one quoted value are read from the query.
        /// </summary>
        public ManagementObjectSearcher(string scope, string queryString)
        {
            this.queryString = queryString;
        }

        public List<ManagementObject> Get()
        {
            Match query = Regex.Match(queryString, @"FROM (\w+) WHERE \w+ = '([^']*)'");
            IEnumerable<string> instances = MessageBox.Find(MessageBox.Root, Guid.Parse(query.Groups[2].Value));
            if (query.Groups[1].Value == "MSBTS_ServiceInstance")
            {
                return instances.Select(i => new ManagementObject(i, "InstanceID", Path.GetFileName(i))).ToList();
            }
            return instances.SelectMany(Directory.EnumerateFiles).Select(m => new ManagementObject(m, "MessageInstanceID", Path.GetFileName(m))).ToList();
        }
    }

    public class ManagementScope
    {
        public ManagementScope(string path)
        {
        }
    }

    public class WqlEventQuery
    {
        public WqlEventQuery(string queryOrEventClassName)
        {
        }
    }

    public delegate void EventArrivedEventHandler(object sender, EventArrivedEventArgs e);

    public class EventArrivedEventArgs : EventArgs
    {
        internal EventArrivedEventArgs(ManagementBaseObject newEvent)
        {
            NewEvent = newEvent;
        }

        public ManagementBaseObject NewEvent { get; private set; }
    }

    public class ManagementEventWatcher
    {
        private FileSystemWatcher watcher;

        /// <summary>
        /// Scope and query are ignored, so any new folder in the message-box root raises
        /// EventArrived.
        /// </summary>
        public ManagementEventWatcher(ManagementScope scope, WqlEventQuery query)
        {
        }

        public event EventArrivedEventHandler EventArrived;

        public void Start()
        {
            watcher = new FileSystemWatcher(Directory.CreateDirectory(MessageBox.Root).FullName);
            watcher.NotifyFilter = NotifyFilters.DirectoryName;
            watcher.Created += (sender, e) => EventArrived(this, new EventArrivedEventArgs(new ManagementBaseObject("InstanceID", e.Name)));
            watcher.EnableRaisingEvents = true;
        }

        public void Stop()
        {
            watcher.Dispose();
        }
    }
}
