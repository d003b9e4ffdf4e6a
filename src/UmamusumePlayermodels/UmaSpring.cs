/*
 * Swings chains of bones with a Verlet step in this model's local space. Setup reads two authored
 * hierarchies. Under the springs root, each child is named after a bone and stores push, drag,
 * gravity, radius, force and a limit frame in its transform, with children naming colliders or
 * Min/Max limits. Under the colliders root, each child defines a capsule on a bone. Each Tick
 * resets joints to rest, moves each tail under inertia, push and gravity, keeps it at bone length,
 * pushes it out of or into capsules, clamps it to limits, then turns the bone toward it.
 */
using System.Collections.Generic;
using UnityEngine;

namespace UmamusumePlayermodels
{
    // Spring bones simulated with a verlet loop, the result written over this model's bones.
    // Runs last, after the body, aim and pins.
    [DefaultExecutionOrder(32002)]
    internal class UmaSpring : MonoBehaviour
    {
        const float FrameRate = 60f; // steps are counted in frames at this rate
        const float MaxStep = 3f; // no single step looks at more than three frames' travel
        const float ForceScale = 1f / 3600f; // per frame squared
        const string MinName = "Min", MaxName = "Max";

        class Shape
        {
            internal Transform bone;
            internal Vector3 start, end; // the authored capsule, in the bone's own space
            internal float size;
            internal bool inside;
            internal Vector3 a, b; // the capsule in this model's space
            internal float radius;
        }

        class Joint
        {
            internal Transform bone;
            internal Quaternion rest; // the pose at setup
            internal Vector3 axis;
            internal Vector3 tail, previous;
            internal float push, drag, gravity, radius;
            internal Shape[] shapes;
            internal bool limited;
            internal Quaternion frame;
            internal Vector3 min, max;
        }

        readonly List<Joint> joints = new List<Joint>();
        readonly List<Shape> shapes = new List<Shape>();
        float lastStep;

        internal void Setup(Transform springs, Transform colliders)
        {
            Dictionary<string, Transform> bones = new Dictionary<string, Transform>();
            // Bones under the two authored roots are left out, and among duplicate names the first
            // one found wins.
            foreach (Transform bone in GetComponentsInChildren<Transform>(true))
                if (!bone.IsChildOf(springs) && !bone.IsChildOf(colliders) && !bones.ContainsKey(bone.name))
                    bones[bone.name] = bone;
            Dictionary<string, Shape> collider = new Dictionary<string, Shape>();
            foreach (Transform pair in colliders)
            {
                // Names read "key|bone"; any third part marks an inside capsule, which keeps
                // points within it.
                string[] names = pair.name.Split(UmaBundle.Separator);
                // The pair's position is the capsule start and its first child's offset the end,
                // both in the bone's space; the child's x scale is the radius.
                Transform segment = pair.GetChild(0);
                Shape shape = new Shape
                {
                    bone = bones[names[1]], start = pair.localPosition,
                    end = pair.localPosition + segment.localPosition,
                    size = segment.localScale.x, inside = names.Length > 2
                };
                shapes.Add(shape);
                collider[names[0]] = shape;
            }
            foreach (Transform spring in springs)
            {
                Transform bone = bones[spring.name];
                // Example: a bone scaled 0.5 under a model at scale 1 halves the radius and the
                // forces.
                float scale = bone.lossyScale.x / transform.lossyScale.x; // the spring's numbers are the bone's own space's
                // Position x, y and z hold push, drag and gravity; scale x is the collision radius
                // and scale y a force multiplier. ForceScale is 1/60², turning per-second-squared
                // values into per-frame-squared values.
                float force = spring.localScale.y * scale * ForceScale;
                Joint joint = new Joint
                {
                    bone = bone, rest = bone.localRotation, axis = Axis(bone, springs),
                    push = spring.localPosition.x * force, drag = Mathf.Clamp01(spring.localPosition.y * ForceScale),
                    gravity = spring.localPosition.z * force, radius = spring.localScale.x * scale,
                    frame = spring.localRotation
                };
                List<Shape> hit = new List<Shape>();
                foreach (Transform part in spring)
                {
                    // Only a Min child turns limits on.
                    if (part.name == MinName)
                    {
                        joint.limited = true;
                        joint.min = part.localPosition;
                    }
                    else if (part.name == MaxName)
                        joint.max = part.localPosition;
                    else
                        hit.Add(collider[part.name]);
                }
                joint.shapes = hit.ToArray();
                joints.Add(joint);
            }
        }

        static Vector3 Axis(Transform bone, Transform springs)
        {
            // The first child that also has a spring gives the tail offset in bone space.
            foreach (Transform child in bone)
                if (springs.Find(child.name) != null) return child.localPosition;
            return Quaternion.Inverse(bone.localRotation) * bone.localPosition; // a leaf: the parent's rest aim
        }

        void LateUpdate()
        {
            Tick();
        }

