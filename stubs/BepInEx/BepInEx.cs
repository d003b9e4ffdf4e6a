// Stand-in for BepInEx, the plugin loader: plugin attributes, BaseUnityPlugin, a console logger, a
// .cfg config file and a small chainloader. Not BepInEx itself.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Loader;
using BepInEx.Configuration;
using BepInEx.Logging;
using UnityEngine;

namespace BepInEx
{
    [AttributeUsage(AttributeTargets.Class)]
    public class BepInPlugin : Attribute
    {
        public BepInPlugin(string GUID, string Name, string Version)
        {
            this.GUID = GUID;
            this.Name = Name;
            this.Version = new Version(Version);
        }
        public string GUID { get; }
        public string Name { get; }
        public Version Version { get; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class BepInDependency : Attribute
    {
        [Flags]
        public enum DependencyFlags { HardDependency = 1, SoftDependency = 2 }

        public BepInDependency(string DependencyGUID, DependencyFlags Flags = DependencyFlags.HardDependency)
        {
            this.DependencyGUID = DependencyGUID;
            this.Flags = Flags;
        }
        public string DependencyGUID { get; }
        public DependencyFlags Flags { get; }
    }

    public class PluginInfo
    {
        public BepInPlugin Metadata { get; internal set; }
        public string Location { get; internal set; }
        public BaseUnityPlugin Instance { get; internal set; }
    }

    public static class Paths
    {
        public static string ConfigPath { get; set; } = "config";
        public static string PluginPath { get; set; } = "plugins";
    }

    public abstract class BaseUnityPlugin : MonoBehaviour
    {
        protected BaseUnityPlugin()
        {
            BepInPlugin metadata = GetType().GetCustomAttribute<BepInPlugin>();
            Info = new PluginInfo { Metadata = metadata, Location = GetType().Assembly.Location, Instance = this };
            Logger = new ManualLogSource(metadata.Name);
            Config = new ConfigFile(Path.Combine(Paths.ConfigPath, metadata.GUID + ".cfg"));
        }
        public PluginInfo Info { get; }
        protected ManualLogSource Logger { get; }
        public ConfigFile Config { get; }
    }
}

namespace BepInEx.Logging
{
    public class ManualLogSource
    {
        public ManualLogSource(string sourceName) { SourceName = sourceName; }
        public string SourceName { get; }

        private void Log(string level, object data) => Console.WriteLine($"[{level,-7}:{SourceName,10}] {data}");
        public void LogFatal(object data) => Log("Fatal", data);
        public void LogError(object data) => Log("Error", data);
        public void LogWarning(object data) => Log("Warning", data);
        public void LogMessage(object data) => Log("Message", data);
        public void LogInfo(object data) => Log("Info", data);
        public void LogDebug(object data) => Log("Debug", data);
    }
}

namespace BepInEx.Configuration
{
    // Reads and writes "[Section]" and "Key = value" lines; setting a value saves the file.
    public class ConfigFile
    {
        private readonly string path;
        private readonly List<(string section, string key, string value, string description)> entries = new List<(string, string, string, string)>();

        public ConfigFile(string path)
        {
            this.path = path;
            if (!File.Exists(path)) return;
            string section = "";
            foreach (string line in File.ReadAllLines(path).Select(l => l.Trim()))
            {
                if (line.StartsWith("[") && line.EndsWith("]")) section = line.Substring(1, line.Length - 2);
                else if (!line.StartsWith("#") && line.Contains('='))
                {
                    int split = line.IndexOf('=');
                    entries.Add((section, line.Substring(0, split).Trim(), line.Substring(split + 1).Trim(), null));
                }
            }
        }

        /// <summary>
        /// A second Bind of the same key makes a new, separate entry here that reads back the
        /// stored text, while BepInEx returns the entry already bound.
        /// </summary>
        public ConfigEntry<T> Bind<T>(string section, string key, T defaultValue, string description)
        {
            int index = entries.FindIndex(e => e.section == section && e.key == key);
            ConfigEntry<T> entry = new ConfigEntry<T>(this, section, key, defaultValue);
            if (index >= 0)
            {
                try { entry.value = (T)(typeof(T).IsEnum ? Enum.Parse(typeof(T), entries[index].value) : Convert.ChangeType(entries[index].value, typeof(T), CultureInfo.InvariantCulture)); }
                catch (FormatException) { }
                entries.RemoveAt(index);
            }
            entries.Add((section, key, Text(entry.value), description));
            Save();
            return entry;
        }

        internal void Set(string section, string key, object value)
        {
            int index = entries.FindIndex(e => e.section == section && e.key == key);
            entries[index] = (section, key, Text(value), entries[index].description);
            Save();
        }

        private static string Text(object value) => value is bool b ? (b ? "true" : "false") : Convert.ToString(value, CultureInfo.InvariantCulture);

