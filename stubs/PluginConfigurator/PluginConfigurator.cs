// Stand-in for the PluginConfigurator plugin: a configurator per plugin with its panel, enum
// fields whose values are saved in the config folder, and headers. No menu is drawn; the host
// picks a value with EnumField.Pick as the menu would.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BepInEx;
using UnityEngine;

namespace PluginConfig.API
{
    [BepInPlugin("com.eternalUnion.pluginConfigurator", "PluginConfigurator", "1.10.0")]
    public class PluginConfiguratorController : BaseUnityPlugin { }

    public class PluginConfigurator
    {
        public static Dictionary<string, PluginConfigurator> All { get; } = new Dictionary<string, PluginConfigurator>();

        public string displayName { get; private set; }
        public string guid { get; private set; }
        public Sprite image { get; set; }
        public ConfigPanel rootPanel { get; private set; }

        public static PluginConfigurator Create(string displayName, string guid)
        {
            PluginConfigurator config = new PluginConfigurator { displayName = displayName, guid = guid };
            config.rootPanel = new ConfigPanel(config);
            return All[guid] = config;
        }

        // Field values are kept as "guid=value" lines in <config folder>/PluginConfigurator/<guid>.config.
        internal string FilePath => Path.Combine(Paths.ConfigPath, "PluginConfigurator", guid + ".config");

        internal string Read(string field) => File.Exists(FilePath)
            ? File.ReadAllLines(FilePath).Where(l => l.StartsWith(field + "=")).Select(l => l.Substring(field.Length + 1)).LastOrDefault()
            : null;

        internal void Write(string field, string value)
        {
            List<string> lines = File.Exists(FilePath) ? File.ReadAllLines(FilePath).Where(l => !l.StartsWith(field + "=")).ToList() : new List<string>();
            lines.Add(field + "=" + value);
            Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
            File.WriteAllLines(FilePath, lines);
        }
    }

    public class ConfigPanel
    {
        internal ConfigPanel(PluginConfigurator config) { this.config = config; }
        internal readonly PluginConfigurator config;
        public List<object> fields { get; } = new List<object>();
    }
}

namespace PluginConfig.API.Fields
{
    using PluginConfig.API;

    public class EnumField<T> where T : struct, Enum
    {
        public class EnumValueChangeEvent
        {
            public T value;
            public bool canceled;
        }
        public delegate void EnumValueChangeEventDelegate(EnumValueChangeEvent data);

        private readonly ConfigPanel parent;
        private readonly string guid;
        private readonly Dictionary<T, string> displayNames = new Dictionary<T, string>();

        public EnumField(ConfigPanel parentPanel, string displayName, string guid, T defaultValue)
        {
            parent = parentPanel;
            this.displayName = displayName;
            this.guid = guid;
            value = Enum.TryParse(parent.config.Read(guid), out T saved) ? saved : defaultValue;
            parent.fields.Add(this);
        }

        public string displayName { get; }
        public T value { get; set; }
        public event EnumValueChangeEventDelegate onValueChange;

        public void SetEnumDisplayName(T item, string name) => displayNames[item] = name;

        // The name the menu shows: the set display name, else the enum name.
        public string GetDisplayName(T item) => displayNames.TryGetValue(item, out string name) ? name : item.ToString();

        // What the menu does when the user picks an item: the event first, then the value is stored.
        public void Pick(T item)
        {
            EnumValueChangeEvent data = new EnumValueChangeEvent { value = item };
            onValueChange?.Invoke(data);
            if (data.canceled) return;
            value = data.value;
            parent.config.Write(guid, value.ToString());
        }
    }
}

namespace PluginConfig.API.Decorators
{
    using PluginConfig.API;

    public class ConfigHeader
    {
        public ConfigHeader(ConfigPanel parentPanel, string text, int textSize)
        {
            this.text = text;
            parentPanel.fields.Add(this);
        }
        public string text { get; }
    }
}
