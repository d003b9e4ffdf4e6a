/*
 * Resizes the local player's body and moves the helmet HUD anchor to suit a replacement model's
 * height, and puts both back to their defaults while the terminal is in use. DetectCamera applies
 * a uniform scale of modelHeight / 173 to the player object, sets a HUD offset derived from that
 * scale, and records the scale in currCameraLocalScale. The BeginUsingTerminal postfix writes the
 * defaults and sets terminalDisable. The QuitTerminal postfix rebuilds the offset and scale from
 * the recorded value and clears the flag.
 */
using BepInEx;
using HarmonyLib;
using UnityEngine;
using GameNetcodeStuff;
using static ModelReplacement.Plugin;

namespace CamVisuals;

[BepInPlugin("MRCameraVisuals(name)", "(name)", "1.0.0")]
public class CameraVisuals : BaseUnityPlugin
{
    private readonly Harmony harmony = new Harmony("CameraVisuals(name)");
    private static GameObject? gameObject = null;
    private static CameraVisuals Instance;

    /// <summary>
    /// Holds the last scale applied or recorded. ResetCamera rebuilds both the HUD offset and the
    /// body scale from it, and it starts at 1.
    /// </summary>
    private static float
        currCameraLocalScale = 1;
    /// <summary>
    /// True from the terminal-begin postfix until the quit postfix. Each postfix only acts on its
    /// own side of this flag, so a repeated begin or quit call changes nothing.
    /// </summary>
    private static bool terminalDisable = false;

    // Awake is called when the script instance is being loaded
    void Awake()
    {
        if (Instance == null)
            Instance = this;
        harmony.CreateClassProcessor(typeof(DetectCameraTerminalPatch)).Patch();
    }

    public static void UpdateCurrCameraLocalScale(float modelHeight)
    {
        // Records the scale without touching any transform, for use while the terminal has the
        // player at defaults. For example, 141 gives about 0.815, which the QuitTerminal postfix
        // then applies.
        float scale = modelHeight / 173f;
        currCameraLocalScale = scale;
    }

    public static void DetectCamera(PlayerControllerB player, Vector3 cameraLocalPosition, float modelHeight)
    {
        float scale = modelHeight / 173f;
        gameObject = player.gameObject;
        Transform cameraContainer = gameObject.transform.Find("ScavengerModel/metarig/CameraContainer");
        if (cameraContainer != null) {
            // for smaller model heights the negative impact of the earpiece going past the inside of the helmet decreases
            // so the offset should be modified to increase the distance between the two
            float yPosition = -0.05f * (1/scale);
            // With a height of 160 the scale is about 0.925 and the y offset is about -0.0541. A
            // height of 173 gives a scale of 1 and the plain -0.05.
            Vector3 helmetOffset = new Vector3(0.01f, yPosition, -0.05f);
            Vector3 scaleVector = new Vector3(scale,scale,scale);
            currCameraLocalScale = scale;
            gameObject.transform.Find("ScavengerModel/metarig/CameraContainer/MainCamera/HUDHelmetPosition").localPosition = helmetOffset;
            gameObject.transform.localScale = scaleVector;
        }
        else{
            ModelReplacement.Plugin.Logger.LogInfo("Camera Container not found!");
        }
    }

    [HarmonyPatch(typeof(Terminal))]
    internal class DetectCameraTerminalPatch : MonoBehaviour
    {
        [HarmonyPatch(typeof(Terminal), "BeginUsingTerminal")]
        [HarmonyPostfix]
        public static void DetectCamera()
        {
            
            if(!cameraAdjustEnabled.Value)
                return;
            PlayerControllerB player = GameNetworkManager.Instance.localPlayerController;
            if (!terminalDisable)
            {
                player.transform.Find("ScavengerModel/metarig/CameraContainer/MainCamera/HUDHelmetPosition").localPosition 
                    = defaultCameraLocalPosition;
                player.transform.localScale = defaultModelScale;
                terminalDisable = true;
            }
            return;
        }

        [HarmonyPatch(typeof(Terminal), "QuitTerminal")]
        [HarmonyPostfix]
        public static void ResetCamera()
        {
            
            if(!cameraAdjustEnabled.Value)
                return;
            PlayerControllerB player = GameNetworkManager.Instance.localPlayerController;
            if (terminalDisable)
            {
                // Uses the same formula as DetectCamera but reads the recorded scale, so a model
                // chosen while at the terminal (through UpdateCurrCameraLocalScale) takes effect
                // here.
                float yPosition = -0.05f * (1/currCameraLocalScale);
                player.transform.Find("ScavengerModel/metarig/CameraContainer/MainCamera/HUDHelmetPosition").localPosition 
                    = new Vector3(0.01f, yPosition, -0.05f);
                player.transform.localScale = new Vector3(currCameraLocalScale,currCameraLocalScale,currCameraLocalScale);
                terminalDisable = false;
            }
            return;
        }
        
    }
}
