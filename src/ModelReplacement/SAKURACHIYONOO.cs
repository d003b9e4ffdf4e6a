/*
 * Model replacement for the "Sakura Chiyono O" suit. It loads its prefab from the shared bundle
 * and reports start, death and destroy to ModelReplacementManager, passing this player's
 * thisController or the dead body's head and tail paths.
 */
using UnityEngine;
using GameNetcodeStuff;
using ModelReplacement.AvatarBodyUpdater;

namespace ModelReplacement {   
    public class SAKURACHIYONOO : BodyReplacementBase {
        protected override GameObject LoadAssetsAndReturnModel() {
            // The trailing capital O of the suit name stays in the asset name "SakuraChiyonoO".
            // LoadAsset returns null if the bundle has no asset with exactly that name.
            string assetName = "SakuraChiyonoO";
            return Assets.MainAssetBundle.LoadAsset<GameObject>(assetName);
            
        }

        protected override void Start() {
            base.Start();
            ModelReplacementManager.OverrideStart(
                new Vector3(0f, 0f, 0f),
                156f,
                this.GetComponent<PlayerControllerB>().thisController
            );
        }

        protected override void OnDeath() {
            base.OnDeath();
            ModelReplacementManager.OverrideOnDeath(
                replacementDeadBody.transform,
                "1069 Sakura Chiyono O/1069 Sakura Chiyono O_arm/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head",
                "1069 Sakura Chiyono O/1069 Sakura Chiyono O_arm/Position/Hip/Tail_Ctrl"
            );
        }

        protected override void OnDestroy() {
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }
}
