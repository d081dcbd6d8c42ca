/*
 * Covers the engine and shop levels: level 16's three engine stations, level 17's parts selected,
 * bought and attached through doWork, the second garage's purchases and customising through
 * gradge2, and newTimmer's countdown. Each script starts a fresh process, so money begins at the
 * 10000 the level grants, and every price can be read off the saved doller lines. Indexes follow
 * command positions, with Level(n) at 0 and 1.
 */
using Xunit;
using static Garage.Tests.Host;

namespace Garage.Tests
{
    /// <summary>The engine levels: playerScript's engine stations, doWork's parts and shops, gradge2 and newTimmer.</summary>
    public class ShopTests
    {
        [Fact]
        public void Level16ChangesTheEngineAtItsThreeStations()
        {
            // Positions: 2 waits out the objective panel, 3 to 6 open the bonnet and lift the
            // engine at E, 7 and 8 visit EN, 9 to 11 fit and return the engine at ENN, and 12 and
            // 13 wait for the bonnet and the level's end.
            var printed = Play([.. Level(16), "wait 5.1", "enter playerScript E", "press playerScript.bonetfun", "press playerScript.Engineupfun",
                "exit playerScript E", "enter playerScript EN", "exit playerScript EN", "enter playerScript ENN", "press playerScript.engconfingefun",
                "press playerScript.enginReturnfun", "wait 2.1", "wait 2"]);
            Assert.Contains("+ obhectivePanel", printed[1]);
            Assert.Contains("- obhectivePanel", printed[2]);
            Assert.Contains("+ bntupbtn", printed[3]);
            Assert.Contains("+ enginebtn", printed[4]);
            Assert.Contains("+ engine2", printed[5]);
            Assert.Contains("+ scrollerview", printed[7]);
            Assert.Contains("+ enginereturnbtn", printed[9]);
            Assert.Contains("+ enginepointer3", printed[10]);
            // The bonnet closes by 2.1 seconds, but completion needs a further 2.
            Assert.Contains("bntup.Animator.up = false", printed[12]);
            Assert.DoesNotContain("+ CompletePanel", printed[12]);
            Assert.Contains("+ CompletePanel", printed[13]);
            Assert.Contains("pref level_number = 17", printed[13]);
        }

        [Fact]
        public void Level17PartsAreSelectedBoughtAndAttached()
        {
            // Positions: 3 and 5 touch part 0 twice, 6 and 8 choose options, 9 buys with 100 and
            // 11 with 1000, 12 touches part 0 again, 14 to 17 do the same for part 1, 18 waits, 19
            // restarts and 20 reopens option 0.
            var printed = Play([.. Level(17), "wait 1", "touch Engineparts[0]", "wait 1", "touch Engineparts[0]", "press Engineparts[0].pratpurchasefun 1",
                "pref doller 100", "press Engineparts[0].pratpurchasefun 0", "press Engineparts[0].buyfun", "pref doller 1000", "press Engineparts[0].buyfun",
                "touch Engineparts[0]", "wait 0.1", "touch Engineparts[1]", "press Engineparts[1].pratpurchasefun 1", "press Engineparts[1].buyfun",
                "touch Engineparts[1]", "wait 1.1", "press PlayUI.ONlevelCompleteRestart", "press Engineparts[0].pratpurchasefun 0"]);
            Assert.Contains("Engineparts[0].Renderer.material = BodyColorMat[1]", printed[3]);
            // A second touch does not highlight again; it opens the purchase choice.
            Assert.DoesNotContain(printed[4], line => line.Contains("Renderer"));
            Assert.Contains("+ purchaseFrom", printed[5]);
            Assert.Contains("+ selectRight", printed[6]);
            Assert.Equal(new[] { "toolPrice.Text.text = \"150\"", "+ purchasepanel", "pref btnNum = 0" }, printed[8]);
            // With 100 the 150 part cannot be bought, and nothing is printed.
            Assert.Empty(printed[9]);
            // 1000 minus 150 leaves 850.
            Assert.Contains("pref doller = 850", printed[11]);
            Assert.Contains("- purchasepanel", printed[11]);
            Assert.Contains("Engineparts[0].Renderer.material = BodyColorMat[2]", printed[12]);
            // Touching a bought part attaches it, counts a job and enables the next part's doWork.
            Assert.Contains("Engineparts[1].doWork.enabled = true", printed[12]);
            Assert.Contains("pref job = 1", printed[12]);
            Assert.Contains("Engineparts[1].Renderer.material = BodyColorMat[1]", printed[14]);
            Assert.Contains("toolPrice.Text.text = \"250\"", printed[15]);
            // Part 1's option 1 costs 250, taking 850 to 600; a touch then counts job 2.
            Assert.Contains("pref doller = 600", printed[16]);
            Assert.Contains("pref job = 2", printed[17]);
            Assert.Contains("+ CompletePanel", printed[18]);
            // Completion pays 500, taking 600 to 1100.
            Assert.Contains("pref doller = 1100", printed[18]);
            Assert.Contains("pref level_number = 18", printed[18]);
            // After the restart, option 0 is priced at 150 again.
            Assert.Contains("toolPrice.Text.text = \"150\"", printed[20]);
            // Option 24 at level 29 costs 250, taken from the granted 10000.
            var level29 = Play([.. Level(29), "press Engineparts[0].pratpurchasefun 24", "press Engineparts[0].buyfun"]);
            Assert.Contains("toolPrice.Text.text = \"250\"", level29[2]);
            Assert.Contains("pref doller = 9750", level29[3]);
        }

