/*
 * Mirrors a source Animator's current and next states onto bundled replacement clips in a manually
 * updated PlayableGraph. The graph's output drives a new Animator on this object. Setup must run
 * first to name the source animator and its controller. The graph is built lazily on the first
 * LateUpdate where the source is active. Each frame, LateUpdate zeroes every clip weight and lets
 * Blend copy clip times and weights per layer; it then normalizes them and evaluates the graph
 * once at zero delta, so playback time comes only from the source's normalized times.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Animations;
using UnityEngine.Playables;

namespace UmamusumePlayermodels
{
    // Runs the character's own animator clips on the arm bones via playables, which drive
    // Animator-animated Transforms even when the Animator component itself is disabled.
    // The hand animation is normally applied in LateUpdate, so this goes after it.
    [DefaultExecutionOrder(32000)]
    internal class ArmPlayer : MonoBehaviour
    {
        private Animator source;
        private string controller;
        private PlayableGraph graph;
        private AnimationLayerMixerPlayable layers;
        private AnimationMixerPlayable[] mixers;
        /// <summary>
        /// Reused by Blend for every clip-info query, so no new list is made per frame.
        /// </summary>
        private readonly List<AnimatorClipInfo> infos = new List<AnimatorClipInfo>();
        /// <summary>
        /// Maps an original clip name to its mixer input index; the same index is used in every
        /// layer's mixer and in lengths.
        /// </summary>
        private readonly Dictionary<string, int> slots = new Dictionary<string, int>();
        /// <summary>
        /// Replacement clip lengths in seconds, indexed like the mixer inputs, used to turn
        /// normalized time into clip time.
        /// </summary>
        private readonly List<float> lengths = new List<float>();

        internal void Setup(Animator animator, string name)
        {
            source = animator;
            controller = name;
        }

        private void Build()
        {
            // The clips the animator can play, filtered to the ones included for this character.
            List<AnimationClip> clips = new List<AnimationClip>();
            foreach (AnimationClip clip in source.runtimeAnimatorController.animationClips)
            {
                // A controller can list the same clip more than once; only the first occurrence
                // gets a slot.
                if (slots.ContainsKey(clip.name)) continue;
                AnimationClip included = UmamusumePlayermodelsPlugin.Clip(controller, clip.name);
                if (included == null) continue;
                slots[clip.name] = clips.Count;
                clips.Add(included);
                lengths.Add(included.length);
            }

            graph = PlayableGraph.Create("UmaArm");
            // In manual mode the graph advances only through the explicit Evaluate call in
            // LateUpdate.
            graph.SetTimeUpdateMode(DirectorUpdateMode.Manual);
            // One layer input per source layer, each fed by a mixer that holds every included
            // clip, so slot c means the same clip on every layer.
            layers = AnimationLayerMixerPlayable.Create(graph, source.layerCount);
            mixers = new AnimationMixerPlayable[source.layerCount];
            for (int l = 0; l < mixers.Length; l++)
            {
                AnimationMixerPlayable mixer = AnimationMixerPlayable.Create(graph, clips.Count);
                mixers[l] = mixer;
                for (int c = 0; c < clips.Count; c++)
                {
                    AnimationClipPlayable clip = AnimationClipPlayable.Create(graph, clips[c]);
                    graph.Connect(clip, 0, mixer, c);
                }
                graph.Connect(mixer, 0, layers, l);
            }
            // The output binds to an Animator added to this object, so the clips animate this
            // object's own hierarchy rather than the source's.
            AnimationPlayableOutput output = AnimationPlayableOutput.Create(graph, "UmaArm", gameObject.AddComponent<Animator>());
            output.SetSourcePlayable(layers);
        }

        private void LateUpdate()
        {
            // Skipped while the source is inactive; Build also waits for the first active frame.
            if (!source.isActiveAndEnabled) return;
            if (mixers == null) Build();
            for (int l = 0; l < mixers.Length; l++)
            {
                AnimationMixerPlayable mixer = mixers[l];
                // Weights are rebuilt from zero each frame because Blend adds to them instead of
                // setting them.
                for (int i = 0; i < mixer.GetInputCount(); i++) mixer.SetInputWeight(i, 0f);

                bool transition = source.IsInTransition(l);
                // During a transition the next state gets the transition's progress and the
                // current state gets the rest: at 0.25, current clips are weighted 0.75 and next
                // clips 0.25.
                float fromTime = transition ? source.GetAnimatorTransitionInfo(l).normalizedTime : 0f;
                float total = Blend(mixer, l, false, 1f - fromTime);
                if (transition) total += Blend(mixer, l, true, fromTime);
                // Normalizing makes up for clips without a replacement: if the current clip (0.75)
                // is included and the next is not, total is 0.75 and the current clip is scaled
                // back to 1.
                if (total > 0f)
                    for (int i = 0; i < mixer.GetInputCount(); i++) mixer.SetInputWeight(i, mixer.GetInputWeight(i) / total);
                // A layer with no included clip is switched off; layer 0 always counts fully, and
                // the others follow the source's layer weights.
                layers.SetInputWeight(l, total <= 0f ? 0f : l == 0 ? 1f : source.GetLayerWeight(l));
            }
            graph.Evaluate(0f);
        }

        private float Blend(AnimationMixerPlayable mixer, int layer, bool next, float weight)
        {
            AnimatorStateInfo state = next ? source.GetNextAnimatorStateInfo(layer) : source.GetCurrentAnimatorStateInfo(layer);
            if (next) source.GetNextAnimatorClipInfo(layer, infos); else source.GetCurrentAnimatorClipInfo(layer, infos);
            float total = 0f;
            foreach (AnimatorClipInfo info in infos)
            {
                if (!slots.TryGetValue(info.clip.name, out int slot)) continue;
                // Looping clips wrap, so normalized time 2.3 gives 0.3; others clamp, so 1.4 holds
                // the last frame. With a 2 s replacement clip, 0.3 becomes 0.6 s.
                float time = info.clip.isLooping ? state.normalizedTime - Mathf.Floor(state.normalizedTime) : Mathf.Clamp01(state.normalizedTime);
                mixer.GetInput(slot).SetTime(time * lengths[slot]);
                // Added rather than set, since one clip can be in both the current and the next
                // state during a transition.
                mixer.SetInputWeight(slot, mixer.GetInputWeight(slot) + info.weight * weight);
                total += info.weight * weight;
            }
            // Returns only the weight placed on included clips, which LateUpdate uses to
            // normalize.
            return total;
        }

        private void OnDestroy()
        {
            // The graph is valid only once Build has run.
            if (graph.IsValid()) graph.Destroy();
        }
    }
}
