/*
 * Drives the arm-replacement plugin keyed by Guid through Session's Game. Each test starts a
 * session on a bundle text and sends commands such as "fists", "gun", "pick", "frame", "state" and
 * "destroy" to Game.Handle. It then compares lines of Game.State() found by their prefix.
 * AssertOriginals holds what the game's own arms show, both when the plugin has nothing to apply
 * and after its objects are destroyed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using HarmonyLib;
using PluginConfig.API;
using UnityEngine;
using Xunit;

public class ArmTests
{
    /// <summary>
    /// The key in PluginConfigurator.All and the Harmony owner id; the menu lookups and Patched
    /// both depend on it.
    /// </summary>
    private const string Guid = "com.lorrerex.umamusumeplayermodels";
    /// <summary>
    /// Session writes this text next to the copied plugins as umaplayermodels; one test edits it by
    /// string replace.
    /// </summary>
    private static readonly string Bundle = Session.Data("umaplayermodels");

    // The line of the example's printed state that starts with the prefix.
    private static string Line(Session session, string prefix) => session.Game.State().Split('\n').First(l => l.StartsWith(prefix));

    /// <summary>
    /// Every line with the prefix, in printed order; Line takes only the first and throws through
    /// First when none matches.
    /// </summary>
    private static string[] Lines(Session session, string prefix) => session.Game.State().Split('\n').Where(l => l.StartsWith(prefix)).ToArray();

    /// <summary>
    /// The game's own arms: the blue arm keeps its Sleeve, the hook arm its Hook/HookModel, and the
    /// hook model line names that model.
    /// </summary>
    private static void AssertOriginals(Session session)
    {
        Assert.Equal("BlueArm(Clone): visible Mesh[Arm] Sleeve", Line(session, "BlueArm"));
        Assert.Equal("RedArm(Clone): visible Mesh[Arm]", Line(session, "RedArm"));
        Assert.Equal("HookArm(Clone): visible Mesh[Arm] Hook/HookModel", Line(session, "HookArm"));
        Assert.StartsWith("hook model: Hook/HookModel,", Line(session, "hook model"));
    }

    /// <summary>
    /// GetPatchInfo gives null for a method nobody patched, so ?. with == true counts it as
    /// unpatched; a count of 4 means the plugin owns a patch on all four.
    /// </summary>
    private static List<MethodBase> Patched() =>
        new[] { typeof(FistControl).GetMethod("ResetFists"), typeof(GunControl).GetMethod("UpdateWeaponList"), typeof(GunControl).GetMethod("SwitchWeapon"), typeof(GunControl).GetMethod("ForceWeapon") }
            .Where(m => Harmony.GetPatchInfo(m)?.Owners.Contains(Guid) == true).ToList<MethodBase>();

    [Fact]
    public void StartWithTheBundleBuildsTheMenuAndPatchesAndWithoutItLogsTheErrorOnly()
    {
        using (Session session = new Session(Bundle))
        {
            Assert.True(PluginConfigurator.All.ContainsKey(Guid));
            Assert.Equal(4, Patched().Count);
        }
        // An empty bundle argument deletes the copied umaplayermodels, so start logs the error and
        // registers no menu and no patches.
        using (Session session = new Session(""))
        {
            Assert.Contains("[Error  :Umamusume Playermodels] Could not load the asset bundle 'umaplayermodels' next to the plugin.", session.Log);
            Assert.Empty(PluginConfigurator.All);
            Assert.Empty(Patched());
            session.Game.Handle("fists");
            AssertOriginals(session);
        }
    }

    [Fact]
    public void MenuShowsTheIconAndNamesSavesThePickAndRebuildsEveryReplacement()
    {
        string folder;
        using (Session session = new Session(Bundle))
        {
            folder = session.Folder;
            PluginConfigurator config = PluginConfigurator.All[Guid];
            Assert.Equal(64, config.image.texture.width);
            // The field's generic argument is the plugin's character enum, reached by reflection
            // so Enum.Parse can ask display names: OguriCap becomes "Oguri Cap", Cesario stays as
            // is.
            dynamic field = config.rootPanel.fields[0];
            Type character = ((object)field).GetType().GetGenericArguments()[0];
            Assert.Equal("Character", field.displayName);
            Assert.Equal("OguriCap", field.value.ToString());
            Assert.Equal("Oguri Cap", field.GetDisplayName((dynamic)Enum.Parse(character, "OguriCap")));
            Assert.Equal("Cesario", field.GetDisplayName((dynamic)Enum.Parse(character, "Cesario")));
            Assert.Equal("Restart your current level for best results after changing your character", ((dynamic)config.rootPanel.fields[1]).text);

            session.Game.Handle("fists");
            session.Game.Handle("pick SpecialWeek");
            Assert.Equal("BlueArm(Clone): visible UmaArmRoot/Arm[SpecialWeekArm]", Line(session, "BlueArm"));
            Assert.Equal("RedArm(Clone): visible UmaArmRoot/Arm[SpecialWeekArm]", Line(session, "RedArm"));
            // Special Week has no hook model: the arm is replaced and the hook model is the game's own.
            Assert.Equal("HookArm(Clone): visible Hook/HookModel UmaArmRoot/Arm[SpecialWeekArm]", Line(session, "HookArm"));
        }
        // Reusing the first session's folder reads the config it saved, so the Special Week pick
        // holds without another pick command.
        using (Session session = new Session(Bundle, folder: folder))
        {
            session.Game.Handle("fists");
            Assert.Equal("BlueArm(Clone): visible UmaArmRoot/Arm[SpecialWeekArm]", Line(session, "BlueArm"));
        }
    }

    [Fact]
    public void FistsBlueRedAndHookArmsAreReplacedAndOtherArmsKeepTheirMeshes()
    {
        using Session session = new Session(Bundle);
        session.Game.Handle("fists");
        Assert.Equal("BlueArm(Clone): visible UmaArmRoot/Arm[OguriCapArm]", Line(session, "BlueArm"));
        Assert.Equal("RedArm(Clone): visible UmaArmRoot/Arm[OguriCapArm]", Line(session, "RedArm"));
        Assert.Equal("OtherArm(Clone): visible Mesh[Arm]", Line(session, "OtherArm"));
        // The hook arm keeps the game's Hook slot, but it now holds the character's OguriCap_Hook
        // clone, and the hook model line reports an inspect line width of 0.
        Assert.Equal("HookArm(Clone): visible Hook/OguriCap_Hook(Clone) UmaArmRoot/Arm[OguriCapArm]", Line(session, "HookArm"));
        Assert.Equal("hook model: Hook/OguriCap_Hook(Clone), inspect line width 0", Line(session, "hook model"));
        // A second fists command must not stack another UmaArmRoot under the hook; the true
        // argument makes Assert.Single count inactive transforms too.
        session.Game.Handle("fists");
        Assert.Single(session.Game.Hook.GetComponentsInChildren<Transform>(true), t => t.name == "UmaArmRoot");
    }

    [Fact]
    public void ACharacterWithoutModelsOrABundleWithoutTheClipsLeavesTheOriginals()
    {
        using (Session session = new Session(Bundle))
        {
            session.Game.Handle("pick GoldShip");
            session.Game.Handle("fists");
            session.Game.Handle("gun");
            AssertOriginals(session);
            Assert.Equal("Revolver(Clone): visible RightArm[RightArm] Barrel", Line(session, "Revolver"));
        }
        // Renaming every "clip Arm|" entry of the bundle text to "clip Other|" removes the Arm
        // clips, which must leave the originals in place.
        using (Session session = new Session(Bundle.Replace("clip Arm|", "clip Other|")))
        {
            session.Game.Handle("fists");
            AssertOriginals(session);
        }
    }

    [Fact]
    public void GunsRightArmGetsTheCharactersRightArm()
    {
        using Session session = new Session(Bundle);
        session.Game.Handle("gun");
        Assert.Equal("Revolver(Clone): visible Barrel UmaArmRoot/Arm[OguriCapRightArm]", Line(session, "Revolver"));
    }

    [Fact]
    public void ArmAnimationFollowsTheGameAnimatorsStatesTimesAndLayers()
    {
        using Session session = new Session(Bundle);
        session.Game.Fists.ResetFists();
        AnimationClip[] clips = session.Game.Fists.spawnedArms[0].GetComponent<Animator>().runtimeAnimatorController.animationClips;
        // clips[1] is the clip printed as Arm|Punch; normalizedTime 1.4 is past its end, which the
        // expected line shows held at 0.5 s.
        AnimatorState punch = new AnimatorState { normalizedTime = 1.4f, clips = { new AnimatorClipInfo(clips[1], 1f) } };
        // An extra layer of weight 0.5 playing the punch on the second spawned arm; it appears as
        // the Punch line at weight 0.5 among the later lines.
        session.Game.Fists.spawnedArms[1].GetComponent<Animator>().layers.Add(new AnimatorLayer { weight = 0.5f, current = punch });
        session.Game.ArmLayer.current.normalizedTime = 2.3f;
        session.Game.ArmLayer.next = punch;
        // With transitionTime 0.25, the current Idle is expected at weight 1 − 0.25 = 0.75 and the
        // next state, Punch, at 0.25.
        session.Game.ArmLayer.transitionTime = 0.25f;
        session.Game.Handle("state");
        // Looping Idle wraps to 0.3 of its 1 s; Punch holds at its end, 0.5 s.
        Assert.Equal(new[] { "  playing Arm|Idle time 0.3 weight 0.75", "  playing Arm|Punch time 0.5 weight 0.25" },
            Lines(session, "  playing").Take(2));
        Assert.Equal(new[] { "  playing Arm|Idle time 0.3 weight 0.75", "  playing Arm|Punch time 0.5 weight 0.25", "  playing Arm|Punch time 0.5 weight 0.5" },
            Lines(session, "  playing").Skip(2).Take(3));
    }

    /// <summary>
    /// Degrees of the turn from a to b: the relative quaternion's w is cos(θ/2), Abs treats q and
    /// −q alike, and Min(1) keeps rounding from making Acos NaN; w ≈ 0.7071 gives 45°, doubled to
    /// 90°.
    /// </summary>
    private static float Angle(Quaternion a, Quaternion b) => MathF.Acos(Math.Min(1f, Math.Abs((Quaternion.Inverse(a) * b).w))) * 2f * Mathf.Rad2Deg;

    [Fact]
    public void SpringBonesSwingAndSettle()
    {
        using Session session = new Session(Bundle);
        session.Game.Handle("fists");
        Transform ribbon = session.Game.Fists.spawnedArms[0].transform.Find("UmaArmRoot/Arm/Ribbon");
        session.Game.Handle("frame 1");
        Quaternion first = ribbon.localRotation;
        session.Game.Handle("frame 600");
        Quaternion settled = ribbon.localRotation;
        session.Game.Handle("frame 1");
        // Gravity swings the ribbon on the first frame, further over the next ones, and then it
        // rests (within the float noise of the angle, about 0.05 degrees).
        Assert.True(Angle(Quaternion.identity, first) > 0.5f);
        Assert.True(Angle(first, settled) > 0.5f);
        Assert.True(Angle(settled, ribbon.localRotation) < 0.1f);
    }

    [Fact]
    public void RemovingTheReplacementsShowsTheHiddenMeshesAndGivesTheHookArmItsModelBack()
    {
        using Session session = new Session(Bundle);
        session.Game.Handle("fists");
        session.Game.Handle("gun");
        session.Game.Handle("destroy");
        AssertOriginals(session);
        Assert.Equal("Revolver(Clone): visible RightArm[RightArm] Barrel", Line(session, "Revolver"));
    }
}
