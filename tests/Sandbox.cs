using System;
using System.Collections.Generic;
using System.IO;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Welbetor.Tests
{
    /// <summary>
    /// A temporary folder used as HOME, with a bin folder for stand-in commands; environment
    /// variables set through it are put back on Dispose.
    /// </summary>
    public sealed class Sandbox : IDisposable
    {
        private readonly Dictionary<string, string?> saved = new();

        public string Root { get; } = Directory.CreateTempSubdirectory("welbetor").FullName;

        public string Bin => Path.Combine(Root, "bin");

        public Sandbox()
        {
            Directory.CreateDirectory(Bin);
            Set("HOME", Root);
            Set("XDG_CONFIG_HOME", null);
            Set("FLATPAK_ID", null);
        }

        public void Set(string name, string? value)
        {
            if (!saved.ContainsKey(name))
            {
                saved[name] = Environment.GetEnvironmentVariable(name);
            }
            Environment.SetEnvironmentVariable(name, value);
        }

        /// <summary>
        /// A shell script on the sandbox's PATH.
        /// </summary>
        public void Command(string name, string body)
        {
            string path = Path.Combine(Bin, name);
            File.WriteAllText(path, "#!/bin/sh\n" + body + "\n");
            File.SetUnixFileMode(path, UnixFileMode.UserRead | UnixFileMode.UserWrite | UnixFileMode.UserExecute);
        }

        public void Dispose()
        {
            foreach (var pair in saved)
            {
                Environment.SetEnvironmentVariable(pair.Key, pair.Value);
            }
            Directory.Delete(Root, true);
        }
    }
}
