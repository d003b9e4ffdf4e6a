/*
 * Holds the single asset bundle and its two text tables. Load opens the bundle and fills
 * Characters, DisplayNames and Faces from tab-separated rows. Model, Clip and Mask then fetch
 * assets by composed names and cache each result. Load must have succeeded before any of those
 * lookups.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

namespace UmamusumePlayermodels
{
    internal static class UmaBundle
    {
        internal const string FileName = "umaplayermodels";
        internal const char Separator = '|';
        const string CharacterList = "Characters", FaceList = "Faces";
        const char Column = '\t', Row = '\n';

        internal static readonly List<string> Characters = new List<string>();
        internal static readonly Dictionary<string, string> DisplayNames = new Dictionary<string, string>();
        internal static readonly List<FaceShape> Faces = new List<FaceShape>();
        static readonly Dictionary<string, GameObject> Models = new Dictionary<string, GameObject>();
        static readonly Dictionary<string, AnimationClip> Clips = new Dictionary<string, AnimationClip>();
        static readonly Dictionary<string, AvatarMask> Masks = new Dictionary<string, AvatarMask>();

        static AssetBundle bundle;

        internal struct FaceShape
        {
            internal string state, shape;
            internal float weight;
        }

        internal static bool Load(string path)
        {
            bundle = AssetBundle.LoadFromFile(path);
            if (bundle == null) return false;
            // Each row is an id, a tab and a display name; empty lines are skipped, and a repeated
            // id is listed twice but keeps the last name.
            foreach (string line in bundle.LoadAsset<TextAsset>(CharacterList).text.Split(Row))
            {
                if (line.Length == 0) continue;
                string[] cells = line.Split(Column);
                Characters.Add(cells[0]);
                DisplayNames[cells[0]] = cells[1];
            }
            foreach (string line in bundle.LoadAsset<TextAsset>(FaceList).text.Split(Row))
            {
                if (line.Length == 0) continue;
                string[] cells = line.Split(Column);
                // Rows hold a state, a shape key and a weight; the weight parses with the
                // invariant culture, so "0.5" reads the same under any locale.
                Faces.Add(new FaceShape { state = cells[0], shape = cells[1], weight = float.Parse(cells[2], CultureInfo.InvariantCulture) });
            }
            return true;
        }

        internal static GameObject Model(string character, string part)
        {
            // Model names join character and part with an underscore; clips and masks join
            // controller and name with the separator.
            return Cached(Models, character + "_" + part);
        }

        internal static AnimationClip Clip(string controller, string clip)
        {
            return Cached(Clips, controller + Separator + clip);
        }

        internal static AvatarMask Mask(string controller, string layer)
        {
            return Cached(Masks, controller + Separator + layer);
        }

        static T Cached<T>(Dictionary<string, T> cache, string name) where T : UnityEngine.Object
        {
            if (cache.TryGetValue(name, out T value)) return value;
            value = bundle.LoadAsset<T>(name);
            // A miss is cached as null too, so a missing asset is looked up in the bundle only
            // once, and callers get null.
            cache[name] = value;
            return value;
        }
    }
}
