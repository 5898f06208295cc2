// Plain stand-in of the host program's string resources in Micaps.Core: ResourceService keeps
// the registered resource sets, StringParser puts their strings into ${res:KEY} references.
using System.Collections.Generic;
using System.Reflection;
using System.Resources;
using System.Text.RegularExpressions;

namespace Micaps.Core
{
    public static class ResourceService
    {
        private static readonly List<ResourceManager> managers = new List<ResourceManager>();
        private static readonly List<string> registered = new List<string>();
        private static readonly object sync = new object();

        public static void RegisterStrings(string baseName, Assembly assembly)
        {
            if (baseName == null || assembly == null)
                return;
            string id = baseName + "|" + assembly.FullName;
            lock (sync)
            {
                if (registered.Contains(id))
                    return;
                registered.Add(id);
                managers.Add(new ResourceManager(baseName, assembly));
            }
        }

        public static string GetString(string key)
        {
            if (key == null)
                return null;
            ResourceManager[] all;
            lock (sync)
                all = managers.ToArray();
            foreach (ResourceManager manager in all)
            {
                try
                {
                    string value = manager.GetString(key);
                    if (value != null)
                        return value;
                }
                catch (MissingManifestResourceException)
                {
                }
            }
            return null;
        }
    }

    public static class StringParser
    {
        private static readonly Regex reference = new Regex(@"\$\{res:([^}]*)\}");

        public static string Parse(string text)
        {
            if (text == null)
                return null;
            return reference.Replace(text, delegate (Match m)
            {
                string value = ResourceService.GetString(m.Groups[1].Value);
                return value ?? m.Value;
            });
        }
    }
}
