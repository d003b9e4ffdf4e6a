/*
 * Builds a face from blend shapes. Setup groups the mesh's shapes by a side-free key and maps each
 * state row of the bundle's face table onto them with a weight. Every LateUpdate then eases one
 * level per mood toward its target, schedules blinks, lid flicks and per-side listening, and sums
 * weighted state amounts into a scratch array before writing each used shape once. Hurt and
 * Parried only stamp times that the next LateUpdate reads.
 */
using System.Collections.Generic;
using UnityEngine;

namespace UmamusumePlayermodels
{
    internal class UmaFace : MonoBehaviour
    {
        internal static UmaFace Active;

        struct Shape
        {
            internal int index;
            internal float weight;
            internal int side; // -1 both, 0 right, 1 left
        }

        /// <summary>
        /// Moods, Attack and Release share indices with the mood constants; Attack and Release are
        /// SmoothDamp times in seconds for rising and for falling.
        /// </summary>
        static readonly string[] Moods = { "Idle", "Low", "Shock", "Pain", "Parry" };
        static readonly float[] Attack = { 0.15f, 0.15f, 0.03f, 0.07f, 0.08f };
        static readonly float[] Release = { 0.25f, 0.25f, 0.06f, 0.3f, 0.3f };
        static readonly float[] SwaySeed = { 11.3f, 18.4f };
        static readonly float[] SpreadSeed = { 3.7f, 9f };

        const string Blink = "Blink", Front = "Front", Back = "Back", Side = "Side", Listen = "Listen", Flick = "Flick";
        const string RightSide = "_R(", LeftSide = "_L(", Merged = "(";
        const char ShapeEnd = '[';
        const int Both = -1, Sides = 2;
        const int IdleMood = 0, LowMood = 1, ShockMood = 2, PainMood = 3, ParryMood = 4;
        const int LowHealth = 30;
        const float ShockLength = 0.1f, PainStart = 0.07f, PainLength = 0.7f, ParryLength = 1.2f, LowCalm = 0.6f;
        // A blink: close fast, hold, reopen with an ease out
        const float BlinkClose = 0.06f, BlinkHold = 0.03f, BlinkOpen = 0.15f;
        const float BlinkMin = 2f, BlinkMax = 6f, DoubleBlinkChance = 0.2f, DoubleBlinkGap = 0.25f;
        // A flick: lid up, then down, quick
        const float FlickRise = 0.04f, FlickFall = 0.16f;
        const float FlickMin = 4f, FlickMax = 12f, DoubleFlickChance = 0.3f, DoubleFlickGap = 0.25f;
        // Listening: each side on its own schedule
        const float ListenMin = 8f, ListenMax = 20f;
        const float ListenShortest = 0.8f, ListenLongest = 1.6f;
        const float ListenSmoothing = 0.12f;
        const float SwaySpeed = 0.3f, SpreadSpeed = 0.22f;

        SkinnedMeshRenderer face;
        readonly Dictionary<string, List<Shape>> states = new Dictionary<string, List<Shape>>();
        readonly List<int> used = new List<int>();
        readonly float[] level = new float[Moods.Length];
        readonly float[] speed = new float[Moods.Length];
        float[] weights;
        int mood;
        float hurtAt = float.NegativeInfinity;
        float parryAt = float.NegativeInfinity;
        float blinkAt = float.NegativeInfinity;
        float nextBlink;
        float queuedBlink = float.PositiveInfinity;
        readonly float[] flickAt = { float.NegativeInfinity, float.NegativeInfinity };
        readonly float[] nextFlick = new float[Sides];
        readonly float[] queuedFlick = { float.PositiveInfinity, float.PositiveInfinity };
        readonly float[] listenUntil = { float.NegativeInfinity, float.NegativeInfinity };
        readonly float[] nextListen = new float[Sides];
        readonly float[] listen = new float[Sides], listenSpeed = new float[Sides];

