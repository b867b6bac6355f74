/*
 * Checks what the scene does by itself once started, moving time on with wait commands: where the
 * helmets are placed, the pointer length, the clock text, the guide's dialogue and gestures, the
 * sound on grab and drop, and which helmets keep turning.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Varwin;
using Varwin.Types;
using Varwin.Types.EduBot;
using Xunit;
using static Tests.Play;

namespace Tests
{
    public class SceneStartTests
    {
        [Fact]
        public void StartPlacesHelmetsSetsPointerAndShowsLineTwo()
        {
            var scene = Scene("wait 0.1");

            var helmets = Children(146).Select(h => h.gameObject.Position);
            // The children of 146 must stand at the positions of objects 36, 45 and 54, in that
            // order.
            Assert.Equal(new[] { 36, 45, 54 }.Select(Position), helmets);
            // Object 2 is the visitor's player, the same object that goto 2 moves in other tests.
            Assert.Equal(1.8f, (float)Collection.Get(2).PointerSettings_0_PointerLenght);
            Assert.Equal(2, ((EduBotWrapper)Collection.Get(369)).Animations[0]);
            Assert.Equal(2, Line());
            Assert.True(Speech(2).IsPlaying);
            scene.Execute("touch 430");
            Assert.True(Child(430, 0).IsActive());
        }

        [Fact]
        public void ClockShowsMinutesAndTwoDigitSeconds()
        {
            // Each tick waits a second of real time and no more, so the clock keeps up with it.
            var scene = Scene("wait 10");
            // The clock text is minutes, a colon and two-digit seconds: 10 s gives 0:10, and 10 +
            // 55 = 65 s gives 1:05.
            Assert.Equal("0:10", (string)Collection.Get(221).BlocklyText);

            scene.Execute("wait 55");
            Assert.Equal("1:05", (string)Collection.Get(221).BlocklyText);
        }

        [Fact]
        public void DialogueGoesOnAfterEachLineWithItsGestureAndIsHeldAtLineSix()
        {
            var scene = Scene("wait 3.9");
            Assert.Equal(2, Line());

            scene.Execute("wait 0.4");
            Assert.Equal(3, Line());
            Assert.False(Speech(2).IsPlaying);
            Assert.Equal(0f, Speech(2).Time);
            Assert.True(Speech(3).IsPlaying);

            scene.Execute("wait 12.5");
            Assert.Equal(6, Line());
            Assert.Equal(new[] { 2, 0, 1, 1, 0 }, ((EduBotWrapper)Collection.Get(369)).Animations.Take(5));

            var shown = new HashSet<int>();
            for (int frame = 0; frame < 400; frame++)
            {
                Engine.Frame();
                shown.Add(Line());
            }
            Assert.Equal(new[] { 6, 7 }, shown.OrderBy(line => line));
        }

        [Fact]
        public void EnteringTheEntranceStartsLineOne()
        {
            Scene("wait 0.1", "goto 2 157", "wait 0.1");

            Assert.True(Collection.Get(157).IsInactive());
            Assert.True(Collection.Get(370).IsActive());
            Assert.Equal(1, Line());
            Assert.True(Speech(1).IsPlaying);
            Assert.False(Speech(2).IsPlaying);
        }

        [Fact]
        public void GrabAndDropEachPlayTheHoldSound()
        {
            var scene = Scene("wait 4");
            // The hold sound must stay silent until something is grabbed.
            SoundWrapper sound = Collection.Get(349);
            Assert.False(sound.IsPlaying);

            scene.Execute("grab 8");
            scene.Execute("wait 0.1");
            Assert.True(sound.IsPlaying);

            // Waiting past the 3 s clip lets the sound finish, so IsPlaying after the drop shows
            // that the drop started it again.
            scene.Execute("wait 3.5");
            Assert.False(sound.IsPlaying);
            scene.Execute("drop");
            scene.Execute("wait 0.1");
            Assert.True(sound.IsPlaying);
        }

        [Fact]
        public void HelmetsTurnInRotationZonesOnly()
        {
            var scene = Scene("wait 1");
            var helmets = Children(146);
            Assert.True(helmets[0].gameObject.Rotation.Y > 0);

            // Moving the first helmet onto object 146 takes it out of its rotation zone.
            scene.Execute($"goto {Id(helmets[0])} 146");
            // The rotations are read after 1.1 s, once the helmet has left its zone, so only
            // turning that happens after the move is compared.
            scene.Execute("wait 1.1");
            var moved = helmets[0].gameObject.Rotation;
            var standing = helmets[1].gameObject.Rotation;
            scene.Execute("wait 1");

            Assert.Equal(moved, helmets[0].gameObject.Rotation);
            Assert.True(helmets[1].gameObject.Rotation.Y > standing.Y);
        }
    }
}
