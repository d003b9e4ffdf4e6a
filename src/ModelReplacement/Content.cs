using BepInEx;
using Unity;
using System.Reflection.Emit;
using UnityEngine;
using UnityEngine.Rendering;
using GameNetcodeStuff;
using CamVisuals;
using static ModelReplacement.Plugin;
using System.Threading.Tasks;

namespace ModelReplacement
{
    public class ModelReplacementManager : MonoBehaviour{
        /// <summary>
        /// Acts only for the local player's own model; other players' models leave the camera and
        /// scale alone. cameraLocalPosition is passed through but not used for placement.
        /// </summary>
        internal static void OverrideStart(Vector3 cameraLocalPosition, float modelHeight, CharacterController modelController) { 
            CharacterController current = GameNetworkManager.Instance.localPlayerController.thisController;
            if (Plugin.cameraAdjustEnabled.Value && current == modelController)
            {
                // Inside the terminal the scale is only recorded; QuitTerminal applies it, so the
                // terminal view stays at scale 1.
                if(GameNetworkManager.Instance.localPlayerController.inTerminalMenu){
                    CameraVisuals.UpdateCurrCameraLocalScale(modelHeight);
                }else
                    // Delay for a short period before calling DetectCamera().
                    Task.Delay(1).ContinueWith(t => CameraVisuals.DetectCamera(GameNetworkManager.Instance.localPlayerController, cameraLocalPosition, modelHeight));
            }
        }

        /// <summary>
        /// Fires the "OnDeath" trigger on the head and tail animators of the dead body. Each path
        /// must resolve; a missing transform throws before the log line is reached, while a missing
        /// Animator component is only logged.
        /// </summary>
        internal static void OverrideOnDeath(Transform replacementBodyTransform, string? headAnimatorPath, string? tailAnimatorPath)
        {
            if (replacementBodyTransform.Find(headAnimatorPath).gameObject.TryGetComponent<Animator>(out var replacementHeadAnimator)) {
                replacementHeadAnimator.SetTrigger("OnDeath");
            } else {
                Plugin.Logger.LogError("Head animator not found! Please report this and provide the log, thank you! <3");
            }
            if (replacementBodyTransform.Find(tailAnimatorPath).gameObject.TryGetComponent<Animator>(out var replacementTailAnimator)) {
                replacementTailAnimator.SetTrigger("OnDeath");
            } else {
                Plugin.Logger.LogError("Tail animator not found! Please report this and provide the log, thank you! <3");
            }
        }

        /// <summary>
        /// Restores default helmet position and scale when the local player's model is removed, so
        /// a following model or the base player starts unscaled.
        /// </summary>
        internal static void OverrideOnDestroy(CharacterController modelController){
            CharacterController current = GameNetworkManager.Instance.localPlayerController.thisController;
            if (Plugin.cameraAdjustEnabled.Value && current == modelController)
            {
                Transform localTransform = GameNetworkManager.Instance.localPlayerController.transform;
                Transform cameraContainer = localTransform.Find("ScavengerModel/metarig/CameraContainer");
                if (cameraContainer != null) {
                    localTransform.Find("ScavengerModel/metarig/CameraContainer/MainCamera/HUDHelmetPosition").localPosition 
                        = defaultCameraLocalPosition;
                    localTransform.localScale = defaultModelScale;
                }
                else{
                    Plugin.Logger.LogInfo("Camera Container not found!");
                }
            }
        }
    }

    /// <summary>
    /// Each model class loads its prefab by name from the asset bundle, passes its height to the
    /// camera adjustment on start, and plays the death animation on the dead body. The name must
    /// match the bundle asset exactly.
    /// </summary>
    public class SILENCESUZUKA : BodyReplacementBase {
        string model_name = "SilenceSuzuka";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }

