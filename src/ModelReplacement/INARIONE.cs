/*
 * Model replacement for the "Inari One" suit. It loads the InariOne prefab from the shared bundle
 * and notifies ModelReplacementManager at start, on death with the dead body's head and tail
 * paths, and on destroy with this player's thisController.
 */
using UnityEngine;
using GameNetcodeStuff;
using ModelReplacement.AvatarBodyUpdater;

namespace ModelReplacement {   
    public class INARIONE : BodyReplacementBase {
        protected override GameObject LoadAssetsAndReturnModel() {
            string assetName = "InariOne";
            return Assets.MainAssetBundle.LoadAsset<GameObject>(assetName);
            
        }

        protected override void Start() {
            base.Start();
            ModelReplacementManager.OverrideStart(
                new Vector3(0f, 0f, 0f),
                139f,
                this.GetComponent<PlayerControllerB>().thisController
            );
        }

        protected override void OnDeath() {
            base.OnDeath();
            ModelReplacementManager.OverrideOnDeath(
                replacementDeadBody.transform,
                "1034 Inari One/1034 Inari One_arm/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head",
                "1034 Inari One/1034 Inari One_arm/Position/Hip/Tail_Ctrl"
            );
        }

        protected override void OnDestroy() {
            // Here the manager call comes before base.OnDestroy, which is the reverse of the order
            // used in Start and OnDeath. It still looks up PlayerControllerB on this GameObject.
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }
}
