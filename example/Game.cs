// The host's part of the example: what BepInEx and the two games do around the plugins. It builds
// the few scene objects the plugins touch, starts the plugins with the chainloader, and turns one
// event line into the games' own calls.
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using BepInEx.Bootstrap;
using GameNetcodeStuff;
using HarmonyLib;
using ModelReplacement;
using PluginConfig.API;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// Holds the scene the plugins see; the constructor builds it and starts them, Handle applies one
/// event, and State renders the result as text.
/// </summary>
public class Game
{
    public readonly PlayerControllerB Local, Other;
    public readonly Terminal Terminal;
    public readonly FistControl Fists;
    public readonly GunControl Guns;
    public readonly HookArm Hook;
    // The state that all the host's arm animators play; a frame moves its time on.
    public readonly AnimatorLayer ArmLayer = new AnimatorLayer();

    /// <summary>
    /// Starts from scratch each time: UnpatchAll with no id removes every Harmony patch in the
    /// process, and the suit and menu registries are emptied. The scene is built before
    /// Chainloader.Start, so the players, terminal and arm singletons already exist when the
    /// plugins start.
    /// </summary>
    public Game(string plugins, string config)
    {
        StubLoop.Reset();
        new Harmony("example").UnpatchAll();
        // A fresh game: no suits registered, no menus built.
        ModelReplacementAPI.RegisteredSuits.Clear();
        PluginConfigurator.All.Clear();
        AssetBundle scene = AssetBundle.LoadFromFile(Path.Combine(AppContext.BaseDirectory, "scene"));
        Local = Player(scene, "Local");
        Other = Player(scene, "Other");
        new GameObject("GameNetworkManager").AddComponent<GameNetworkManager>().localPlayerController = Local;
        Terminal = new GameObject("Terminal").AddComponent<Terminal>();

        // The first-person view: the arms point forward, so gravity pulls across their bones.
        Transform view = new GameObject("View").transform;
        view.localRotation = Quaternion.AngleAxis(80f, new Vector3(1f, 0f, 0f));
        RuntimeAnimatorController controller = scene.LoadAsset<RuntimeAnimatorController>("Arm");
        // The frame event takes the clip length from clips[0], so this clip must stay first.
        ArmLayer.current.clips.Add(new AnimatorClipInfo(controller.animationClips[0], 1f));
        Fists = Child(view, "Fists").AddComponent<FistControl>();
        // ResetFists instantiates these in list order, giving BlueArm, RedArm and OtherArm the
        // numbers 0, 1 and 2.
        foreach (string arm in new[] { "BlueArm", "RedArm", "OtherArm" }) Fists.armPrefabs.Add(Arm(scene, arm));
        Hook = Object.Instantiate(Arm(scene, "HookArm"), view, false).AddComponent<HookArm>();
        Hook.hook = Hook.transform.Find("Hook");
        Hook.hookModel = Hook.hook.Find("HookModel").gameObject;
        // Passing true also finds a LineRenderer on an inactive child.
        Hook.inspectLr = Hook.GetComponentInChildren<LineRenderer>(true);
        Guns = Child(view, "Guns").AddComponent<GunControl>();
        // The revolver starts inactive; the gun event's SwitchWeapon(0) activates it.
        GameObject revolver = Object.Instantiate(Arm(scene, "Revolver"), Guns.transform, false);
        revolver.SetActive(false);
        Guns.weapons.Add(revolver);

        Chainloader.Start(plugins, config);
        StubLoop.Frame();
    }

    private static PlayerControllerB Player(AssetBundle scene, string name)
    {
        GameObject player = Object.Instantiate(scene.LoadAsset<GameObject>("Player"));
        player.name = name;
        PlayerControllerB controller = player.AddComponent<PlayerControllerB>();
        controller.thisController = player.GetComponent<CharacterController>();
        return controller;
    }

    private static GameObject Child(Transform parent, string name)
    {
        GameObject child = new GameObject(name);
        child.transform.SetParent(parent, false);
        return child;
    }

    /// <summary>
    /// Sets the layers on the loaded asset before any instance is made, pointing its Animator at
    /// the one shared ArmLayer that frame events advance.
    /// </summary>
    private GameObject Arm(AssetBundle scene, string name)
    {
        GameObject arm = scene.LoadAsset<GameObject>(name);
        arm.GetComponent<Animator>().layers = new System.Collections.Generic.List<AnimatorLayer> { ArmLayer };
        return arm;
    }

    /// <summary>
    /// Any name but the two set by Player gives null.
    /// </summary>
    public PlayerControllerB PlayerNamed(string name) => name == Local.name ? Local : name == Other.name ? Other : null;

