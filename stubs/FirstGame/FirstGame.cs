// Stand-in for the first game's own types that the ModelReplacement plugin touches: the player,
// the network manager's local player and the terminal. Not the game.
using System.Runtime.CompilerServices;
using UnityEngine;

namespace GameNetcodeStuff
{
    public class PlayerControllerB : MonoBehaviour
    {
        public CharacterController thisController;
        public bool inTerminalMenu;
        public bool isPlayerDead;

        public void KillPlayer() => isPlayerDead = true;
    }
}

public class GameNetworkManager : MonoBehaviour
{
    public static GameNetworkManager Instance { get; private set; }
    public GameNetcodeStuff.PlayerControllerB localPlayerController;

    private void Awake() => Instance = this;
}

public class Terminal : MonoBehaviour
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void BeginUsingTerminal() => GameNetworkManager.Instance.localPlayerController.inTerminalMenu = true;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void QuitTerminal() => GameNetworkManager.Instance.localPlayerController.inTerminalMenu = false;
}
