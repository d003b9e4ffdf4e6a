/*
 * Loads the mod's Unity asset bundle once, from a resource embedded in this assembly, into the
 * static MainAssetBundle. Every body replacement reads that field when it loads its model.
 */
using System;
using System.Reflection;
using UnityEngine;

namespace ModelReplacement
{
    public static class Assets
    {
        /// <summary>
        /// For example, an assembly named "Uma Models" yields the resource name
        /// "Uma_Models.umamusumeplayermodelsassetbundle".
        /// </summary>
        private static string GetAssemblyName() => Assembly.GetExecutingAssembly().GetName().Name.Replace(" ", "_");
        public static string mainAssetBundleName = "umamusumeplayermodelsassetbundle";
        public static AssetBundle MainAssetBundle = null;
        public static void PopulateAssets()
        {
            // Once a bundle is loaded, repeat calls do nothing.
            if (MainAssetBundle == null)
            {
                Console.WriteLine(GetAssemblyName() + "." + mainAssetBundleName);
                using (var assetStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(GetAssemblyName() + "." + mainAssetBundleName))
                {
                    MainAssetBundle = AssetBundle.LoadFromStream(assetStream);
                }
            }
        }
    }
}