        [Fact]
        public void SecondGarageLevel5BuysAndAppliesTwoJobs()
        {
            // Positions: 2 closes the intro, 3 waits, 4 and 5 buy a plate for 250, 6 picks plate
            // 1, 7 and 8 apply twice, and 9 waits.
            var printed = Play([.. Level(5), "press gradge2.onOK", "wait 1.1", "press Engineparts[0].pratpurchasefun 0", "press gradge2.buyfun",
                "press gradge2.pateSelection 1", "press gradge2.Applybtn", "press gradge2.Applybtn", "wait 1.1"]);
            Assert.Contains("obj1txt.Text.text = \" Number Plate \"", printed[1]);
            // 1.1 seconds after OK the timer reads 149.
            Assert.Contains("newTimmer.newTimmer.timeLeft = 149", printed[3]);
            Assert.Contains("oldtoolPrice.Text.text = \"250\"", printed[4]);
            Assert.Contains("- oldpurchasepanel", printed[5]);
            Assert.Contains("+ Numplatespanel", printed[5]);
            Assert.Contains("pref doller = 9750", printed[5]);
            // Choosing plate 1 hides plate 0 and saves the choice.
            Assert.Equal(new[] { "- Numplates[0]", "+ Numplates[1]", "pref NumPlates = 1" }, printed[6]);
            Assert.Contains("pref count = 1", printed[7]);
            // Two applies leave the level open until the 1.1-second wait, which completes it and
            // pays 750, taking 9750 to 10500.
            Assert.DoesNotContain("+ CompletePanel", printed[8]);
            Assert.Contains("+ CompletePanel", printed[9]);
            Assert.Contains("pref doller = 10500", printed[9]);
            Assert.Contains("pref level_number = 6", printed[9]);
        }

        [Fact]
        public void SecondGarageCustomisingIsSavedAndApplied()
        {
            // Each customising button's output is compared whole, so any extra printed line fails
            // the test.
            var printed = Play([.. Level(6), "press gradge2.vinyalFunction 2", "press gradge2.carbumper 1", "press gradge2.radiatorfun 1",
                "press gradge2.clutchplates 2", "press hoodcolor.colorSelect 4", "press tailtightchange.colorSelect 2", "press gradge2.toolsfunction 3",
                "press gradge2.OnPasue", "press gradge2.OnResume"]);
            Assert.Equal(new[] { "- Car1vinyal[0]", "+ Car1vinyal[2]", "pref VNYLNUM = 2" }, printed[2]);
            // The bumper choice only shows Carbumper[1]; it hides nothing and saves nothing.
            Assert.Equal(new[] { "+ Carbumper[1]" }, printed[3]);
            Assert.Contains("upgrades.Text.text = \"New Water Injection Technology \"", printed[4]);
            Assert.Contains("upgrades.Text.text = \"Dual clutch 16x \"", printed[5]);
            // Hood and tail light colours each save their index under their own key.
            Assert.Equal(new[] { "hoodcolor.Renderer.material = BodyColorMat[4]", "pref hood = 4" }, printed[6]);
            Assert.Equal(new[] { "tailtightchange.Renderer.material = BodyColorMat[2]", "pref light = 2" }, printed[7]);
            Assert.Equal(new[] { "hoodpanel.Animator.h = true" }, printed[8]);
            Assert.Equal(new[] { "+ pasuePanel" }, printed[9]);
            // Resume shows the garage panel, although pausing printed no line hiding it.
            Assert.Equal(new[] { "- pasuePanel", "+ GradgePanel" }, printed[10]);
        }

        [Fact]
        public void CountdownShowsMinutesAndFailsOnceAtZero()
        {
            // Positions: 3 sets 62 seconds, 4 waits, 5 sets 2 seconds, and 6 and 7 wait past zero.
            var printed = Play([.. Level(5), "press gradge2.onOK", "set newTimmer.timeLeft 62", "wait 0.1", "set newTimmer.timeLeft 2", "wait 2.1", "wait 2"]);
            // 62 seconds read 01:02 on both texts.
            Assert.Contains("countdownText.Text.text = \"01:02\"", printed[4]);
            Assert.Contains("PANEL3.Text.text = \"01:02\"", printed[4]);
            Assert.Contains("countdownText.Text.text = \"00:00\"", printed[6]);
            Assert.Contains("+ failpanel", printed[6]);
            Assert.Contains("AdsScript.AdsScript.LosserPanelShown = 1", printed[6]);
            // After reaching zero, a further 2 seconds print only the text animation and tyre
            // lines, so the fail panel and ad come just once.
            Assert.Empty(printed[7].FindAll(line => !line.StartsWith("TextArea") && !line.StartsWith("itstyreRotate")));
        }
    }
}
