/*
 * Swings chains of spring bones with a verlet step after the arm animation has posed them. Setup
 * walks each root down its first children and records every bone's rest rotation and segment
 * length. Each LateUpdate resets a bone to rest and moves its simulated tail with inertia, a pull
 * toward the rest tip and gravity. It then limits the swing and rotates the bone toward the tail.
 * Positions are kept in this object's local space, so moving the whole arm does not by itself
 * swing the bones.
 */
using System.Collections.Generic;
using UnityEngine;

namespace UmamusumePlayermodels
{
    // A simple verlet jiggle for the spring bones of a replaced arm.
    [DefaultExecutionOrder(32001)] // After ArmPlayer, which drives the bones.
    internal class ArmSpring : MonoBehaviour
    {
        private class Joint
        {
            internal Transform bone;
            internal Quaternion rest;
            internal float length;
            internal Vector3 tail;
            internal Vector3 previous;
        }

        private const float Stiffness = 0.15f;
        private const float Drag = 0.2f;
        private const float Gravity = 0.008f;
        private const float MaxSwing = 25f * Mathf.Deg2Rad;
        private const float FrameRate = 60f;        // Steps are scaled to this frame rate.

        private readonly List<Joint> joints = new List<Joint>();
        private bool started;

        internal void Setup(IEnumerable<Transform> roots)
        {
            foreach (Transform root in roots)
            {
                float length = 0f;
                for (Transform t = root; t != null; t = t.childCount > 0 ? t.GetChild(0) : null)
                {
                    // A bone without children keeps the length of the bone above it.
                    if (t.childCount > 0) length = t.GetChild(0).localPosition.magnitude;
                    joints.Add(new Joint { bone = t, rest = t.localRotation, length = length });
                }
            }
        }

        private void LateUpdate()
        {
            // Steps scale with frame time: at 30 fps the scale is 2, which doubles stiffness and
            // gravity; below 20 fps it is capped at 3.
            float scale = Mathf.Min(Time.deltaTime * FrameRate, 3f);
            Vector3 down = transform.InverseTransformDirection(Vector3.down);
            foreach (Joint joint in joints)
            {
                joint.bone.localRotation = joint.rest;
                Vector3 head = transform.InverseTransformPoint(joint.bone.position);
                Vector3 tip = transform.InverseTransformPoint(joint.bone.TransformPoint(0f, joint.length, 0f));
                float bone = (tip - head).magnitude;
                // On the first frame each tail starts at its rest tip with no velocity.
                if (!started)
                {
                    joint.tail = tip;
                    joint.previous = tip;
                }
                Vector3 next = joint.tail + (joint.tail - joint.previous) * (1f - Drag) + (tip - joint.tail) * Mathf.Clamp01(Stiffness * scale) + down * (Gravity * bone * scale);
                // RotateTowards with a zero magnitude change keeps the rest length and limits the
                // swing to 25 degrees from rest.
                next = head + Vector3.RotateTowards(tip - head, next - head, MaxSwing, 0f);
                joint.previous = joint.tail;
                joint.tail = next;
                Vector3 from = transform.TransformDirection(tip - head);
                Vector3 to = transform.TransformDirection(next - head);
                // Parents come before their children in the list, so a child's head already
                // follows its parent's new rotation.
                joint.bone.rotation = Quaternion.FromToRotation(from, to) * joint.bone.rotation;
            }
            started = true;
        }
    }
}
