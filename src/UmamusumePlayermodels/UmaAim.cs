/*
 * Drives one replacement model each frame. Setup reads two authored lists: one pairs this model's
 * bones with source bones whose world rotation they copy after a fixed offset, the other pairs
 * source transforms with the model bones they are moved onto. It disables the clip player and the
 * spring component so that Step alone runs them, in a fixed order: clips pose the body, aim
 * rotations overwrite the arms, pins move source points, and springs swing last from the final
 * pose.
 */
using UnityEngine;

namespace UmamusumePlayermodels
{
    internal class UmaAim : MonoBehaviour
    {
        internal static UmaAim Active;
        UmaPlayer player;
        Transform[] targets;
        Transform[] sources;
        Quaternion[] offsets;
        Transform[] pinned;
        Transform[] anchors;
        UmaSpring cloth;
        SkinnedMeshRenderer body;

        internal void Setup(Transform aim, Transform pins, Transform source, UmaPlayer clips, UmaSpring physics)
        {
            player = clips;
            cloth = physics;
            body = GetComponentInChildren<SkinnedMeshRenderer>(true);
            player.enabled = false; // driven from Step below
            cloth.enabled = false;
            int count = aim.childCount;
            targets = new Transform[count];
            sources = new Transform[count];
            offsets = new Quaternion[count];
            for (int i = 0; i < count; i++)
            {
                Transform entry = aim.GetChild(i);
                // Each child is named "model bone|source bone", and its local rotation is the
                // offset kept between the two.
                string[] names = entry.name.Split(UmaBundle.Separator);
                targets[i] = UmaReplacer.Find(transform, names[0]);
                sources[i] = UmaReplacer.Find(source, names[1]);
                offsets[i] = entry.localRotation;
            }
            pinned = new Transform[pins.childCount];
            anchors = new Transform[pins.childCount];
            for (int i = 0; i < pinned.Length; i++)
            {
                string[] names = pins.GetChild(i).name.Split(UmaBundle.Separator);
                pinned[i] = UmaReplacer.Find(source, names[0]);
                anchors[i] = UmaReplacer.Find(transform, names[1]);
            }
            Active = this;
        }

        internal void Step()
        {
            // When the body is off screen nothing runs, including the clip player and the springs.
            if (!body.isVisible) return;
            // Clips bring the bodies, aim supplies where the arms point
            player.Tick();
            for (int i = 0; i < targets.Length; i++)
                targets[i].rotation = sources[i].rotation * offsets[i];
            for (int i = 0; i < pinned.Length; i++)
                pinned[i].SetPositionAndRotation(anchors[i].position, anchors[i].rotation);
            cloth.Tick();
        }

        void OnDestroy()
        {
            if (Active == this) Active = null;
        }
    }
}
