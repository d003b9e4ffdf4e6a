// Stand-in for Unity's AssetBundle, over a plain-text format of this project's own (described in
// README.md): named GameObjects given as transform paths with their components, TextAssets,
// AnimationClips and RuntimeAnimatorControllers.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public class AssetBundle : Object
    {
        private readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();

        /// <summary>
        /// Each call parses the file afresh, so one file can be loaded twice at the same time,
        /// while Unity returns null for a bundle whose contents are already loaded.
        /// </summary>
        public static AssetBundle LoadFromFile(string path) =>
            File.Exists(path) ? Parse(File.ReadAllText(path), Path.GetFileName(path)) : null;

        /// <summary>
        /// The stream is read to its end and disposed along with the reader, whereas Unity keeps
        /// reading from the caller's stream, which must stay open until the bundle is unloaded.
        /// </summary>
        public static AssetBundle LoadFromStream(Stream stream)
        {
            using (StreamReader reader = new StreamReader(stream)) return Parse(reader.ReadToEnd(), "stream");
        }

        public T LoadAsset<T>(string name) where T : Object => assets.TryGetValue(name, out Object asset) ? asset as T : null;

        private static AssetBundle Parse(string source, string name)
        {
            AssetBundle bundle = new AssetBundle { name = name };
            List<Action> links = new List<Action>();
            GameObject root = null;
            TextAsset text = null;
            SkinnedMeshRenderer skinned = null;
            List<Transform> bones = null;
            foreach (string raw in source.Replace("\r", "").Split('\n'))
            {
                if (raw.TrimStart().StartsWith("#")) continue;
                if (raw.StartsWith("  "))
                {
                    string line = raw.Substring(2);
                    if (text != null) text.text += (text.text.Length > 0 ? "\n" : "") + line;
                    else if (root != null && line.Trim().Length > 0) ParsePart(root, line, links, ref skinned, ref bones);
                    continue;
                }
                if (raw.Trim().Length == 0) continue;
                root = null;
                text = null;
                int space = raw.IndexOf(' ');
                string kind = raw.Substring(0, space);
                string[] parts = raw.Substring(space + 1).Split(" : ", 2);
                string assetName = parts[0];
                string[] args = parts.Length > 1 ? parts[1].Split(' ', StringSplitOptions.RemoveEmptyEntries) : new string[0];
                switch (kind)
                {
                    case "object":
                        root = new GameObject(assetName);
                        GameObject.Scene.Remove(root);
                        bundle.assets[assetName] = root;
                        break;
                    case "text":
                        bundle.assets[assetName] = text = new TextAsset { name = assetName };
                        break;
                    case "clip":
                        bundle.assets[assetName] = new AnimationClip
                        {
                            name = assetName,
                            length = args.Length > 0 ? float.Parse(args[0], CultureInfo.InvariantCulture) : 1f,
                            isLooping = args.Contains("loop")
                        };
                        break;
                    case "controller":
                        RuntimeAnimatorController controller = new RuntimeAnimatorController { name = assetName };
                        bundle.assets[assetName] = controller;
                        links.Add(() => controller.animationClips = args.Select(c => bundle.LoadAsset<AnimationClip>(c) ?? new AnimationClip { name = c }).ToArray());
                        break;
                    default:
                        throw new FormatException("Unknown bundle entry: " + raw);
                }
            }
            foreach (Action link in links) link();
            foreach (Object asset in bundle.assets.Values.ToList())
                if (asset is GameObject go) foreach (Transform t in go.GetComponentsInChildren<Transform>(true)) GameObject.Scene.Remove(t.gameObject);
            return bundle;

            void ParsePart(GameObject owner, string line, List<Action> pending, ref SkinnedMeshRenderer mesh, ref List<Transform> meshBones)
            {
                string[] split = line.Split(" : ", 2);
                Transform t = owner.transform;
                if (split[0].Trim() != ".")
                    foreach (string step in split[0].Trim().Split('/'))
                    {
                        Transform child = t.Find(step);
                        if (child == null)
                        {
                            child = new GameObject(step).transform;
                            child.SetParent(t, false);
                        }
                        t = child;
                    }
                if (split.Length < 2) return;
                Component last = null;
                foreach (string token in split[1].Split(' ', StringSplitOptions.RemoveEmptyEntries))
                {
                    string[] kv = token.Split('=', 2);
                    string value = kv.Length > 1 ? kv[1] : null;
                    Component target = last;
                    switch (kv[0])
                    {
                        case "bone": meshBones?.Add(t); mesh.bones = meshBones.ToArray(); break;
                        case "pos": t.localPosition = Vector(value); break;
                        case "scale": t.localScale = Vector(value); break;
                        case "layer": t.gameObject.layer = int.Parse(value); break;
                        case "mesh": ((SkinnedMeshRenderer)target).sharedMesh = new Mesh { name = value }; break;
                        case "controller": pending.Add(() => ((Animator)target).runtimeAnimatorController = bundle.LoadAsset<RuntimeAnimatorController>(value)); break;
                        default:
                            Type type = typeof(Object).Assembly.GetType("UnityEngine." + kv[0]) ?? throw new FormatException("Unknown component: " + token);
                            last = t.gameObject.AddComponent(type);
                            if (last is SkinnedMeshRenderer s) { mesh = s; meshBones = new List<Transform>(); }
                            break;
                    }
                }
            }
        }

        private static Vector3 Vector(string value)
        {
            float[] v = value.Split(',').Select(f => float.Parse(f, CultureInfo.InvariantCulture)).ToArray();
            return new Vector3(v[0], v[1], v[2]);
        }
    }
}
