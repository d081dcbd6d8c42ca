/*
 * Drives PlayUI's fuel race, checkpoint parking, accident intro, pause, sound and scene buttons by
 * feeding command scripts to Host.Play and checking the lines each command printed. Every index
 * into a result is a command's position in its script, so after Level(n), which fills positions 0
 * and 1, the first added command sits at 2. Each Play starts a fresh process, so nothing carries
 * over between two runs in one test. The assertions name exact printed lines, so a change in
 * number formatting or object names breaks them.
 */
using Xunit;
using static Garage.Tests.Host;

namespace Garage.Tests
{
    /// <summary>PlayUI's driving levels, its pause and sound buttons, and the scene changes.</summary>
    public class DrivingTests
    {
        [Fact]
        public void RaceFuelRunsOutIntoOneLoserAdAndLevel7StartsAtTheSecondRace()
        {
            // Positions 2 to 4 are the three waits, 5 is the home button, 6 and 7 load level 1,
            // and 8 waits a second there. After 117.5 seconds the gauge is at 2.488, still above
            // empty, so the fail panel comes only with the next 1.6-second wait.
            var race = Play([.. Level(0), "wait 117.5", "wait 1.6", "wait 2", "press PlayUI.OnHome", .. Level(1), "wait 1"]);
            Assert.Contains("+ waypoint1", race[1]);
            Assert.Contains("MainCars[0].Transform.position = (445, 0, 720)", race[1]);
            Assert.Contains("FuelBar.Slider.value = 2.488", race[2]);
            Assert.DoesNotContain("+ FailPanel", race[2]);
            Assert.Contains("+ FailPanel", race[3]);
            Assert.Contains("- MainCars[0]", race[3]);
            Assert.Contains("AdsScript.AdsScript.LosserPanelShown = 1", race[3]);
            // The extra 2-second wait after failing must not count another loser ad.
            Assert.DoesNotContain(race[4], line => line.Contains("LosserPanelShown"));
            // After going home and loading level 1, a second of play prints no gauge change at
            // all.
            Assert.DoesNotContain(race[8], line => line.StartsWith("FuelBar"));
            // Level 7 skips the first race: the car starts at the second race's spot and race2cp
            // is already set.
            var second = Play(Level(7));
            Assert.Contains("MainCars[0].Transform.position = (-257, 9, -79)", second[1]);
            Assert.Contains("+ race2Cars", second[1]);
            Assert.DoesNotContain("+ waypoint1", second[1]);
            Assert.Contains("MainCars[0].Race.race2cp = true", second[1]);
        }

        [Fact]
        public void CheckpointDriveParksFiveSecondsToComplete()
        {
            // Positions 2 and 3 split the intro around the moment the objective panel closes, 4 to
            // 7 are a short stay in the parking spot and leaving it, and 8 to 10 are a full stay.
            var printed = Play([.. Level(4), "wait 7.9", "wait 0.2", "enter singlegameplay gadi", "wait 2", "exit singlegameplay gadi", "wait 1",
                "enter singlegameplay gadi", "wait 5", "wait 1.2"]);
            Assert.Contains("+ Startingobjpanel", printed[2]);
            Assert.Contains("FuelBar.Slider.value = 89.92", printed[3]);
            Assert.Contains("- Startingobjpanel", printed[3]);
            // Entering the spot halts fuel drain.
            Assert.Contains("PlayUI.PlayUI.fueldecrease = false", printed[4]);
            Assert.Contains("PBar.Slider.value = 8", printed[5]);
            // Leaving empties the parking bar, so the second stay starts from zero and its first
            // five seconds alone do not finish it.
            Assert.Contains("PBar.Slider.value = 0", printed[6]);
            Assert.Contains("PlayUI.PlayUI.fueldecrease = true", printed[6]);
            // One more second of driving costs one fuel unit, from 89.92 to 88.92.
            Assert.Contains("FuelBar.Slider.value = 88.92", printed[7]);
            Assert.DoesNotContain("+ CompletePanel", printed[9]);
            // Completion saves the next level, 5, and slows time to 0.001.
            Assert.Contains("+ CompletePanel", printed[10]);
            Assert.Contains("pref level_number = 5", printed[10]);
            Assert.Contains("Time.timeScale = 0.001", printed[10]);
        }

