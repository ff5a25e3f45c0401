/*
 * Unit tests of the app's update function. Each test builds a model with Start, applies a message,
 * and reads the new model from Item1 and the queued commands from Item2. Sent runs those commands
 * with a dispatch that records each message, so a test can check that a mass change or glider
 * choice queues UpdateCG.
 */
using System;
using Melraro.Models;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Xunit;
using static Melraro.AppModule;
using Glider = Melraro.Models.Model.Glider;

namespace Melraro.Tests
{
    public class UpdateTests
    {
        /// <summary>
        /// The glider array must follow the order of the IxbevoGlider values, because Selected
        /// finds the chosen glider by casting that value to an array index. The other arguments are
        /// the start page, the front and rear seat masses, and a final 0.0.
        /// </summary>
        static AppModule.Model Start(IxbevoGlider glider, double front = 200.0, double rear = 0.0) =>
            new AppModule.Model(RootPageKind.WeightAndBalance, front, rear, glider,
                new[] { Junior.junior, DiscusCS.discus_cs, DG1000.Dg1000TwentyMeter, DG505.Dg505TwentyMeter }, 0.0);

        static Glider Selected(AppModule.Model model) => model.GlidersToChoose[(int)model.SelectedGlider];

        /// <summary>The messages a command list sends.</summary>
        static FSharpList<Msg> Sent(FSharpList<FSharpFunc<FSharpFunc<Msg, Unit>, Unit>> cmds)
        {
            // Cons puts each message at the head, so the list holds them in reverse order of
            // dispatch; the tests only check single messages.
            FSharpList<Msg> sent = FSharpList<Msg>.Empty;
            foreach (var cmd in cmds)
                cmd.Invoke(FuncConvert.FromAction<Msg>(msg => sent = FSharpList<Msg>.Cons(msg, sent)));
            return sent;
        }

        [Fact]
        public void TextToMass()
        {
            // Empty text reads as zero, underscores between digits are accepted, and a comma
            // decimal or plain words raise FormatException.
            Assert.Equal(0.0, toMass(""));
            Assert.Equal(1000.0, toMass("1_000"));
            Assert.Equal(72.5, toMass("72.5"));
            Assert.Throws<FormatException>(() => toMass("72,5"));
            Assert.Throws<FormatException>(() => toMass("heavy"));
            // roundit gives a whole number: 72.5 becomes 72 while 1000.6 becomes 1001, so a half
            // does not round up here.
            Assert.Equal(0.0, roundit(""));
            Assert.Equal(72.0, roundit("72.5"));
            Assert.Equal(1001.0, roundit("1_000.6"));
        }

        [Fact]
        public void CgCountsTheRearSeatOnlyOnTwoSeaters()
        {
            // The CG is the mass-weighted mean of the arms, and on the single-seater the 100 lb
            // rear mass is left out: (520 × 70.6 − 200 × 50.8) / 720 ≈ 36.88, matching the 369 mm
            // on the start screen.
            double single = update(Msg.UpdateCG, Start(IxbevoGlider.Junior, rear: 100.0)).Item1.CgPosition;
            Assert.Equal((520 * 70.6 + 200 * -50.8) / 720, single, 9);
            // On the two-seater the rear seat adds 100 lb at its own arm, so the total mass
            // becomes 1226.
            double twoSeater = update(Msg.UpdateCG, Start(IxbevoGlider.Dg1000, rear: 100.0)).Item1.CgPosition;
            Assert.Equal((926 * 70.447 + 200 * -135.0 + 100 * -28.08) / 1226, twoSeater, 9);
        }

