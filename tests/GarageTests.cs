/*
 * Plays the first garage's repair levels: each script loads a level, walks the mechanic into
 * playerScript's stations, picks tools and holds the push button until the repair bar fills, then
 * checks the printed lines. Workshop(n) fills positions 0 to 3, Tool(n) takes two positions and
 * Hold three, which fixes every index below. Most tests end on the complete panel and the next
 * level number being saved.
 */
using Xunit;
using static Garage.Tests.Host;

namespace Garage.Tests
{
    /// <summary>The first garage: PlayUI's levels with playerScript's stations.</summary>
    public class GarageTests
    {
        [Fact]
        public void LevelStartGrantsMoneyOnceAndShowsObjectivesPlateAndVinyl()
        {
            // MNum, NumPlates and VNYLNUM are set before load so the level shows saved choices;
            // money is set low after loading to show that restarting does not grant it again.
            var printed = Play("pref MNum 1", "pref NumPlates 2", "pref VNYLNUM 3", "pref level_number 1", "load", "pref doller 5", "press PlayUI.onrestart");
            Assert.Contains("pref doller = 10000", printed[4]);
            Assert.Contains("objective1.Text.text = \"1. Change mobiloil of your car \"", printed[4]);
            Assert.Contains("objectives3.Text.text = \"3. Right Front Tyre needs to be Checked  \"", printed[4]);
            Assert.Contains("+ InstructionPanel", printed[4]);
            Assert.Contains("+ NumPlet[2]", printed[4]);
            // With MNum 1 the saved vinyl goes on MainCar2's set, not MainCar1's.
            Assert.Contains("+ MainCar2vinyal[3]", printed[4]);
            Assert.DoesNotContain("+ MainCar1vinyal[3]", printed[4]);
            // The 10000 grant comes only once: restarting leaves the 5 in place.
            Assert.DoesNotContain(printed[6], line => line.StartsWith("pref doller"));
        }

        [Fact]
        public void Level1ChangesOilFilterAndTyre()
        {
            // Positions 2 to 4 call the service station and close the instructions, 5 to 8 pick
            // the oil tool at the tool station, 9 to 14 open the oil hatch and hold, 15 to 20
            // change the filter, and 21 to 25 pick the wrench and work on the tyre.
            var printed = Play([.. Level(1), "press PlayUI.servicestationcall", "press PlayUI.okbtn", "wait 0.1", "enter playerScript tools",
                .. Tool(7), "exit playerScript tools", "enter playerScript oil", "press playerScript.onup", .. Hold, "exit playerScript oil",
                .. Tool(8), "enter playerScript oil", "press PlayUI.OnPushDown", "wait 2.1", "exit playerScript oil",
                .. Tool(6), "enter playerScript tyre", "press PlayUI.OnPushDown", "wait 14"]);
            Assert.Contains("+ ReparingCars[0]", printed[4]);
            Assert.Contains("+ ToolsButtons", printed[5]);
            Assert.Contains("+ oilpointer", printed[7]);
            Assert.Contains("+ upbtn", printed[9]);
            Assert.Contains("+ PushBtn", printed[10]);
            // A full oil bar asks for the filter next.
            Assert.Contains("ToolsMsg.Text.text = \"Pick Oil filter\"", printed[12]);
            // The filter bar fills within 2.1 seconds, and the push button hides again.
            Assert.Contains("- PushBtn", printed[19]);
            Assert.Contains("ToolsMsg.Text.text = \"Pick Wrench Tool\"", printed[19]);
            Assert.Contains("+ tyrepointer", printed[22]);
            // The order matters: the win ad is counted before the panel shows, then the next
            // level, 2, is saved.
            Assert.Equal(new[] { "AdsScript.AdsScript.PauseWinPanelShown = 1", "+ CompletePanel", "pref level_number = 2" },
                printed[^1].FindAll(line => line.Contains("Ads") || line.Contains("CompletePanel") || line.Contains("level_number")));
        }

        [Fact]
        public void Level2WeldsThenPaintsTheChosenColour()
        {
            // Positions 4 to 11 pick the welder and hold for 7 seconds in two waits; 12 to 18 pick
            // paint, choose colour 3 and paint.
            var printed = Play([.. Workshop(2), .. Tool(2), "enter playerScript welding", "press PlayUI.OnPushDown", "wait 1", "wait 6",
                "press PlayUI.OnPushUp", "exit playerScript welding",
                .. Tool(5), "enter playerScript Paint", "press ColorSelection.colorSelect 3", "wait 0.1", "press PlayUI.paint", "wait 14"]);
            Assert.Contains("+ weldingFire", printed[8]);
            // The fire shows only while the bar fills and goes out once it is full, before the
            // button is released.
            Assert.Contains("- weldingFire", printed[9]);
            Assert.Contains("ToolsMsg.Text.text = \"Pick Paint Tool\"", printed[9]);
            Assert.Contains("+ colorpick", printed[14]);
            // The paint button shows only after a colour is chosen and a frame has passed, and it
            // hides when pressed.
            Assert.Contains("+ paintbtn", printed[16]);
            Assert.Contains("- paintbtn", printed[17]);
            Assert.Contains("ColorSelection.Renderer.material = BodyColorMat[3]", printed[^1]);
            Assert.Contains("pref level_number = 3", printed[^1]);
        }

