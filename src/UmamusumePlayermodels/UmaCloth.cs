/*
 * Chains of bones swing each frame in the space of the object this component sits on, and each
 * bone is then turned so its tip lands on the simulated point. Setup records each chain root to
 * tip, and Tick refreshes capsule positions before moving any joint. Chains are stored parent
 * first, so each head already carries its parent's new rotation.
 */
using System.Collections.Generic;
using UnityEngine;

namespace UmamusumePlayermodels {
    // Lightweight physics for fabric.  Each chain is verlet: next = tail + (tail - prev)*(1 - drag)
    // + stiffness*(rest - tail) + gravity.  The tip is then pushed out of every capsule collider and
    // put back at a fixed distance.  This runs from LateUpdate.
    [DefaultExecutionOrder(32_002)]
    internal class UmaCloth : MonoBehaviour {
        /// <summary>
        /// Time is counted in 60 fps frames, so the tuning values are rates per frame: at 30 fps dt
        /// is 2, and a long hitch counts as three frames at most.
        /// </summary>
        private const float FrameRate = 60f;
        private const float MaxStep = 3f;

        private readonly List<Joint> joints = new List<Joint>();
        private readonly List<Capsule> capsules = new List<Capsule>();
        private float stiffness;
        private float drag;
        private float gravity;
        private float maxSwing;
        private bool started;

        /// <summary>
        /// Tuning arrives packed in a transform: position x, y and z are stiffness, drag and
        /// gravity, and scale x is the swing limit in degrees. Only first children are followed.
        /// </summary>
        internal void Setup(Transform settings, IEnumerable<Transform> roots) {
            stiffness = settings.localPosition.x;
            drag = settings.localPosition.y;
            gravity = settings.localPosition.z;
            maxSwing = settings.localScale.x * Mathf.Deg2Rad;
            foreach (Transform root in roots) {
                // A bone with a child hangs along its child, otherwise along its own offset from the parent.
                for (Transform bone = root; bone != null; ) {
                    Vector3 axis = bone.childCount > 0
                        ? bone.GetChild(0).localPosition
                        : Quaternion.Inverse(bone.localRotation) * bone.localPosition;
                    joints.Add(new Joint { bone = bone, rest = bone.localRotation, axis = axis });
                    bone = bone.childCount > 0 ? bone.GetChild(0) : null;
                }
            }
        }

        internal void AddCapsule(Transform from, Transform to, Transform body, float radius) =>
            capsules.Add(new Capsule { from = from, to = to, body = body, radius = radius });

        private void LateUpdate() {
            Tick();
        }

        internal void Tick() {
            float dt = Mathf.Min(Time.deltaTime * FrameRate, MaxStep);
            Vector3 gravityDir = transform.InverseTransformDirection(Vector3.down);
            // Capsules are cached once per tick because Collide runs twice for every joint.
            foreach (Capsule c in capsules) {
                c.a = transform.InverseTransformPoint(c.from.position);
                c.b = transform.InverseTransformPoint(c.to.position);
                c.center = transform.InverseTransformPoint(c.body.position);
            }
            foreach (Joint j in joints) {
                // Resetting to the rest rotation makes head and rest describe the unswung pose;
                // the swing is applied again below from the stored tail.
                j.bone.localRotation = j.rest;
                Vector3 head = transform.InverseTransformPoint(j.bone.position);
                Vector3 rest = transform.InverseTransformPoint(j.bone.TransformPoint(j.axis));
                float length = (rest - head).magnitude;
                // On the first tick the chain starts at rest with no velocity.
                if (!started) {
                    j.tail = rest;
                    j.previous = rest;
                }
                // Stiffness 0.1 pulls the tip 10% back toward rest at dt 1 and 30% at dt 3.
                // Gravity scales with bone length.
                Vector3 next = j.tail + (j.tail - j.previous) * (1 - drag)
                    + (rest - j.tail) * Mathf.Clamp01(stiffness * dt)
                    + gravityDir * (gravity * length * dt);
                // Turns the rest direction at most maxSwing radians toward the collided point,
                // keeping its length.
                next = head + Vector3.RotateTowards(rest - head, Collide(next) - head, maxSwing, 0);
                // The second collision catches tips that the swing limit moved back inside a
                // capsule.
                next = head + (Collide(next) - head).normalized * length;
                j.previous = j.tail;
                j.tail = next;
                Vector3 restWorld = transform.TransformDirection(rest - head);
                Vector3 world = transform.TransformDirection(next - head);
                // The rotation is applied on the world side, so both directions are converted to
                // world space.
                j.bone.rotation = Quaternion.FromToRotation(restWorld, world) * j.bone.rotation;
            }
            started = true;
        }

        /// <summary>
        /// Each capsule acts on the point as already moved by the ones before it.
        /// </summary>
        private Vector3 Collide(Vector3 point) {
            foreach (Capsule c in capsules) {
                Vector3 along = c.b - c.a;
                Vector3 near = c.a + along * Mathf.Clamp01(Vector3.Dot(point - c.a, along) / along.sqrMagnitude);
                Vector3 outward = Vector3.ProjectOnPlane(near - c.center, along);
                Vector3 delta = point - near;
                if (outward.sqrMagnitude < 1e-8f || Vector3.Dot(point - c.center, outward) <= 0) {
                    // The point is on the body side of the capsule: nothing to slide along, so just
                    // keep the tip outside the radius measured perpendicular.
                    if (delta.sqrMagnitude < c.radius * c.radius && delta.sqrMagnitude > 0)
                        point = near + delta.normalized * c.radius;
                    continue;
                }
                outward.Normalize();
                float height = Vector3.Dot(delta, outward);
                Vector3 side = delta - outward * height;
                if (side.sqrMagnitude >= c.radius * c.radius)
                    continue;
                // cap is the surface height above near at this sideways offset: radius 0.1 and
                // side 0.06 give 0.08, so a point at height 0.02 is raised 0.06 along outward.
                float cap = Mathf.Sqrt(c.radius * c.radius - side.sqrMagnitude);
                if (height < cap)
                    point += outward * (cap - height);
            }
            return point;
        }

        /// <summary>
        /// tail and previous are the last two tip positions, kept in the component's space.
        /// </summary>
        private class Joint {
            internal Transform bone;
            internal Quaternion rest;
            internal Vector3 axis;
            internal Vector3 tail;
            internal Vector3 previous;
        }

        private class Capsule {
            internal Transform from;
            internal Transform to;
            internal Transform body;
            internal float radius;
            internal Vector3 a;
            internal Vector3 b;
            internal Vector3 center;
        }
    }
}
