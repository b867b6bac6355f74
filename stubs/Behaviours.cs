// Stand-in for the platform's object behaviours (Varwin.Core.Behaviours.ConstructorLib) and its public object base classes (Varwin.Public).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Numerics;
using UnityEngine;

namespace Varwin.Public
{
    public class VarwinObject : MonoBehaviour { }

    public class VarwinObjectDescriptor : MonoBehaviour
    {
        public class ComponentEntry
        {
            public string Name;
            public Component Component;
        }

        public readonly List<ComponentEntry> Components = new List<ComponentEntry>();
    }

    public class Helpers { }
}

namespace Varwin.Core.Behaviours.ConstructorLib
{
    public class MotionBehaviour : MonoBehaviour
    {
        public enum Axis { x, y, z }

        public void TeleportTo(object target) => gameObject.Position = ((Wrapper)target).gameObject.Position;

        public IEnumerator MoveByAxisAtDistance(Axis axis, float distance, float speed)
        {
            for (float moved = 0; moved < distance;)
            {
                yield return null;
                float step = Math.Min((float)(speed * Engine.FrameStep), distance - moved);
                gameObject.Position += Along((int)axis, step);
                moved += step;
            }
        }

        internal static Vector3 Along(int axis, float length)
        {
            var vector = Vector3.Zero;
            vector[axis] = length;
            return vector;
        }
    }

    public class RotateBehaviour : MonoBehaviour
    {
        public enum Axis { x, y, z }

        public void RotateByDegreesOnAxis(float degrees, Axis axis) => gameObject.Rotation += MotionBehaviour.Along((int)axis, degrees);

        public IEnumerator RotateAroundAxisForDurationWithSpeed(Axis axis, float duration, float speed)
        {
            for (double elapsed = 0; elapsed < duration; elapsed += Engine.FrameStep)
            {
                yield return null;
                RotateByDegreesOnAxis((float)(speed * Engine.FrameStep), axis);
            }
        }
    }

    public class InteractionBehaviour : MonoBehaviour
    {
        public enum Touching { EnableInteraction, DisableInteraction, Untouching }

        public Touching TouchingSetter { get; set; }

        public event Action<object, Wrapper> OnObjectUsed;

        public event Action<Wrapper> OnObjectTouched;

        public event Action<Wrapper> OnObjectNotTouched;

        bool Touchable => gameObject.Active && TouchingSetter != Touching.Untouching;

        public void Use(object hand)
        {
            if (gameObject.Active) OnObjectUsed?.Invoke(hand, Collection.Of(gameObject));
        }

        public void Touch()
        {
            if (Touchable) OnObjectTouched?.Invoke(Collection.Of(gameObject));
        }

        public void Untouch()
        {
            if (Touchable) OnObjectNotTouched?.Invoke(Collection.Of(gameObject));
        }
    }

    public class VisualizationBehaviour : MonoBehaviour
    {
        public UnityEngine.Color Color { get; private set; }

        public void ChangeObjectColor(UnityEngine.Color color) => Color = color;
    }

    public class LightBehaviour : MonoBehaviour
    {
        public enum ShadowType { None, Hard, Soft }
    }
}