        /// <summary>
        /// base.Start runs first so the replacement exists before the camera and scale are changed.
        /// </summary>
        protected override void Start() {
            base.Start();
            // 160 is this model's height in the same units as the 173 reference, giving scale ≈
            // 0.925.
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),160f, this.GetComponent<PlayerControllerB>().thisController);
        }

        protected override void OnDeath() {
            base.OnDeath();
            // The tail animator sits on the Hip bone and the head animator on the Head bone of the
            // body's own hierarchy.
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1002_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1002_00/Position/Hip");
        }

        /// <summary>
        /// The camera is reset before base.OnDestroy tears the replacement down.
        /// </summary>
        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    public class HARUURARA : BodyReplacementBase {
        string model_name = "HaruUrara";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }

        protected override void Start() {
            base.Start();
            // 141 is the smallest height here: scale ≈ 0.815 and helmet y ≈ -0.061.
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),141f, this.GetComponent<PlayerControllerB>().thisController);
        }

        protected override void OnDeath() {
            base.OnDeath();
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1052_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1052_00/Position/Hip");
        }

        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }


    public class SPECIALWEEK : BodyReplacementBase {
        string model_name = "SpecialWeek";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }

        protected override void Start() {
            base.Start();
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),158f, this.GetComponent<PlayerControllerB>().thisController);
        }

        protected override void OnDeath() {
            base.OnDeath();
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1001_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1001_00/Position/Hip");
        }

        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }


    public class TOKAITEIO : BodyReplacementBase {
        string model_name = "TokaiTeio";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }

        protected override void Start() {
            base.Start();
            
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),150f, this.GetComponent<PlayerControllerB>().thisController);
        }

        protected override void OnDeath() {
            base.OnDeath();
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1003_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1003_00/Position/Hip");
        }

        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    public class OGURICAP : BodyReplacementBase {
        string model_name = "OguriCap";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }
        protected override void Start() {
            base.Start();
            
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),167f, this.GetComponent<PlayerControllerB>().thisController);
        }
        protected override void OnDeath() {
            base.OnDeath();
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1006_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1006_00/Position/Hip");
        }
        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    public class MAYANOTOPGUN : BodyReplacementBase {
        string model_name = "MayanoTopGun";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }
        protected override void Start() {
            base.Start();
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),143f, this.GetComponent<PlayerControllerB>().thisController);
        }
        protected override void OnDeath() {
            base.OnDeath();
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1024_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1024_00/Position/Hip");
        }
        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    public class GOLDSHIP : BodyReplacementBase {
        string model_name = "GoldShip";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }
        protected override void Start() {
            base.Start();
            // 170 gives scale ≈ 0.983, close to the unscaled player.
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),170f, this.GetComponent<PlayerControllerB>().thisController);
        }
        protected override void OnDeath() {
            base.OnDeath();
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1007_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1007_00/Position/Hip");
        }
        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    public class CURRENCHAN : BodyReplacementBase {
        string model_name = "CurrenChan";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }
        protected override void Start() {
            base.Start();
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),155f, this.GetComponent<PlayerControllerB>().thisController);
        }
        protected override void OnDeath() {
            base.OnDeath();
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1038_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1038_00/Position/Hip");
        }
        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    public class BIWAHAYAHIDE : BodyReplacementBase {
        string model_name = "BiwaHayahide";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }
        protected override void Start() {
            base.Start();
            // 171 is the tallest height here, scale ≈ 0.988.
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),171f, this.GetComponent<PlayerControllerB>().thisController);
        }
        protected override void OnDeath() {
            base.OnDeath();
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1023_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1023_00/Position/Hip");
        }
        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    public class WINNINGTICKET : BodyReplacementBase {
        string model_name = "WinningTicket";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }
        protected override void Start() {
            base.Start();
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),157f, this.GetComponent<PlayerControllerB>().thisController);
        }
        protected override void OnDeath() {
            base.OnDeath();
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1035_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1035_00/Position/Hip");
        }
        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    public class NARITATAISHIN : BodyReplacementBase {
        string model_name = "NaritaTaishin";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }
        protected override void Start() {
            base.Start();
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),145f, this.GetComponent<PlayerControllerB>().thisController);
        }
        protected override void OnDeath() {
            base.OnDeath();
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1050_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1050_00/Position/Hip");
        }
        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    public class VODKA : BodyReplacementBase {
        string model_name = "Vodka";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }
        
        protected override void Start() {
            base.Start();
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),165f, this.GetComponent<PlayerControllerB>().thisController);
        }
        protected override void OnDeath() {
            base.OnDeath();
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1008_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1008_00/Position/Hip");
        }
        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    public class DAIWASCARLET : BodyReplacementBase {
        string model_name = "DaiwaScarlet";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }

        protected override void Start() {
            base.Start();
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),163f, this.GetComponent<PlayerControllerB>().thisController);
        }

        protected override void OnDeath() {
            base.OnDeath();
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1009_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1009_00/Position/Hip");
        }
        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    public class RICESHOWER : BodyReplacementBase {
        string model_name = "RiceShower";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }

        protected override void Start() {
            base.Start();
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),145f, this.GetComponent<PlayerControllerB>().thisController);
        }

        protected override void OnDeath() {
            base.OnDeath();
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1030_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1030_00/Position/Hip");
        }
        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    public class SYMBOLIRUDOLF : BodyReplacementBase {
        string model_name = "SymboliRudolf";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }
        protected override void Start() {
            base.Start();
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),165f, this.GetComponent<PlayerControllerB>().thisController);
        }
        protected override void OnDeath() {
            base.OnDeath();
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1017_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1017_00/Position/Hip");
        }
        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    public class MEJIROMCQUEEN : BodyReplacementBase {
        string model_name = "MejiroMcQueen";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }

        protected override void Start() {
            base.Start();
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),159f, this.GetComponent<PlayerControllerB>().thisController);
        }

        protected override void OnDeath() {
            base.OnDeath();
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1013_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1013_00/Position/Hip");
        }
        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    public class SAKURABAKUSHINO : BodyReplacementBase {
        string model_name = "SakuraBakushinO";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }

        protected override void Start() {
            base.Start();
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),158f, this.GetComponent<PlayerControllerB>().thisController);
        }

        protected override void OnDeath() {
            base.OnDeath();
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1041_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1041_00/Position/Hip");
        }
        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    public class AGNESTACHYON : BodyReplacementBase {
        string model_name = "AgnesTachyon";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }

        protected override void Start() {
            base.Start();
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),159f, this.GetComponent<PlayerControllerB>().thisController);
        }

        protected override void OnDeath() {
            base.OnDeath();
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1032_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1032_00/Position/Hip");
        }
        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    public class MIHONOBOURBON : BodyReplacementBase {
        string model_name = "MihonoBourbon";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }

        protected override void Start() {
            base.Start();
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),160f, this.GetComponent<PlayerControllerB>().thisController);
        }

        protected override void OnDeath() {
            base.OnDeath();
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1026_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1026_00/Position/Hip");
        }

        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }


    public class NARITABRIAN : BodyReplacementBase {
        string model_name = "NaritaBrian";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }
        protected override void Start() {
            base.Start();
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),160f, this.GetComponent<PlayerControllerB>().thisController);
        }

        protected override void OnDeath() {
            base.OnDeath();
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1016_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1016_00/Position/Hip");
        }

        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    public class SEIUNSKY : BodyReplacementBase {
        string model_name = "SeiunSky";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }

        protected override void Start() {
            base.Start();
            
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),155f, this.GetComponent<PlayerControllerB>().thisController);
        }

        protected override void OnDeath() {
            base.OnDeath();
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1020_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1020_00/Position/Hip");
        }

        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    public class MEJIRORYAN : BodyReplacementBase {
        string model_name = "MejiroRyan";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }

        protected override void Start() {
            base.Start();
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),163f, this.GetComponent<PlayerControllerB>().thisController);
        }

        protected override void OnDeath() {
            base.OnDeath();
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1027_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1027_00/Position/Hip");
        }
        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    public class TMOPERAO : BodyReplacementBase {
        /// <summary>
        /// The asset name contains spaces and must match the bundle entry as written.
        /// </summary>
        string model_name = "TM Opera O";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }
        protected override void Start() {
            base.Start();
            
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),156f, this.GetComponent<PlayerControllerB>().thisController);
        }

        protected override void OnDeath() {
            base.OnDeath();
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1015_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1015_00/Position/Hip");
        }
        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }
}
