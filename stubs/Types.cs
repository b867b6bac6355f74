// Stand-in for the platform library's object types that the scene uses: zones, images, the guide, sounds, texts, the button and the visitor's player; clips and animations are blank placeholders of a fixed length.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using UnityEngine;

namespace Varwin.Types.CustomZone_610793b3a89e405daa2ecf1527337d5a
{
    public class CustomZoneWrapper : Wrapper
    {
        public Vector3 Size = new Vector3(2, 2, 2);
        readonly HashSet<Wrapper> inside = new HashSet<Wrapper>();

        public event Action<Wrapper, Wrapper> Zone_0_ObjectEntered;

        public event Action<Wrapper, Wrapper> Zone_0_ObjectExited;

        public CustomZoneWrapper(GameObject gameObject) : base(gameObject)
        {
            Engine.FrameEnded += RaiseContainmentChanges;
        }

        public bool IsContainObject(object target)
        {
            var offset = Vector3.Abs(((Wrapper)target).gameObject.Position - gameObject.Position) * 2;
            return offset.X <= Size.X && offset.Y <= Size.Y && offset.Z <= Size.Z;
        }

        void RaiseContainmentChanges()
        {
            if (IsInactive()) return;
            foreach (var target in Collection.All.Where(wrapper => wrapper != this))
            {
                if (IsContainObject(target))
                {
                    if (inside.Add(target)) Zone_0_ObjectEntered?.Invoke(target, this);
                }
                else if (inside.Remove(target)) Zone_0_ObjectExited?.Invoke(target, this);
            }
        }
    }
}

namespace Varwin.Types.VarwinImage_a04929dca29d4babbbd1fb979d93af47
{
    public class VarwinImageWrapper : Wrapper
    {
        public VarwinImageWrapper(GameObject gameObject) : base(gameObject) { }
    }
}

namespace Varwin.Types.EduBot
{
    public class EduBotCustomRuntimeAnimationController
    {
        public enum PlayOptions { Once }
    }

    public class EduBotWrapper : Wrapper
    {
        public const float AnimationLength = 2;

        /// <summary>The animations started, in order; the last one is the one that plays.</summary>
        public readonly List<int> Animations = new List<int>();

        public EduBotWrapper(GameObject gameObject) : base(gameObject)
        {
            DynamicValueDictionary.Set("Varwin.Types.EduBot.EduBotCustomRuntimeAnimationController.PlayOptions.Once", EduBotCustomRuntimeAnimationController.PlayOptions.Once);
        }

        public IEnumerator EduBotCustomRuntimeAnimationController_0_PlayCustomAnimation(int index, object options)
        {
            Animations.Add(index);
            yield return new WaitForSecondsRealtime(AnimationLength);
        }
    }
}

namespace Varwin.Types
{
    public class SoundWrapper : Wrapper
    {
        public const float ClipLength = 3;
        bool playing;
        float time;
        double startedAt;

        public SoundWrapper(GameObject gameObject) : base(gameObject) { }

        public dynamic Volume { get; set; } = 1f;

        public float Time => playing ? (float)Math.Min(ClipLength, time + Engine.Clock - startedAt) : time;

        public bool IsPlaying => playing && Time < ClipLength;

        public void Play()
        {
            time = Time;
            startedAt = Engine.Clock;
            playing = true;
        }

        public void Stop()
        {
            playing = false;
            time = 0;
        }

        public void Seek(float seconds)
        {
            playing = IsPlaying;
            time = seconds;
            startedAt = Engine.Clock;
        }

        public IEnumerator PlaySound()
        {
            Play();
            while (IsPlaying) yield return null;
        }

        public IEnumerator StopCoroutine()
        {
            Stop();
            yield break;
        }
    }

    public class TextWrapper : Wrapper
    {
        public TextWrapper(GameObject gameObject) : base(gameObject) { }

        public string BlocklyText { get; set; }
    }

    public class PanelWrapper : Wrapper
    {
        public PanelWrapper(GameObject gameObject) : base(gameObject) { }

        public string PanelText { get; set; }
    }

    public class ButtonWrapper : Wrapper
    {
        public ButtonWrapper(GameObject gameObject) : base(gameObject) { }

        public event Action<int, Wrapper> ButtonClicked;

        public void Click(int index) => ButtonClicked?.Invoke(index, this);
    }
}

namespace VarwinPlayer
{
    public class PlayerWrapper : Varwin.Wrapper
    {
        public PlayerWrapper(GameObject gameObject) : base(gameObject) { }

        public float PointerSettings_0_PointerLenght { get; set; }

        public Varwin.Wrapper HeldObject { get; private set; }

        public bool CheckHoldAnyObject() => HeldObject != null;

        public void Grab(Varwin.Wrapper target) => HeldObject = target;

        public void Drop() => HeldObject = null;
    }
}