    // One host event; false for an unknown one.
    public bool Handle(string line)
    {
        // Only the first space splits: 'suit Local Blue Suit' gives 'suit' and 'Local Blue Suit',
        // which the suit case splits into the player 'Local' and the suit 'Blue Suit'; with no
        // suit name the empty string is passed.
        string[] words = line.Split(' ', 2);
        string rest = words.Length > 1 ? words[1] : "";
        switch (words[0])
        {
            case "suit":
                string[] suit = rest.Split(' ', 2);
                ModelReplacementAPI.SetPlayerSuit(PlayerNamed(suit[0]), suit.Length > 1 ? suit[1] : "");
                StubLoop.Frame();
                // The camera adjustment lands a moment after the suit's start.
                Thread.Sleep(100);
                return true;
            case "die": PlayerNamed(rest).KillPlayer(); break;
            case "terminal": Terminal.BeginUsingTerminal(); break;
            case "quit-terminal": Terminal.QuitTerminal(); break;
            case "pick":
                // What the PluginConfigurator menu does when the user picks a value.
                object field = PluginConfigurator.All.Values.SelectMany(c => c.rootPanel.fields).FirstOrDefault(f => f.GetType().Name.StartsWith("EnumField"));
                if (field == null) { Console.WriteLine("no menu"); return true; }
                // The rest must name a member of that enum, or Enum.Parse throws.
                field.GetType().GetMethod("Pick").Invoke(field, new[] { Enum.Parse(field.GetType().GetGenericArguments()[0], rest) });
                break;
            case "fists": Fists.ResetFists(); break;
            case "gun": Guns.SwitchWeapon(0); break;
            case "frame":
                // Each step is one 60 Hz frame: normalized time grows by (1/60)/length, so a 0.5 s
                // clip gains about 0.0333 per step and 1.0 over 30 steps. The case returns before
                // the common frame, so 'frame 30' runs exactly 30 frames.
                for (int i = int.Parse(rest); i > 0; i--)
                {
                    AnimatorState state = ArmLayer.current;
                    state.normalizedTime += 1f / 60f / state.clips[0].clip.length;
                    StubLoop.Frame(1f / 60f);
                }
                return true;
            case "destroy":
                // The game removes the replacements, as a level's end does.
                foreach (MonoBehaviour swap in Object.FindObjectsOfType<MonoBehaviour>(true).Where(b => b.GetType().Name == "ArmSwap"))
                    Object.Destroy(swap.gameObject);
                break;
            // Only the common frame runs; the caller prints the state anyway.
            case "state": break;
            default: return false;
        }
        StubLoop.Frame();
        return true;
    }

    public string State()
    {
        StringBuilder text = new StringBuilder();
        foreach (PlayerControllerB player in new[] { Local, Other })
        {
            BodyReplacementBase suit = player.GetComponent<BodyReplacementBase>();
            // 'none' is printed when the player instance has no child at this path.
            Transform helmet = player.transform.Find("ScavengerModel/metarig/CameraContainer/MainCamera/HUDHelmetPosition");
            text.Append($"{player.name}: scale {player.transform.localScale}, helmet {(helmet == null ? "none" : helmet.localPosition.ToString())}");
            text.AppendLine($", suit {(suit == null ? "default body" : suit.GetType().Name + " " + suit.replacementModel?.name)}{(player.inTerminalMenu ? ", in terminal" : "")}");
            if (suit != null && suit.replacementDeadBody != null)
                foreach (Animator animator in suit.replacementDeadBody.GetComponentsInChildren<Animator>(true))
                    text.AppendLine($"  dead body {PathOf(animator.transform, suit.replacementDeadBody.transform)}: {string.Join(" ", animator.triggers)}");
        }
        foreach (GameObject arm in Fists.spawnedArms.Append(Hook.gameObject).Concat(Guns.weapons))
        {
            text.Append($"{arm.name}{(arm.activeSelf ? "" : " (inactive)")}: visible");
            // Visible means enabled, even on an inactive child; LineRenderers are left out because
            // the last line reports the inspect line.
            foreach (Renderer renderer in arm.GetComponentsInChildren<Renderer>(true).Where(r => r.enabled && !(r is LineRenderer)))
                text.Append($" {PathOf(renderer.transform, arm.transform)}{(renderer is SkinnedMeshRenderer s ? "[" + s.sharedMesh?.name + "]" : "")}");
            text.AppendLine();
            Transform wrapper = arm.GetComponentsInChildren<Transform>(true).FirstOrDefault(t => t.name == "UmaArmRoot");
            if (wrapper == null) continue;
            foreach (Animator animator in wrapper.GetComponents<Animator>())
                foreach ((AnimationClip clip, double time, float weight) in animator.PlayingClips())
                    text.AppendLine(FormattableString.Invariant($"  playing {clip.name} time {time:0.###} weight {weight:0.###}"));
            Transform springs = wrapper.Find("UmaSprings");
            if (springs == null) continue;
            // A bone counts as a spring when a direct child of UmaSprings shares its name; those
            // marker children themselves are skipped.
            foreach (Transform bone in wrapper.GetComponentsInChildren<Transform>(true))
                if (bone.parent != springs && springs.Cast<Transform>().Any(marker => marker.name == bone.name))
                    text.AppendLine($"  spring {bone.name} {bone.localRotation}");
        }
        text.AppendLine($"hook model: {PathOf(Hook.hookModel.transform, Hook.transform)}, inspect line width {Hook.inspectLr.widthMultiplier}");
        return text.ToString();
    }

    /// <summary>
    /// Gives '.' for root itself, else the slash path below root, e.g. 'Hand/Mesh' for
    /// root/Hand/Mesh; t must be root or lie under it.
    /// </summary>
    private static string PathOf(Transform t, Transform root) => t == root ? "." : t.parent == root ? t.name : PathOf(t.parent, root) + "/" + t.name;
}