        internal void Setup(SkinnedMeshRenderer renderer)
        {
            face = renderer;
            Mesh mesh = renderer.sharedMesh;
            weights = new float[mesh.blendShapeCount];
            // Shapes are grouped by name, without the side and without anything after the '['
            Dictionary<string, List<int>> byName = new Dictionary<string, List<int>>();
            for (int i = 0; i < mesh.blendShapeCount; i++)
            {
                string key = Key(mesh.GetBlendShapeName(i));
                if (!byName.TryGetValue(key, out List<int> indices))
                    byName[key] = indices = new List<int>();
                indices.Add(i);
            }
            foreach (UmaBundle.FaceShape row in UmaBundle.Faces)
            {
                if (!byName.TryGetValue(row.shape, out List<int> indices)) continue;
                if (!states.TryGetValue(row.state, out List<Shape> shapes))
                    states[row.state] = shapes = new List<Shape>();
                foreach (int index in indices)
                {
                    string name = mesh.GetBlendShapeName(index);
                    // The side is read from the full shape name, so a row keyed without a side
                    // still records which side each matched shape belongs to.
                    int side = name.Contains(RightSide) ? 0 : name.Contains(LeftSide) ? 1 : Both;
                    shapes.Add(new Shape { index = index, weight = row.weight, side = side });
                    // used holds each touched index once, so LateUpdate writes no shape twice and
                    // never touches shapes that no row names.
                    if (!used.Contains(index)) used.Add(index);
                }
            }
            // Starting at full idle avoids a fade-in on the first frames.
            level[IdleMood] = 1f;
            float now = Time.time;
            nextBlink = now + Random.Range(BlinkMin, BlinkMax);
            for (int i = 0; i < Sides; i++)
            {
                nextFlick[i] = now + Random.Range(FlickMin, FlickMax);
                nextListen[i] = now + Random.Range(ListenMin, ListenMax);
            }
            Active = this;
        }

        static string Key(string shape)
        {
            // Example: "Eye_R(a)[1]" is cut at '[' to "Eye_R(a)", then "_R(" becomes "(" giving
            // "Eye(a)", the same key as "Eye_L(a)[1]".
            return shape.Split(ShapeEnd)[0].Replace(RightSide, Merged).Replace(LeftSide, Merged);
        }

        internal void Hurt()
        {
            hurtAt = Time.time;
        }

        internal void Parried()
        {
            parryAt = Time.time;
        }

        void LateUpdate()
        {
            if (!face.isVisible) return; // nobody's watching the face
            float now = Time.time;
            float delta = Time.deltaTime;
            Schedule(now);
            NewMovement player = MonoSingleton<NewMovement>.Instance;
            // Only Idle and Low can be the held mood; the other three are timed reactions layered
            // over it. A change of held mood starts a blink.
            int next = player.hp <= LowHealth ? LowMood : IdleMood;
            if (next != mood) StartBlink(now);
            mood = next;
            for (int i = 0; i < Moods.Length; i++)
            {
                // The held mood targets 1; Parry targets 1 for 1.2 s after parryAt, Pain from 0.07
                // s to 0.7 s after hurtAt, Shock for the first 0.1 s. The stamps start at negative
                // infinity, so no reaction shows before the first call.
                float target = i != mood ? (i == ParryMood && now - parryAt < ParryLength ? 1f
                    : i == PainMood && now - hurtAt > PainStart && now - hurtAt < PainLength ? 1f
                    : i == ShockMood && now - hurtAt < ShockLength ? 1f : 0f) : 1f;
                // Faces settle slower than they change
                level[i] = Mathf.SmoothDamp(level[i], target, ref speed[i],
                    target > level[i] ? Attack[i] : Release[i], float.PositiveInfinity, delta);
            }
            // Add only accumulates, so the scratch weights must start from zero each frame.
            System.Array.Clear(weights, 0, weights.Length);
            // Example: a pain level of 0.6 scales the idle or low shapes and the blink by 0.4,
            // while reaction shapes keep full strength.
            float anger = Mathf.Clamp01(Mathf.Max(level[ShockMood], Mathf.Max(level[PainMood], level[ParryMood])));
            for (int i = 0; i < Moods.Length; i++)
                Add(Moods[i], Mathf.Clamp01(level[i]) * (i <= LowMood ? 1f - anger : 1f), Both);
            Add(Blink, BlinkAmount(now - blinkAt) * (1f - anger), Both);
            // No wandering while angry, less while low
            float wander = (1f - anger) * (1f - LowCalm * Mathf.Clamp01(level[LowMood]));
            for (int i = 0; i < Sides; i++)
            {
                // Front and back never open together: one signed drift, the sides travel apart
                float sway = (Mathf.PerlinNoise(now * SwaySpeed, SwaySeed[i]) - 0.5f) * 2f;
                float spread = Mathf.PerlinNoise(now * SpreadSpeed, SpreadSeed[i]);
                // Listening eases in and out over about 0.12 s and, while on, fades out Back and
                // Side on that side.
                listen[i] = Mathf.SmoothDamp(listen[i], now < listenUntil[i] ? 1f : 0f,
                    ref listenSpeed[i], ListenSmoothing, float.PositiveInfinity, delta);
                Add(Front, wander * Mathf.Max(0f, sway), i);
                Add(Back, wander * Mathf.Max(0f, -sway) * (1f - listen[i]), i);
                Add(Side, wander * spread * (1f - listen[i]), i);
                Add(Listen, wander * listen[i], i);
                Add(Flick, wander * FlickAmount(now - flickAt[i]), i);
            }
            // Summed weights are clamped to 0..1 and scaled to the 0..100 blend shape range.
            foreach (int index in used)
                face.SetBlendShapeWeight(index, Mathf.Clamp01(weights[index]) * 100f);
        }