        internal void Tick()
        {
            // Example: at 30 fps a step is 2 frames, and a 0.1 s hitch would give 6 but is capped
            // at 3. A zero delta skips the whole step and leaves the bones as they were last
            // written.
            float step = Mathf.Min(Time.deltaTime * FrameRate, MaxStep);
            if (step <= 0f) return;
            // Example: a 2-frame step after a 1-frame step doubles the carried velocity; on the
            // first tick it is 0.
            float speed = lastStep > 0f ? step / lastStep : 0f; // Verlet extrapolation across frames of different lengths
            float size = transform.lossyScale.x;
            Vector3 gravity = transform.InverseTransformDirection(Vector3.down);
            foreach (Shape shape in shapes)
            {
                // Capsules are rebuilt in model space each tick from their bones' current pose.
                shape.a = transform.InverseTransformPoint(shape.bone.TransformPoint(shape.start));
                shape.b = transform.InverseTransformPoint(shape.bone.TransformPoint(shape.end));
                shape.radius = shape.size * shape.bone.lossyScale.x / size;
            }
            foreach (Joint joint in joints)
            {
                // Every frame starts from the rest pose
                joint.bone.localRotation = joint.rest;
                // Joints run in springs-child order, so a parent listed earlier has already moved
                // this joint's root.
                Vector3 root = transform.InverseTransformPoint(joint.bone.position);
                Vector3 tip = transform.InverseTransformPoint(joint.bone.TransformPoint(joint.axis));
                float length = (tip - root).magnitude;
                Vector3 aim = (tip - root) / length;
                // On the first tick the tail starts at rest with no velocity.
                if (lastStep <= 0f)
                {
                    joint.tail = tip;
                    joint.previous = tip;
                }
                // The previous travel is scaled by speed and damped by (1 − drag) per frame, and
                // acceleration is added times step squared. With drag 0.1 over 2 frames, 0.81 of
                // the travel is kept.
                Vector3 point = joint.tail + (joint.tail - joint.previous) * (speed * Mathf.Pow(1f - joint.drag, step))
                    + (aim * joint.push + gravity * joint.gravity) * (step * step);
                point = root + (point - root).normalized * length; // the tip stays on the bone
                // Capsules are applied in the order the spring lists them.
                foreach (Shape shape in joint.shapes) point = Collide(point, shape, joint.radius);
                Vector3 swung = (point - root).normalized;
                if (joint.limited) swung = Limit(joint, aim, swung);
                point = root + swung * length;
                // The stored tail is the corrected point, so collisions and limits also shape the
                // next frame's velocity.
                joint.previous = joint.tail;
                joint.tail = point;
                // The rest world rotation is turned by the swing from the rest aim to the new
                // direction.
                joint.bone.rotation = Quaternion.FromToRotation(transform.TransformDirection(aim),
                    transform.TransformDirection(swung)) * joint.bone.rotation;
            }
            lastStep = step;
        }

        // The Min/Max limit: the swing measured in the joint's own frame, pushed back into the box
        Vector3 Limit(Joint joint, Vector3 aim, Vector3 swung)
        {
            // The limit frame is the bone's rotation relative to the model times the spring's
            // authored rotation.
            Quaternion frame = Quaternion.Inverse(transform.rotation) * joint.bone.rotation * joint.frame;
            Quaternion inverse = Quaternion.Inverse(frame);
            Vector3 rest = inverse * aim;
            Quaternion.FromToRotation(rest, inverse * swung).ToAngleAxis(out float angle, out Vector3 axis);
            // The swing axis scaled by its angle in degrees is clamped per axis to [−min, max], so
            // Min holds magnitudes for the negative side. Example: 50° about z with max.z 20
            // becomes 20°.
            Vector3 twist = new Vector3(Mathf.Clamp(axis.x * angle, -joint.min.x, joint.max.x),
                Mathf.Clamp(axis.y * angle, -joint.min.y, joint.max.y),
                Mathf.Clamp(axis.z * angle, -joint.min.z, joint.max.z));
            // Using twist both as the axis and, through its magnitude, as the angle rebuilds the
            // clamped rotation, which is then applied to the rest direction.
            return frame * (Quaternion.AngleAxis(twist.magnitude, twist) * rest);
        }

        // The capsule test: pushes the point out of the capsule, or keeps it inside an inner one
        static Vector3 Collide(Vector3 point, Shape shape, float radius)
        {
            Vector3 axis = shape.b - shape.a;
            float reach = axis.sqrMagnitude;
            // This is the nearest point on the segment; a zero-length segment acts as a sphere at
            // a.
            Vector3 near = reach > 0f ? shape.a + axis * Mathf.Clamp01(Vector3.Dot(point - shape.a, axis) / reach) : shape.a;
            Vector3 away = point - near;
            // Outside capsules keep the point at least their radius plus the joint's away; inside
            // ones keep it within their radius minus the joint's, never below zero.
            float floor = shape.inside ? Mathf.Max(shape.radius - radius, 0f) : shape.radius + radius;
            float sqr = away.sqrMagnitude;
            // This reads as (sqr > floor²) != inside: an outside capsule returns points already
            // clear, an inside one returns points already within, and a point exactly on the axis
            // is left as is.
            if (sqr <= 0f || sqr > floor * floor != shape.inside) return point;
            // Example: a capsule radius of 0.05 and a joint radius of 0.02 move a point 0.04 from
            // the axis out to 0.07.
            return near + away.normalized * floor;
        }
    }
}