        [Fact]
        public void MassMessagesStoreTheMassAndQueueTheCg()
        {
            // The front seat mass is stored on the model, while baggage and ballast are stored on
            // the selected glider in the array. Each message returns UpdateCG as its single
            // command.
            var front = update(Msg.NewUpdateFrontSeatMass("85"), Start(IxbevoGlider.Junior));
            var baggage = update(Msg.NewUpdateBaggageMass("7"), front.Item1);
            var ballast = update(Msg.NewUpdateFrontBallastMass("4.5"), baggage.Item1);
            Assert.Equal((85.0, 7.0, 4.5), (ballast.Item1.FrontSeatMass, Selected(ballast.Item1).BaggageMass, Selected(ballast.Item1).FrontBallastMass));
            Assert.All(new[] { front.Item2, baggage.Item2, ballast.Item2 }, cmds => Assert.Equal(Msg.UpdateCG, Assert.Single(Sent(cmds))));
        }

        [Fact]
        public void PageSwitchKeepsTheRestOfTheModel()
        {
            // A page switch changes only the page and queues no command.
            var result = update(Msg.NewSetRootPageKind(RootPageKind.About), Start(IxbevoGlider.DiscusCs, 90.0));
            Assert.Equal((RootPageKind.About, 90.0, IxbevoGlider.DiscusCs), (result.Item1.CurrentPage, result.Item1.FrontSeatMass, result.Item1.SelectedGlider));
            Assert.Empty(result.Item2);
        }

        [Fact]
        public void BothGliderChoicesQueueTheCgUpdate()
        {
            foreach (var msg in new[] { Msg.NewGliderSelected(IxbevoGlider.Dg505), Msg.NewGliderInfoSelected(IxbevoGlider.Dg505) })
            {
                var result = update(msg, Start(IxbevoGlider.Junior));
                Assert.Equal(IxbevoGlider.Dg505, result.Item1.SelectedGlider);
                Assert.Equal(Msg.UpdateCG, Assert.Single(Sent(result.Item2)));
            }
        }

        [Fact]
        public void CockpitLoadIsTheSeatMasses()
        {
            Glider junior = Junior.junior, dg1000 = DG1000.Dg1000TwentyMeter;
            // ComputeCockpitMass is curried, so InvokeFast passes the front mass, rear mass and
            // glider in one call. The single-seater gives the front mass alone, the two-seater the
            // sum.
            Assert.Equal(80.0, FSharpFunc<double, double>.InvokeFast(junior.ComputeCockpitMass, 80.0, 60.0, junior));
            Assert.Equal(140.0, FSharpFunc<double, double>.InvokeFast(dg1000.ComputeCockpitMass, 80.0, 60.0, dg1000));
        }

        [Fact]
        public void BallastBoxCountsUpdateTheBoxMassesOnlyWhenValid()
        {
            // Two big front weights give 2 × 2.4 × 2.2046 ≈ 10.58 lb, and three small tail weights
            // give 3 × 1.2 × 2.2046 ≈ 7.94 lb.
            var model = update(Msg.NewFrontBallastBigWeight(2), Start(IxbevoGlider.Dg1000)).Item1;
            model = update(Msg.NewTailBallastSmallWeight(3), model).Item1;
            Glider valid = Selected(model);
            Assert.True(valid.BallastBoxWeightsValid);
            Assert.Equal(2 * 2.4 * 2.2046, valid.FrontBallastMass, 9);
            Assert.Equal(3 * 1.2 * 2.2046, valid.ChangeableBallastMass.Value, 9);

            // Six big weights (31.75 lb) are over the front box's 26.46 lb; -1 is no selection.
            foreach (Msg invalid in new[] { Msg.NewFrontBallastBigWeight(6), Msg.NewTailBallastBigWeight(-1) })
            {
                // An invalid count clears BallastBoxWeightsValid but leaves both box masses at
                // their last valid values.
                Glider glider = Selected(update(invalid, model).Item1);
                Assert.False(glider.BallastBoxWeightsValid);
                Assert.Equal((valid.FrontBallastMass, valid.ChangeableBallastMass.Value), (glider.FrontBallastMass, glider.ChangeableBallastMass.Value));
            }
        }
    }
}
