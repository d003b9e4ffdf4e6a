/*
 * Model replacement for the "Epiphaneia" suit. It loads the Epiphaneia prefab from the shared
 * bundle and reports start, death and destroy to ModelReplacementManager, using this player's
 * thisController or the dead body's transform with two bone paths.
 */
using UnityEngine;
using GameNetcodeStuff;
using ModelReplacement.AvatarBodyUpdater;

namespace ModelReplacement {   
    public class EPIPHANEIA : BodyReplacementBase {
        protected override GameObject LoadAssetsAndReturnModel() {
            string assetName = "Epiphaneia";
            return Assets.MainAssetBundle.LoadAsset<GameObject>(assetName);
            
        }

        protected override void Start() {
            base.Start();
            ModelReplacementManager.OverrideStart(
                new Vector3(0f, 0f, 0f),
                159f,
                this.GetComponent<PlayerControllerB>().thisController
            );
        }

        protected override void OnDeath() {
            base.OnDeath();
            // replacementDeadBody is inherited and read after base.OnDeath. Both paths start at
            // "1141 Epiphaneia" and pass through its _arm armature; one ends at Head, the other at
            // Tail_Ctrl.
            ModelReplacementManager.OverrideOnDeath(
                replacementDeadBody.transform,
                "1141 Epiphaneia/1141 Epiphaneia_arm/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head",
                "1141 Epiphaneia/1141 Epiphaneia_arm/Position/Hip/Tail_Ctrl"
            );
        }

        protected override void OnDestroy() {
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }
}
