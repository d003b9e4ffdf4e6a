// Stand-in for the Unity engine's Animator and Playables: the host sets an Animator's layers,
// states and transitions by hand, and playables keep their inputs, weights and times. No pose is
// sampled and nothing moves bones.
using System.Collections.Generic;
using UnityEngine.Playables;

namespace UnityEngine
{
    public class AnimationClip : Object
    {
        /// <summary>
        /// Settable here and 1 unless set; Unity's AnimationClip.length is read-only and comes from
        /// the clip's keys.
        /// </summary>
        public float length { get; set; } = 1f;
        public bool isLooping { get; set; }
    }

    public class RuntimeAnimatorController : Object
    {
        public AnimationClip[] animationClips { get; set; } = new AnimationClip[0];
    }

    public class AvatarMask : Object { }

    public struct AnimatorClipInfo
    {
        public AnimatorClipInfo(AnimationClip clip, float weight) { this.clip = clip; this.weight = weight; }
        public AnimationClip clip;
        public float weight;
    }

    public struct AnimatorStateInfo { public float normalizedTime; }

    public struct AnimatorTransitionInfo { public float normalizedTime; }

    // What a host sets on an Animator layer: the current state, the next one while a transition
    // runs, and the transition's progress.
    public class AnimatorLayer
    {
        public string name = "Base Layer";
        public float weight = 1f;
        public AnimatorState current = new AnimatorState();
        public AnimatorState next;
        public float transitionTime;
    }

    public class AnimatorState
    {
        public float normalizedTime;
        public List<AnimatorClipInfo> clips = new List<AnimatorClipInfo>();
    }

    public class Animator : Behaviour
    {
        public RuntimeAnimatorController runtimeAnimatorController { get; set; }
        public List<AnimatorLayer> layers = new List<AnimatorLayer> { new AnimatorLayer() };
        public readonly List<string> triggers = new List<string>();
        internal PlayableNode output;

        public int layerCount => layers.Count;
        public string GetLayerName(int layer) => layers[layer].name;
        public float GetLayerWeight(int layer) => layers[layer].weight;
        public bool IsInTransition(int layer) => layers[layer].next != null;
        public AnimatorTransitionInfo GetAnimatorTransitionInfo(int layer) => new AnimatorTransitionInfo { normalizedTime = layers[layer].transitionTime };
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layer) => new AnimatorStateInfo { normalizedTime = layers[layer].current.normalizedTime };
        public AnimatorStateInfo GetNextAnimatorStateInfo(int layer) => new AnimatorStateInfo { normalizedTime = layers[layer].next?.normalizedTime ?? 0f };
        public void GetCurrentAnimatorClipInfo(int layer, List<AnimatorClipInfo> clips) => Fill(clips, layers[layer].current);
        public void GetNextAnimatorClipInfo(int layer, List<AnimatorClipInfo> clips) => Fill(clips, layers[layer].next);
        public void SetTrigger(string name) => triggers.Add(name);

        private static void Fill(List<AnimatorClipInfo> clips, AnimatorState state)
        {
            clips.Clear();
            if (state != null) clips.AddRange(state.clips);
        }

        // For a host to show: each clip that a playable graph feeds into this Animator, with its
        // time and its weight through the mixers, once the graph has been evaluated.
        public List<(AnimationClip clip, double time, float weight)> PlayingClips()
        {
            List<(AnimationClip, double, float)> playing = new List<(AnimationClip, double, float)>();
            void Walk(PlayableNode node, float weight)
            {
                if (node.clip != null && weight > 0f) playing.Add((node.clip, node.time, weight));
                for (int i = 0; i < node.inputs.Count; i++) if (node.inputs[i] != null) Walk(node.inputs[i], weight * node.weights[i]);
            }
            if (output != null && output.graph.IsValid() && output.graph.data.evaluations > 0) Walk(output, 1f);
            return playing;
        }
    }
}

namespace UnityEngine.Playables
{
    public enum DirectorUpdateMode { DSPClock, GameTime, UnscaledGameTime, Manual }

    public class PlayableNode
    {
        internal PlayableGraph graph;
        public AnimationClip clip;
        public double time;
        public readonly List<PlayableNode> inputs = new List<PlayableNode>();
        public readonly List<float> weights = new List<float>();
        public readonly Dictionary<uint, AvatarMask> masks = new Dictionary<uint, AvatarMask>();

