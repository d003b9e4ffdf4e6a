/*
 * Replaces the player's first-person fist and gun arm meshes, the hook and the third-person body
 * with prefabs from a loaded asset bundle, and restores the originals when the replacements are
 * removed. Awake loads the bundle, seeds UmaReplacer's static state from the config and only then
 * installs the Harmony patches, so patched game methods always find a character and view flags to
 * work with. UmaReplacer hides each original renderer and instantiates the prefab beside it,
 * attaching an UmaAttachment that records what was hidden. Refresh tears down every attachment and
 * applies all three parts again for a newly chosen character. The remaining patches forward hurt,
 * parry and late-update events to the active face and aim components, and widen the character
 * dropdown list.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using BepInEx;
using HarmonyLib;
using PluginConfig.API;
using StringList = PluginConfig.API.Fields.StringListField;
using Component = UnityEngine.Component;

namespace UmamusumePlayermodels
{
    [BepInPlugin(PluginGuid, PluginName, PluginVersion)]
    [BepInDependency("com.eternalUnion.pluginConfigurator")]
    public class UmaPlugin : BaseUnityPlugin
    {
        public const string PluginGuid = "com.lorrerex.umamusumeplayermodels";
        public const string PluginName = "Umamusume Playermodels";
        public const string PluginVersion = "2.1.0";

        private void Awake()
        {
            // The bundle is expected in the same folder as the plugin DLL. If it fails to load,
            // Awake returns before patching, so the game runs unmodified.
            if (!UmaBundle.Load(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Info.Location), "umaplayermodels")))
            {
                Logger.LogError("Could not load the asset bundle 'umaplayermodels' next to the plugin.");
                return;
            }

            UmaConfig.Build();
            // These statics must be set before PatchAll, because the patched
            // PlayerAnimations.Start calls ApplyBody, which reads Current and ThirdPerson.
            UmaReplacer.Current = UmaConfig.Selected;
            UmaReplacer.FirstPerson = UmaConfig.FirstPerson.value;
            UmaReplacer.ThirdPerson = UmaConfig.ThirdPerson.value;

            new Harmony(PluginGuid).PatchAll(System.Reflection.Assembly.GetExecutingAssembly());
        }
    }

    // Marks the character dropdown so its list is widened when shown.
    internal class WideDropdown : MonoBehaviour { }

    // Mark the character dropdown as soon as it is built.
    [HarmonyPatch(typeof(StringList), "CreateUI")]
    internal static class StringListFieldCreateUIPatch
    {
        private static void Postfix(StringList __instance, GameObject __result)
        {
            // Only the character field is compared by reference, so other string list fields built
            // by the config menu get no marker and keep their normal width.
            if (__instance != UmaConfig.Character)
            {
                return;
            }

            TMP_Dropdown dropdown = __result.GetComponent<PluginConfiguratorComponents.ConfigDropdownField>().dropdown;
            dropdown.gameObject.AddComponent<WideDropdown>();
        }
    }

    // Widen the opened dropdown list so its longest entry fits on one row.
    [HarmonyPatch(typeof(TMP_Dropdown), "Show")]
    internal static class DropdownShowPatch
    {
        private const float Padding = 24f;

        private static void Postfix(TMP_Dropdown __instance)
        {
            // Show runs for every dropdown in the game; the marker limits the widening to the one
            // tagged at creation.
            if (__instance.GetComponent<WideDropdown>() == null)
            {
                return;
            }

            Transform list = __instance.transform.Find("Dropdown List");
            if (list == null)
            {
                return;
            }

            // Each entry's preferred text width is compared with the narrowest label rectangle.
            // For example, a widest entry of 180 and a narrowest label of 150 give an extra of 180
            // + 24 - 150 = 54.
            float widest = 0f;
            float shortest = float.MaxValue;
            foreach (TMP_Text text in list.GetComponentsInChildren<TMP_Text>(true))
            {
                widest = Mathf.Max(widest, text.GetPreferredValues(text.text).x);
                shortest = Mathf.Min(shortest, text.rectTransform.rect.width);
            }

            float extra = widest + Padding - shortest;
            // No extra width is needed when every entry already fits. The MaxValue check covers a
            // list that has no text children.
            if (extra <= 0f || shortest == float.MaxValue)
            {
                return;
            }

            // Hold the right edge: extend the left edge further left.
            RectTransform rect = (RectTransform)list;
            // Lowering offsetMin.x stretches the list's left edge by the extra amount while its
            // right anchor and offset stay put.
            rect.offsetMin = new Vector2(rect.offsetMin.x - extra, rect.offsetMin.y);
        }
    }

    [HarmonyPatch(typeof(PlayerAnimations), "Start")]
    internal static class PlayerAnimationsStartPatch
    {
        private static void Postfix(PlayerAnimations __instance)
        {
            UmaReplacer.ApplyBody(__instance);
        }
    }

    // Play the face's hurt reaction when health drops.
    [HarmonyPatch(typeof(NewMovement), "GetHurt")]
    internal static class NewMovementGetHurtPatch
    {
        /// <summary>
        /// Harmony passes __state from the prefix to the postfix, so hp before the call can be
        /// compared with hp after it.
        /// </summary>
        private static void Prefix(NewMovement __instance, out int __state)
        {
            __state = __instance.hp;
        }

        private static void Postfix(NewMovement __instance, int __state)
        {
            // The reaction plays only if the call actually lowered hp; a hit that left hp
            // unchanged does nothing.
            if (__instance.hp < __state && UmaFace.Active != null)
            {
                UmaFace.Active.Hurt();
            }
        }
    }

    // Play the face's parry reaction when a parry triggers.
    [HarmonyPatch(typeof(NewMovement), "Parry")]
    internal static class NewMovementParryPatch
    {
        private static void Postfix()
        {
            if (UmaFace.Active != null)
            {
                UmaFace.Active.Parried();
            }
        }
    }

    [HarmonyPatch(typeof(PlayerAnimations), "LateUpdate")]
    internal static class PlayerAnimationsLateUpdatePatch
    {
        /// <summary>
        /// Runs after each PlayerAnimations.LateUpdate, and only while an UmaAim has registered
        /// itself as active.
        /// </summary>
        private static void Postfix()
        {
            if (UmaAim.Active != null)
            {
                UmaAim.Active.Step();
            }
        }
    }

    // Marks a replacement created for a body part so it can be restored.
    internal class UmaAttachment : MonoBehaviour
    {
        /// <summary>
        /// Renderers disabled for this replacement; Restore enables them again. Entries whose
        /// objects were destroyed meanwhile compare equal to null and are skipped.
        /// </summary>
        internal readonly List<Renderer> hidden = new List<Renderer>();

        // Set when the model being replaced is part of the hook.
        internal HookArm hookArm;
        /// <summary>
        /// hookModel and inspectWidth are filled only by ReplaceHook, together with hookArm.
        /// </summary>
        internal GameObject hookModel;
        internal float inspectWidth;

        internal void Restore()
        {
            foreach (Renderer renderer in hidden)
            {
                if (renderer != null)
                {
                    renderer.enabled = true;
                }
            }

            if (hookArm == null)
            {
                return;
            }

            // Points the hook arm back at its original model and gives the inspect line back the
            // width it had before it was set to zero.
            hookArm.hookModel = hookModel;
            if (hookArm.inspectLr != null)
            {
                hookArm.inspectLr.widthMultiplier = inspectWidth;
            }
        }

        private void OnDestroy()
        {
            // Restoring on destroy means the originals reappear however the replacement is
            // removed, including when a parent object is destroyed.
            Restore();
        }
    }

    internal static class UmaReplacer
    {
        internal const string LeftArm = "LeftArm";
        internal const string RightArm = "RightArm";
        internal const string Hook = "Hook";
        internal const string Body = "Body";
        /// <summary>
        /// Character name passed to UmaBundle.Model; FirstPerson and ThirdPerson gate the arm and
        /// body replacements.
        /// </summary>
        internal static string Current;
        internal static bool FirstPerson;
        internal static bool ThirdPerson;
        /// <summary>
        /// Name given to each instantiated replacement. Attach refuses to add a second one under a
        /// parent that already has a child with this name.
        /// </summary>
        private const string WrapperName = "UmaArmRoot";
        private const string SpringDataName = "UmaSpringData";
        private const string ColliderDataName = "UmaColliderData";
        private const string AimName = "UmaAim";
        private const string PinName = "UmaPin";

        // The player's body mesh under PlayerAnimations.
        private const string V1BodyMesh = "v1_mdl";

        // Separates the prefab's scope from the controller name.
        private const string ScopeSeparator = ".";

        private const string GunArmMesh = "RightArm";
        /// <summary>
        /// Values compared with FistControl.spawnedArmNums. Arms with any other number are left
        /// alone.
        /// </summary>
        private const int BlueArm = 0;
        private const int RedArm = 1;

        internal static void Refresh(string character)
        {
            Current = character;

            // Drop the attachments first so the fist search below sees real meshes.
            foreach (UmaAttachment attachment in Object.FindObjectsOfType<UmaAttachment>(true))
            {
                attachment.Restore();
                // DestroyImmediate is needed here. Destroy would wait until the end of the frame,
                // so the UmaPlayer and wrapper-name checks in ReplaceFist and Attach would still
                // see the old objects and skip the new character.
                Object.DestroyImmediate(attachment.gameObject);
            }

            ApplyFists(MonoSingleton<FistControl>.Instance);
            ApplyGuns(MonoSingleton<GunControl>.Instance);
            ApplyBody(MonoSingleton<PlayerAnimations>.Instance);
        }

        internal static void ApplyBody(PlayerAnimations body)
        {
            if (body == null || !ThirdPerson)
            {
                return;
            }

            GameObject model = UmaBundle.Model(Current, Body);
            Transform mesh = body.transform.Find(V1BodyMesh);
            if (model == null || mesh == null)
            {
                return;
            }

            // Attach returns null when there is no prefab, a wrapper already exists or no
            // controller matches. In that case no face is added.
            UmaAttachment attachment = Attach(mesh.GetComponent<SkinnedMeshRenderer>(), model);
            if (attachment != null)
            {
                // The face gets the first skinned mesh found in the replacement, inactive ones
                // included.
                attachment.gameObject.AddComponent<UmaFace>().Setup(attachment.GetComponentInChildren<SkinnedMeshRenderer>(true));
            }
        }

        internal static void ApplyFists(FistControl fists)
        {
            if (fists == null || !FirstPerson)
            {
                return;
            }

            // Blue and red fists both take the LeftArm prefab; only the bone set used to find
            // their mesh differs.
            GameObject leftModel = UmaBundle.Model(Current, LeftArm);
            for (int i = 0; i < fists.spawnedArms.Count; i++)
            {
                GameObject spawned = fists.spawnedArms[i];
                if (spawned == null)
                {
                    continue;
                }

                if (fists.spawnedArmNums[i] == BlueArm)
                {
                    ReplaceFist(spawned.transform, leftModel, Blue, null);
                }
                else if (fists.spawnedArmNums[i] == RedArm)
                {
                    ReplaceFist(spawned.transform, leftModel, Red, null);
                }
            }

            // The hook arm gets the left arm too, keeping the hook model itself,
            // which is then replaced separately.
            HookArm hook = MonoSingleton<HookArm>.Instance;
            // The hook model is replaced only after its arm was replaced or already had a
            // replacement. ReplaceFist returns true in both cases.
            if (hook != null && ReplaceFist(hook.transform, leftModel, Green, hook.hookModel))
            {
                ReplaceHook(hook);
            }
        }

        // Replaces the hook's model, keeping the original for restoring.
        private static void ReplaceHook(HookArm hook)
        {
            GameObject prefab = UmaBundle.Model(Current, Hook);
            // If the hook's current model already carries an attachment, it is a replacement from
            // an earlier call, and replacing it again would record the replacement as the
            // original.
            if (prefab == null || hook.hookModel.GetComponent<UmaAttachment>() != null)
            {
                return;
            }

            Renderer original = hook.hookModel.GetComponent<Renderer>();
            GameObject arm = Object.Instantiate(prefab, hook.hook, false);
            arm.layer = hook.hookModel.layer;
            MatchRenderer(original, arm.GetComponent<Renderer>());

            UmaAttachment attachment = arm.AddComponent<UmaAttachment>();
            attachment.hookArm = hook;
            attachment.hookModel = hook.hookModel;
            attachment.inspectWidth = hook.inspectLr.widthMultiplier;

            // Hide the inspect line while the replacement is in use.
            hook.inspectLr.widthMultiplier = 0f;
            original.enabled = false;
            attachment.hidden.Add(original);
            // From here the hook arm uses the replacement as its model, until Restore puts the
            // recorded original back.
            hook.hookModel = arm;
        }

        internal static void ApplyGuns(GunControl guns)
        {
            if (guns == null || !FirstPerson)
            {
                return;
            }

            // Replace every enabled gun arm mesh that carries the gun arm's bones.
            GameObject model = UmaBundle.Model(Current, RightArm);
            foreach (SkinnedMeshRenderer renderer in guns.GetComponentsInChildren<SkinnedMeshRenderer>(true))
            {
                // All four tests must pass. A mesh named RightArm whose bones lack the Gun names
                // is left visible.
                if (renderer.enabled && renderer.sharedMesh != null && renderer.sharedMesh.name == GunArmMesh && HasBones(renderer, Gun))
                {
                    // Calling this again adds nothing, because Attach finds the wrapper already
                    // under the same parent.
                    Attach(renderer, model);
                }
            }
        }

        // Hides the spawned arm's meshes and attaches the replacement in their place.
        private static bool ReplaceFist(Transform arm, GameObject prefab, string[] bones, GameObject keep)
        {
            // Already replaced.
            if (arm.GetComponentInChildren<UmaPlayer>(true) != null)
            {
                // Attach puts an UmaPlayer on every replacement, so finding one means this arm was
                // already handled.
                return true;
            }

            // Only the first enabled skinned mesh whose bones match is replaced; the method
            // returns inside the loop after handling it.
            foreach (SkinnedMeshRenderer renderer in arm.GetComponentsInChildren<SkinnedMeshRenderer>(true))
            {
                if (!renderer.enabled || !HasBones(renderer, bones))
                {
                    continue;
                }

                UmaAttachment attachment = Attach(renderer, prefab);
                if (attachment == null)
                {
                    // A false result also stops ApplyFists from replacing the hook.
                    return false;
                }

                // Hide the arm's other meshes as well.
                foreach (Renderer other in arm.GetComponentsInChildren<Renderer>(true))
                {
                    // Only mesh and skinned mesh renderers are hidden; other renderer types under
                    // the arm stay as they are.
                    if (!other.enabled || !(other is SkinnedMeshRenderer || other is MeshRenderer))
                    {
                        continue;
                    }

                    // The replacement is a child of the arm; do not hide it.
                    if (other.transform.IsChildOf(attachment.transform))
                    {
                        continue;
                    }

                    // Preserve any objects that are not meant to be replaced.
                    if (keep != null && other.transform.IsChildOf(keep.transform))
                    {
                        continue;
                    }

                    other.enabled = false;
                    attachment.hidden.Add(other);
                }
                return true;
            }
            // No enabled skinned mesh had the required bones.
            return false;
        }

        // Instantiates the prefab beside the renderer and hides the renderer.
        private static UmaAttachment Attach(SkinnedMeshRenderer original, GameObject prefab)
        {
            if (prefab == null)
            {
                return null;
            }

            Transform parent = original.transform.parent;
            if (parent.Find(WrapperName) != null)
            {
                return null;
            }

            // The controller sits on the mesh or one of its ancestors.
            Animator animator = null;
            // The walk starts at the mesh and stops at the first ancestor whose Animator has a
            // controller assigned. It ends with null at the root if none has one.
            for (Transform scan = original.transform; scan != null && animator == null; scan = scan.parent)
            {
                Animator found = scan.GetComponent<Animator>();
                if (found != null && found.runtimeAnimatorController != null)
                {
                    animator = found;
                }
            }

            // Clips live under the prefab's scope, or bare when there is none.
            string controller = Controller(animator, prefab.name + ScopeSeparator) ?? Controller(animator, "");
            if (controller == null)
            {
                return null;
            }

            // The replacement becomes a sibling of the original mesh, so it follows the same
            // parent transforms.
            GameObject arm = Object.Instantiate(prefab, parent, false);
            arm.name = WrapperName;

            // Put the whole replacement on the original mesh's layer.
            int layer = original.gameObject.layer;
            // Every descendant gets the mesh's layer, so cameras and culling masks treat the
            // replacement the same way as the hidden original.
            foreach (Transform transform in arm.GetComponentsInChildren<Transform>(true))
            {
                transform.gameObject.layer = layer;
            }

            // Copy the original's lighting and shadow settings.
            foreach (Renderer renderer in arm.GetComponentsInChildren<Renderer>(true))
            {
                MatchRenderer(original, renderer);
            }

            UmaPlayer player = arm.AddComponent<UmaPlayer>();
            player.Setup(animator, controller);

            // A spring is added only when the prefab carries spring data; the collider data
            // transform may be null. The aim below receives the spring, or null if none was added.
            UmaSpring spring = null;
            Transform springData = arm.transform.Find(SpringDataName);
            if (springData != null)
            {
                spring = arm.AddComponent<UmaSpring>();
                spring.Setup(springData, arm.transform.Find(ColliderDataName));
            }

            Transform aim = arm.transform.Find(AimName);
            if (aim != null)
            {
                // animator cannot be null here, since a non-null controller name requires an
                // animator.
                arm.AddComponent<UmaAim>().Setup(aim, arm.transform.Find(PinName), animator.transform, player, spring);
            }

            UmaAttachment attachment = arm.AddComponent<UmaAttachment>();
            original.enabled = false;
            attachment.hidden.Add(original);
            return attachment;
        }

        private static string Controller(Animator animator, string scope)
        {
            if (animator == null)
            {
                return null;
            }

            // A name is accepted as soon as the bundle has a clip under it for any one of the
            // controller's clips; it does not need all of them.
            string name = scope + animator.runtimeAnimatorController.name;
            foreach (AnimationClip clip in animator.runtimeAnimatorController.animationClips)
            {
                if (UmaBundle.Clip(name, clip.name) != null)
                {
                    return name;
                }
            }
            return null;
        }

        internal static Transform Find(Transform root, string name)
        {
            // The search includes root itself and inactive children and returns the first
            // transform found with that exact name.
            foreach (Transform transform in root.GetComponentsInChildren<Transform>(true))
            {
                if (transform.name == name)
                {
                    return transform;
                }
            }
            return null;
        }

        private static bool HasBones(SkinnedMeshRenderer renderer, string[] required)
        {
            // Both each bone and its direct children are collected, so a required name may match a
            // bone missing from renderer.bones as long as its parent is listed.
            HashSet<string> names = new HashSet<string>();
            foreach (Transform root in renderer.bones)
            {
                if (root == null)
                {
                    continue;
                }

                names.Add(root.name);
                foreach (Transform child in root)
                {
                    names.Add(child.name);
                }
            }

            // Every required name must be present; names are compared case-sensitively. An empty
            // list always matches.
            foreach (string bone in required)
            {
                if (!names.Contains(bone))
                {
                    return false;
                }
            }
            return true;
        }

        private static void MatchRenderer(Renderer from, Renderer to)
        {
            // Only probe, shadow and rendering-layer settings are copied; materials and meshes
            // stay as the prefab defines them.
            to.lightProbeUsage = from.lightProbeUsage;
            to.reflectionProbeUsage = from.reflectionProbeUsage;
            to.probeAnchor = from.probeAnchor;
            to.shadowCastingMode = from.shadowCastingMode;
            to.receiveShadows = from.receiveShadows;
            to.renderingLayerMask = from.renderingLayerMask;
        }

        // Bones of the blue arm.
        private static readonly string[] Blue = { "UpperArm", "Forearm", "Hand", "Index_01", "Pinky_01" };

        // Bones of the red arm.
        private static readonly string[] Red = { "upperarm", "lowerarm", "wrist", "index.1", "pinkie.1" };

        // Bones of the hook arm.
        private static readonly string[] Green = { "upperarm", "lowerarm", "wrist", "index.1", "pinkie.001" };

        // Bones of the gun arm.
        private static readonly string[] Gun = { "Upper Arm", "Forearm", "Hand", "Finger_Index_Base", "Finger_Little_Base" };
    }
}
