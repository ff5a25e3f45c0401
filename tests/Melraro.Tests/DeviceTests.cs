/*
 * Acceptance tests that start the whole app with TestDevice.Start, send it text commands and check
 * substrings of the screen text it gives back. A command names an action and the index of a
 * control as the screen text shows it, such as Picker[0], Entry[1], Button[0] or Toolbar[0], then
 * a value. Start resets the app before running its commands, while Phone carries on from the state
 * the earlier commands left, so the order of calls inside a test matters.
 */
using Xunit;
using static Melraro.Tests.TestDevice;

namespace Melraro.Tests
{
    /// <summary>The jobs of the app, started through MainActivity.OnCreate and driven as a user would.</summary>
    public class DeviceTests
    {
        [Fact]
        public void StartShowsTheWeightAndBalanceOfTheFirstGlider()
        {
            // With no commands the screen is the page the app opens on: Weight and Balance, the
            // first glider of the list, and a front seat of 200 lb.
            string screen = Start();
            Assert.StartsWith("Weight and Balance\nToolbar[0]: About\n", screen);
            Assert.Contains("Picker[0]: Select Glider: N106DS - SZD51-1 (Junior)\n", screen);
            Assert.Contains("Empty mass 520 lb [Cg 706 mm]\n", screen);
            Assert.Contains("Cockpit load 200 lb [background White]\n", screen);
            Assert.Contains("Entry[1]: 200 (Mass in pounds)\n", screen);
            Assert.Contains("CG: 369 mm in range\n", screen);
        }

        [Fact]
        public void ChoosingAnotherGliderShowsItsRowsAndCg()
        {
            // On this page Picker[0] chooses the glider, and index 3 is the fourth glider
            // TestDevice puts in the list.
            string screen = Start("pick 0 3");
            Assert.Contains("Picker[0]: Select Glider: N505KM - DG-505 (20 m)\n", screen);
            Assert.Contains("Empty mass 977 lb [Cg 696 mm]\n", screen);
            Assert.Contains("Rear Seat\n", screen);
            Assert.Contains("[Max cockpit load 463 lb]", screen);
            Assert.Contains("CG: 352 mm in range\n", screen);
        }

        [Fact]
        public void TypedMassesChangeTheLoadColoursAndCg()
        {
            // Entry indices follow the rows of the chosen glider. On this two-seater, entries 1
            // and 2 are the seats and entry 3 the baggage, so the cockpit load is 150 + 120 = 270
            // lb.
            string screen = Start("pick 0 3", "type 1 150", "type 2 120", "type 3 20", "type 0 10");
            Assert.Contains("Cockpit load 270 lb [background White]\n", screen);
            Assert.Contains("CG: 342 mm in range\n", screen);

            // Raising the baggage from 20 to 40 lb turns only its row red. The earlier commands
            // still hold because Phone does not restart the app.
            screen = Phone("type 3 40");
            Assert.Contains("StackLayout [background Red]\n      Baggage\n      Entry[3]: 40", screen);
            // An empty front seat replaces the CG line with a red warning, so no CG is shown while
            // that data is missing.
            screen = Phone("type 1 ");
            Assert.Contains("Front seat cannot be empty [text Red]\n", screen);
            Assert.DoesNotContain("CG:", screen);
        }

        [Fact]
        public void FlightParametersShowEachGlidersSpeedsAndNotes()
        {
            // Button[0] switches to Flight Parameters. That page has its own Picker[0], which
            // changes the glider whose speeds and notes are listed.
            string screen = Start("tap 0");
            Assert.StartsWith("Flight Parameters\n", screen);
            Assert.Contains("VW 70 Kt (Max Winch Speed)", screen);
            Assert.Contains("Best Glide (35:1): 43 kt", screen);
            Assert.Contains("Trim Setting", screen);
            Assert.Contains("54 to 65 Kt (Normal Tow Speed Range)", Phone("pick 0 1"));
            Assert.Contains("Set the ballast box weights on the Ballast Box page", Phone("pick 0 2"));
            screen = Phone("pick 0 3");
            Assert.Contains("Vlo 103 kt (Max Landing Gear Speed)", screen);
            Assert.Contains("Stall 46 kt @ 45 deg", screen);
            // Back on Weight and Balance, the glider picked on the flight page stays chosen,
            // giving the same 352 mm CG as choosing it here.
            screen = Phone("tap 0");
            Assert.StartsWith("Weight and Balance\n", screen);
            Assert.Contains("CG: 352 mm in range\n", screen);
        }

