/*
 * Drives the scene as a visitor would, with use, touch, goto and click commands on numbered
 * objects, and checks the dialogue line, sounds, switches, hints, exhibit zones and the guide's
 * door openings that follow.
 */
using System.Linq;
using UnityEngine;
using Varwin;
using Varwin.Core.Behaviours.ConstructorLib;
using Varwin.Types;
using Varwin.Types.EduBot;
using Xunit;
using static Tests.Play;

namespace Tests
{
    public class VisitorTests
    {
        /// <summary>
        /// Object 369 is the guide, whose gestures are recorded in Animations.
        /// </summary>
        static EduBotWrapper Guide => Collection.Get(369);

        [Fact]
        public void NextAndBackStopAtTheEnds()
        {
            var scene = Scene("wait 0.1");
            // Ten presses of 515 move forward and ten of 517 move back, which is more than the
            // nine lines, so the line must stop at 9 and then at 1.
            for (int i = 0; i < 10; i++) scene.Execute("use 515");
            scene.Execute("wait 0.1");
            Assert.Equal(9, Line());

            for (int i = 0; i < 10; i++) scene.Execute("use 517");
            scene.Execute("wait 0.1");
            Assert.Equal(1, Line());
        }

        [Fact]
        public void SoundSwitchSwapsAndSetsTheDialogueVolume()
        {
            // Objects 377 and 379 take turns being active: using one hides it and shows the other.
            // Hiding 377 sets every dialogue sound to volume 0, and hiding 379 sets them back to
            // 1.
            var scene = Scene("wait 0.1", "use 379");
            Assert.True(Collection.Get(377).IsActive());

            scene.Execute("use 377");
            Assert.True(Collection.Get(377).IsInactive());
            Assert.True(Collection.Get(379).IsActive());
            Assert.All(Children(375), sound => Assert.Equal(0, ((SoundWrapper)sound).Volume));

            scene.Execute("use 379");
            Assert.True(Collection.Get(377).IsActive());
            Assert.True(Collection.Get(379).IsInactive());
            Assert.All(Children(375), sound => Assert.Equal(1, ((SoundWrapper)sound).Volume));
        }

        [Fact]
        public void ReplayShowsLineOneThenGoesBack()
        {
            var scene = Scene("wait 0.1", "use 515", "wait 0.1", "use 385", "wait 0.05");
            Assert.Equal(1, Line());

            scene.Execute("wait 0.1");
            Assert.Equal(3, Line());
            Assert.True(Speech(3).IsPlaying);
        }

        [Fact]
        public void AutoPlaySwitchStopsAndResumesTheDialogue()
        {
            var scene = Scene("wait 0.1", "use 381");
            Assert.True(Collection.Get(381).IsInactive());
            Assert.True(Collection.Get(383).IsActive());
            scene.Execute("wait 5");
            Assert.Equal(2, Line());

            scene.Execute("use 383");
            Assert.True(Collection.Get(381).IsActive());
            scene.Execute("use 515");
            scene.Execute("wait 4.2");
            Assert.Equal(4, Line());
        }

        [Fact]
        public void HintButtonsShowTheirHints()
        {
            // Touching shows hint child 0 only while the touch lasts, and each use switches hint
            // child 1 on or off.
            var scene = Scene("wait 0.1", "touch 390");
            Assert.True(Child(390, 0).IsActive());
            scene.Execute("untouch 390");
            Assert.True(Child(390, 0).IsInactive());

            scene.Execute("use 390");
            Assert.True(Child(390, 1).IsActive());
            scene.Execute("use 390");
            Assert.True(Child(390, 1).IsInactive());

            // Touching the next button prints a hint, while touching the sound switch prints
            // nothing.
            Assert.Contains("ничего", Output(scene, "touch 515", "wait 0.05"));
            Assert.Equal("", Output(scene, "touch 379", "wait 0.05"));
        }

        [Fact]
        public void ExhibitZonesShowTheirExhibitsWhileTheVisitorIsIn()
        {
            var scene = Scene("wait 0.1");
            // The second child of 367 is an exhibit zone: while the player is inside, the zone's
            // first child is shown and sound 544 plays, and leaving plays sound 546.
            var zone = Child(367, 1);
            scene.Execute($"goto 2 {Id(zone)}");
            scene.Execute("wait 0.1");
            Assert.True(Collection.GetChildren(zone)[0].IsActive());
            Assert.True(((SoundWrapper)Collection.Get(544)).IsPlaying);

            scene.Execute("goto 2 8");
            scene.Execute("wait 0.1");
            Assert.True(Collection.GetChildren(zone)[0].IsInactive());
            SoundWrapper exitSound = Collection.Get(546);
            Assert.True(exitSound.IsPlaying);
            // A clip that merely ran out would report 3 s here, so a Time of 0 shows that the
            // scene stops or rewinds the exit sound once it ends.
            scene.Execute("wait 3");
            Assert.False(exitSound.IsPlaying);
            Assert.Equal(0f, exitSound.Time);
        }

