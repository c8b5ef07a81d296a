/*
 * Marks a member with a version string, which the constructor stores unchanged in Version.
 */
namespace WebKit
{
    using System;

    public class VersionAttribute : Attribute
    {
        public string Version { get; }

        public VersionAttribute(string version)
        {
            Version = version;
        }
    }
}