        [Fact]
        public void AboutPageOpensFromTheToolbarAndGoesBack()
        {
            // Toolbar[0] opens About, and its Button[0] returns to Weight and Balance.
            string screen = Start("toolbar 0");
            Assert.StartsWith("About\n", screen);
            Assert.Contains("Button[0]: Back", screen);
            Assert.StartsWith("Weight and Balance\n", Phone("tap 0"));
        }

        [Fact]
        public void BallastBoxSetsTheWeightsOfTheDg1000()
        {
            // The glider at index 2 shows a Button[1] that opens the Ballast Box page. There,
            // Picker[1] sets the tail small weights and Picker[2] the front big weights.
            string screen = Start("pick 0 2", "tap 1");
            Assert.StartsWith("Ballast Box\n", screen);
            Assert.Contains("Picker[2]: Front big weights: 0\n", screen);
            // Five big weights give 5 × 2.4 × 2.2046 ≈ 26.46 lb, and three small ones give 3 × 1.2
            // × 2.2046 ≈ 7.94 lb, the same factors UpdateTests uses.
            screen = Phone("pick 2 5", "pick 1 3");
            Assert.Contains("Front box: 5 big, 0 small = 26.46 lb", screen);
            Assert.Contains("Tail box: 0 big, 3 small = 7.94 lb", screen);
            Assert.Contains("Ballast box weights not valid [text Red]", Phone("pick 2 6"));
            // A valid count of two (10.58 lb) is kept after going back, and the ballast page opens
            // again with that count selected.
            screen = Phone("pick 2 2", "tap 0");
            Assert.StartsWith("Weight and Balance\n", screen);
            Assert.Contains("Picker[0]: Select Glider: N451CH - DG-1000S (20 m)\n", screen);
            Assert.Contains("Button[1]: Ballast Box\n", screen);
            Assert.Contains("Front box: 2 big, 0 small = 10.58 lb", screen);
            Assert.Contains("Picker[2]: Front big weights: 2\n", Phone("tap 1"));
        }

        /// <summary>
        /// Each row gives the text expected on the screen, then the commands that lead to it on a
        /// freshly started app. On the first glider, entry 0 is front ballast, entry 1 the front
        /// seat and entry 2 the baggage.
        /// </summary>
        [Theory]
        [InlineData("Cockpit load 250 lb [background Red]", "type 1 250")]
        [InlineData("StackLayout [background Red]\n      Front Seat", "type 1 250")]
        [InlineData("StackLayout [background Orange]\n      Front Seat", "type 0 5", "type 1 65")]
        [InlineData("StackLayout [background Red]\n      Baggage", "type 2 12")]
        [InlineData("StackLayout [background Red]\n      Front Ballast", "type 0 12")]
        public void StatusColours(string row, params string[] commands)
        {
            Assert.Contains(row, Start(commands));
        }

        /// <summary>
        /// A light front seat on the first glider draws an orange trim warning, and one under 121
        /// lb draws a red one. On the glider at index 2, entry 0 is the front seat and entry 1 the
        /// rear seat.
        /// </summary>
        [Theory]
        [InlineData("Light pilot: check the trim and the front ballast [text Orange]", "type 0 5", "type 1 65")]
        [InlineData("Light pilot: check the trim and the front ballast [text Orange]", "pick 0 3", "type 1 65", "type 2 0")]
        [InlineData("Front ballast required: front seat below 121 lb [text Red]", "type 1 100")]
        [InlineData("Front seat cannot be empty [text Red]", "pick 0 2", "type 0 ")]
        [InlineData("Data for pilot and|or passenger not valid [text Red]", "pick 0 2", "type 0 50", "type 1 50")]
        public void Warnings(string warning, params string[] commands)
        {
            Assert.Contains(warning, Start(commands));
        }

        /// <summary>
        /// With no commands the load is in range. A heavy front seat plus ballast moves the CG
        /// forward past the limit, and a light front seat on the glider at index 2 moves it back
        /// past the limit.
        /// </summary>
        [Theory]
        [InlineData("CG: 369 mm in range")]
        [InlineData("CG: 302 mm Outside range - nose heavy", "type 1 242", "type 0 11")]
        [InlineData("CG: 579 mm Outside range - tail heavy", "pick 0 2", "type 0 60")]
        public void SliderTellsWhereTheCgIs(string cg, params string[] commands)
        {
            Assert.Contains(cg, Start(commands));
        }
    }
}
