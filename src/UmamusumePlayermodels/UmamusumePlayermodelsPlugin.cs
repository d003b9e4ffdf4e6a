/*
 * Loads the asset bundle of replacement models and clips on startup, then builds the settings page
 * and applies the Harmony patches. Model and Clip look assets up by composed names and cache each
 * result, including misses, so the bundle is searched at most once per name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using BepInEx;
using BepInEx.Logging;
using HarmonyLib;
using UnityEngine;

namespace UmamusumePlayermodels
{
    // Replaces the player's arms with the animated arms of the chosen Umamusume.
    [BepInPlugin(PluginGuid, PluginName, PluginVersion)]
    [BepInDependency("com.eternalUnion.pluginConfigurator", BepInDependency.DependencyFlags.HardDependency)]
    public class UmamusumePlayermodelsPlugin : BaseUnityPlugin
    {
        public const string PluginGuid = "com.lorrerex.umamusumeplayermodels";
        public const string PluginName = "Umamusume Playermodels";
        public const string PluginVersion = "1.1.0";

        private const string BundleFile = "umaplayermodels";

        internal static ManualLogSource Log;
        private static AssetBundle bundle;
        private static readonly Dictionary<string, GameObject> Models = new Dictionary<string, GameObject>();
        private static readonly Dictionary<string, AnimationClip> Clips = new Dictionary<string, AnimationClip>();

        private void Awake()
        {
            Log = this.Logger;
            // The bundle file sits in the same folder as the plugin's DLL.
            bundle = AssetBundle.LoadFromFile(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(this.Info.Location), BundleFile));
            // Without the bundle no settings page or patches are installed, so nothing is
            // replaced.
            if (bundle == null)
            {
                Log.LogError("Could not load the asset bundle 'umaplayermodels' next to the plugin.");
                return;
            }
            UmaConfig.Build();
            // Replacement starts with the character chosen on the settings page.
            ArmReplacer.Current = UmaConfig.Selected;
            // Patching last means no patched method can reach ArmReplacer before the bundle and
            // the character are ready.
            new Harmony(PluginGuid).PatchAll(Assembly.GetExecutingAssembly());
        }

        internal static GameObject Model(Character character, string part)
        {
            // Names join the enum name and the part: OguriCap and LeftArm give "OguriCap_LeftArm".
            string name = character + "_" + part;
            if (Models.TryGetValue(name, out GameObject value)) return value;
            value = bundle.LoadAsset<GameObject>(name);
            // Misses are cached as null too, so later calls return them from TryGetValue without
            // searching the bundle again.
            Models[name] = value;
            return value;
        }

        // null when the character has no file for the clip; the original plays it.
        internal static AnimationClip Clip(string controller, string clip)
        {
            // Keys join the controller and clip names with "|": controller "Arm" and clip "Idle"
            // give "Arm|Idle".
            string name = controller + "|" + clip;
            if (Clips.TryGetValue(name, out AnimationClip value)) return value;
            value = bundle.LoadAsset<AnimationClip>(name);
            Clips[name] = value;
            return value;
        }
    }
}
