/*
 * Model replacement for the "Curren Bouquetd'or" suit. It loads its prefab from the shared bundle
 * and hands ModelReplacementManager this player's thisController at start and teardown, and the
 * dead body's head and tail bone paths on death.
 */
using UnityEngine;
using GameNetcodeStuff;
using ModelReplacement.AvatarBodyUpdater;

namespace ModelReplacement {   
    public class CURRENBOUQUETDOR : BodyReplacementBase {
        protected override GameObject LoadAssetsAndReturnModel() {
            // The apostrophe is part of the name, so the lookup needs "CurrenBouquetd'or" exactly.
            // LoadAsset gives null if no asset matches.
            string assetName = "CurrenBouquetd'or";
            return Assets.MainAssetBundle.LoadAsset<GameObject>(assetName);
            
        }

        protected override void Start() {
            base.Start();
            ModelReplacementManager.OverrideStart(
                new Vector3(0f, 0f, 0f),
                153f,
                this.GetComponent<PlayerControllerB>().thisController
            );
        }

        protected override void OnDeath() {
            base.OnDeath();
            // This runs after base.OnDeath.
            ModelReplacementManager.OverrideOnDeath(
                replacementDeadBody.transform,
                "1134 Curren Bouquetd'or/1134 Curren Bouquetd'or_arm/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head",
                "1134 Curren Bouquetd'or/1134 Curren Bouquetd'or_arm/Position/Hip/Tail_Ctrl"
            );
        }

        protected override void OnDestroy() {
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }
}