        [Fact]
        public void Level3LightsComeOnThenTheHammerFixesTheDoor()
        {
            // Tool 3 turns on the lights with a full hold; tool 4 then runs the hammer, whose bar
            // is done by 6.8 seconds, though completion needs the longer final wait.
            var printed = Play([.. Workshop(3), .. Tool(3), .. Hold, .. Tool(4), "press PlayUI.OnPushDown", "wait 6.5", "wait 0.3", "wait 7"]);
            Assert.Contains("+ LIGHTS[0]", printed[7]);
            Assert.Contains("+ soundOfHammer", printed[11]);
            Assert.DoesNotContain("+ CompletePanel", printed[13]);
            Assert.Contains("- Rbar", printed[13]);
            Assert.Contains("+ CompletePanel", printed[^1]);
            Assert.Contains("pref level_number = 4", printed[^1]);
        }

        [Fact]
        public void Level8BatteryCompletesAfterTheShortPick()
        {
            var printed = Play([.. Workshop(8), .. Tool(11), "press PlayUI.OnPushDown", "wait 0.9", "wait 0.2", "wait 7"]);
            // The battery pick hides the garage panel between 0.9 and 1.1 seconds after the push.
            Assert.DoesNotContain("- GradgePanel", printed[7]);
            Assert.Contains("- GradgePanel", printed[8]);
            Assert.Contains("pref level_number = 9", printed[^1]);
        }

        [Fact]
        public void Level9RepairsTheDoorThenTheShockAbsorberEndsIt()
        {
            // The finished door repair asks for the shock absorber, and tool number 12 shows
            // cahrTools[11].
            var printed = Play([.. Workshop(9), .. Tool(4), .. Hold, .. Tool(12), "press PlayUI.OnPushDown", "wait 7.1"]);
            Assert.Contains("ToolsMsg.Text.text = \"Pick Shock Absorber\"", printed[7]);
            Assert.Contains("+ cahrTools[11]", printed[10]);
            Assert.Contains("+ CompletePanel", printed[^1]);
            Assert.Contains("pref level_number = 10", printed[^1]);
        }

        [Fact]
        public void WrongToolWarnsAndEarlyReleaseEmptiesTheBar()
        {
            // Tool 8 at the start of level 1 is out of order, so it only warns; tool 7 is
            // accepted.
            var printed = Play([.. Workshop(1), .. Tool(8), .. Tool(7), "press PlayUI.OnPushDown", "wait 3", "press PlayUI.OnPushUp", "wait 6"]);
            Assert.Contains("+ ToolWarning", printed[5]);
            Assert.DoesNotContain("+ oilpointer", printed[5]);
            Assert.Contains("+ oilpointer", printed[7]);
            // Three seconds of holding put the bar at 9; letting go then empties it, and no
            // next-step message follows.
            Assert.Contains("ReparingBar.Slider.value = 9", printed[9]);
            Assert.Contains("ReparingBar.Slider.value = 0", printed[10]);
            Assert.DoesNotContain(printed[11], line => line.Contains("ToolsMsg"));
        }

        [Fact]
        public void VinylIsShownAppliedOrRemoved()
        {
            // Each vinyal choice hides the last one shown and saves VNYLNUM; applying it saves the
            // choice again as VVNYLNUM.
            var applied = Play([.. Workshop(1), "enter playerScript Vnyl", "press PlayUI.vinyalFunction 2", "press PlayUI.vinyalFunction 3", "press PlayUI.ApplayVinal", "wait 7.1"]);
            Assert.Contains("+ vnylpanel", applied[4]);
            Assert.Equal(new[] { "+ Car1vinyal[2]", "pref VNYLNUM = 2" }, applied[5]);
            Assert.Equal(new[] { "- Car1vinyal[2]", "+ Car1vinyal[3]", "pref VNYLNUM = 3" }, applied[6]);
            Assert.Contains("pref VVNYLNUM = 3", applied[^1]);
            Assert.Contains("+ CompletePanel", applied[^1]);
            // With VNYLNUM already 2, removing clears it to 0 and the level still completes,
            // without entering the vinyl station.
            var removed = Play([.. Workshop(1), "pref VNYLNUM 2", "press PlayUI.vinyalFunction 2", "press PlayUI.RemoveVnyl", "wait 8.1"]);
            Assert.Contains("- Car1vinyal[2]", removed[6]);
            Assert.Contains("pref VNYLNUM = 0", removed[6]);
            Assert.Contains("pref VVNYLNUM = 0", removed[^1]);
            Assert.Contains("+ CompletePanel", removed[^1]);
        }
    }
}