        void Schedule(float now)
        {
            // A queued double blink fires once and is reset to infinity.
            if (now >= queuedBlink)
            {
                queuedBlink = float.PositiveInfinity;
                StartBlink(now);
            }
            if (now >= nextBlink)
            {
                StartBlink(now);
                nextBlink = now + Random.Range(BlinkMin, BlinkMax);
                // The second blink lands 0.25 s after the first, just past its 0.24 s length, so
                // StartBlink accepts it.
                if (Random.value < DoubleBlinkChance) queuedBlink = now + DoubleBlinkGap;
            }
            for (int i = 0; i < Sides; i++)
            {
                if (now >= queuedFlick[i])
                {
                    queuedFlick[i] = float.PositiveInfinity;
                    // Flicks restart outright with no check for one in progress; a whole flick
                    // takes 0.2 s, shorter than the 0.25 s gap.
                    flickAt[i] = now;
                }
                if (now >= nextFlick[i])
                {
                    flickAt[i] = now;
                    nextFlick[i] = now + Random.Range(FlickMin, FlickMax);
                    if (Random.value < DoubleFlickChance) queuedFlick[i] = now + DoubleFlickGap;
                }
                if (now >= nextListen[i])
                {
                    // A listen lasts 0.8 to 1.6 s, and the next one comes 8 to 20 s after this one
                    // starts.
                    listenUntil[i] = now + Random.Range(ListenShortest, ListenLongest);
                    nextListen[i] = now + Random.Range(ListenMin, ListenMax);
                }
            }
        }

        void StartBlink(float now)
        {
            // A blink already under way is not restarted
            if (now - blinkAt > BlinkClose + BlinkHold + BlinkOpen) blinkAt = now;
        }

        static float BlinkAmount(float t)
        {
            if (t < 0f) return 0f;
            // Closing is quadratic: at t = 0.03 s the lid is 0.5 × 0.5 = 0.25 shut.
            if (t < BlinkClose) return t / BlinkClose * (t / BlinkClose);
            if (t < BlinkClose + BlinkHold) return 1f;
            // Reopening follows 1 − sin: halfway through it is about 0.29 shut, opening fastest at
            // the start.
            if (t < BlinkClose + BlinkHold + BlinkOpen)
                return 1f - Mathf.Sin((t - BlinkClose - BlinkHold) / BlinkOpen * Mathf.PI * .5f);
            return 0f;
        }

        static float FlickAmount(float t)
        {
            if (t < 0f) return 0f;
            if (t < FlickRise) return t / FlickRise;
            // Rises linearly over 0.04 s, then falls along a SmoothStep curve over 0.16 s.
            if (t < FlickRise + FlickFall) return 1f - Mathf.SmoothStep(0f, 1f, (t - FlickRise) / FlickFall);
            return 0f;
        }

        void Add(string state, float amount, int requested)
        {
            // Zero or negative amounts and states with no matched shapes add nothing.
            if (amount <= 0f || !states.TryGetValue(state, out List<Shape> shapes)) return;
            foreach (Shape shape in shapes)
                if (requested == Both || shape.side == Both || shape.side == requested)
                    weights[shape.index] += shape.weight * amount;
        }
        void OnDestroy()
        {
            // Clears the static only if no newer face has replaced this one.
            if (Active == this) Active = null;
        }
    }
}
