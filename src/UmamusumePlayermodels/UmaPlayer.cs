/*
 * Replays replacement clips in step with a source Animator without changing it. On the first Tick
 * it builds a manual playable graph with one mixer per source layer, each fed by every bundle clip
 * that replaces one of the controller's clips, and sends the result to a new Animator on this
 * object. Each Tick copies the source's current and next state clip weights and normalized times
 * onto those mixers and evaluates the graph once. Setup must run before the first Tick.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Animations;
using UnityEngine.Playables;

namespace UmamusumePlayermodels
{
    // The matching clips are mixed by hand on a playable graph that follows the source Animator.
    // Runs late, after the source Animator has updated.
    [DefaultExecutionOrder(32000)]
    internal class UmaPlayer : MonoBehaviour
    {
        const string GraphName = "UmaArm";

        readonly List<AnimatorClipInfo> infos = new List<AnimatorClipInfo>();
        readonly Dictionary<string, int> slots = new Dictionary<string, int>();
        readonly List<float> lengths = new List<float>();
        Animator source;
        string controller;
        PlayableGraph graph;
        AnimationLayerMixerPlayable layers;
        AnimationMixerPlayable[] mixers;

        internal void Setup(Animator animator, string name)
        {
            source = animator;
            controller = name;
        }

        void Build()
        {
            List<AnimationClip> clips = new List<AnimationClip>();
            foreach (AnimationClip clip in source.runtimeAnimatorController.animationClips)
            {
                // slots maps a source clip name to its mixer input; a name already seen is
                // skipped.
                if (slots.ContainsKey(clip.name)) continue;
                AnimationClip extra = UmaBundle.Clip(controller, clip.name);
                if (extra == null) continue; // no alt here, the source clip plays untouched
                slots[clip.name] = clips.Count;
                clips.Add(extra);
                // lengths follows slot order and turns normalized time into seconds of the
                // replacement clip.
                lengths.Add(extra.length);
            }
            graph = PlayableGraph.Create(GraphName);
            // In manual mode the graph never advances by itself; every clip time is set explicitly
            // before Evaluate.
            graph.SetTimeUpdateMode(DirectorUpdateMode.Manual);
            layers = AnimationLayerMixerPlayable.Create(graph, source.layerCount);
            mixers = new AnimationMixerPlayable[source.layerCount];
            for (int i = 0; i < mixers.Length; i++)
            {
                mixers[i] = AnimationMixerPlayable.Create(graph, clips.Count);
                for (int j = 0; j < clips.Count; j++)
                    graph.Connect(AnimationClipPlayable.Create(graph, clips[j]), 0, mixers[i], j);
                graph.Connect(mixers[i], 0, layers, i);
                AvatarMask mask = UmaBundle.Mask(controller, source.GetLayerName(i));
                if (mask != null) layers.SetLayerMaskFromAvatarMask((uint)i, mask);
            }
            // The graph writes through its own Animator, added here.
            AnimationPlayableOutput.Create(graph, GraphName, gameObject.AddComponent<Animator>())
                .SetSourcePlayable(layers);
        }

        void LateUpdate()
        {
            Tick();
        }

        internal void Tick()
        {
            if (!source.isActiveAndEnabled) return;
            if (mixers == null) Build(); // built on first use
            for (int layer = 0; layer < mixers.Length; layer++)
            {
                AnimationMixerPlayable mixer = mixers[layer];
                // Weights are rebuilt from zero each frame because Blend adds to them.
                for (int i = 0; i < mixer.GetInputCount(); i++) mixer.SetInputWeight(i, 0f);
                bool crossfading = source.IsInTransition(layer);
                float arriving = crossfading ? source.GetAnimatorTransitionInfo(layer).normalizedTime : 0f;
                // Example: 30% into a transition the current state gets 0.7 and the next state
                // 0.3.
                float total = Blend(mixer, layer, false, 1f - arriving);
                if (crossfading) total += Blend(mixer, layer, true, arriving);
                // Source clips without a replacement leave a gap; dividing by the total rescales
                // the matched ones to sum to 1, so a lone match of 0.35 becomes 1.
                if (total > 0f)
                    for (int i = 0; i < mixer.GetInputCount(); i++)
                        mixer.SetInputWeight(i, mixer.GetInputWeight(i) / total);
                // A layer with no matched clip is silenced; layer 0 always plays at full weight,
                // and the others copy the source layer weight.
                layers.SetInputWeight(layer, total <= 0f ? 0f : layer == 0 ? 1f : source.GetLayerWeight(layer));
            }
            // The delta is zero because every clip time was already set above.
            graph.Evaluate(0f);
        }

        float Blend(AnimationMixerPlayable mixer, int layer, bool next, float weight)
        {
            AnimatorStateInfo state = next ? source.GetNextAnimatorStateInfo(layer) : source.GetCurrentAnimatorStateInfo(layer);
            if (next) source.GetNextAnimatorClipInfo(layer, infos);
            else source.GetCurrentAnimatorClipInfo(layer, infos);
            float blended = 0f;
            foreach (AnimatorClipInfo info in infos)
            {
                if (!slots.TryGetValue(info.clip.name, out int slot)) continue;
                // Looping clips keep the fractional part, so 2.4 becomes 0.4; other clips clamp to
                // 0..1.
                float time = info.clip.isLooping ? state.normalizedTime - Mathf.Floor(state.normalizedTime)
                    : Mathf.Clamp01(state.normalizedTime);
                mixer.GetInput(slot).SetTime(time * lengths[slot]);
                // Adds rather than sets, since the same slot can appear in both the current and
                // the next state.
                mixer.SetInputWeight(slot, mixer.GetInputWeight(slot) + info.weight * weight);
                blended += info.weight * weight;
            }
            return blended;
        }

        void OnDestroy()
        {
            // The graph is valid only once Build has run.
            if (graph.IsValid()) graph.Destroy();
        }
    }
}
