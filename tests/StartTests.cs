/*
 * Starts a session on the built placeholder bundle and checks that the loader logged all three
 * plugin entries and that each plugin id owns a patch on the Terminal or FistControl method named.
 */
using HarmonyLib;
using Xunit;

public class StartTests
{
    [Fact]
    public void ChainloaderStartsBothPluginsAndAppliesTheirPatches()
    {
        using Session session = new Session();
        Assert.Contains("Loading [UmamusumePlayerModels 1.0.0]", session.Log);
        Assert.Contains("Loading [(name) 1.0.0]", session.Log);
        Assert.Contains("Loading [Umamusume Playermodels 1.1.0]", session.Log);
        Assert.Contains("CameraVisuals(name)", Harmony.GetPatchInfo(typeof(Terminal).GetMethod("QuitTerminal")).Owners);
        Assert.Contains("UmamusumePlayerModels", Harmony.GetPatchInfo(typeof(Terminal).GetMethod("BeginUsingTerminal")).Owners);
        Assert.Contains("com.lorrerex.umamusumeplayermodels", Harmony.GetPatchInfo(typeof(FistControl).GetMethod("ResetFists")).Owners);
    }
}