        [Fact]
        public void PausesStopTimeSoundAndFuelUntilResumed()
        {
            // Positions 4 to 12 are a tool pick, pause, 100 paused seconds, resume, 2.1 seconds,
            // the settings panel opened and shut, then the two sound buttons.
            var printed = Play([.. Workshop(1), "press PlayUI.ToolSelection 7", "press PlayUI.OnPause", "wait 100", "press PlayUI.OnResume", "wait 2.1",
                "press PlayUI.settingbtn", "press PlayUI.oNExitsetting", "press PlayUI.vsoundoff", "press PlayUI.vsoundOn"]);
            Assert.Equal(new[] { "- GradgePanel", "+ PausePanel", "Time.timeScale = 0.001", "AudioListener.volume = 0" }, printed[5]);
            // At time scale 0.001 even 100 seconds do not bring the picked tool; after resuming,
            // 2.1 seconds do.
            Assert.DoesNotContain("+ oilpointer", printed[6]);
            Assert.Equal(new[] { "+ GradgePanel", "- PausePanel", "Time.timeScale = 1", "AudioListener.volume = 1" }, printed[7]);
            Assert.Contains("+ oilpointer", printed[8]);
            Assert.Equal(new[] { "Timmer.Timmer.loseTime = false", "+ settingpanel" }, printed[9]);
            Assert.Equal(new[] { "Timmer.Timmer.loseTime = true", "- settingpanel" }, printed[10]);
            // vsoundoff shows the soundon object and mutes; vsoundOn swaps it for sounoff and
            // restores the volume.
            Assert.Equal(new[] { "+ soundon", "AudioListener.volume = 0" }, printed[11]);
            Assert.Equal(new[] { "- soundon", "+ sounoff", "AudioListener.volume = 1" }, printed[12]);
            // The driving pause stops fuel drain rather than time: the paused second at position 3
            // prints no gauge line.
            var driving = Play([.. Level(0), "press PlayUI.RccPuse", "wait 1", "press PlayUI.OnResume", "wait 1"]);
            Assert.Contains("PlayUI.PlayUI.fueldecrease = false", driving[2]);
            Assert.DoesNotContain(driving[3], line => line.StartsWith("FuelBar"));
            Assert.Contains("PlayUI.PlayUI.fueldecrease = true", driving[4]);
            Assert.Contains("- PPused", driving[4]);
            Assert.Contains("FuelBar.Slider.value = 118.98", driving[5]);
        }

        [Fact]
        public void RestartReplaysTheLevelAndNextAsksForTheMenu()
        {
            // Positions: 2 pauses, 3 restarts, 4 and 5 finish the level with a vinyl, 6 restarts
            // from the complete panel and 7 presses next.
            var printed = Play([.. Level(3), "press PlayUI.OnPause", "press PlayUI.onrestart", "press PlayUI.ApplayVinal", "wait 7.1",
                "press PlayUI.ONlevelCompleteRestart", "press PlayUI.OnNext"]);
            Assert.Contains("scene GamePlay", printed[3]);
            Assert.Contains("Time.timeScale = 1", printed[3]);
            // Restarting mid-level reloads GamePlay without touching the saved level.
            Assert.DoesNotContain(printed[3], line => line.StartsWith("pref level_number"));
            Assert.Contains("pref level_number = 4", printed[5]);
            Assert.Equal("scene GamePlay", printed[6][0]);
            // Restarting from the complete panel rolls the saved level back from 4 to 3 and
            // replays level 3's objectives.
            Assert.Contains("pref level_number = 3", printed[6]);
            Assert.Contains("objective1.Text.text = \"1. Front Lights are not working properly \"", printed[6]);
            Assert.Contains("AudioListener.volume = 1", printed[6]);
            // Next leaves for the GUI scene and marks that it came from a finished level.
            Assert.Equal(new[] { "scene GUI", "PlayUI.PlayUI.isnextClick = true", "+ loadingcanvas" }, printed[7]);
        }

        [Fact]
        public void AccidentViewFadesIntoTheDriveableCar()
        {
            // Level 15 opens on the accident view; the fader fires between 9.9 and 10.1 seconds,
            // and a second later the driveable car replaces the view and fuel starts to drain.
            var printed = Play([.. Level(15), "wait 9.9", "wait 0.2", "wait 1"]);
            Assert.Contains("AccidentPanel[1].Text.enabled = true", printed[1]);
            Assert.Contains("+ accident", printed[1]);
            Assert.DoesNotContain("fader.Animator.p = true", printed[2]);
            Assert.Contains("fader.Animator.p = true", printed[3]);
            Assert.Contains("AccidentPanel[1].Text.enabled = false", printed[4]);
            Assert.Contains("+ accidentedCar", printed[4]);
            Assert.Contains("PlayUI.PlayUI.fueldecrease = true", printed[4]);
        }
    }
}
