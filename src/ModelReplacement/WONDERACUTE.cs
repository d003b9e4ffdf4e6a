/*
 * Model replacement for the "Wonder Acute" suit. It loads the WonderAcute prefab from the shared
 * bundle and notifies ModelReplacementManager at start and on death, then once more on destroy
 * before the base teardown runs.
 */
using UnityEngine;
using GameNetcodeStuff;
using ModelReplacement.AvatarBodyUpdater;

namespace ModelReplacement {   
    public class WONDERACUTE : BodyReplacementBase {
        protected override GameObject LoadAssetsAndReturnModel() {
            string assetName = "WonderAcute";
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
            ModelReplacementManager.OverrideOnDeath(
                replacementDeadBody.transform,
                "1100 Wonder Acute/1100 Wonder Acute_arm/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head",
                "1100 Wonder Acute/1100 Wonder Acute_arm/Position/Hip/Tail_Ctrl"
            );
        }

        protected override void OnDestroy() {
            // The manager is told before base.OnDestroy, which reverses the order used in Start.
            // PlayerControllerB is looked up again here rather than cached.
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }
}
