/*
 * Checks the ModelReplacement suits through Session's Game. It covers the config the plugin binds,
 * the 118 registered suits with their models and death animators, and which suit model sits under
 * a player. It also tests the camera adjustment, which scales only the local player and moves the
 * helmet. Commands sent to Game.Handle wear suits, kill players and enter or leave the terminal.
 * StubLoop.Frame advances one frame where a test calls the API directly.
 */
using System.IO;
using System.Linq;
using GameNetcodeStuff;
using ModelReplacement;
using UnityEngine;
using Xunit;

public class ModelReplacementTests
{
    /// <summary>
    /// Config text written before start that turns the camera adjustment on; without it the plugin
    /// writes the setting as false.
    /// </summary>
    private const string CameraOn = "[Configs]\nCamera Adjustment Enabled = true\n";
    /// <summary>
    /// Helmet position of an unadjusted player; AssertCamera keeps its x and z and expects y as
    /// −0.05 over the scale.
    /// </summary>
    private static readonly Vector3 DefaultHelmet = new Vector3(0.01f, -0.05f, -0.05f);

    private static Vector3 Helmet(PlayerControllerB player) =>
        player.transform.Find("ScavengerModel/metarig/CameraContainer/MainCamera/HUDHelmetPosition").localPosition;

    // The adjustment lands on another thread a moment after the suit's start.
    private static void WearScaled(Session session, string suit)
    {
        session.Game.Handle("suit Local " + suit);
        // Polls up to 300 times 10 ms, about 3 s, and then returns even if the scale never
        // changed, leaving the failure to the asserts that follow.
        for (int wait = 0; wait < 300 && session.Game.Local.transform.localScale == Vector3.one; wait++) System.Threading.Thread.Sleep(10);
    }

    /// <summary>
    /// Example: Silence Suzuka gives scale 160/173 ≈ 0.925, so the helmet y is −0.05 / 0.925 ≈
    /// −0.054, which times the scale is −0.05 again.
    /// </summary>
    private static void AssertCamera(PlayerControllerB player, float scale, float helmetY)
    {
        Assert.Equal(new Vector3(scale, scale, scale), player.transform.localScale);
        Assert.Equal(new Vector3(0.01f, helmetY, -0.05f), Helmet(player));
    }

    [Fact]
    public void StartBindsTheConfigOffAndRegistersAllSuitsEachLoadingItsModelAndDeathAnimators()
    {
        using Session session = new Session();
        Assert.Contains("Camera Adjustment Enabled = false", File.ReadAllText(session.CfgPath));
        Assert.Equal(118, ModelReplacementAPI.RegisteredSuits.Count);
        PlayerControllerB player = session.Game.Other;
        foreach (string suit in ModelReplacementAPI.RegisteredSuits.Keys.ToList())
        {
            ModelReplacementAPI.SetPlayerSuit(player, suit);
            StubLoop.Frame();
            // Each suit is killed to build its dead body; isPlayerDead is set back so the next
            // suit starts on a living player.
            player.KillPlayer();
            StubLoop.Frame();
            player.isPlayerDead = false;
            BodyReplacementBase body = player.GetComponent<BodyReplacementBase>();
            Assert.True(body.replacementModel != null, suit);
            // The true argument counts inactive animators too; each dead body needs exactly two
            // that received OnDeath.
            Assert.Equal(2, body.replacementDeadBody.GetComponentsInChildren<Animator>(true).Count(a => a.triggers.Contains("OnDeath")));
        }
        Assert.DoesNotContain("Error", session.Log);
    }

    [Fact]
    public void WearingASuitPutsItsModelUnderThePlayerAndAnUnregisteredOneLeavesTheDefaultBody()
    {
        using Session session = new Session();
        PlayerControllerB player = session.Game.Local;
        session.Game.Handle("suit Local Daring Tact");
        Assert.NotNull(player.transform.Find("DaringTact(Clone)"));
        session.Game.Handle("suit Local Admire Vega");
        Assert.Null(player.transform.Find("DaringTact(Clone)"));
        Assert.NotNull(player.transform.Find("AdmireVega(Clone)"));
        session.Game.Handle("suit Local Nobody");
        Assert.Null(player.GetComponent<BodyReplacementBase>());
        // An unregistered suit removes the BodyReplacementBase and leaves the player a single
        // child, with no suit model.
        Assert.Equal(1, player.transform.childCount);
    }

