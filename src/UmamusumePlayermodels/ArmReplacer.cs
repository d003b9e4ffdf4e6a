using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace UmamusumePlayermodels
{
    // The game rebuilds the fists whenever they are bought or switched, so a rebuild is the
    // cue to replace the arms again.
    [HarmonyLib.HarmonyPatch(typeof(FistControl), "ResetFists")]
    internal static class FistControlResetFistsPatch
    {
        private static void Postfix(FistControl __instance)
        {
            ArmReplacer.ApplyFists(__instance);
        }
    }

    // Guns are held with the right arm.
    [HarmonyLib.HarmonyPatch(typeof(GunControl))]
    internal static class GunControlPatch
    {
        // Lib.Harmony merges several method attributes into one target, so the three are named here.
        private static IEnumerable<System.Reflection.MethodBase> TargetMethods() =>
            new[] { "UpdateWeaponList", "SwitchWeapon", "ForceWeapon" }.Select(name => HarmonyLib.AccessTools.Method(typeof(GunControl), name));

        [HarmonyLib.HarmonyPostfix]
        private static void Postfix(GunControl __instance)
        {
            ArmReplacer.ApplyGuns(__instance);
        }
    }

    // Marks a spawned replacement, so the original meshes can be put back when it is destroyed.
    internal class ArmSwap : MonoBehaviour
    {
        internal readonly List<Renderer> hidden = new List<Renderer>();
        internal HookArm hookArm;
        internal GameObject hookModel;
        internal LineRenderer inspectLr;
        internal float inspectWidth;

        private void OnDestroy()
        {
            if (inspectLr != null) inspectLr.widthMultiplier = inspectWidth;
            foreach (Renderer renderer in hidden)
                if (renderer != null) renderer.enabled = true;
            if (hookArm != null) hookArm.hookModel = hookModel;
        }
    }

    internal static class ArmReplacer
    {
        internal static Character Current = Character.OguriCap;

        internal const string LeftArm = "LeftArm";
        internal const string RightArm = "RightArm";
        internal const string Hook = "Hook";

        private const string WrapperName = "UmaArmRoot";
        private const string SpringsName = "UmaSprings";
        private const string GunArmMesh = "RightArm"; // Shared by the right arm and the gun hands.

        // Which hand a fist mesh is part of, told by the bones it is skinned to.
        private static readonly string[] Blue = { "UpperArm", "Forearm", "Hand", "Index_01", "Pinky_01" };
        private static readonly string[] Red = { "upperarm", "lowerarm", "wrist", "index.1", "pinkie.1" };
        private static readonly string[] Green = { "upperarm", "lowerarm", "wrist", "index.1", "pinkie.001" };
        private const int BlueArm = 0;
        private const int RedArm = 1;
        // The bones the gun hands are skinned to.
        private static readonly string[] Gun = { "Upper Arm", "Forearm", "Hand", "Finger_Index_Base", "Finger_Little_Base" };

        // Rebuild the replacements for the character about to be played.
        internal static void Refresh(Character character)
        {
            Current = character;
            // The destroyed ArmSwap components put the original renderers and hook model back
            // before the new character is applied. Inactive objects are included, so hidden swaps
            // aren't left behind.
            foreach (ArmSwap swap in UnityEngine.Object.FindObjectsOfType<ArmSwap>(true))
                UnityEngine.Object.DestroyImmediate(swap.gameObject);
            ApplyFists(MonoSingleton<FistControl>.Instance);
            ApplyGuns(MonoSingleton<GunControl>.Instance);
        }

        internal static void ApplyFists(FistControl fists)
        {
            // The fists may not exist yet, for example when a refresh happens outside a level.
            if (fists == null) return;
            GameObject arm = UmamusumePlayermodelsPlugin.Model(Current, LeftArm);
            for (int index = 0; index < fists.spawnedArms.Count; index++)
            {
                GameObject fist = fists.spawnedArms[index];
                if (fist == null) continue;
                // Only the blue and red arms are replaced; any other arm number is left as it is.
                int hand = fists.spawnedArmNums[index];
                if (hand == BlueArm) ReplaceFist(fist.transform, arm, Blue, null);
                else if (hand == RedArm) ReplaceFist(fist.transform, arm, Red, null);
            }
            HookArm hook = MonoSingleton<HookArm>.Instance;
            // The hook arm is matched with the green bones and keeps its hook model visible. Its
            // own model is swapped only when the arm replacement took place.
            if (hook != null && ReplaceFist(hook.transform, arm, Green, hook.hookModel))
            {
                // A zero width hides the inspect line renderer without disabling it; the arm's
                // ArmSwap keeps the width it had, so it can be restored on destroy.
                ArmSwap swap = hook.GetComponentInChildren<ArmPlayer>(true).GetComponent<ArmSwap>();
                if (swap.inspectLr == null)
                {
                    swap.inspectLr = hook.inspectLr;
                    swap.inspectWidth = hook.inspectLr.widthMultiplier;
                }
                hook.inspectLr.widthMultiplier = 0f;
                ReplaceHook(hook);
            }
        }

        private static void ReplaceHook(HookArm hook)
        {
            // Nothing to do without a grapple model, or when the hook is already replaced.
            GameObject grapple = UmamusumePlayermodelsPlugin.Model(Current, Hook);
            // An ArmSwap on the current hook model means it is already our spawned copy.
            if (grapple == null || hook.hookModel.GetComponent<ArmSwap>() != null)
                return;
            Renderer original = hook.hookModel.GetComponent<Renderer>();
            GameObject model = UnityEngine.Object.Instantiate(grapple, hook.hook, false);
            model.layer = hook.hookModel.layer;
            MatchRenderer(original, model.GetComponent<Renderer>());
            ArmSwap swap = model.AddComponent<ArmSwap>();
            swap.hookArm = hook;
            swap.hookModel = hook.hookModel;
            original.enabled = false;
            swap.hidden.Add(original);
            // The game is handed the new model; ArmSwap keeps the old one so it can be restored on
            // destroy.
            hook.hookModel = model;
        }

        internal static void ApplyGuns(GunControl guns)
        {
            if (guns == null) return;
            GameObject arm = UmamusumePlayermodelsPlugin.Model(Current, RightArm);
            foreach (SkinnedMeshRenderer renderer in guns.GetComponentsInChildren<SkinnedMeshRenderer>(true))
            {
                // Disabled renderers are skipped, which also skips the originals that an earlier
                // replacement has already hidden.
                if (!renderer.enabled || renderer.sharedMesh == null) continue;
                if (renderer.sharedMesh.name != GunArmMesh || !HasBones(renderer, Gun)) continue;
                Attach(renderer, arm);
            }
        }

        private static bool ReplaceFist(Transform arm, GameObject prefab, string[] bones, GameObject keep)
        {
            // Already replaced for this character.
            if (arm.GetComponentInChildren<ArmPlayer>(true) != null) return true;
            foreach (SkinnedMeshRenderer skinned in arm.GetComponentsInChildren<SkinnedMeshRenderer>(true))
            {
                if (!skinned.enabled || !HasBones(skinned, bones)) continue;
                ArmSwap swap = Attach(skinned, prefab);
                // A null result (no model, an existing wrapper, or no matching clips) leaves all
                // originals visible.
                if (swap == null) return false;
                // Every other visible mesh under the arm is hidden as well, except the replacement
                // and the kept hook model, and each one is recorded so it can be restored.
                foreach (Renderer renderer in arm.GetComponentsInChildren<Renderer>(true))
                {
                    if (!renderer.enabled || !(renderer is SkinnedMeshRenderer || renderer is MeshRenderer)) continue;
                    if (renderer.transform.IsChildOf(swap.transform)) continue;
                    if (keep != null && renderer.transform.IsChildOf(keep.transform)) continue; // The hook model.
                    renderer.enabled = false;
                    swap.hidden.Add(renderer);
                }
                return true;
            }
            return false;
        }

        // Put the character's own meshes onto the character's own skeleton, wherever the original was.
        private static ArmSwap Attach(SkinnedMeshRenderer original, GameObject prefab)
        {
            if (prefab == null) return null;
            Transform parent = original.transform.parent;
            // An existing wrapper under the same parent means this spot is already replaced; the
            // check stops duplicates when the game's patches fire repeatedly.
            if (parent.Find(WrapperName) != null) return null;
            Animator animator = null;
            // The search walks up the hierarchy to the nearest Animator that has a controller,
            // since that is what animates the original bones.
            for (Transform t = original.transform; t != null && animator == null; t = t.parent)
            {
                Animator a = t.GetComponent<Animator>();
                if (a != null && a.runtimeAnimatorController != null) animator = a;
            }
            string controller = Controller(animator);
            if (controller == null) return null;
            GameObject swap = UnityEngine.Object.Instantiate(prefab, parent, false);
            swap.name = WrapperName;
            swap.transform.localPosition = Vector3.zero;
            swap.transform.localRotation = Quaternion.identity;
            int layer = original.gameObject.layer;
            // Every child takes the original's layer so the first-person camera renders it the
            // same way.
            foreach (Transform child in swap.GetComponentsInChildren<Transform>(true)) child.gameObject.layer = layer;
            // The light probes the original meshes took their lighting from.
            foreach (Renderer renderer in swap.GetComponentsInChildren<Renderer>(true)) MatchRenderer(original, renderer);
            swap.AddComponent<ArmPlayer>().Setup(animator, controller);
            // Bones named under the springs object get jiggle.
            Transform springs = swap.transform.Find(SpringsName);
            if (springs != null)
            {
                HashSet<string> bones = new HashSet<string>();
                foreach (Transform marker in springs) bones.Add(marker.name);
                List<Transform> roots = new List<Transform>();
                foreach (Transform child in swap.GetComponentsInChildren<Transform>(true))
                    if (bones.Contains(child.name) && child.parent != springs) roots.Add(child);
                swap.AddComponent<ArmSpring>().Setup(roots);
            }
            ArmSwap armSwap = swap.AddComponent<ArmSwap>();
            original.enabled = false;
            armSwap.hidden.Add(original);
            return armSwap;
        }

        // The controller name doubles as the clip name prefix in the bundle; null if none of the
        // bundled clips match, which leaves the original to play.
        private static string Controller(Animator animator)
        {
            if (animator == null) return null;
            RuntimeAnimatorController controller = animator.runtimeAnimatorController;
            foreach (AnimationClip clip in controller.animationClips)
                if (UmamusumePlayermodelsPlugin.Clip(controller.name, clip.name) != null) return controller.name;
            return null;
        }

        private static bool HasBones(SkinnedMeshRenderer renderer, string[] required)
        {
            HashSet<string> bones = new HashSet<string>();
            // Direct children of the skinned bones count too.
            foreach (Transform bone in renderer.bones)
            {
                if (bone == null) continue;
                bones.Add(bone.name);
                // Some rigs leave finger bases unskinned, so they show up only as children of
                // skinned bones.
                foreach (Transform child in bone) bones.Add(child.name);
            }
            foreach (string name in required) if (!bones.Contains(name)) return false;
            return true;
        }

        private static void MatchRenderer(Renderer from, Renderer to)
        {
            to.lightProbeUsage = from.lightProbeUsage;
            to.reflectionProbeUsage = from.reflectionProbeUsage;
            to.probeAnchor = from.probeAnchor;
            to.shadowCastingMode = from.shadowCastingMode;
            to.receiveShadows = from.receiveShadows;
            to.renderingLayerMask = from.renderingLayerMask;
        }
    }
}
