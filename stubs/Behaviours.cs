// Stand-in for the host platform's object behaviours (namespace
// Varwin.Core.Behaviours.ConstructorLib): one component per object and type, bound to the
// object's wrapper, doing what the scene logic asks of it in simulated time.
using System.Collections;
using UnityEngine;

namespace Varwin.Core.Behaviours.ConstructorLib
{
    public class VarwinBehaviour : MonoBehaviour
    {
        public Wrapper Wrapper;
    }

    public class InteractionBehaviour : VarwinBehaviour
    {
        public enum Using
        {
            Usable,
            NotUsable
        }

        public delegate void InteractionHandler(object hand);

        public Using UsingSetter { get; set; } = Using.Usable;

        public event InteractionHandler OnObjectUsed;
        public event InteractionHandler OnObjectGrabbed;
        public event InteractionHandler OnObjectUnGrabbed;

        /// <summary>The player's hand: it can't use or grab a hidden object, nor use one that is not usable.</summary>
        public void Use(object hand)
        {
            if (gameObject.activeSelf && UsingSetter == Using.Usable)
                OnObjectUsed?.Invoke(hand);
        }

        public void Grab(object hand)
        {
            if (gameObject.activeSelf)
                OnObjectGrabbed?.Invoke(hand);
        }

        public void Release(object hand) => OnObjectUnGrabbed?.Invoke(hand);
    }

    public class PhysicsBehaviour : VarwinBehaviour
    {
        public enum Obstacle
        {
            Yes,
            No
        }

        public Obstacle ObstacleSetter { get; set; } = Obstacle.Yes;
    }

    public class MotionBehaviour : VarwinBehaviour
    {
        public void TeleportTo(Wrapper target) => transform.position = target.GameObject.transform.position;
    }

    public class ScaleBehaviour : VarwinBehaviour
    {
        public IEnumerator ScaleUpToForTime(Vector3 scale, float time)
        {
            var from = transform.localScale;
            var start = PlayerLoop.Time;
            while (PlayerLoop.Time - start < time - 1e-6)
            {
                yield return null;
                transform.localScale = Vector3.Lerp(from, scale, (float)((PlayerLoop.Time - start) / time));
            }
            transform.localScale = scale;
        }
    }

    public class RotateBehaviour : VarwinBehaviour
    {
        public enum Axis
        {
            X,
            Y,
            Z
        }

        public Axis RotationAxis { get; private set; }
        public float Speed { get; private set; }

        public void RotateAroundAxisWithSpeed(Axis axis, float speed)
        {
            RotationAxis = axis;
            Speed = speed;
        }

        private void Update()
        {
            var axis = new Vector3(RotationAxis == Axis.X ? 1f : 0f, RotationAxis == Axis.Y ? 1f : 0f, RotationAxis == Axis.Z ? 1f : 0f);
            transform.rotation = Quaternion.AngleAxis(Speed * (float)PlayerLoop.FrameSeconds, axis) * transform.rotation;
        }
    }
}
