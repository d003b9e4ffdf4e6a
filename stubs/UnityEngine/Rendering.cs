// Stand-in for the Unity engine's renderers, meshes, textures and text assets: plain data holders,
// nothing is drawn. Texture2D.LoadImage reads only a PNG's size.
using System.Collections.Generic;
using UnityEngine.Rendering;

namespace UnityEngine
{
    public class Renderer : Component
    {
        public bool enabled { get; set; } = true;
        /// <summary>
        /// Unity's isVisible is true when any camera renders the renderer; this stub ignores
        /// cameras and reports only enabled and active in the hierarchy.
        /// </summary>
        public bool isVisible => enabled && gameObject.activeInHierarchy;
        public LightProbeUsage lightProbeUsage { get; set; } = LightProbeUsage.BlendProbes;
        public ReflectionProbeUsage reflectionProbeUsage { get; set; } = ReflectionProbeUsage.BlendProbes;
        public Transform probeAnchor { get; set; }
        public ShadowCastingMode shadowCastingMode { get; set; } = ShadowCastingMode.On;
        public bool receiveShadows { get; set; } = true;
        public uint renderingLayerMask { get; set; } = 1;
    }

    public class MeshRenderer : Renderer { }

    public class SkinnedMeshRenderer : Renderer
    {
        private readonly Dictionary<int, float> blendShapeWeights = new Dictionary<int, float>();
        public Transform[] bones { get; set; } = new Transform[0];
        public Mesh sharedMesh { get; set; }
        public void SetBlendShapeWeight(int index, float value) => blendShapeWeights[index] = value;
        public float GetBlendShapeWeight(int index) => blendShapeWeights.TryGetValue(index, out float value) ? value : 0f;
    }

    public class LineRenderer : Renderer
    {
        public float widthMultiplier { get; set; } = 1f;
    }

    public class CharacterController : Component { }

    public class Mesh : Object
    {
        public string[] blendShapeNames = new string[0];
        public int blendShapeCount => blendShapeNames.Length;
        public string GetBlendShapeName(int index) => blendShapeNames[index];
    }

    public class Texture2D : Object
    {
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
        public int width { get; private set; }
        public int height { get; private set; }

        // Takes the width and height from a PNG's IHDR chunk; false for anything else.
        public bool LoadImage(byte[] data)
        {
            byte[] signature = { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A };
            if (data == null || data.Length < 24) return false;
            for (int i = 0; i < signature.Length; i++) if (data[i] != signature[i]) return false;
            width = data[16] << 24 | data[17] << 16 | data[18] << 8 | data[19];
            height = data[20] << 24 | data[21] << 16 | data[22] << 8 | data[23];
            return true;
        }
    }

    public class Sprite : Object
    {
        public Texture2D texture { get; private set; }
        public Rect rect { get; private set; }
        /// <summary>
        /// The pivot argument is dropped here, while Unity's Sprite.Create stores it on the sprite.
        /// </summary>
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) => new Sprite { texture = texture, rect = rect };
    }

    public class TextAsset : Object
    {
        public string text { get; internal set; } = "";
    }
}

namespace UnityEngine.Rendering
{
    public enum LightProbeUsage { Off, BlendProbes }
    public enum ReflectionProbeUsage { Off, BlendProbes }
    public enum ShadowCastingMode { Off, On }
}

namespace Unity
{
    // Content.cs imports this namespace; nothing in it is used.
    internal static class Namespace { }
}
