/*
 * Defines one body-replacement component per character model, plus a static helper class that all
 * of them call. Each subclass loads its prefab from Assets.MainAssetBundle by model_name, and its
 * Start, OnDeath and OnDestroy overrides call ModelReplacementManager with that class's height and
 * prefab root path. Start and OnDestroy act only for the local player's own controller and only
 * while cameraAdjustEnabled is on. Start passes the height to CameraVisuals: it is recorded if the
 * terminal menu is open and otherwise applied after a short delay, and OnDestroy restores the
 * default HUD position and body scale. OnDeath fires the OnDeath trigger on the dead body's head
 * and tail animators.
 */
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
    /// <summary>
    /// Static helpers shared by every replacement class below. The class keeps no state of its own;
    /// the scale it sets is held in CameraVisuals.
    /// </summary>
    public class ModelReplacementManager : MonoBehaviour{
        /// <summary>
        /// modelController is compared with the local player's controller, so only the local
        /// player's own replacement changes the camera. The same component running on another
        /// player's object does nothing here.
        /// </summary>
        internal static void OverrideStart(Vector3 cameraLocalPosition, float modelHeight, CharacterController modelController) { 
            CharacterController current = GameNetworkManager.Instance.localPlayerController.thisController;
            if (Plugin.cameraAdjustEnabled.Value && current == modelController)
            {
                // While the terminal menu is open, only the scale is recorded, and the
                // QuitTerminal postfix applies it on exit. Otherwise DetectCamera runs in a
                // continuation after a 1 ms Task.Delay, and it reads localPlayerController again
                // at that moment instead of using a captured value.
                if(GameNetworkManager.Instance.localPlayerController.inTerminalMenu){
                    CameraVisuals.UpdateCurrCameraLocalScale(modelHeight);
                }else
                    // Delay for a short period before calling DetectCamera().
                    Task.Delay(1).ContinueWith(t => CameraVisuals.DetectCamera(GameNetworkManager.Instance.localPlayerController, cameraLocalPosition, modelHeight));
            }
        }

        /// <summary>
        /// Sets the OnDeath trigger on two animators found by path under the dead body. Each lookup
        /// is handled on its own, so when the object at one path has no Animator component, that
        /// case is logged and the other trigger is still tried.
        /// </summary>
        internal static void OverrideOnDeath(Transform replacementBodyTransform, string? headAnimatorPath, string? tailAnimatorPath)
        {
            // TryGetComponent returns false, not an exception, when the object carries no
            // Animator, and that selects the error-log branch.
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
        /// Reverses DetectCamera for the local player. It applies the same controller and config
        /// check as OverrideStart, then writes the default HUD position and the default body scale.
        /// </summary>
        internal static void OverrideOnDestroy(CharacterController modelController){
            CharacterController current = GameNetworkManager.Instance.localPlayerController.thisController;
            if (Plugin.cameraAdjustEnabled.Value && current == modelController)
            {
                Transform localTransform = GameNetworkManager.Instance.localPlayerController.transform;
                Transform cameraContainer = localTransform.Find("ScavengerModel/metarig/CameraContainer");
                // Transform.Find returns null when the rig has no such path. In that case the
                // method only logs, and the HUD position and scale are left as they are.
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
    /// Replacement for the SilenceSuzuka asset at height 160. Every class below has this same shape
    /// and differs only in asset key, height and prefab root.
    /// </summary>
    public class SILENCESUZUKA : BodyReplacementBase {
        /// <summary>
        /// Asset key for the lookup in MainAssetBundle. AssetBundle.LoadAsset returns null when no
        /// asset of that name exists.
        /// </summary>
        string model_name = "SilenceSuzuka";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }

        protected override void Start() {
            // The base Start runs before the camera helper, so any set-up in the base comes ahead
            // of the scale change.
            base.Start();
            // 160 / 173 gives a scale of about 0.925. The player root becomes 0.925 on each axis
            // and the HUD y offset becomes about -0.0541.
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),160f, this.GetComponent<PlayerControllerB>().thisController);
        }

        protected override void OnDeath() {
            // The base OnDeath runs before the triggers. replacementDeadBody, used below, is not
            // assigned anywhere in this class.
            base.OnDeath();
            // The head animator path runs from pfb_bdy1002_00 down the spine chain to Head. The
            // tail path stops at the Hip node under the same root.
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1002_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1002_00/Position/Hip");
        }

        protected override void OnDestroy(){
            // The default HUD position and body scale are restored before the base OnDestroy runs.
            // This only has an effect for the local player's own replacement.
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    /// <summary>
    /// Uses the HaruUrara asset at height 141, one of the smallest heights in this file.
    /// </summary>
    public class HARUURARA : BodyReplacementBase {
        string model_name = "HaruUrara";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }

        protected override void Start() {
            base.Start();
            // 141 / 173 is about 0.815, so the body shrinks to about 81.5% and the HUD y offset
            // moves to about -0.0613.
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),141f, this.GetComponent<PlayerControllerB>().thisController);
        }

        protected override void OnDeath() {
            base.OnDeath();
            // Both animators are looked up under the pfb_bdy1052_00 root of the dead body.
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1052_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1052_00/Position/Hip");
        }

        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }


    /// <summary>
    /// Uses the SpecialWeek asset at height 158.
    /// </summary>
    public class SPECIALWEEK : BodyReplacementBase {
        string model_name = "SpecialWeek";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }

        protected override void Start() {
            base.Start();
            // 158 / 173 gives a scale of about 0.913 and a HUD y offset of about -0.0548.
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),158f, this.GetComponent<PlayerControllerB>().thisController);
        }

        protected override void OnDeath() {
            base.OnDeath();
            // Head and tail animator paths start at pfb_bdy1001_00.
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1001_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1001_00/Position/Hip");
        }

        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }


    /// <summary>
    /// Uses the TokaiTeio asset at height 150.
    /// </summary>
    public class TOKAITEIO : BodyReplacementBase {
        string model_name = "TokaiTeio";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }

        protected override void Start() {
            base.Start();
            
            // 150 / 173 is about 0.867, and -0.05 divided by that gives a HUD y offset of about
            // -0.0577.
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),150f, this.GetComponent<PlayerControllerB>().thisController);
        }

        protected override void OnDeath() {
            base.OnDeath();
            // Animator paths are rooted at pfb_bdy1003_00. If the object at one path has no
            // Animator, only that trigger is skipped and an error is logged.
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1003_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1003_00/Position/Hip");
        }

        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    /// <summary>
    /// Uses the OguriCap asset at height 167.
    /// </summary>
    public class OGURICAP : BodyReplacementBase {
        string model_name = "OguriCap";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }
        protected override void Start() {
            base.Start();
            
            // 167 / 173 gives a scale of about 0.965 and a HUD y offset of about -0.0518, close to
            // the unscaled -0.05.
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),167f, this.GetComponent<PlayerControllerB>().thisController);
        }
        protected override void OnDeath() {
            base.OnDeath();
            // Dead-body animators are found under pfb_bdy1006_00.
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1006_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1006_00/Position/Hip");
        }
        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    /// <summary>
    /// Uses the MayanoTopGun asset at height 143.
    /// </summary>
    public class MAYANOTOPGUN : BodyReplacementBase {
        string model_name = "MayanoTopGun";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }
        protected override void Start() {
            base.Start();
            // 143 / 173 is about 0.827, which gives a HUD y offset of about -0.0605.
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),143f, this.GetComponent<PlayerControllerB>().thisController);
        }
        protected override void OnDeath() {
            base.OnDeath();
            // Both paths begin at pfb_bdy1024_00.
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1024_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1024_00/Position/Hip");
        }
        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    /// <summary>
    /// Uses the GoldShip asset at height 170.
    /// </summary>
    public class GOLDSHIP : BodyReplacementBase {
        string model_name = "GoldShip";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }
        protected override void Start() {
            base.Start();
            // 170 / 173 gives a scale of about 0.983 and a HUD y offset of about -0.0509.
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),170f, this.GetComponent<PlayerControllerB>().thisController);
        }
        protected override void OnDeath() {
            base.OnDeath();
            // The head and tail animators sit under pfb_bdy1007_00.
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1007_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1007_00/Position/Hip");
        }
        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    /// <summary>
    /// Uses the CurrenChan asset at height 155.
    /// </summary>
    public class CURRENCHAN : BodyReplacementBase {
        string model_name = "CurrenChan";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }
        protected override void Start() {
            base.Start();
            // 155 / 173 is about 0.896, and the HUD y offset is about -0.0558.
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),155f, this.GetComponent<PlayerControllerB>().thisController);
        }
        protected override void OnDeath() {
            base.OnDeath();
            // Animator lookups are rooted at pfb_bdy1038_00.
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1038_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1038_00/Position/Hip");
        }
        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    /// <summary>
    /// Uses the BiwaHayahide asset at height 171.
    /// </summary>
    public class BIWAHAYAHIDE : BodyReplacementBase {
        string model_name = "BiwaHayahide";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }
        protected override void Start() {
            base.Start();
            // 171 / 173 gives a scale of about 0.988 and a HUD y offset of about -0.0506.
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),171f, this.GetComponent<PlayerControllerB>().thisController);
        }
        protected override void OnDeath() {
            base.OnDeath();
            // Paths start at pfb_bdy1023_00 on the dead body.
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1023_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1023_00/Position/Hip");
        }
        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    /// <summary>
    /// Uses the WinningTicket asset at height 157.
    /// </summary>
    public class WINNINGTICKET : BodyReplacementBase {
        string model_name = "WinningTicket";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }
        protected override void Start() {
            base.Start();
            // 157 / 173 is about 0.908, which gives a HUD y offset of about -0.0551.
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),157f, this.GetComponent<PlayerControllerB>().thisController);
        }
        protected override void OnDeath() {
            base.OnDeath();
            // Head and tail animators are under pfb_bdy1035_00.
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1035_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1035_00/Position/Hip");
        }
        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    /// <summary>
    /// Uses the NaritaTaishin asset at height 145.
    /// </summary>
    public class NARITATAISHIN : BodyReplacementBase {
        string model_name = "NaritaTaishin";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }
        protected override void Start() {
            base.Start();
            // 145 / 173 gives a scale of about 0.838 and a HUD y offset of about -0.0597.
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),145f, this.GetComponent<PlayerControllerB>().thisController);
        }
        protected override void OnDeath() {
            base.OnDeath();
            // Animator paths are rooted at pfb_bdy1050_00.
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1050_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1050_00/Position/Hip");
        }
        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    /// <summary>
    /// Uses the Vodka asset at height 165.
    /// </summary>
    public class VODKA : BodyReplacementBase {
        string model_name = "Vodka";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }
        
        protected override void Start() {
            base.Start();
            // 165 / 173 is about 0.954, and the HUD y offset is about -0.0524.
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),165f, this.GetComponent<PlayerControllerB>().thisController);
        }
        protected override void OnDeath() {
            base.OnDeath();
            // Both triggers look under pfb_bdy1008_00.
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1008_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1008_00/Position/Hip");
        }
        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    /// <summary>
    /// Uses the DaiwaScarlet asset at height 163.
    /// </summary>
    public class DAIWASCARLET : BodyReplacementBase {
        string model_name = "DaiwaScarlet";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }

        protected override void Start() {
            base.Start();
            // 163 / 173 gives a scale of about 0.942 and a HUD y offset of about -0.0531.
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),163f, this.GetComponent<PlayerControllerB>().thisController);
        }

        protected override void OnDeath() {
            base.OnDeath();
            // Animators are found under pfb_bdy1009_00.
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1009_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1009_00/Position/Hip");
        }
        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    /// <summary>
    /// Uses the RiceShower asset at height 145, the same as the NaritaTaishin class, so both get
    /// identical scale and offset.
    /// </summary>
    public class RICESHOWER : BodyReplacementBase {
        string model_name = "RiceShower";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }

        protected override void Start() {
            base.Start();
            // 145 / 173 is about 0.838, and the HUD y offset is about -0.0597.
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),145f, this.GetComponent<PlayerControllerB>().thisController);
        }

        protected override void OnDeath() {
            base.OnDeath();
            // Paths begin at pfb_bdy1030_00.
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1030_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1030_00/Position/Hip");
        }
        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    /// <summary>
    /// Uses the SymboliRudolf asset at height 165.
    /// </summary>
    public class SYMBOLIRUDOLF : BodyReplacementBase {
        string model_name = "SymboliRudolf";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }
        protected override void Start() {
            base.Start();
            // 165 / 173 gives a scale of about 0.954 and a HUD y offset of about -0.0524.
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),165f, this.GetComponent<PlayerControllerB>().thisController);
        }
        protected override void OnDeath() {
            base.OnDeath();
            // Head and tail animators sit under pfb_bdy1017_00.
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1017_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1017_00/Position/Hip");
        }
        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    /// <summary>
    /// Uses the MejiroMcQueen asset at height 159.
    /// </summary>
    public class MEJIROMCQUEEN : BodyReplacementBase {
        string model_name = "MejiroMcQueen";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }

        protected override void Start() {
            base.Start();
            // 159 / 173 is about 0.919, which gives a HUD y offset of about -0.0544.
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),159f, this.GetComponent<PlayerControllerB>().thisController);
        }

        protected override void OnDeath() {
            base.OnDeath();
            // Animator lookups start at pfb_bdy1013_00.
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1013_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1013_00/Position/Hip");
        }
        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    /// <summary>
    /// The asset key is spelled SakuraBakushinO, and the height is 158.
    /// </summary>
    public class SAKURABAKUSHINO : BodyReplacementBase {
        string model_name = "SakuraBakushinO";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }

        protected override void Start() {
            base.Start();
            // 158 / 173 gives a scale of about 0.913 and a HUD y offset of about -0.0548.
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),158f, this.GetComponent<PlayerControllerB>().thisController);
        }

        protected override void OnDeath() {
            base.OnDeath();
            // Paths are rooted at pfb_bdy1041_00.
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1041_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1041_00/Position/Hip");
        }
        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    /// <summary>
    /// Uses the AgnesTachyon asset at height 159.
    /// </summary>
    public class AGNESTACHYON : BodyReplacementBase {
        string model_name = "AgnesTachyon";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }

        protected override void Start() {
            base.Start();
            // 159 / 173 is about 0.919, and the HUD y offset is about -0.0544.
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),159f, this.GetComponent<PlayerControllerB>().thisController);
        }

        protected override void OnDeath() {
            base.OnDeath();
            // Both animators are under pfb_bdy1032_00.
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1032_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1032_00/Position/Hip");
        }
        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    /// <summary>
    /// Uses the MihonoBourbon asset at height 160.
    /// </summary>
    public class MIHONOBOURBON : BodyReplacementBase {
        string model_name = "MihonoBourbon";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }

        protected override void Start() {
            base.Start();
            // 160 / 173 gives a scale of about 0.925 and a HUD y offset of about -0.0541.
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),160f, this.GetComponent<PlayerControllerB>().thisController);
        }

        protected override void OnDeath() {
            base.OnDeath();
            // Animator paths start at pfb_bdy1026_00.
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1026_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1026_00/Position/Hip");
        }

        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }


    /// <summary>
    /// Uses the NaritaBrian asset at height 160.
    /// </summary>
    public class NARITABRIAN : BodyReplacementBase {
        string model_name = "NaritaBrian";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }
        protected override void Start() {
            base.Start();
            // 160 / 173 is about 0.925. If the terminal menu is open at this point, only that
            // scale is recorded and it is applied when the terminal is quit.
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),160f, this.GetComponent<PlayerControllerB>().thisController);
        }

        protected override void OnDeath() {
            base.OnDeath();
            // Head and tail lookups are rooted at pfb_bdy1016_00.
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1016_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1016_00/Position/Hip");
        }

        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    /// <summary>
    /// Uses the SeiunSky asset at height 155.
    /// </summary>
    public class SEIUNSKY : BodyReplacementBase {
        string model_name = "SeiunSky";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }

        protected override void Start() {
            base.Start();
            
            // 155 / 173 gives a scale of about 0.896 and a HUD y offset of about -0.0558.
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),155f, this.GetComponent<PlayerControllerB>().thisController);
        }

        protected override void OnDeath() {
            base.OnDeath();
            // Animators are found under pfb_bdy1020_00.
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1020_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1020_00/Position/Hip");
        }

        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    /// <summary>
    /// Uses the MejiroRyan asset at height 163.
    /// </summary>
    public class MEJIRORYAN : BodyReplacementBase {
        string model_name = "MejiroRyan";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }

        protected override void Start() {
            base.Start();
            // 163 / 173 is about 0.942, and the HUD y offset is about -0.0531.
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),163f, this.GetComponent<PlayerControllerB>().thisController);
        }

        protected override void OnDeath() {
            base.OnDeath();
            // Paths begin at pfb_bdy1027_00.
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1027_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1027_00/Position/Hip");
        }
        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    /// <summary>
    /// The asset key contains spaces, "TM Opera O", and the bundle lookup uses it exactly as
    /// written. The height is 156.
    /// </summary>
    public class TMOPERAO : BodyReplacementBase {
        string model_name = "TM Opera O";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }
        protected override void Start() {
            base.Start();
            
            // 156 / 173 gives a scale of about 0.902 and a HUD y offset of about -0.0554.
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),156f, this.GetComponent<PlayerControllerB>().thisController);
        }

        protected override void OnDeath() {
            base.OnDeath();
            // Animator paths are rooted at pfb_bdy1015_00.
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1015_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1015_00/Position/Hip");
        }
        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    /// <summary>
    /// Uses the KitasanBlack asset at height 172, just under the 173 that leaves the scale at 1.
    /// </summary>
    public class KITASANBLACK : BodyReplacementBase {
        string model_name = "KitasanBlack";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }

        protected override void Start() {
            base.Start();
            // 172 / 173 is about 0.994, so the body barely shrinks and the HUD y offset is about
            // -0.0503.
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),172f, this.GetComponent<PlayerControllerB>().thisController);
        }

        protected override void OnDeath() {
            base.OnDeath();
            // Both animators sit under pfb_bdy1068_00.
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1068_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1068_00/Position/Hip");
        }
        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    /// <summary>
    /// Uses the asset key Matikanetannhauser at height 152.
    /// </summary>
    public class MATIKANETANNHAUSER : BodyReplacementBase {
        string model_name = "Matikanetannhauser";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }

        protected override void Start() {
            base.Start();
            // 152 / 173 gives a scale of about 0.879 and a HUD y offset of about -0.0569.
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),152f, this.GetComponent<PlayerControllerB>().thisController);
        }

        protected override void OnDeath() {
            base.OnDeath();
            // Head and tail lookups start at pfb_bdy1062_00.
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1062_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1062_00/Position/Hip");
        }
        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    /// <summary>
    /// Uses the MeishoDoto asset at height 161.
    /// </summary>
    public class MEISHODOTO : BodyReplacementBase {
        string model_name = "MeishoDoto";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }

        protected override void Start() {
            base.Start();
            // 161 / 173 is about 0.931, and the HUD y offset is about -0.0537.
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),161f, this.GetComponent<PlayerControllerB>().thisController);
        }

        protected override void OnDeath() {
            base.OnDeath();
            // Paths are rooted at pfb_bdy1058_00.
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1058_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1058_00/Position/Hip");
        }
        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    /// <summary>
    /// Uses the AgnesDigital asset at height 144.
    /// </summary>
    public class AGNESDIGITAL : BodyReplacementBase {
        string model_name = "AgnesDigital";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }

        protected override void Start() {
            base.Start();
            // 144 / 173 gives a scale of about 0.832 and a HUD y offset of about -0.0601.
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),144f, this.GetComponent<PlayerControllerB>().thisController);
        }

        protected override void OnDeath() {
            base.OnDeath();
            // Animators are found under pfb_bdy1019_00.
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1019_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1019_00/Position/Hip");
        }
        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    /// <summary>
    /// Uses the TamamoCross asset at height 140.
    /// </summary>
    public class TAMAMOCROSS : BodyReplacementBase {
        string model_name = "TamamoCross";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }

        protected override void Start() {
            base.Start();
            // 140 / 173 is about 0.809, so the body shrinks to about 81% and the HUD y offset
            // moves to about -0.0618.
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),140f, this.GetComponent<PlayerControllerB>().thisController);
        }

        protected override void OnDeath() {
            base.OnDeath();
            // Both paths start at pfb_bdy1021_00.
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1021_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1021_00/Position/Hip");
        }
        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    /// <summary>
    /// Uses the SatonoDiamond asset at height 157.
    /// </summary>
    public class SATONODIAMOND : BodyReplacementBase {
        string model_name = "SatonoDiamond";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }

        protected override void Start() {
            base.Start();
            // 157 / 173 gives a scale of about 0.908 and a HUD y offset of about -0.0551.
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),157f, this.GetComponent<PlayerControllerB>().thisController);
        }

        protected override void OnDeath() {
            base.OnDeath();
            // Animator lookups are rooted at pfb_bdy1067_00.
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1067_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1067_00/Position/Hip");
        }
        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    /// <summary>
    /// Uses the GoldCity asset at height 163.
    /// </summary>
    public class GOLDCITY : BodyReplacementBase {
        string model_name = "GoldCity";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }

        protected override void Start() {
            base.Start();
            // 163 / 173 is about 0.942, and the HUD y offset is about -0.0531.
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),163f, this.GetComponent<PlayerControllerB>().thisController);
        }

        protected override void OnDeath() {
            base.OnDeath();
            // Head and tail animators are under pfb_bdy1040_00.
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1040_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1040_00/Position/Hip");
        }
        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    /// <summary>
    /// Uses the AdmireVega asset at height 157.
    /// </summary>
    public class ADMIREVEGA : BodyReplacementBase {
        string model_name = "AdmireVega";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }

        protected override void Start() {
            base.Start();
            // 157 / 173 gives a scale of about 0.908 and a HUD y offset of about -0.0551.
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),157f, this.GetComponent<PlayerControllerB>().thisController);
        }

        protected override void OnDeath() {
            base.OnDeath();
            // Paths begin at pfb_bdy1033_00.
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1033_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1033_00/Position/Hip");
        }
        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    /// <summary>
    /// Uses the Maruzensky asset at height 163.
    /// </summary>
    public class MARUZENSKY : BodyReplacementBase {
        string model_name = "Maruzensky";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }

        protected override void Start() {
            base.Start();
            // 163 / 173 is about 0.942, and the HUD y offset is about -0.0531.
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),163f, this.GetComponent<PlayerControllerB>().thisController);
        }

        protected override void OnDeath() {
            base.OnDeath();
            // Animators are found under pfb_bdy1004_00.
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1004_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1004_00/Position/Hip");
        }
        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    /// <summary>
    /// Uses the NakayamaFesta asset at height 162.
    /// </summary>
    public class NAKAYAMAFESTA : BodyReplacementBase {
        string model_name = "NakayamaFesta";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }

        protected override void Start() {
            base.Start();
            // 162 / 173 gives a scale of about 0.936 and a HUD y offset of about -0.0534.
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),162f, this.GetComponent<PlayerControllerB>().thisController);
        }

        protected override void OnDeath() {
            base.OnDeath();
            // Both lookups are rooted at pfb_bdy1049_00.
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1049_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1049_00/Position/Hip");
        }
        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    /// <summary>
    /// Uses the Orfevre asset at height 150.
    /// </summary>
    public class ORFEVRE : BodyReplacementBase {
        string model_name = "Orfevre";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }

        protected override void Start() {
            base.Start();
            // 150 / 173 is about 0.867, and the HUD y offset is about -0.0577.
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),150f, this.GetComponent<PlayerControllerB>().thisController);
        }

        protected override void OnDeath() {
            base.OnDeath();
            // Animator paths start at pfb_bdy1121_00.
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1121_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1121_00/Position/Hip");
        }
        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    /// <summary>
    /// Uses the StayGold asset at height 157.
    /// </summary>
    public class STAYGOLD : BodyReplacementBase {
        string model_name = "StayGold";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }

        protected override void Start() {
            base.Start();
            // 157 / 173 gives a scale of about 0.908 and a HUD y offset of about -0.0551.
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),157f, this.GetComponent<PlayerControllerB>().thisController);
        }

        protected override void OnDeath() {
            base.OnDeath();
            // Head and tail animators sit under pfb_bdy1099_00.
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1099_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1099_00/Position/Hip");
        }
        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    /// <summary>
    /// The asset key is CalstoneLightO, and the height is 147.
    /// </summary>
    public class CALSTONELIGHTO : BodyReplacementBase {
        string model_name = "CalstoneLightO";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }

        protected override void Start() {
            base.Start();
            // 147 / 173 is about 0.850, which gives a HUD y offset of about -0.0588.
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),147f, this.GetComponent<PlayerControllerB>().thisController);
        }

        protected override void OnDeath() {
            base.OnDeath();
            // Paths are rooted at pfb_bdy1103_00.
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1103_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1103_00/Position/Hip");
        }
        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    /// <summary>
    /// Uses the DreamJourney asset at height 147.
    /// </summary>
    public class DREAMJOURNEY : BodyReplacementBase {
        string model_name = "DreamJourney";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }

        protected override void Start() {
            base.Start();
            // 147 / 173 gives a scale of about 0.850 and a HUD y offset of about -0.0588.
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),147f, this.GetComponent<PlayerControllerB>().thisController);
        }

        protected override void OnDeath() {
            base.OnDeath();
            // Animators are found under pfb_bdy1123_00.
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1123_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1123_00/Position/Hip");
        }
        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    /// <summary>
    /// Uses the Fenomeno asset at height 168.
    /// </summary>
    public class FENOMENO : BodyReplacementBase {
        string model_name = "Fenomeno";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }

        protected override void Start() {
            base.Start();
            // 168 / 173 is about 0.971, and the HUD y offset is about -0.0515.
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),168f, this.GetComponent<PlayerControllerB>().thisController);
        }

        protected override void OnDeath() {
            base.OnDeath();
            // Both paths begin at pfb_bdy1124_00.
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1124_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1124_00/Position/Hip");
        }
        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    /// <summary>
    /// Uses the Gentildonna asset at height 167.
    /// </summary>
    public class GENTILDONNA : BodyReplacementBase {
        string model_name = "Gentildonna";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }

        protected override void Start() {
            base.Start();
            // 167 / 173 gives a scale of about 0.965 and a HUD y offset of about -0.0518.
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),167f, this.GetComponent<PlayerControllerB>().thisController);
        }

        protected override void OnDeath() {
            base.OnDeath();
            // Animator lookups start at pfb_bdy1122_00.
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1122_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1122_00/Position/Hip");
        }
        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    /// <summary>
    /// Uses the TaninoGimlet asset at height 166.
    /// </summary>
    public class TANINOGIMLET : BodyReplacementBase {
        string model_name = "TaninoGimlet";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }

        protected override void Start() {
            base.Start();
            // 166 / 173 is about 0.960, and the HUD y offset is about -0.0521.
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),166f, this.GetComponent<PlayerControllerB>().thisController);
        }

        protected override void OnDeath() {
            base.OnDeath();
            // Head and tail animators are under pfb_bdy1084_00.
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1084_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1084_00/Position/Hip");
        }
        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    /// <summary>
    /// The asset key is SymboliKrisS, and the height is 171.
    /// </summary>
    public class SYMBOLIKRISS : BodyReplacementBase {
        string model_name = "SymboliKrisS";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }

        protected override void Start() {
            base.Start();
            // 171 / 173 gives a scale of about 0.988 and a HUD y offset of about -0.0506.
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),171f, this.GetComponent<PlayerControllerB>().thisController);
        }

        protected override void OnDeath() {
            base.OnDeath();
            // Paths are rooted at pfb_bdy1083_00.
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1083_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1083_00/Position/Hip");
        }
        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    /// <summary>
    /// Uses the GrassWonder asset at height 158.
    /// </summary>
    public class GRASSWONDER : BodyReplacementBase {
        string model_name = "GrassWonder";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }

        protected override void Start() {
            base.Start();
            // 158 / 173 is about 0.913, and the HUD y offset is about -0.0548.
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),158f, this.GetComponent<PlayerControllerB>().thisController);
        }

        protected override void OnDeath() {
            base.OnDeath();
            // Animators are found under pfb_bdy1011_00.
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1011_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1011_00/Position/Hip");
        }
        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    /// <summary>
    /// Uses the ElCondorPasa asset at height 157.
    /// </summary>
    public class ELCONDORPASA : BodyReplacementBase {
        string model_name = "ElCondorPasa";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }

        protected override void Start() {
            base.Start();
            // 157 / 173 gives a scale of about 0.908 and a HUD y offset of about -0.0551.
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),157f, this.GetComponent<PlayerControllerB>().thisController);
        }

        protected override void OnDeath() {
            base.OnDeath();
            // Both lookups start at pfb_bdy1014_00.
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1014_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1014_00/Position/Hip");
        }
        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    /// <summary>
    /// Uses the NiceNature asset at height 155.
    /// </summary>
    public class NICENATURE : BodyReplacementBase {
        string model_name = "NiceNature";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }

        protected override void Start() {
            base.Start();
            // 155 / 173 is about 0.896, and the HUD y offset is about -0.0558.
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),155f, this.GetComponent<PlayerControllerB>().thisController);
        }

        protected override void OnDeath() {
            base.OnDeath();
            // Animator paths are rooted at pfb_bdy1060_00.
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1060_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1060_00/Position/Hip");
        }
        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    /// <summary>
    /// Uses the TwinTurbo asset at height 140.
    /// </summary>
    public class TWINTURBO : BodyReplacementBase {
        string model_name = "TwinTurbo";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }

        protected override void Start() {
            base.Start();
            // 140 / 173 gives a scale of about 0.809 and a HUD y offset of about -0.0618.
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),140f, this.GetComponent<PlayerControllerB>().thisController);
        }

        protected override void OnDeath() {
            base.OnDeath();
            // Head and tail animators sit under pfb_bdy1066_00.
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1066_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1066_00/Position/Hip");
        }
        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    /// <summary>
    /// Uses the ManhattanCafe asset at height 158.
    /// </summary>
    public class MANHATTANCAFE : BodyReplacementBase {
        string model_name = "ManhattanCafe";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }

        protected override void Start() {
            base.Start();
            // 158 / 173 is about 0.913, and the HUD y offset is about -0.0548.
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),158f, this.GetComponent<PlayerControllerB>().thisController);
        }

        protected override void OnDeath() {
            base.OnDeath();
            // Paths begin at pfb_bdy1025_00.
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1025_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1025_00/Position/Hip");
        }
        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    /// <summary>
    /// Uses the AstonMachan asset at height 148.
    /// </summary>
    public class ASTONMACHAN : BodyReplacementBase {
        string model_name = "AstonMachan";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }

        protected override void Start() {
            base.Start();
            // 148 / 173 gives a scale of about 0.855 and a HUD y offset of about -0.0584.
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),148f, this.GetComponent<PlayerControllerB>().thisController);
        }

        protected override void OnDeath() {
            base.OnDeath();
            // Animators are found under pfb_bdy1087_00.
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1087_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1087_00/Position/Hip");
        }
        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    /// <summary>
    /// Uses the EishinFlash asset at height 163.
    /// </summary>
    public class EISHINFLASH : BodyReplacementBase {
        string model_name = "EishinFlash";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }

        protected override void Start() {
            base.Start();
            // 163 / 173 is about 0.942, and the HUD y offset is about -0.0531.
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),163f, this.GetComponent<PlayerControllerB>().thisController);
        }

        protected override void OnDeath() {
            base.OnDeath();
            // Both paths are rooted at pfb_bdy1037_00.
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1037_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1037_00/Position/Hip");
        }
        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    /// <summary>
    /// Uses the SuperCreek asset at height 171.
    /// </summary>
    public class SUPERCREEK : BodyReplacementBase {
        string model_name = "SuperCreek";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }

        protected override void Start() {
            base.Start();
            // 171 / 173 gives a scale of about 0.988 and a HUD y offset of about -0.0506.
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),171f, this.GetComponent<PlayerControllerB>().thisController);
        }

        protected override void OnDeath() {
            base.OnDeath();
            // Animator lookups start at pfb_bdy1045_00.
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1045_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1045_00/Position/Hip");
        }
        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    /// <summary>
    /// Uses the AlmondEye asset at height 160.
    /// </summary>
    public class ALMONDEYE : BodyReplacementBase {
        string model_name = "AlmondEye";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }

        protected override void Start() {
            base.Start();
            // 160 / 173 is about 0.925, and the HUD y offset is about -0.0541.
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),160f, this.GetComponent<PlayerControllerB>().thisController);
        }

        protected override void OnDeath() {
            base.OnDeath();
            // Head and tail animators are under pfb_bdy1113_00.
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1113_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1113_00/Position/Hip");
        }
        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    /// <summary>
    /// Uses the DantsuFlame asset at height 162.
    /// </summary>
    public class DANTSUFLAME : BodyReplacementBase {
        string model_name = "DantsuFlame";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }

        protected override void Start() {
            base.Start();
            // 162 / 173 gives a scale of about 0.936 and a HUD y offset of about -0.0534.
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),162f, this.GetComponent<PlayerControllerB>().thisController);
        }

        protected override void OnDeath() {
            base.OnDeath();
            // Paths are rooted at pfb_bdy1092_00.
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1092_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1092_00/Position/Hip");
        }
        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    /// <summary>
    /// Uses the JunglePocket asset at height 159.
    /// </summary>
    public class JUNGLEPOCKET : BodyReplacementBase {
        string model_name = "JunglePocket";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }

        protected override void Start() {
            base.Start();
            // 159 / 173 is about 0.919, and the HUD y offset is about -0.0544.
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),159f, this.GetComponent<PlayerControllerB>().thisController);
        }

        protected override void OnDeath() {
            base.OnDeath();
            // Animators are found under pfb_bdy1094_00.
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1094_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1094_00/Position/Hip");
        }
        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    /// <summary>
    /// Uses the KatsuragiAce asset at height 160.
    /// </summary>
    public class KATSURAGIACE : BodyReplacementBase {
        string model_name = "KatsuragiAce";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }

        protected override void Start() {
            base.Start();
            // 160 / 173 gives a scale of about 0.925 and a HUD y offset of about -0.0541.
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),160f, this.GetComponent<PlayerControllerB>().thisController);
        }

        protected override void OnDeath() {
            base.OnDeath();
            // Both lookups begin at pfb_bdy1079_00.
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1079_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1079_00/Position/Hip");
        }
        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    /// <summary>
    /// Uses the KawakamiPrincess asset at height 146.
    /// </summary>
    public class KAWAKAMIPRINCESS : BodyReplacementBase {
        string model_name = "KawakamiPrincess";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }

        protected override void Start() {
            base.Start();
            // 146 / 173 is about 0.844, and the HUD y offset is about -0.0592.
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),146f, this.GetComponent<PlayerControllerB>().thisController);
        }

        protected override void OnDeath() {
            base.OnDeath();
            // Animator paths start at pfb_bdy1039_00.
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1039_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1039_00/Position/Hip");
        }
        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    /// <summary>
    /// Uses the NaritaTopRoad asset at height 158.
    /// </summary>
    public class NARITATOPROAD : BodyReplacementBase {
        string model_name = "NaritaTopRoad";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }

        protected override void Start() {
            base.Start();
            // 158 / 173 gives a scale of about 0.913 and a HUD y offset of about -0.0548.
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),158f, this.GetComponent<PlayerControllerB>().thisController);
        }

        protected override void OnDeath() {
            base.OnDeath();
            // Head and tail animators sit under pfb_bdy1077_00.
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1077_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1077_00/Position/Hip");
        }
        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    /// <summary>
    /// Uses the SiriusSymboli asset at height 167.
    /// </summary>
    public class SIRIUSSYMBOLI : BodyReplacementBase {
        string model_name = "SiriusSymboli";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }

        protected override void Start() {
            base.Start();
            // 167 / 173 is about 0.965, and the HUD y offset is about -0.0518.
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),167f, this.GetComponent<PlayerControllerB>().thisController);
        }

        protected override void OnDeath() {
            base.OnDeath();
            // Paths are rooted at pfb_bdy1070_00.
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1070_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1070_00/Position/Hip");
        }
        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    /// <summary>
    /// Uses the HokkoTarumae asset at height 155.
    /// </summary>
    public class HOKKOTARUMAE : BodyReplacementBase {
        string model_name = "HokkoTarumae";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }

        protected override void Start() {
            base.Start();
            // 155 / 173 gives a scale of about 0.896 and a HUD y offset of about -0.0558.
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),155f, this.GetComponent<PlayerControllerB>().thisController);
        }

        protected override void OnDeath() {
            base.OnDeath();
            // Animators are found under pfb_bdy1082_00.
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1082_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1082_00/Position/Hip");
        }
        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    /// <summary>
    /// Uses the InesFujin asset at height 157.
    /// </summary>
    public class INESFUJIN : BodyReplacementBase {
        string model_name = "InesFujin";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }

        protected override void Start() {
            base.Start();
            // 157 / 173 is about 0.908, and the HUD y offset is about -0.0551.
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),157f, this.GetComponent<PlayerControllerB>().thisController);
        }

        protected override void OnDeath() {
            base.OnDeath();
            // Both paths begin at pfb_bdy1031_00.
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1031_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1031_00/Position/Hip");
        }
        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    /// <summary>
    /// Uses the asset key Matikanefukukitaru at height 157.
    /// </summary>
    public class MATIKANEFUKUKITARU : BodyReplacementBase {
        string model_name = "Matikanefukukitaru";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }

        protected override void Start() {
            base.Start();
            // 157 / 173 gives a scale of about 0.908 and a HUD y offset of about -0.0551.
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),157f, this.GetComponent<PlayerControllerB>().thisController);
        }

        protected override void OnDeath() {
            base.OnDeath();
            // Animator lookups are rooted at pfb_bdy1056_00.
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1056_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1056_00/Position/Hip");
        }
        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    /// <summary>
    /// Uses the EspoirCity asset at height 162.
    /// </summary>
    public class ESPOIRCITY : BodyReplacementBase {
        string model_name = "EspoirCity";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }

        protected override void Start() {
            base.Start();
            // 162 / 173 is about 0.936, and the HUD y offset is about -0.0534.
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),162f, this.GetComponent<PlayerControllerB>().thisController);
        }

        protected override void OnDeath() {
            base.OnDeath();
            // Head and tail animators are under pfb_bdy1081_00.
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1081_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1081_00/Position/Hip");
        }
        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    /// <summary>
    /// Uses the ForeverYoung asset at height 161.
    /// </summary>
    public class FOREVERYOUNG : BodyReplacementBase {
        string model_name = "ForeverYoung";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }

        protected override void Start() {
            base.Start();
            // 161 / 173 gives a scale of about 0.931 and a HUD y offset of about -0.0537.
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),161f, this.GetComponent<PlayerControllerB>().thisController);
        }

        protected override void OnDeath() {
            base.OnDeath();
            // Paths start at pfb_bdy1107_00.
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1107_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1107_00/Position/Hip");
        }
        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    /// <summary>
    /// Uses the LovesOnlyYou asset at height 158.
    /// </summary>
    public class LOVESONLYYOU : BodyReplacementBase {
        string model_name = "LovesOnlyYou";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }

        protected override void Start() {
            base.Start();
            // 158 / 173 is about 0.913, and the HUD y offset is about -0.0548.
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),158f, this.GetComponent<PlayerControllerB>().thisController);
        }

        protected override void OnDeath() {
            base.OnDeath();
            // Animators are found under pfb_bdy1097_00.
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1097_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1097_00/Position/Hip");
        }
        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    /// <summary>
    /// Uses the MarcheLorraine asset at height 160.
    /// </summary>
    public class MARCHELORRAINE : BodyReplacementBase {
        string model_name = "MarcheLorraine";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }

        protected override void Start() {
            base.Start();
            // 160 / 173 gives a scale of about 0.925 and a HUD y offset of about -0.0541.
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),160f, this.GetComponent<PlayerControllerB>().thisController);
        }

        protected override void OnDeath() {
            base.OnDeath();
            // Both lookups are rooted at pfb_bdy1108_00.
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1108_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1108_00/Position/Hip");
        }
        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    /// <summary>
    /// Uses the RedDesire asset at height 164.
    /// </summary>
    public class REDDESIRE : BodyReplacementBase {
        string model_name = "RedDesire";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }

        protected override void Start() {
            base.Start();
            // 164 / 173 is about 0.948, and the HUD y offset is about -0.0527.
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),164f, this.GetComponent<PlayerControllerB>().thisController);
        }

        protected override void OnDeath() {
            base.OnDeath();
            // Animator paths begin at pfb_bdy1109_00.
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1109_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1109_00/Position/Hip");
        }
        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    /// <summary>
    /// Uses the NoReason asset at height 150.
    /// </summary>
    public class NOREASON : BodyReplacementBase {
        string model_name = "NoReason";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }

        protected override void Start() {
            base.Start();
            // 150 / 173 gives a scale of about 0.867 and a HUD y offset of about -0.0577.
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),150f, this.GetComponent<PlayerControllerB>().thisController);
        }

        protected override void OnDeath() {
            base.OnDeath();
            // Head and tail animators sit under pfb_bdy1110_00.
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1110_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1110_00/Position/Hip");
        }
        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    /// <summary>
    /// Uses the Transcend asset at height 154.
    /// </summary>
    public class TRANSCEND : BodyReplacementBase {
        string model_name = "Transcend";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }

        protected override void Start() {
            base.Start();
            // 154 / 173 is about 0.890, and the HUD y offset is about -0.0562.
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),154f, this.GetComponent<PlayerControllerB>().thisController);
        }

        protected override void OnDeath() {
            base.OnDeath();
            // Paths are rooted at pfb_bdy1080_00.
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1080_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1080_00/Position/Hip");
        }
        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    /// <summary>
    /// Uses the Durandal asset at height 165.
    /// </summary>
    public class DURANDAL : BodyReplacementBase {
        string model_name = "Durandal";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }

        protected override void Start() {
            base.Start();
            // 165 / 173 gives a scale of about 0.954 and a HUD y offset of about -0.0524.
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),165f, this.GetComponent<PlayerControllerB>().thisController);
        }

        protected override void OnDeath() {
            base.OnDeath();
            // Animators are found under pfb_bdy1104_00.
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1104_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1104_00/Position/Hip");
        }
        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    /// <summary>
    /// Uses the AirGroove asset at height 164.
    /// </summary>
    public class AIRGROOVE : BodyReplacementBase {
        string model_name = "AirGroove";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }

        protected override void Start() {
            base.Start();
            // 164 / 173 is about 0.948, and the HUD y offset is about -0.0527.
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),164f, this.GetComponent<PlayerControllerB>().thisController);
        }

        protected override void OnDeath() {
            base.OnDeath();
            // Both paths start at pfb_bdy1018_00.
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1018_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1018_00/Position/Hip");
        }
        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    /// <summary>
    /// Uses the GranAlegria asset at height 165.
    /// </summary>
    public class GRANALEGRIA : BodyReplacementBase {
        string model_name = "GranAlegria";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }

        protected override void Start() {
            base.Start();
            // 165 / 173 gives a scale of about 0.954 and a HUD y offset of about -0.0524.
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),165f, this.GetComponent<PlayerControllerB>().thisController);
        }

        protected override void OnDeath() {
            base.OnDeath();
            // Animator lookups are rooted at pfb_bdy1106_00.
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1106_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1106_00/Position/Hip");
        }
        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    /// <summary>
    /// Uses the RheinKraft asset at height 158.
    /// </summary>
    public class RHEINKRAFT : BodyReplacementBase {
        string model_name = "RheinKraft";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }

        protected override void Start() {
            base.Start();
            // 158 / 173 is about 0.913, and the HUD y offset is about -0.0548.
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),158f, this.GetComponent<PlayerControllerB>().thisController);
        }

        protected override void OnDeath() {
            base.OnDeath();
            // Head and tail animators are under pfb_bdy1112_00.
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1112_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1112_00/Position/Hip");
        }
        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    /// <summary>
    /// Uses the Rulership asset at height 170.
    /// </summary>
    public class RULERSHIP : BodyReplacementBase {
        string model_name = "Rulership";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }

        protected override void Start() {
            base.Start();
            // 170 / 173 gives a scale of about 0.983 and a HUD y offset of about -0.0509.
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),170f, this.GetComponent<PlayerControllerB>().thisController);
        }

        protected override void OnDeath() {
            base.OnDeath();
            // Paths begin at pfb_bdy1125_00.
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1125_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1125_00/Position/Hip");
        }
        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    /// <summary>
    /// Uses the TosenJordan asset at height 164.
    /// </summary>
    public class TOSENJORDAN : BodyReplacementBase {
        string model_name = "TosenJordan";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }

        protected override void Start() {
            base.Start();
            // 164 / 173 is about 0.948, and the HUD y offset is about -0.0527.
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),164f, this.GetComponent<PlayerControllerB>().thisController);
        }

        protected override void OnDeath() {
            base.OnDeath();
            // Animators are found under pfb_bdy1048_00.
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1048_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1048_00/Position/Hip");
        }
        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    /// <summary>
    /// Uses the DaitakuHelios asset at height 158.
    /// </summary>
    public class DAITAKUHELIOS : BodyReplacementBase {
        string model_name = "DaitakuHelios";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }

        protected override void Start() {
            base.Start();
            // 158 / 173 gives a scale of about 0.913 and a HUD y offset of about -0.0548.
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),158f, this.GetComponent<PlayerControllerB>().thisController);
        }

        protected override void OnDeath() {
            base.OnDeath();
            // Both lookups start at pfb_bdy1065_00.
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1065_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1065_00/Position/Hip");
        }
        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    /// <summary>
    /// Uses the SweepTosho asset at height 138, the smallest height in this file.
    /// </summary>
    public class SWEEPTOSHO : BodyReplacementBase {
        string model_name = "SweepTosho";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }

        protected override void Start() {
            base.Start();
            // 138 / 173 is about 0.798, so the body shrinks the most of any class here and the HUD
            // y offset moves furthest, to about -0.0627.
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),138f, this.GetComponent<PlayerControllerB>().thisController);
        }

        protected override void OnDeath() {
            base.OnDeath();
            // Animator paths are rooted at pfb_bdy1044_00.
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1044_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1044_00/Position/Hip");
        }
        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    /// <summary>
    /// Uses the TaikiShuttle asset at height 170.
    /// </summary>
    public class TAIKISHUTTLE : BodyReplacementBase {
        string model_name = "TaikiShuttle";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }

        protected override void Start() {
            base.Start();
            // 170 / 173 gives a scale of about 0.983 and a HUD y offset of about -0.0509.
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),170f, this.GetComponent<PlayerControllerB>().thisController);
        }

        protected override void OnDeath() {
            base.OnDeath();
            // Head and tail animators sit under pfb_bdy1010_00.
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1010_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1010_00/Position/Hip");
        }
        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    /// <summary>
    /// Uses the FujiKiseki asset at height 163.
    /// </summary>
    public class FUJIKISEKI : BodyReplacementBase {
        string model_name = "FujiKiseki";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }

        protected override void Start() {
            base.Start();
            // 163 / 173 is about 0.942, and the HUD y offset is about -0.0531.
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),163f, this.GetComponent<PlayerControllerB>().thisController);
        }

        protected override void OnDeath() {
            base.OnDeath();
            // Paths are rooted at pfb_bdy1005_00.
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1005_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1005_00/Position/Hip");
        }
        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    /// <summary>
    /// Uses the HishiAmazon asset at height 162.
    /// </summary>
    public class HISHIAMAZON : BodyReplacementBase {
        string model_name = "HishiAmazon";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }

        protected override void Start() {
            base.Start();
            // 162 / 173 gives a scale of about 0.936 and a HUD y offset of about -0.0534.
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),162f, this.GetComponent<PlayerControllerB>().thisController);
        }

        protected override void OnDeath() {
            base.OnDeath();
            // Animators are found under pfb_bdy1012_00.
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1012_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1012_00/Position/Hip");
        }
        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    /// <summary>
    /// Uses the MejiroArdan asset at height 160.
    /// </summary>
    public class MEJIROARDAN : BodyReplacementBase {
        string model_name = "MejiroArdan";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }

        protected override void Start() {
            base.Start();
            // 160 / 173 is about 0.925, and the HUD y offset is about -0.0541.
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),160f, this.GetComponent<PlayerControllerB>().thisController);
        }

        protected override void OnDeath() {
            base.OnDeath();
            // Both paths begin at pfb_bdy1071_00.
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1071_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1071_00/Position/Hip");
        }
        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    /// <summary>
    /// Uses the ChevalGrand asset at height 166.
    /// </summary>
    public class CHEVALGRAND : BodyReplacementBase {
        string model_name = "ChevalGrand";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }

        protected override void Start() {
            base.Start();
            // 166 / 173 gives a scale of about 0.960 and a HUD y offset of about -0.0521.
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),166f, this.GetComponent<PlayerControllerB>().thisController);
        }

        protected override void OnDeath() {
            base.OnDeath();
            // Animator lookups start at pfb_bdy1089_00.
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1089_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1089_00/Position/Hip");
        }
        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    /// <summary>
    /// Uses the Verxina asset at height 163.
    /// </summary>
    public class VERXINA : BodyReplacementBase {
        string model_name = "Verxina";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }

        protected override void Start() {
            base.Start();
            // 163 / 173 is about 0.942, and the HUD y offset is about -0.0531.
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),163f, this.GetComponent<PlayerControllerB>().thisController);
        }

        protected override void OnDeath() {
            base.OnDeath();
            // Head and tail animators are under pfb_bdy1090_00.
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1090_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1090_00/Position/Hip");
        }
        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    /// <summary>
    /// Uses the VictoirePisa asset at height 160.
    /// </summary>
    public class VICTOIREPISA : BodyReplacementBase {
        string model_name = "VictoirePisa";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }

        protected override void Start() {
            base.Start();
            // 160 / 173 gives a scale of about 0.925 and a HUD y offset of about -0.0541.
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),160f, this.GetComponent<PlayerControllerB>().thisController);
        }

        protected override void OnDeath() {
            base.OnDeath();
            // Paths are rooted at pfb_bdy1093_00.
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1093_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1093_00/Position/Hip");
        }
        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    /// <summary>
    /// Uses the SpeedSymboli asset at height 166.
    /// </summary>
    public class SPEEDSYMBOLI : BodyReplacementBase {
        string model_name = "SpeedSymboli";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }

        protected override void Start() {
            base.Start();
            // 166 / 173 is about 0.960, and the HUD y offset is about -0.0521.
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),166f, this.GetComponent<PlayerControllerB>().thisController);
        }

        protected override void OnDeath() {
            base.OnDeath();
            // Animators are found under pfb_bdy1085_00.
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1085_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1085_00/Position/Hip");
        }
        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    /// <summary>
    /// Uses the YaenoMuteki asset at height 151.
    /// </summary>
    public class YAENOMUTEKI : BodyReplacementBase {
        string model_name = "YaenoMuteki";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }

        protected override void Start() {
            base.Start();
            // 151 / 173 gives a scale of about 0.873 and a HUD y offset of about -0.0573.
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),151f, this.GetComponent<PlayerControllerB>().thisController);
        }

        protected override void OnDeath() {
            base.OnDeath();
            // Both lookups are rooted at pfb_bdy1072_00.
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1072_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1072_00/Position/Hip");
        }
        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    /// <summary>
    /// Uses the Vivlos asset at height 156.
    /// </summary>
    public class VIVLOS : BodyReplacementBase {
        string model_name = "Vivlos";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }

        protected override void Start() {
            base.Start();
            // 156 / 173 is about 0.902, and the HUD y offset is about -0.0554.
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),156f, this.GetComponent<PlayerControllerB>().thisController);
        }

        protected override void OnDeath() {
            base.OnDeath();
            // Animator paths begin at pfb_bdy1091_00.
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1091_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1091_00/Position/Hip");
        }
        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    /// <summary>
    /// Uses the StillInLove asset at height 154.
    /// </summary>
    public class STILLINLOVE : BodyReplacementBase {
        string model_name = "StillInLove";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }

        protected override void Start() {
            base.Start();
            // 154 / 173 gives a scale of about 0.890 and a HUD y offset of about -0.0562.
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),154f, this.GetComponent<PlayerControllerB>().thisController);
        }

        protected override void OnDeath() {
            base.OnDeath();
            // Head and tail animators sit under pfb_bdy1098_00.
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1098_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1098_00/Position/Hip");
        }
        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    /// <summary>
    /// Uses the RoseKingdom asset at height 157.
    /// </summary>
    public class ROSEKINGDOM : BodyReplacementBase {
        string model_name = "RoseKingdom";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }

        protected override void Start() {
            base.Start();
            // 157 / 173 is about 0.908, and the HUD y offset is about -0.0551.
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),157f, this.GetComponent<PlayerControllerB>().thisController);
        }

        protected override void OnDeath() {
            base.OnDeath();
            // Paths are rooted at pfb_bdy1088_00.
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1088_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1088_00/Position/Hip");
        }
        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    /// <summary>
    /// Uses the asset key MrCB at height 163.
    /// </summary>
    public class MRCB : BodyReplacementBase {
        string model_name = "MrCB";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }

        protected override void Start() {
            base.Start();
            // 163 / 173 gives a scale of about 0.942 and a HUD y offset of about -0.0531.
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),163f, this.GetComponent<PlayerControllerB>().thisController);
        }

        protected override void OnDeath() {
            base.OnDeath();
            // Animators are found under pfb_bdy1057_00.
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1057_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1057_00/Position/Hip");
        }
        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    /// <summary>
    /// Uses the MejiroRamonu asset at height 166.
    /// </summary>
    public class MEJIRORAMONU : BodyReplacementBase {
        string model_name = "MejiroRamonu";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }

        protected override void Start() {
            base.Start();
            // 166 / 173 is about 0.960, and the HUD y offset is about -0.0521.
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),166f, this.GetComponent<PlayerControllerB>().thisController);
        }

        protected override void OnDeath() {
            base.OnDeath();
            // Both paths start at pfb_bdy1086_00.
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1086_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1086_00/Position/Hip");
        }
        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    /// <summary>
    /// Uses the MejiroPalmer asset at height 163.
    /// </summary>
    public class MEJIROPALMER : BodyReplacementBase {
        string model_name = "MejiroPalmer";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }

        protected override void Start() {
            base.Start();
            // 163 / 173 gives a scale of about 0.942 and a HUD y offset of about -0.0531.
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),163f, this.GetComponent<PlayerControllerB>().thisController);
        }

        protected override void OnDeath() {
            base.OnDeath();
            // Animator lookups are rooted at pfb_bdy1064_00.
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1064_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1064_00/Position/Hip");
        }
        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    /// <summary>
    /// Uses the LuckyLilac asset at height 156.
    /// </summary>
    public class LUCKYLILAC : BodyReplacementBase {
        string model_name = "LuckyLilac";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }

        protected override void Start() {
            base.Start();
            // 156 / 173 is about 0.902, and the HUD y offset is about -0.0554.
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),156f, this.GetComponent<PlayerControllerB>().thisController);
        }

        protected override void OnDeath() {
            base.OnDeath();
            // Head and tail animators are under pfb_bdy1114_00.
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1114_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1114_00/Position/Hip");
        }
        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    /// <summary>
    /// Uses the Logotype asset at height 160.
    /// </summary>
    public class LOGOTYPE : BodyReplacementBase {
        string model_name = "Logotype";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }

        protected override void Start() {
            base.Start();
            // 160 / 173 gives a scale of about 0.925 and a HUD y offset of about -0.0541.
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),160f, this.GetComponent<PlayerControllerB>().thisController);
        }

        protected override void OnDeath() {
            base.OnDeath();
            // Paths begin at pfb_bdy1116_00.
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1116_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1116_00/Position/Hip");
        }
        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    /// <summary>
    /// Uses the KingHalo asset at height 156.
    /// </summary>
    public class KINGHALO : BodyReplacementBase {
        string model_name = "KingHalo";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }

        protected override void Start() {
            base.Start();
            // 156 / 173 is about 0.902, and the HUD y offset is about -0.0554.
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),156f, this.GetComponent<PlayerControllerB>().thisController);
        }

        protected override void OnDeath() {
            base.OnDeath();
            // Animators are found under pfb_bdy1061_00.
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1061_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1061_00/Position/Hip");
        }
        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    /// <summary>
    /// Uses the FineMotion asset at height 155.
    /// </summary>
    public class FINEMOTION : BodyReplacementBase {
        string model_name = "FineMotion";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }

        protected override void Start() {
            base.Start();
            // 155 / 173 gives a scale of about 0.896 and a HUD y offset of about -0.0558.
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),155f, this.GetComponent<PlayerControllerB>().thisController);
        }

        protected override void OnDeath() {
            base.OnDeath();
            // Both lookups start at pfb_bdy1022_00.
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1022_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1022_00/Position/Hip");
        }
        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    /// <summary>
    /// Uses the Duramente asset at height 165.
    /// </summary>
    public class DURAMENTE : BodyReplacementBase {
        string model_name = "Duramente";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }

        protected override void Start() {
            base.Start();
            // 165 / 173 is about 0.954, and the HUD y offset is about -0.0524.
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),165f, this.GetComponent<PlayerControllerB>().thisController);
        }

        protected override void OnDeath() {
            base.OnDeath();
            // Animator paths are rooted at pfb_bdy1117_00.
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1117_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1117_00/Position/Hip");
        }
        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    /// <summary>
    /// Uses the Cesario asset at height 158.
    /// </summary>
    public class CESARIO : BodyReplacementBase {
        string model_name = "Cesario";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }

        protected override void Start() {
            base.Start();
            // 158 / 173 gives a scale of about 0.913 and a HUD y offset of about -0.0548.
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),158f, this.GetComponent<PlayerControllerB>().thisController);
        }

        protected override void OnDeath() {
            base.OnDeath();
            // Head and tail animators sit under pfb_bdy1118_00.
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1118_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1118_00/Position/Hip");
        }
        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    /// <summary>
    /// Uses the BuenaVista asset at height 164.
    /// </summary>
    public class BUENAVISTA : BodyReplacementBase {
        string model_name = "BuenaVista";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }

        protected override void Start() {
            base.Start();
            // 164 / 173 is about 0.948, and the HUD y offset is about -0.0527.
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),164f, this.GetComponent<PlayerControllerB>().thisController);
        }

        protected override void OnDeath() {
            base.OnDeath();
            // Paths are rooted at pfb_bdy1095_00.
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1095_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1095_00/Position/Hip");
        }
        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    /// <summary>
    /// Uses the BlastOnepiece asset at height 156.
    /// </summary>
    public class BLASTONEPIECE : BodyReplacementBase {
        string model_name = "BlastOnepiece";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }

        protected override void Start() {
            base.Start();
            // 156 / 173 gives a scale of about 0.902 and a HUD y offset of about -0.0554.
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),156f, this.GetComponent<PlayerControllerB>().thisController);
        }

        protected override void OnDeath() {
            base.OnDeath();
            // Animators are found under pfb_bdy1119_00.
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1119_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1119_00/Position/Hip");
        }
        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    /// <summary>
    /// Uses the AirShakur asset at height 161.
    /// </summary>
    public class AIRSHAKUR : BodyReplacementBase {
        string model_name = "AirShakur";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }

        protected override void Start() {
            base.Start();
            // 161 / 173 is about 0.931, and the HUD y offset is about -0.0537.
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),161f, this.GetComponent<PlayerControllerB>().thisController);
        }

        protected override void OnDeath() {
            base.OnDeath();
            // Both paths begin at pfb_bdy1036_00.
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1036_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1036_00/Position/Hip");
        }
        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    /// <summary>
    /// Uses the HishiAkebono asset at height 180, the only height in this file above 173.
    /// </summary>
    public class HISHIAKEBONO : BodyReplacementBase {
        string model_name = "HishiAkebono";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }

        protected override void Start() {
            base.Start();
            // 180 / 173 is about 1.040, so the player root grows rather than shrinks, and the HUD
            // y offset comes in to about -0.0481, above the plain -0.05.
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),180f, this.GetComponent<PlayerControllerB>().thisController);
        }

        protected override void OnDeath() {
            base.OnDeath();
            // Animator lookups start at pfb_bdy1028_00.
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1028_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1028_00/Position/Hip");
        }
        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    /// <summary>
    /// Uses the NishinoFlower asset at height 140.
    /// </summary>
    public class NISHINOFLOWER : BodyReplacementBase {
        string model_name = "NishinoFlower";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }

        protected override void Start() {
            base.Start();
            // 140 / 173 gives a scale of about 0.809 and a HUD y offset of about -0.0618.
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),140f, this.GetComponent<PlayerControllerB>().thisController);
        }

        protected override void OnDeath() {
            base.OnDeath();
            // Head and tail animators are under pfb_bdy1051_00.
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1051_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1051_00/Position/Hip");
        }
        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    /// <summary>
    /// Uses the HishiMiracle asset at height 159.
    /// </summary>
    public class HISHIMIRACLE : BodyReplacementBase {
        string model_name = "HishiMiracle";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }

        protected override void Start() {
            base.Start();
            // 159 / 173 is about 0.919, and the HUD y offset is about -0.0544.
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),159f, this.GetComponent<PlayerControllerB>().thisController);
        }

        protected override void OnDeath() {
            base.OnDeath();
            // Paths are rooted at pfb_bdy1120_00.
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1120_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1120_00/Position/Hip");
        }
        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    /// <summary>
    /// Uses the SamsonBig asset at height 170.
    /// </summary>
    public class SAMSONBIG : BodyReplacementBase {
        string model_name = "SamsonBig";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }

        protected override void Start() {
            base.Start();
            // 170 / 173 gives a scale of about 0.983 and a HUD y offset of about -0.0509.
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),170f, this.GetComponent<PlayerControllerB>().thisController);
        }

        protected override void OnDeath() {
            base.OnDeath();
            // Animators are found under pfb_bdy1115_00.
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1115_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1115_00/Position/Hip");
        }
        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    /// <summary>
    /// Uses the ShinkoWindy asset at height 152.
    /// </summary>
    public class SHINKOWINDY : BodyReplacementBase {
        string model_name = "ShinkoWindy";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }

        protected override void Start() {
            base.Start();
            // 152 / 173 is about 0.879, and the HUD y offset is about -0.0569.
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),152f, this.GetComponent<PlayerControllerB>().thisController);
        }

        protected override void OnDeath() {
            base.OnDeath();
            // Both lookups are rooted at pfb_bdy1043_00.
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1043_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1043_00/Position/Hip");
        }
        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    /// <summary>
    /// Uses the ChronoGenesis asset at height 155.
    /// </summary>
    public class CHRONOGENESIS : BodyReplacementBase {
        string model_name = "ChronoGenesis";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }

        protected override void Start() {
            base.Start();
            // 155 / 173 gives a scale of about 0.896 and a HUD y offset of about -0.0558.
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),155f, this.GetComponent<PlayerControllerB>().thisController);
        }

        protected override void OnDeath() {
            base.OnDeath();
            // Animator paths begin at pfb_bdy1101_00.
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1101_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1101_00/Position/Hip");
        }
        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    /// <summary>
    /// Uses the CopanoRickey asset at height 157.
    /// </summary>
    public class COPANORICKEY : BodyReplacementBase {
        string model_name = "CopanoRickey";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }

        protected override void Start() {
            base.Start();
            // 157 / 173 is about 0.908, and the HUD y offset is about -0.0551.
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),157f, this.GetComponent<PlayerControllerB>().thisController);
        }

        protected override void OnDeath() {
            base.OnDeath();
            // Head and tail animators sit under pfb_bdy1096_00.
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1096_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1096_00/Position/Hip");
        }
        protected override void OnDestroy(){
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }

    /// <summary>
    /// Uses the IkunoDictus asset at height 158.
    /// </summary>
    public class IKUNODICTUS : BodyReplacementBase {
        string model_name = "IkunoDictus";

        protected override GameObject LoadAssetsAndReturnModel() {
            return Assets.MainAssetBundle.LoadAsset<GameObject>(this.model_name);
        }

        protected override void Start() {
            base.Start();
            // 158 / 173 gives a scale of about 0.913 and a HUD y offset of about -0.0548.
            ModelReplacementManager.OverrideStart(new Vector3(0,0,0),158f, this.GetComponent<PlayerControllerB>().thisController);
        }

        protected override void OnDeath() {
            base.OnDeath();
            // Paths are rooted at pfb_bdy1063_00.
            ModelReplacementManager.OverrideOnDeath(replacementDeadBody.transform, "pfb_bdy1063_00/Position/Hip/UpBody_Ctrl/Waist/Spine/Chest/Neck/Head", "pfb_bdy1063_00/Position/Hip");
        }
        protected override void OnDestroy(){
            // The default HUD position and scale are restored before the base OnDestroy, in the
            // same order as every other class in this file.
            ModelReplacementManager.OverrideOnDestroy(this.GetComponent<PlayerControllerB>().thisController);
            base.OnDestroy();
        }
    }
}