        [Fact]
        public void SecondHallStartsLineSevenOnceOnly()
        {
            var scene = Scene("wait 0.1", "use 381", "goto 2 550", "wait 0.1");
            Assert.True(Collection.Get(550).IsInactive());
            Assert.True(Collection.Get(370).IsActive());
            Assert.Equal(7, Line());

            scene.Execute("goto 2 8");
            scene.Execute("use 517");
            scene.Execute("use 517");
            scene.Execute("goto 2 550");
            scene.Execute("wait 0.1");
            Assert.Equal(5, Line());
        }

        [Fact]
        public void GuideOpensTheFirstDoorWhenTouchedAtLineSix()
        {
            var scene = Scene("wait 0.1", "use 381", "touch 369", "wait 0.1");
            Assert.False(((SoundWrapper)Collection.Get(542)).IsPlaying);
            Assert.Equal(new System.Numerics.Vector3(80, 0, 0), Position(8));

            scene.Execute("use 515");
            scene.Execute("use 515");
            scene.Execute("use 515");
            scene.Execute("use 515");
            scene.Execute("wait 3.5");
            Assert.Equal(6, Line());
            Assert.Equal(3, Guide.Animations.Last());
            Assert.Equal(InteractionBehaviour.Touching.DisableInteraction, Guide.GetBehaviour<InteractionBehaviour>().TouchingSetter);

            scene.Execute("touch 369");
            scene.Execute("wait 0.1");
            Assert.Equal(InteractionBehaviour.Touching.Untouching, Guide.GetBehaviour<InteractionBehaviour>().TouchingSetter);
            Assert.True(((SoundWrapper)Collection.Get(542)).IsPlaying);
            Assert.Equal(4, Guide.Animations.Last());
            SoundWrapper effect = Collection.Get(541);
            Assert.True(effect.IsActive() && effect.IsPlaying);
            Assert.True(Collection.Get(370).IsInactive());

            scene.Execute("wait 3.5");
            // The door's height is compared to three decimal places, since it is reached by
            // movement over time.
            Assert.Equal(4f, Position(8).Y, 3);
            // After the door opens, the guide and effect 541 both stand at object 547 and the
            // guide faces 90 degrees, while the effect is hidden and silent again.
            Assert.Equal(Position(547), Guide.gameObject.Position);
            Assert.Equal(90f, Guide.gameObject.Rotation.Y);
            Assert.False(effect.IsActive() || effect.IsPlaying);
            Assert.Equal(Position(547), effect.gameObject.Position);
        }

        [Fact]
        public void GuideOpensTheSecondDoorAndColoursWhenTouchedAtLineNine()
        {
            var scene = Scene("wait 0.1", "use 381", "goto 2 550", "wait 0.1", "use 515", "use 515", "wait 3.5");
            Assert.Equal(9, Line());
            Assert.Equal(3, Guide.Animations.Last());

            scene.Execute("touch 369");
            scene.Execute("wait 4");
            Assert.Equal(4f, Position(552).Y, 3);
            Assert.Equal(Position(562), Guide.gameObject.Position);
            Assert.Equal(180f, Guide.gameObject.Rotation.Y);
            var colour = ((Wrapper)Collection.Get(560)).GetBehaviour<VisualizationBehaviour>().Color;
            Assert.Equal(new Color(0.1f, 0.8f, 0.99f, 0), colour);
        }

        [Fact]
        public void ButtonIndexOnePutsTheHelmetsBack()
        {
            var scene = Scene("wait 0.1");
            var helmet = Id(Children(146)[0]);
            scene.Execute($"goto {helmet} 146");
            // Button index 2 leaves the moved helmet where it is, while index 1 returns it to its
            // starting place, the position of object 36.
            scene.Execute("click 219 2");
            scene.Execute("wait 0.1");
            Assert.Equal(Position(146), Position(int.Parse(helmet)));

            scene.Execute("click 219 1");
            scene.Execute("wait 0.1");
            Assert.Equal(Position(36), Position(int.Parse(helmet)));
        }
    }
}
