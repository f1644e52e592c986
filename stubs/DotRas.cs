// Stand-in for the DotRas library (Windows Remote Access Service), which NuGet does not serve:
// only the members that Diagnostics calls. The phone book is an INI file in the form of Windows'
// rasphone.pbk, at $RASPHONE or in the all-users application data folder; nothing is dialled.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;

namespace DotRas
{
    public enum RasDeviceType
    {
        PPPoE
    }

    public class RasDevice
    {
        public string Name { get; private set; }
        public RasDeviceType DeviceType { get; private set; }

        /// <summary>
        /// Builds a device for any name, whereas DotRas looks the name up among the machine's RAS
        /// devices and returns null when none matches.
        /// </summary>
        public static RasDevice GetDeviceByName(string name, RasDeviceType deviceType)
        {
            return new RasDevice { Name = name, DeviceType = deviceType };
        }
    }

    /// <summary>
    /// Has no members here, whereas the DotRas class dials phone book entries.
    /// </summary>
    public class RasDialer
    {
    }

    public class RasEntryOptions
    {
        public bool ShowDialingProgress { get; set; }
        public bool UseLogOnCredentials { get; set; }
        public bool PreviewUserPassword { get; set; }
    }

    public class RasEntry
    {
        internal RasPhoneBook Owner;
        private string userName = "";

        public string Name { get; private set; }
        public RasDevice Device { get; private set; }
        public int RedialCount { get; set; }
        public int RedialPause { get; set; }
        public RasEntryOptions Options { get; private set; }

        public static RasEntry CreateBroadbandEntry(string name, RasDevice device)
        {
            return new RasEntry { Name = name, Device = device, Options = new RasEntryOptions() };
        }

        /// <summary>
        /// Keeps the user name in the entry's section; the password is not written.
        /// </summary>
        public void UpdateCredentials(NetworkCredential credentials)
        {
            this.userName = credentials.UserName;
            this.Update();
        }

        /// <summary>
        /// Writes this entry's section of the phone book anew.
        /// </summary>
        public bool Update()
        {
            this.Owner.Write(this.Name, new[]
            {
                "Type=5",
                "Device=" + this.Device.Name,
                "DeviceType=" + this.Device.DeviceType,
                "RedialAttempts=" + this.RedialCount,
                "RedialSeconds=" + this.RedialPause,
                "ShowDialingProgress=" + (this.Options.ShowDialingProgress ? 1 : 0),
                "UseLogOnCredentials=" + (this.Options.UseLogOnCredentials ? 1 : 0),
                "PreviewUserPw=" + (this.Options.PreviewUserPassword ? 1 : 0),
                "UserName=" + this.userName
            });
            return true;
        }
    }

    public class RasEntryCollection
    {
        private readonly RasPhoneBook owner;

        internal RasEntryCollection(RasPhoneBook owner)
        {
            this.owner = owner;
        }

        public bool Contains(string name)
        {
            return this.owner.Read().ContainsKey(name);
        }

        public void Add(RasEntry entry)
        {
            entry.Owner = this.owner;
            entry.Update();
        }
    }

    public class RasPhoneBook
    {
        private string path;

        public RasEntryCollection Entries { get; private set; }

        public RasPhoneBook()
        {
            this.Entries = new RasEntryCollection(this);
        }

        /// <summary>
        /// The argument is ignored and the path comes from RASPHONE or the all-users folder,
        /// whereas DotRas opens the current user's phone book when it is true.
        /// </summary>
        public void Open(bool openUserPhoneBook)
        {
            this.path = Environment.GetEnvironmentVariable("RASPHONE") ?? Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Microsoft", "Network", "Connections", "Pbk", "rasphone.pbk");
        }

        /// <summary>
        /// The sections of the file by entry name, each with its lines.
        /// </summary>
        internal Dictionary<string, List<string>> Read()
        {
            var sections = new Dictionary<string, List<string>>();
            List<string> lines = null;
            foreach (string line in File.Exists(this.path) ? File.ReadAllLines(this.path) : new string[0])
            {
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    sections[line.Substring(1, line.Length - 2)] = lines = new List<string>();
                }
                else if (lines != null && line.Length > 0)
                {
                    lines.Add(line);
                }
            }
            return sections;
        }

        internal void Write(string name, IEnumerable<string> lines)
        {
            var sections = this.Read();
            sections[name] = lines.ToList();
            Directory.CreateDirectory(Path.GetDirectoryName(this.path));
            File.WriteAllLines(this.path, sections.SelectMany(s => new[] { "[" + s.Key + "]" }.Concat(s.Value).Concat(new[] { "" })));
        }
    }
}