        internal PlayableNode(PlayableGraph graph, int inputCount)
        {
            this.graph = graph;
            for (int i = 0; i < inputCount; i++) { inputs.Add(null); weights.Add(0f); }
        }
    }

    public interface IPlayable { PlayableNode GetHandle(); }

    public struct Playable : IPlayable
    {
        internal PlayableNode node;
        public PlayableNode GetHandle() => node;
    }

    public static class PlayableExtensions
    {
        public static int GetInputCount<U>(this U playable) where U : struct, IPlayable => playable.GetHandle().inputs.Count;
        public static Playable GetInput<U>(this U playable, int index) where U : struct, IPlayable => new Playable { node = playable.GetHandle().inputs[index] };
        public static float GetInputWeight<U>(this U playable, int index) where U : struct, IPlayable => playable.GetHandle().weights[index];
        public static void SetInputWeight<U>(this U playable, int index, float weight) where U : struct, IPlayable => playable.GetHandle().weights[index] = weight;
        public static double GetTime<U>(this U playable) where U : struct, IPlayable => playable.GetHandle().time;
        public static void SetTime<U>(this U playable, double time) where U : struct, IPlayable => playable.GetHandle().time = time;
    }

    public class PlayableGraphData
    {
        public string name;
        public bool destroyed;
        public int evaluations;
        public DirectorUpdateMode mode = DirectorUpdateMode.GameTime;
    }

    public struct PlayableGraph
    {
        internal PlayableGraphData data;

        public static PlayableGraph Create(string name) => new PlayableGraph { data = new PlayableGraphData { name = name } };
        public bool IsValid() => data != null && !data.destroyed;
        public void Destroy() => data.destroyed = true;
        public void SetTimeUpdateMode(DirectorUpdateMode value) => data.mode = value;
        /// <summary>
        /// Only counts calls, which PlayingClips needs to be above zero; deltaTime is ignored and
        /// no playable's time moves, whereas Unity's Evaluate advances the graph by deltaTime.
        /// </summary>
        public void Evaluate(float deltaTime) => data.evaluations++;

        /// <summary>
        /// sourceOutputPort is ignored here; only the destination's input slot is set.
        /// </summary>
        public bool Connect<U, V>(U source, int sourceOutputPort, V destination, int destinationInputPort)
            where U : struct, IPlayable where V : struct, IPlayable
        {
            destination.GetHandle().inputs[destinationInputPort] = source.GetHandle();
            return true;
        }
    }
}

namespace UnityEngine.Animations
{
    using UnityEngine.Playables;

    public struct AnimationClipPlayable : IPlayable
    {
        private PlayableNode node;
        public PlayableNode GetHandle() => node;
        public static AnimationClipPlayable Create(PlayableGraph graph, AnimationClip clip) =>
            new AnimationClipPlayable { node = new PlayableNode(graph, 0) { clip = clip } };
    }

    public struct AnimationMixerPlayable : IPlayable
    {
        private PlayableNode node;
        public PlayableNode GetHandle() => node;
        public static AnimationMixerPlayable Create(PlayableGraph graph, int inputCount) =>
            new AnimationMixerPlayable { node = new PlayableNode(graph, inputCount) };
    }

    public struct AnimationLayerMixerPlayable : IPlayable
    {
        private PlayableNode node;
        public PlayableNode GetHandle() => node;
        public static AnimationLayerMixerPlayable Create(PlayableGraph graph, int inputCount) =>
            new AnimationLayerMixerPlayable { node = new PlayableNode(graph, inputCount) };
        public void SetLayerMaskFromAvatarMask(uint layerIndex, AvatarMask mask) => node.masks[layerIndex] = mask;
    }

    public struct AnimationPlayableOutput
    {
        private Animator target;
        /// <summary>
        /// The name and graph are ignored; the output only points the Animator at its source
        /// playable.
        /// </summary>
        public static AnimationPlayableOutput Create(PlayableGraph graph, string name, Animator target) => new AnimationPlayableOutput { target = target };
        public void SetSourcePlayable<U>(U playable) where U : struct, IPlayable => target.output = playable.GetHandle();
    }
}
