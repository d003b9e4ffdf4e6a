// Stand-in for the second game's own types that the UmamusumePlayermodels plugin touches: the
// singletons, the fists, the guns, the hook arm and the player's health. Not the game.
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;

public class MonoSingleton<T> : MonoBehaviour where T : MonoSingleton<T>
{
    public static T Instance { get; private set; }

    private void Awake() => Instance = (T)this;
}

public class FistControl : MonoSingleton<FistControl>
{
    // The host's arm prefabs; an arm's number is its index here.
    public List<GameObject> armPrefabs = new List<GameObject>();
    public List<GameObject> spawnedArms = new List<GameObject>();
    public List<int> spawnedArmNums = new List<int>();

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void ResetFists()
    {
        foreach (GameObject arm in spawnedArms) Destroy(arm);
        spawnedArms.Clear();
        spawnedArmNums.Clear();
        for (int i = 0; i < armPrefabs.Count; i++)
        {
            spawnedArms.Add(Instantiate(armPrefabs[i], transform, false));
            spawnedArmNums.Add(i);
        }
    }
}

public class GunControl : MonoSingleton<GunControl>
{
    public List<GameObject> weapons = new List<GameObject>();
    public GameObject currentWeapon;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void UpdateWeaponList(bool firstTime = false) => weapons.RemoveAll(w => w == null);

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void SwitchWeapon(int target) => ForceWeapon(weapons[target]);

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void ForceWeapon(GameObject weapon)
    {
        if (!weapons.Contains(weapon)) weapons.Add(weapon);
        foreach (GameObject w in weapons) w.SetActive(w == weapon);
        currentWeapon = weapon;
    }
}

public class HookArm : MonoSingleton<HookArm>
{
    public GameObject hookModel;
    public Transform hook;
    public LineRenderer inspectLr;
}

public class NewMovement : MonoSingleton<NewMovement>
{
    public int hp = 100;
}
