/*
 * Checks the small prop scripts one at a time, each after loading level 1 in a fresh process:
 * suspension toggling, typed text, footsteps, pedestrian animation, anti-roll force and a spinning
 * tyre. Set commands put values on scene objects, then waits let the frames run.
 */
using Xunit;
using static Garage.Tests.Host;

namespace Garage.Tests
{
    /// <summary>The small prop scripts, each on its own object in the scene.</summary>
    public class PropTests
    {
        [Fact]
        public void SuspensionOpensTheAnimatorsAndLocksSixWheelButtons()
        {
            // The same button toggles: the first press opens the animators and locks the six wheel
            // buttons, and the second closes and unlocks them.
            var printed = Play([.. Level(1), "press suspentionScript.open", "press suspentionScript.open"]);
            Assert.Contains("anim[39].Animator.open = true", printed[2]);
            Assert.Equal(6, printed[2].FindAll(line => line.EndsWith("Button.interactable = false")).Count);
            Assert.Contains("Wbtns[5].Button.interactable = false", printed[2]);
            Assert.Contains("anim[0].Animator.open = false", printed[3]);
            Assert.Contains("Wbtns[5].Button.interactable = true", printed[3]);
        }

        [Fact]
        public void TextAnimationTypesOneCharacterAStep()
        {
            // The text starts empty and gains one character at each 0.1-second step, and it is
            // complete within 2.5 seconds.
            var printed = Play([.. Level(1), "wait 0.1", "wait 0.1", "wait 0.1", "wait 2.5"]);
            Assert.Contains("TextArea.Text.text = \"\"", printed[2]);
            Assert.Contains("TextArea.Text.text = \"W\"", printed[3]);
            Assert.Contains("TextArea.Text.text = \"We\"", printed[4]);
            Assert.Contains("TextArea.Text.text = \"Welcome to the garage\"", printed[5]);
        }

        [Fact]
        public void FootstepsPlayWhileGroundedAndMovingForward()
        {
            // Forward input alone is not enough; sound starts only once the player is also
            // grounded, and it stops when input returns to 0.
            var printed = Play([.. Level(1), "set player.InputVertical 1", "wait 0.1", "set player.IsGrounded true", "wait 0.1",
                "set player.InputVertical 0", "wait 0.1"]);
            Assert.DoesNotContain("+ sound", printed[3]);
            Assert.Contains("+ sound", printed[5]);
            Assert.Contains("- sound", printed[7]);
        }

        [Fact]
        public void PedestrianWalksAtTheTrafficAIsThrottleAndSteering()
        {
            // Throttle 0.8 and brake 0.3 give Speed 0.5, and steering 0.5 gives Direction 22.5; a
            // brake of 2 drops Speed to 0, not below.
            var printed = Play([.. Level(1), "set PedestrianController.throttle 0.8", "set PedestrianController.brake 0.3",
                "set PedestrianController.steering 0.5", "wait 0.04", "set PedestrianController.brake 2", "wait 0.04"]);
            Assert.Contains("PedestrianController.Animator.Speed = 0.5", printed[5]);
            Assert.Contains("PedestrianController.Animator.Direction = 22.5", printed[5]);
            Assert.Contains("PedestrianController.Animator.Speed = 0", printed[7]);
        }

        [Fact]
        public void AntiRollBarPushesTheWheelsApart()
        {
            // Compression 0.1 against 0.05 gives forces equal in size and opposite in sign.
            var printed = Play([.. Level(1), "set wheel1.compression 0.1", "set wheel2.compression 0.05", "wait 0.02"]);
            Assert.Equal(new[] { "wheel1.TSSimpleCar_Wheel.AntiRollBarForce = 300", "wheel2.TSSimpleCar_Wheel.AntiRollBarForce = -300" },
                printed[4].FindAll(line => line.StartsWith("wheel")));
        }

        [Fact]
        public void TyreTurnsFiveDegreesAFrame()
        {
            // At five degrees a frame, 30 after the 0.1-second wait means six frames have run
            // since load.
            var printed = Play([.. Level(1), "wait 0.1"]);
            Assert.Contains("itstyreRotate.Transform.rotation = (5, 0, 0)", printed[1]);
            Assert.Contains("itstyreRotate.Transform.rotation = (30, 0, 0)", printed[2]);
        }
    }
}
