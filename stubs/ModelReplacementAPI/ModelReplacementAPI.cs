// Stand-in for the ModelReplacementAPI plugin: it records registered suits, puts a suit's body
// replacement on a player whose suit is set, and makes the dead body on the player's death. Not
// the real API: no rendering, bones or networking.
using System;
using System.Collections.Generic;
using BepInEx;
using GameNetcodeStuff;
using UnityEngine;

namespace ModelReplacement
{
    [BepInPlugin("meow.ModelReplacementAPI", "ModelReplacementAPI", "2.4.0")]
    public class ModelReplacementAPI : BaseUnityPlugin
    {
        public static Dictionary<string, Type> RegisteredSuits { get; } = new Dictionary<string, Type>();

        public static void RegisterSuitModelReplacement(string suitNameToReplace, Type type) => RegisteredSuits[suitNameToReplace] = type;

        // The host's call when a player puts on a suit: the old replacement goes, a registered
        // suit's class comes; any other suit leaves the default body.
        public static void SetPlayerSuit(PlayerControllerB player, string suitName)
        {
            foreach (BodyReplacementBase old in player.GetComponents<BodyReplacementBase>()) Destroy(old);
            if (RegisteredSuits.TryGetValue(suitName, out Type type)) player.gameObject.AddComponent(type);
        }
    }

    public abstract class BodyReplacementBase : MonoBehaviour
    {
        public GameObject replacementModel;
        public GameObject replacementDeadBody;

        protected abstract GameObject LoadAssetsAndReturnModel();

        protected virtual void Start() => replacementModel = Instantiate(LoadAssetsAndReturnModel(), transform, false);

        private void Update()
        {
            if (replacementDeadBody != null || !GetComponent<PlayerControllerB>().isPlayerDead) return;
            replacementDeadBody = Instantiate(LoadAssetsAndReturnModel());
            replacementDeadBody.transform.position = transform.position;
            OnDeath();
        }

        protected virtual void OnDeath() { }

        protected virtual void OnDestroy()
        {
            Destroy(replacementModel);
            Destroy(replacementDeadBody);
        }
    }
}

namespace ModelReplacement.AvatarBodyUpdater
{
    // The suit files import this namespace; nothing in it is used.
    internal static class Namespace { }
}