    [Fact]
    public void CameraAdjustmentScalesOnlyTheLocalPlayerWithTheSettingOn()
    {
        using (Session session = new Session(cfg: CameraOn))
        {
            WearScaled(session, "Silence Suzuka");
            AssertCamera(session.Game.Local, 160f / 173f, -0.05f / (160f / 173f));
            // A suit on the other player leaves that player's scale and helmet at the defaults.
            session.Game.Handle("suit Other Haru Urara");
            AssertCamera(session.Game.Other, 1f, -0.05f);
            // In the terminal the new height is only recorded, and applied on leaving it.
            session.Game.Handle("terminal");
            session.Game.Handle("suit Local Haru Urara");
            AssertCamera(session.Game.Local, 1f, -0.05f);
            session.Game.Handle("quit-terminal");
            AssertCamera(session.Game.Local, 141f / 173f, -0.05f / (141f / 173f));
        }
        using (Session session = new Session())
        {
            // With the setting off the scale never changes, so the plain command replaces
            // WearScaled, which would wait its full 3 s.
            session.Game.Handle("suit Local Silence Suzuka");
            AssertCamera(session.Game.Local, 1f, -0.05f);
        }
    }

    [Fact]
    public void DeathTriggersBothAnimatorsAndLogsAMissingOne()
    {
        using Session session = new Session();
        session.Game.Handle("suit Local Silence Suzuka");
        session.Game.Handle("die Local");
        Animator[] animators = session.Game.Local.GetComponent<BodyReplacementBase>().replacementDeadBody.GetComponentsInChildren<Animator>(true);
        Assert.Equal(2, animators.Count(a => a.triggers.SequenceEqual(new[] { "OnDeath" })));

        // A model whose tail has no Animator.
        AssetBundle bundle = (AssetBundle)ModelReplacementAPI.RegisteredSuits["Haru Urara"].Assembly.GetType("ModelReplacement.Assets").GetField("MainAssetBundle").GetValue(null);
        // Destroying the Animator on the loaded prefab means the next Haru Urara instance lacks
        // the tail animator but keeps the head one.
        Object.DestroyImmediate(bundle.LoadAsset<GameObject>("HaruUrara").transform.Find("pfb_bdy1052_00/Position/Hip").GetComponent<Animator>());
        session.Game.Handle("suit Other Haru Urara");
        session.Game.Handle("die Other");
        Assert.Contains("Tail animator not found!", session.Log);
        Assert.DoesNotContain("Head animator not found!", session.Log);
    }

    [Fact]
    public void TakingTheSuitOffRestoresTheDefaultsOrLogsAMissingCameraContainer()
    {
        using Session session = new Session(cfg: CameraOn);
        PlayerControllerB player = session.Game.Local;
        WearScaled(session, "Silence Suzuka");
        session.Game.Handle("suit Local Nobody");
        AssertCamera(player, 1f, -0.05f);

        WearScaled(session, "Silence Suzuka");
        // With the CameraContainer gone, taking the suit off logs the message and leaves the scale
        // at 160/173.
        Object.Destroy(player.transform.Find("ScavengerModel/metarig/CameraContainer").gameObject);
        session.Game.Handle("suit Local Nobody");
        Assert.Contains("Camera Container not found!", session.Log);
        Assert.Equal(new Vector3(160f / 173f, 160f / 173f, 160f / 173f), player.transform.localScale);
    }

    [Fact]
    public void TerminalResetsTheViewAndQuittingRestoresItEachOncePerVisit()
    {
        using (Session session = new Session(cfg: CameraOn))
        {
            PlayerControllerB player = session.Game.Local;
            WearScaled(session, "Silence Suzuka");
            session.Game.Handle("terminal");
            AssertCamera(player, 1f, -0.05f);
            // A hand-set scale shows whether a command rewrites it: a second terminal while
            // inside, or a second quit, leaves 2 in place.
            player.transform.localScale = new Vector3(2f, 2f, 2f);
            session.Game.Handle("terminal");
            Assert.Equal(new Vector3(2f, 2f, 2f), player.transform.localScale);
            session.Game.Handle("quit-terminal");
            AssertCamera(player, 160f / 173f, -0.05f / (160f / 173f));
            player.transform.localScale = new Vector3(2f, 2f, 2f);
            session.Game.Handle("quit-terminal");
            Assert.Equal(new Vector3(2f, 2f, 2f), player.transform.localScale);
        }
        using (Session session = new Session())
        {
            PlayerControllerB player = session.Game.Local;
            // With the adjustment off, terminal and quit leave a hand-set scale and the default
            // helmet untouched.
            player.transform.localScale = new Vector3(2f, 2f, 2f);
            session.Game.Handle("terminal");
            Assert.Equal(new Vector3(2f, 2f, 2f), player.transform.localScale);
            session.Game.Handle("quit-terminal");
            Assert.Equal(new Vector3(2f, 2f, 2f), player.transform.localScale);
            Assert.Equal(DefaultHelmet, Helmet(player));
        }
    }
}