        public void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
            using (StreamWriter writer = new StreamWriter(path))
                foreach (IGrouping<string, (string section, string key, string value, string description)> group in entries.GroupBy(e => e.section))
                {
                    writer.WriteLine($"[{group.Key}]");
                    writer.WriteLine();
                    foreach ((string _, string key, string value, string description) in group)
                    {
                        if (description != null) writer.WriteLine("## " + description);
                        writer.WriteLine($"{key} = {value}");
                        writer.WriteLine();
                    }
                }
        }
    }

    public class ConfigEntry<T>
    {
        private readonly ConfigFile file;
        private readonly string section, key;
        internal T value;

        internal ConfigEntry(ConfigFile file, string section, string key, T defaultValue)
        {
            this.file = file;
            this.section = section;
            this.key = key;
            DefaultValue = value = defaultValue;
        }
        public T DefaultValue { get; }
        public T Value
        {
            get => value;
            // Setting saves the file at once and raises no SettingChanged event, which BepInEx's
            // ConfigEntry raises.
            set
            {
                this.value = value;
                file.Set(section, key, value);
            }
        }
    }
}

namespace BepInEx.Bootstrap
{
    // Loads the plugin assemblies of a folder and starts each [BepInPlugin] class on its own
    // GameObject once its hard dependencies have started; one whose dependency is missing is
    // skipped with a log line. Each start loads the folder's plugins afresh; assemblies that the
    // host has already loaded (the stand-in plugins) are shared.
    public static class Chainloader
    {
        private static readonly ManualLogSource Log = new ManualLogSource("BepInEx");
        private static int starts;
        public static Dictionary<string, PluginInfo> PluginInfos { get; } = new Dictionary<string, PluginInfo>();

        private class PluginContext : AssemblyLoadContext
        {
            private readonly string folder;
            public PluginContext(string folder) : base("plugins " + ++starts) { this.folder = folder; }
            protected override Assembly Load(AssemblyName name)
            {
                string file = Path.Combine(folder, name.Name + ".dll");
                return Shared(name.Name) == null && File.Exists(file) ? LoadFromAssemblyPath(file) : null;
            }
        }

        // An assembly that the host itself can load (the stand-ins, Harmony) is shared with it.
        private static Assembly Shared(string name)
        {
            try { return AssemblyLoadContext.Default.LoadFromAssemblyName(new AssemblyName(name)); }
            catch (FileNotFoundException) { return null; }
        }

        public static void Start(string pluginPath, string configPath)
        {
            Paths.PluginPath = Path.GetFullPath(pluginPath);
            Paths.ConfigPath = Path.GetFullPath(configPath);
            PluginInfos.Clear();
            PluginContext context = new PluginContext(Paths.PluginPath);
            List<Type> plugins = new List<Type>();
            // Only .dll files directly in the folder are scanned; BepInEx also searches the plugin
            // folder's subfolders.
            foreach (string file in Directory.GetFiles(Paths.PluginPath, "*.dll"))
            {
                Assembly assembly = Shared(AssemblyName.GetAssemblyName(file).Name) ?? context.LoadFromAssemblyPath(file);
                Type[] types;
                try { types = assembly.GetTypes(); }
                catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
                plugins.AddRange(types.Where(t => t.IsSubclassOf(typeof(BaseUnityPlugin)) && !t.IsAbstract && t.GetCustomAttribute<BepInPlugin>() != null));
            }
            for (bool progress = true; progress;)
            {
                progress = false;
                foreach (Type type in plugins.ToList())
                {
                    BepInPlugin metadata = type.GetCustomAttribute<BepInPlugin>();
                    List<string> needed = type.GetCustomAttributes<BepInDependency>()
                        .Where(d => d.Flags.HasFlag(BepInDependency.DependencyFlags.HardDependency) && !PluginInfos.ContainsKey(d.DependencyGUID))
                        .Select(d => d.DependencyGUID).ToList();
                    bool waiting = needed.All(guid => plugins.Any(p => p.GetCustomAttribute<BepInPlugin>().GUID == guid));
                    if (needed.Count > 0 && waiting) continue;
                    plugins.Remove(type);
                    progress = true;
                    if (needed.Count > 0)
                    {
                        Log.LogError($"Could not load [{metadata.Name} {metadata.Version}] because it has missing dependencies: {string.Join(", ", needed)}");
                        continue;
                    }
                    Log.LogInfo($"Loading [{metadata.Name} {metadata.Version}]");
                    BaseUnityPlugin plugin = (BaseUnityPlugin)new GameObject(metadata.Name).AddComponent(type);
                    PluginInfos[metadata.GUID] = plugin.Info;
                }
            }
            foreach (Type type in plugins) Log.LogError($"Could not load [{type.GetCustomAttribute<BepInPlugin>().Name}]: its dependencies never started");
        }
    }
}
