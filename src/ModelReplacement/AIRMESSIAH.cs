/*
 * Model replacement registered in Plugin for the "Air Messiah" suit. It loads its prefab from the
 * shared bundle, then calls ModelReplacementManager after base Start and OnDeath and before base
 * OnDestroy, passing this player's thisController or the dead body's bone paths.
 */
using UnityEngine;
using GameNetcodeStuff;
using ModelReplacement.AvatarBodyUpdater;

namespace ModelReplacement {   
    public class AIRMESSIAH : BodyReplacementBase {
        protected override GameObject LoadAssetsAndReturnModel() {
            string assetName = "AirMessiah";
            // This relies on Assets.PopulateAssets having filled MainAssetBundle. Unity's
            // LoadAsset returns null when no asset has this exact name.
            return Assets.MainAssetBundle.LoadAsset<GameObject>(assetName);
            
        }

        protected override void Start() {
            base.Start();
            ModelReplacementManager.OverrideStart(
                new Vector3(0f, 0f, 0f),
                162f,
                this.GetComponent<PlayerControllerB>().thisController
            );
        }

        protected override void OnDeath() {
            base.OnDeath();
            // Both paths run from the model root "1111 Air Messiah" through its _arm hierarchy.
            // One ends at the Head bone and the other at Tail_Ctrl.
            ModelReplacementManager.OverrideOnDeath(
                replacementDeadBody.transform,
                "1111 Air Messiah/1111 Air Messiah_arm/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head",
                "1111 Air Messiah/1111 Air Messiah_arm/Position/Hip/Tail_Ctrl"
            );
        }

        protected override void OnDestroy() {
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }
}
