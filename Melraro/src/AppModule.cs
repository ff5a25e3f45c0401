/*
 * Holds the update step of a Fabulous glider weight-and-balance app: update switches on the
 * message tag and returns a new Model paired with a command list. Handlers that change a mass or
 * ballast count rebuild the selected glider with one field replaced and write it back into the
 * GlidersToChoose array at the selected position. They then queue UpdateCG, which runs
 * RecalculateCenterOfGravity to sum masses and moments and store their ratio as CgPosition. That
 * step queues nothing further, so each chain ends there. Text inputs pass through toMass, which
 * maps empty text to 0.0 and otherwise parses an invariant-culture number.
 */
using System;
using System.Globalization;
using Fabulous;
using Fabulous.XamarinForms;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

namespace Melraro
{
    public static partial class AppModule
    {
        /// <summary>
        /// Turns a mass typed by the user into a double. Empty text gives 0.0; anything else is
        /// parsed after underscores are removed, so "1_234.5" becomes 1234.5.
        /// </summary>
        public static double toMass(string txt)
        {
            // Only the exact empty string takes the 0.0 path. Null fails this comparison and
            // reaches double.Parse, which throws ArgumentNullException for a null string.
            // Whitespace-only text also goes on to parsing, which throws FormatException.
            if (!String.Equals(txt, ""))
            {
                // NumberStyles.Float allows surrounding whitespace, a leading sign, a decimal
                // point and an exponent, so " -2.5e1 " parses to -25. No thousands separator is
                // allowed, so "1,234" throws FormatException. The invariant culture fixes '.' as
                // the decimal point whatever the device locale is.
                return double.Parse(txt?.Replace("_", ""), NumberStyles.AllowLeadingSign | NumberStyles.Float, CultureInfo.InvariantCulture);
            }

            // Empty input counts as no load, so clearing a field removes that mass from the CG
            // sums rather than failing.
            return 0.0;
        }

        /// <summary>
        /// Parses like toMass but first passes the text through returnZeroForEmpty, then rounds to
        /// a whole number. Math.Round without a MidpointRounding argument rounds halves to the
        /// nearest even value, so "2.5" gives 2 and "3.5" gives 4.
        /// </summary>
        public static double roundit(string txt)
        {
            // The text goes through returnZeroForEmpty before underscores are stripped and the
            // rest is parsed with the same invariant Float rules as toMass. Text that still fails
            // those rules throws FormatException.
            return Math.Round(double.Parse(returnZeroForEmpty(txt)?.Replace("_", ""),
                NumberStyles.AllowLeadingSign | NumberStyles.Float, CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// The three font sizes are read from Bootstrap.Startup on every access rather than cached
        /// here, so they always match whatever Startup currently holds.
        /// </summary>
        public static InputTypes.FontSize.Value largeSize
        {
            get
            {
                return Bootstrap.Startup.LargeFontSize;
            }
        }

        public static InputTypes.FontSize.Value mediumSize
        {
            get
            {
                return Bootstrap.Startup.MediumFontSize;
            }
        }

        public static InputTypes.FontSize.Value smallSize
        {
            get
            {
                return Bootstrap.Startup.SmallFontSize;
            }
        }

        /// <summary>
        /// The starting Model comes from Bootstrap.Startup on each read; this module only rebuilds
        /// models from it and never stores one.
        /// </summary>
        public static Model initModel
        {
            get
            {
                return Bootstrap.Startup.InitialModel;
            }
        }

        /// <summary>
        /// Handles UpdateBaggageMass by replacing BaggageMass on the glider at index with the
        /// parsed text. Unlike the ballast-weight handlers it runs no validity check before storing
        /// the glider.
        /// </summary>
        internal static Tuple<Model, FSharpList<FSharpFunc<FSharpFunc<Msg, Unit>, Unit>>> ApplyBaggageMass(Msg msg,
            Model model, int index, Unit unitVar)
        {
            // The cast assumes msg really is an UpdateBaggageMass case. update routes every tag it
            // does not list here through its default branch, and a different case would throw
            // InvalidCastException.
            var updateBaggageMass = (Msg.UpdateBaggageMass) msg;
            var txt = updateBaggageMass.item;
            Models.Model.Glider ixbevoGlider = model.GlidersToChoose[index];
            // Parsed before the glider is rebuilt, so a FormatException leaves both the array and
            // the model untouched.
            var newMass = toMass(txt);
            // The Glider constructor is positional with dozens of arguments. Only the argument in
            // the BaggageMass position, newMass, differs from the source glider. Swapping two
            // neighbouring arguments of the same type would still compile and silently corrupt the
            // data.
            Models.Model.Glider glider = new Models.Model.Glider(ixbevoGlider.Name, ixbevoGlider.Registration, ixbevoGlider.NumSeats, ixbevoGlider.EmptyMass,
                ixbevoGlider.MinFrontSeatLoad, ixbevoGlider.MaxFrontSeatLoad, ixbevoGlider.MaxCockpitLoad, ixbevoGlider.MaxTakeOffMass,
                ixbevoGlider.MaxFrontBallastMass, ixbevoGlider.MaxBaggageMass, ixbevoGlider.MaxTrimBallastMass, ixbevoGlider.EmptyMassArm,
                ixbevoGlider.FrontBallastArm, ixbevoGlider.FrontSeatArm, ixbevoGlider.RearSeatArm, ixbevoGlider.BaggageArm,
                ixbevoGlider.ForwardCgLimit, ixbevoGlider.RearCgLimit, ixbevoGlider.CgLimits, ixbevoGlider.FixedMass, ixbevoGlider.FixedMoment,
                ixbevoGlider.WinchLaunchSpeed, ixbevoGlider.AerotowSpeed, ixbevoGlider.ManoeuvringSpeed, ixbevoGlider.RoughAirSpeed,
                ixbevoGlider.NeverExceedSpeed, ixbevoGlider.LandingGearSpeed, ixbevoGlider.StallSpeed, ixbevoGlider.MinSink,
                ixbevoGlider.BestGlide, ixbevoGlider.ApproachSpeed, ixbevoGlider.FrontBallastBigWeights, ixbevoGlider.FrontBallastSmallWeights,
                ixbevoGlider.TailBallastBigWeights, ixbevoGlider.TailBallastSmallWeights, ixbevoGlider.BallastBoxWeightsValid,
                ixbevoGlider.ChangeableBallastArm, ixbevoGlider.BigBallastWeightMass, ixbevoGlider.SmallBallastWeightMass,
                ixbevoGlider.ComputeCockpitMass, ixbevoGlider.MaxTailBallastWeights, ixbevoGlider.FrontBallastMass, newMass,
                ixbevoGlider.WaterBallastCapacity, ixbevoGlider.TailWaterBallastMass, ixbevoGlider.WingWaterBallastMass, ixbevoGlider.ChangeableBallastMass);
            // This is the same array instance the incoming model holds, so the assignment below is
            // also visible through the previous Model.
            Models.Model.Glider[] gliders = model.GlidersToChoose;
            gliders[index] = glider;
            // The new Model keeps every other field and carries the updated array. UpdateCG is
            // queued so that CgPosition is recomputed in the next update pass with the new baggage
            // mass.
            return new Tuple<Model, FSharpList<FSharpFunc<FSharpFunc<Msg, Unit>, Unit>>>(new Model(model.CurrentPage,
                model.FrontSeatMass, model.RearSeatMass, model.SelectedGlider, gliders,
                model.CgPosition), Cmd.ofMsg(Msg.UpdateCG));
        }

        /// <summary>
        /// Handles a new count of small tail ballast weights. It rebuilds the glider with the
        /// count, checks whether the ballast-box weights are valid, and recomputes the changeable
        /// ballast only when they are. It then stores the glider with the fresh validity flag and
        /// queues UpdateCG.
        /// </summary>
        internal static Tuple<Model, FSharpList<FSharpFunc<FSharpFunc<Msg, Unit>, Unit>>> ApplyTailBallastSmall(Msg msg,
            Model model, int index, Unit unitVar)
        {
            var tailBallastSmallWeight = (Msg.TailBallastSmallWeight) msg;
            var count = tailBallastSmallWeight.item;
            Models.Model.Glider ixbevoGlider = model.GlidersToChoose[index];
            // The first copy differs from the source only in the TailBallastSmallWeights position.
            // It still carries the previous BallastBoxWeightsValid value, because the new flag is
            // only written in the second rebuild below.
            Models.Model.Glider glider = new Models.Model.Glider(ixbevoGlider.Name, ixbevoGlider.Registration, ixbevoGlider.NumSeats, ixbevoGlider.EmptyMass,
                ixbevoGlider.MinFrontSeatLoad, ixbevoGlider.MaxFrontSeatLoad, ixbevoGlider.MaxCockpitLoad, ixbevoGlider.MaxTakeOffMass,
                ixbevoGlider.MaxFrontBallastMass, ixbevoGlider.MaxBaggageMass, ixbevoGlider.MaxTrimBallastMass, ixbevoGlider.EmptyMassArm,
                ixbevoGlider.FrontBallastArm, ixbevoGlider.FrontSeatArm, ixbevoGlider.RearSeatArm, ixbevoGlider.BaggageArm,
                ixbevoGlider.ForwardCgLimit, ixbevoGlider.RearCgLimit, ixbevoGlider.CgLimits, ixbevoGlider.FixedMass, ixbevoGlider.FixedMoment,
                ixbevoGlider.WinchLaunchSpeed, ixbevoGlider.AerotowSpeed, ixbevoGlider.ManoeuvringSpeed, ixbevoGlider.RoughAirSpeed,
                ixbevoGlider.NeverExceedSpeed, ixbevoGlider.LandingGearSpeed, ixbevoGlider.StallSpeed, ixbevoGlider.MinSink,
                ixbevoGlider.BestGlide, ixbevoGlider.ApproachSpeed, ixbevoGlider.FrontBallastBigWeights, ixbevoGlider.FrontBallastSmallWeights,
                ixbevoGlider.TailBallastBigWeights, count, ixbevoGlider.BallastBoxWeightsValid,
                ixbevoGlider.ChangeableBallastArm, ixbevoGlider.BigBallastWeightMass, ixbevoGlider.SmallBallastWeightMass,
                ixbevoGlider.ComputeCockpitMass, ixbevoGlider.MaxTailBallastWeights, ixbevoGlider.FrontBallastMass, ixbevoGlider.BaggageMass,
                ixbevoGlider.WaterBallastCapacity, ixbevoGlider.TailWaterBallastMass, ixbevoGlider.WingWaterBallastMass, ixbevoGlider.ChangeableBallastMass);

            // The check runs on the copy holding the new count, so it judges the combination the
            // user has just entered.
            bool ballastBoxWeightsValid = checkIfBallastBoxWeightsValid(glider);

            // When the weights are invalid, the glider keeps its previous ChangeableBallastMass.
            // Invalid counts are still stored, but they do not alter the ballast figure used by
            // the CG sums.
            if (ballastBoxWeightsValid)
            {
                ixbevoGlider = UpdateChangeableBallastTailSmall(glider, null);
            }
            else
            {
                ixbevoGlider = glider;
            }

            Models.Model.Glider[] gliders = model.GlidersToChoose;
            // The second rebuild copies every field from the chosen glider, which is either the
            // recomputed one or the plain copy, and replaces only BallastBoxWeightsValid with the
            // result just computed. This way the stored flag always reflects the latest count.
            gliders[index] = new Models.Model.Glider(ixbevoGlider.Name, ixbevoGlider.Registration, ixbevoGlider.NumSeats, ixbevoGlider.EmptyMass,
                ixbevoGlider.MinFrontSeatLoad, ixbevoGlider.MaxFrontSeatLoad, ixbevoGlider.MaxCockpitLoad, ixbevoGlider.MaxTakeOffMass,
                ixbevoGlider.MaxFrontBallastMass, ixbevoGlider.MaxBaggageMass, ixbevoGlider.MaxTrimBallastMass, ixbevoGlider.EmptyMassArm,
                ixbevoGlider.FrontBallastArm, ixbevoGlider.FrontSeatArm, ixbevoGlider.RearSeatArm, ixbevoGlider.BaggageArm,
                ixbevoGlider.ForwardCgLimit, ixbevoGlider.RearCgLimit, ixbevoGlider.CgLimits, ixbevoGlider.FixedMass, ixbevoGlider.FixedMoment,
                ixbevoGlider.WinchLaunchSpeed, ixbevoGlider.AerotowSpeed, ixbevoGlider.ManoeuvringSpeed, ixbevoGlider.RoughAirSpeed,
                ixbevoGlider.NeverExceedSpeed, ixbevoGlider.LandingGearSpeed, ixbevoGlider.StallSpeed, ixbevoGlider.MinSink,
                ixbevoGlider.BestGlide, ixbevoGlider.ApproachSpeed, ixbevoGlider.FrontBallastBigWeights, ixbevoGlider.FrontBallastSmallWeights,
                ixbevoGlider.TailBallastBigWeights, ixbevoGlider.TailBallastSmallWeights, ballastBoxWeightsValid,
                ixbevoGlider.ChangeableBallastArm, ixbevoGlider.BigBallastWeightMass, ixbevoGlider.SmallBallastWeightMass,
                ixbevoGlider.ComputeCockpitMass, ixbevoGlider.MaxTailBallastWeights, ixbevoGlider.FrontBallastMass, ixbevoGlider.BaggageMass,
                ixbevoGlider.WaterBallastCapacity, ixbevoGlider.TailWaterBallastMass, ixbevoGlider.WingWaterBallastMass, ixbevoGlider.ChangeableBallastMass);
            // Queuing UpdateCG makes the next pass pick up any ChangeableBallastMass change made
            // above.
            return new Tuple<Model, FSharpList<FSharpFunc<FSharpFunc<Msg, Unit>, Unit>>>(new Model(model.CurrentPage,
                model.FrontSeatMass, model.RearSeatMass, model.SelectedGlider, gliders,
                model.CgPosition), Cmd.ofMsg(Msg.UpdateCG));
        }

        /// <summary>
        /// Same flow as ApplyTailBallastSmall for the large tail weights. Only the counted field
        /// and the recompute helper differ, UpdateChangeableBallastTailBig in place of the small
        /// variant.
        /// </summary>
        internal static Tuple<Model, FSharpList<FSharpFunc<FSharpFunc<Msg, Unit>, Unit>>> ApplyTailBallastBig(Msg msg,
            Model model, int index, Unit unitVar)
        {
            var tailBallastBigWeight = (Msg.TailBallastBigWeight) msg;
            var count = tailBallastBigWeight.item;
            Models.Model.Glider ixbevoGlider = model.GlidersToChoose[index];
            // Here count goes into the TailBallastBigWeights position, ahead of the unchanged
            // TailBallastSmallWeights.
            Models.Model.Glider glider = new Models.Model.Glider(ixbevoGlider.Name, ixbevoGlider.Registration, ixbevoGlider.NumSeats, ixbevoGlider.EmptyMass,
                ixbevoGlider.MinFrontSeatLoad, ixbevoGlider.MaxFrontSeatLoad, ixbevoGlider.MaxCockpitLoad, ixbevoGlider.MaxTakeOffMass,
                ixbevoGlider.MaxFrontBallastMass, ixbevoGlider.MaxBaggageMass, ixbevoGlider.MaxTrimBallastMass, ixbevoGlider.EmptyMassArm,
                ixbevoGlider.FrontBallastArm, ixbevoGlider.FrontSeatArm, ixbevoGlider.RearSeatArm, ixbevoGlider.BaggageArm,
                ixbevoGlider.ForwardCgLimit, ixbevoGlider.RearCgLimit, ixbevoGlider.CgLimits, ixbevoGlider.FixedMass, ixbevoGlider.FixedMoment,
                ixbevoGlider.WinchLaunchSpeed, ixbevoGlider.AerotowSpeed, ixbevoGlider.ManoeuvringSpeed, ixbevoGlider.RoughAirSpeed,
                ixbevoGlider.NeverExceedSpeed, ixbevoGlider.LandingGearSpeed, ixbevoGlider.StallSpeed, ixbevoGlider.MinSink,
                ixbevoGlider.BestGlide, ixbevoGlider.ApproachSpeed, ixbevoGlider.FrontBallastBigWeights, ixbevoGlider.FrontBallastSmallWeights,
                count, ixbevoGlider.TailBallastSmallWeights, ixbevoGlider.BallastBoxWeightsValid,
                ixbevoGlider.ChangeableBallastArm, ixbevoGlider.BigBallastWeightMass, ixbevoGlider.SmallBallastWeightMass,
                ixbevoGlider.ComputeCockpitMass, ixbevoGlider.MaxTailBallastWeights, ixbevoGlider.FrontBallastMass, ixbevoGlider.BaggageMass,
                ixbevoGlider.WaterBallastCapacity, ixbevoGlider.TailWaterBallastMass, ixbevoGlider.WingWaterBallastMass, ixbevoGlider.ChangeableBallastMass);

            // Validity is judged on the copy holding the new large-weight count together with the
            // existing small-weight count.
            bool ballastBoxWeightsValid = checkIfBallastBoxWeightsValid(glider);

            if (ballastBoxWeightsValid)
            {
                ixbevoGlider = UpdateChangeableBallastTailBig(glider, null);
            }
            else
            {
                ixbevoGlider = glider;
            }

            Models.Model.Glider[] gliders = model.GlidersToChoose;
            gliders[index] = new Models.Model.Glider(ixbevoGlider.Name, ixbevoGlider.Registration, ixbevoGlider.NumSeats, ixbevoGlider.EmptyMass,
                ixbevoGlider.MinFrontSeatLoad, ixbevoGlider.MaxFrontSeatLoad, ixbevoGlider.MaxCockpitLoad, ixbevoGlider.MaxTakeOffMass,
                ixbevoGlider.MaxFrontBallastMass, ixbevoGlider.MaxBaggageMass, ixbevoGlider.MaxTrimBallastMass, ixbevoGlider.EmptyMassArm,
                ixbevoGlider.FrontBallastArm, ixbevoGlider.FrontSeatArm, ixbevoGlider.RearSeatArm, ixbevoGlider.BaggageArm,
                ixbevoGlider.ForwardCgLimit, ixbevoGlider.RearCgLimit, ixbevoGlider.CgLimits, ixbevoGlider.FixedMass, ixbevoGlider.FixedMoment,
                ixbevoGlider.WinchLaunchSpeed, ixbevoGlider.AerotowSpeed, ixbevoGlider.ManoeuvringSpeed, ixbevoGlider.RoughAirSpeed,
                ixbevoGlider.NeverExceedSpeed, ixbevoGlider.LandingGearSpeed, ixbevoGlider.StallSpeed, ixbevoGlider.MinSink,
                ixbevoGlider.BestGlide, ixbevoGlider.ApproachSpeed, ixbevoGlider.FrontBallastBigWeights, ixbevoGlider.FrontBallastSmallWeights,
                ixbevoGlider.TailBallastBigWeights, ixbevoGlider.TailBallastSmallWeights, ballastBoxWeightsValid,
                ixbevoGlider.ChangeableBallastArm, ixbevoGlider.BigBallastWeightMass, ixbevoGlider.SmallBallastWeightMass,
                ixbevoGlider.ComputeCockpitMass, ixbevoGlider.MaxTailBallastWeights, ixbevoGlider.FrontBallastMass, ixbevoGlider.BaggageMass,
                ixbevoGlider.WaterBallastCapacity, ixbevoGlider.TailWaterBallastMass, ixbevoGlider.WingWaterBallastMass, ixbevoGlider.ChangeableBallastMass);
            return new Tuple<Model, FSharpList<FSharpFunc<FSharpFunc<Msg, Unit>, Unit>>>(new Model(model.CurrentPage,
                model.FrontSeatMass, model.RearSeatMass, model.SelectedGlider, gliders,
                model.CgPosition), Cmd.ofMsg(Msg.UpdateCG));
        }

        /// <summary>
        /// Same flow as the tail handlers for the small front weights, recomputing through
        /// UpdateChangeableBallastFrontSmall when the box weights are valid.
        /// </summary>
        internal static Tuple<Model, FSharpList<FSharpFunc<FSharpFunc<Msg, Unit>, Unit>>> ApplyFrontBallastSmall(Msg msg,
            Model model, int index, Unit unitVar)
        {
            var frontBallastSmallWeight = (Msg.FrontBallastSmallWeight) msg;
            var count = frontBallastSmallWeight.item;
            Models.Model.Glider ixbevoGlider = model.GlidersToChoose[index];
            // Here count goes into the FrontBallastSmallWeights position, right after the
            // unchanged FrontBallastBigWeights.
            Models.Model.Glider glider = new Models.Model.Glider(ixbevoGlider.Name, ixbevoGlider.Registration, ixbevoGlider.NumSeats, ixbevoGlider.EmptyMass,
                ixbevoGlider.MinFrontSeatLoad, ixbevoGlider.MaxFrontSeatLoad, ixbevoGlider.MaxCockpitLoad, ixbevoGlider.MaxTakeOffMass,
                ixbevoGlider.MaxFrontBallastMass, ixbevoGlider.MaxBaggageMass, ixbevoGlider.MaxTrimBallastMass, ixbevoGlider.EmptyMassArm,
                ixbevoGlider.FrontBallastArm, ixbevoGlider.FrontSeatArm, ixbevoGlider.RearSeatArm, ixbevoGlider.BaggageArm,
                ixbevoGlider.ForwardCgLimit, ixbevoGlider.RearCgLimit, ixbevoGlider.CgLimits, ixbevoGlider.FixedMass, ixbevoGlider.FixedMoment,
                ixbevoGlider.WinchLaunchSpeed, ixbevoGlider.AerotowSpeed, ixbevoGlider.ManoeuvringSpeed, ixbevoGlider.RoughAirSpeed,
                ixbevoGlider.NeverExceedSpeed, ixbevoGlider.LandingGearSpeed, ixbevoGlider.StallSpeed, ixbevoGlider.MinSink,
                ixbevoGlider.BestGlide, ixbevoGlider.ApproachSpeed, ixbevoGlider.FrontBallastBigWeights, count,
                ixbevoGlider.TailBallastBigWeights, ixbevoGlider.TailBallastSmallWeights, ixbevoGlider.BallastBoxWeightsValid,
                ixbevoGlider.ChangeableBallastArm, ixbevoGlider.BigBallastWeightMass, ixbevoGlider.SmallBallastWeightMass,
                ixbevoGlider.ComputeCockpitMass, ixbevoGlider.MaxTailBallastWeights, ixbevoGlider.FrontBallastMass, ixbevoGlider.BaggageMass,
                ixbevoGlider.WaterBallastCapacity, ixbevoGlider.TailWaterBallastMass, ixbevoGlider.WingWaterBallastMass, ixbevoGlider.ChangeableBallastMass);

            bool ballastBoxWeightsValid = checkIfBallastBoxWeightsValid(glider);

            if (ballastBoxWeightsValid)
            {
                ixbevoGlider = UpdateChangeableBallastFrontSmall(glider, null);
            }
            else
            {
                ixbevoGlider = glider;
            }

            Models.Model.Glider[] gliders = model.GlidersToChoose;
            gliders[index] = new Models.Model.Glider(ixbevoGlider.Name, ixbevoGlider.Registration, ixbevoGlider.NumSeats, ixbevoGlider.EmptyMass,
                ixbevoGlider.MinFrontSeatLoad, ixbevoGlider.MaxFrontSeatLoad, ixbevoGlider.MaxCockpitLoad, ixbevoGlider.MaxTakeOffMass,
                ixbevoGlider.MaxFrontBallastMass, ixbevoGlider.MaxBaggageMass, ixbevoGlider.MaxTrimBallastMass, ixbevoGlider.EmptyMassArm,
                ixbevoGlider.FrontBallastArm, ixbevoGlider.FrontSeatArm, ixbevoGlider.RearSeatArm, ixbevoGlider.BaggageArm,
                ixbevoGlider.ForwardCgLimit, ixbevoGlider.RearCgLimit, ixbevoGlider.CgLimits, ixbevoGlider.FixedMass, ixbevoGlider.FixedMoment,
                ixbevoGlider.WinchLaunchSpeed, ixbevoGlider.AerotowSpeed, ixbevoGlider.ManoeuvringSpeed, ixbevoGlider.RoughAirSpeed,
                ixbevoGlider.NeverExceedSpeed, ixbevoGlider.LandingGearSpeed, ixbevoGlider.StallSpeed, ixbevoGlider.MinSink,
                ixbevoGlider.BestGlide, ixbevoGlider.ApproachSpeed, ixbevoGlider.FrontBallastBigWeights, ixbevoGlider.FrontBallastSmallWeights,
                ixbevoGlider.TailBallastBigWeights, ixbevoGlider.TailBallastSmallWeights, ballastBoxWeightsValid,
                ixbevoGlider.ChangeableBallastArm, ixbevoGlider.BigBallastWeightMass, ixbevoGlider.SmallBallastWeightMass,
                ixbevoGlider.ComputeCockpitMass, ixbevoGlider.MaxTailBallastWeights, ixbevoGlider.FrontBallastMass, ixbevoGlider.BaggageMass,
                ixbevoGlider.WaterBallastCapacity, ixbevoGlider.TailWaterBallastMass, ixbevoGlider.WingWaterBallastMass, ixbevoGlider.ChangeableBallastMass);
            return new Tuple<Model, FSharpList<FSharpFunc<FSharpFunc<Msg, Unit>, Unit>>>(new Model(model.CurrentPage,
                model.FrontSeatMass, model.RearSeatMass, model.SelectedGlider, gliders,
                model.CgPosition), Cmd.ofMsg(Msg.UpdateCG));
        }

        /// <summary>
        /// Same flow for the large front weights, recomputing through
        /// UpdateChangeableBallastFrontBig when the box weights are valid.
        /// </summary>
        internal static Tuple<Model, FSharpList<FSharpFunc<FSharpFunc<Msg, Unit>, Unit>>> ApplyFrontBallastBig(Msg msg,
            Model model, int index, Unit unitVar)
        {
            var frontBallastBigWeight = (Msg.FrontBallastBigWeight) msg;
            var count = frontBallastBigWeight.item;
            Models.Model.Glider ixbevoGlider = model.GlidersToChoose[index];
            // Here count goes into the FrontBallastBigWeights position, right after ApproachSpeed.
            Models.Model.Glider glider = new Models.Model.Glider(ixbevoGlider.Name, ixbevoGlider.Registration, ixbevoGlider.NumSeats, ixbevoGlider.EmptyMass,
                ixbevoGlider.MinFrontSeatLoad, ixbevoGlider.MaxFrontSeatLoad, ixbevoGlider.MaxCockpitLoad, ixbevoGlider.MaxTakeOffMass,
                ixbevoGlider.MaxFrontBallastMass, ixbevoGlider.MaxBaggageMass, ixbevoGlider.MaxTrimBallastMass, ixbevoGlider.EmptyMassArm,
                ixbevoGlider.FrontBallastArm, ixbevoGlider.FrontSeatArm, ixbevoGlider.RearSeatArm, ixbevoGlider.BaggageArm,
                ixbevoGlider.ForwardCgLimit, ixbevoGlider.RearCgLimit, ixbevoGlider.CgLimits, ixbevoGlider.FixedMass, ixbevoGlider.FixedMoment,
                ixbevoGlider.WinchLaunchSpeed, ixbevoGlider.AerotowSpeed, ixbevoGlider.ManoeuvringSpeed, ixbevoGlider.RoughAirSpeed,
                ixbevoGlider.NeverExceedSpeed, ixbevoGlider.LandingGearSpeed, ixbevoGlider.StallSpeed, ixbevoGlider.MinSink,
                ixbevoGlider.BestGlide, ixbevoGlider.ApproachSpeed, count, ixbevoGlider.FrontBallastSmallWeights,
                ixbevoGlider.TailBallastBigWeights, ixbevoGlider.TailBallastSmallWeights, ixbevoGlider.BallastBoxWeightsValid,
                ixbevoGlider.ChangeableBallastArm, ixbevoGlider.BigBallastWeightMass, ixbevoGlider.SmallBallastWeightMass,
                ixbevoGlider.ComputeCockpitMass, ixbevoGlider.MaxTailBallastWeights, ixbevoGlider.FrontBallastMass, ixbevoGlider.BaggageMass,
                ixbevoGlider.WaterBallastCapacity, ixbevoGlider.TailWaterBallastMass, ixbevoGlider.WingWaterBallastMass, ixbevoGlider.ChangeableBallastMass);

            bool ballastBoxWeightsValid = checkIfBallastBoxWeightsValid(glider);

            if (ballastBoxWeightsValid)
            {
                ixbevoGlider = UpdateChangeableBallastFrontBig(glider, null);
            }
            else
            {
                ixbevoGlider = glider;
            }

            Models.Model.Glider[] gliders = model.GlidersToChoose;
            gliders[index] = new Models.Model.Glider(ixbevoGlider.Name, ixbevoGlider.Registration, ixbevoGlider.NumSeats, ixbevoGlider.EmptyMass,
                ixbevoGlider.MinFrontSeatLoad, ixbevoGlider.MaxFrontSeatLoad, ixbevoGlider.MaxCockpitLoad, ixbevoGlider.MaxTakeOffMass,
                ixbevoGlider.MaxFrontBallastMass, ixbevoGlider.MaxBaggageMass, ixbevoGlider.MaxTrimBallastMass, ixbevoGlider.EmptyMassArm,
                ixbevoGlider.FrontBallastArm, ixbevoGlider.FrontSeatArm, ixbevoGlider.RearSeatArm, ixbevoGlider.BaggageArm,
                ixbevoGlider.ForwardCgLimit, ixbevoGlider.RearCgLimit, ixbevoGlider.CgLimits, ixbevoGlider.FixedMass, ixbevoGlider.FixedMoment,
                ixbevoGlider.WinchLaunchSpeed, ixbevoGlider.AerotowSpeed, ixbevoGlider.ManoeuvringSpeed, ixbevoGlider.RoughAirSpeed,
                ixbevoGlider.NeverExceedSpeed, ixbevoGlider.LandingGearSpeed, ixbevoGlider.StallSpeed, ixbevoGlider.MinSink,
                ixbevoGlider.BestGlide, ixbevoGlider.ApproachSpeed, ixbevoGlider.FrontBallastBigWeights, ixbevoGlider.FrontBallastSmallWeights,
                ixbevoGlider.TailBallastBigWeights, ixbevoGlider.TailBallastSmallWeights, ballastBoxWeightsValid,
                ixbevoGlider.ChangeableBallastArm, ixbevoGlider.BigBallastWeightMass, ixbevoGlider.SmallBallastWeightMass,
                ixbevoGlider.ComputeCockpitMass, ixbevoGlider.MaxTailBallastWeights, ixbevoGlider.FrontBallastMass, ixbevoGlider.BaggageMass,
                ixbevoGlider.WaterBallastCapacity, ixbevoGlider.TailWaterBallastMass, ixbevoGlider.WingWaterBallastMass, ixbevoGlider.ChangeableBallastMass);
            return new Tuple<Model, FSharpList<FSharpFunc<FSharpFunc<Msg, Unit>, Unit>>>(new Model(model.CurrentPage,
                model.FrontSeatMass, model.RearSeatMass, model.SelectedGlider, gliders,
                model.CgPosition), Cmd.ofMsg(Msg.UpdateCG));
        }

        /// <summary>
        /// Handles a typed front ballast mass, which is separate from the counted ballast weights.
        /// It parses the text with toMass, writes it into FrontBallastMass and queues UpdateCG,
        /// with no validity check.
        /// </summary>
        internal static Tuple<Model, FSharpList<FSharpFunc<FSharpFunc<Msg, Unit>, Unit>>> ApplyFrontBallastMass(Msg msg,
            Model model, int index, Unit unitVar)
        {
            var updateFrontBallastMass = (Msg.UpdateFrontBallastMass) msg;
            var txt = updateFrontBallastMass.item;
            Models.Model.Glider ixbevoGlider = model.GlidersToChoose[index];
            var newMass = toMass(txt);
            // newMass goes into the FrontBallastMass position, just before the unchanged
            // BaggageMass.
            Models.Model.Glider glider = new Models.Model.Glider(ixbevoGlider.Name, ixbevoGlider.Registration, ixbevoGlider.NumSeats, ixbevoGlider.EmptyMass,
                ixbevoGlider.MinFrontSeatLoad, ixbevoGlider.MaxFrontSeatLoad, ixbevoGlider.MaxCockpitLoad, ixbevoGlider.MaxTakeOffMass,
                ixbevoGlider.MaxFrontBallastMass, ixbevoGlider.MaxBaggageMass, ixbevoGlider.MaxTrimBallastMass, ixbevoGlider.EmptyMassArm,
                ixbevoGlider.FrontBallastArm, ixbevoGlider.FrontSeatArm, ixbevoGlider.RearSeatArm, ixbevoGlider.BaggageArm,
                ixbevoGlider.ForwardCgLimit, ixbevoGlider.RearCgLimit, ixbevoGlider.CgLimits, ixbevoGlider.FixedMass, ixbevoGlider.FixedMoment,
                ixbevoGlider.WinchLaunchSpeed, ixbevoGlider.AerotowSpeed, ixbevoGlider.ManoeuvringSpeed, ixbevoGlider.RoughAirSpeed,
                ixbevoGlider.NeverExceedSpeed, ixbevoGlider.LandingGearSpeed, ixbevoGlider.StallSpeed, ixbevoGlider.MinSink,
                ixbevoGlider.BestGlide, ixbevoGlider.ApproachSpeed, ixbevoGlider.FrontBallastBigWeights, ixbevoGlider.FrontBallastSmallWeights,
                ixbevoGlider.TailBallastBigWeights, ixbevoGlider.TailBallastSmallWeights, ixbevoGlider.BallastBoxWeightsValid,
                ixbevoGlider.ChangeableBallastArm, ixbevoGlider.BigBallastWeightMass, ixbevoGlider.SmallBallastWeightMass,
                ixbevoGlider.ComputeCockpitMass, ixbevoGlider.MaxTailBallastWeights, newMass, ixbevoGlider.BaggageMass,
                ixbevoGlider.WaterBallastCapacity, ixbevoGlider.TailWaterBallastMass, ixbevoGlider.WingWaterBallastMass, ixbevoGlider.ChangeableBallastMass);
            // The write is made into the array shared with the incoming model, as in
            // ApplyBaggageMass.
            Models.Model.Glider[] gliders = model.GlidersToChoose;
            gliders[index] = glider;
            return new Tuple<Model, FSharpList<FSharpFunc<FSharpFunc<Msg, Unit>, Unit>>>(new Model(model.CurrentPage,
                model.FrontSeatMass, model.RearSeatMass, model.SelectedGlider, gliders,
                model.CgPosition), Cmd.ofMsg(Msg.UpdateCG));
        }

        /// <summary>
        /// Computes the centre of gravity of the glider at index as total moment divided by total
        /// mass and stores it as CgPosition. For example, an empty mass of 300 at arm 0.5 (moment
        /// 150) plus a front seat mass of 80 at arm -1.0 (moment -80), with everything else zero,
        /// gives 70 / 380 ≈ 0.184.
        /// </summary>
        internal static Tuple<Model, FSharpList<FSharpFunc<FSharpFunc<Msg, Unit>, Unit>>> RecalculateCenterOfGravity(Model model,
            int index, Unit unitVar)
        {
            Models.Model.Glider ixbevoGlider = model.GlidersToChoose[index];
            double rearSeatMass;
            // The rear seat mass in the model counts only for a two-seat glider. On any other
            // glider it becomes 0.0, so a value left from a previous two-seater does not leak into
            // the sums.
            if (ixbevoGlider.NumSeats.Equals(Models.Model.NumSeatsInGlider.Two))
                rearSeatMass = model.RearSeatMass;
            else
                rearSeatMass = 0.0;

            // These three values are F# options, where null means None. Each absent value counts
            // as 0.0, so a glider without changeable ballast or a rear seat simply adds nothing.
            double changeableBallastMass = ixbevoGlider.ChangeableBallastMass == null ? 0.0 : ixbevoGlider.ChangeableBallastMass.Value;
            double changeableBallastArm = ixbevoGlider.ChangeableBallastArm == null ? 0.0 : ixbevoGlider.ChangeableBallastArm.Value;
            double rearSeatArm = ixbevoGlider.RearSeatArm == null ? 0.0 : ixbevoGlider.RearSeatArm.Value;

            // FixedMass is added as a plain mass here, and its moment comes from FixedMoment below
            // rather than from any arm.
            double sumOfMass = ixbevoGlider.EmptyMass + ixbevoGlider.FrontBallastMass + changeableBallastMass + model.FrontSeatMass + rearSeatMass +
                               ixbevoGlider.BaggageMass + ixbevoGlider.FixedMass;

            // Each load contributes mass times arm. FixedMoment is added as a ready-made moment
            // with no multiplication, so it must already be expressed in the same units as these
            // products.
            double sumOfMoments = ixbevoGlider.EmptyMass * ixbevoGlider.EmptyMassArm + model.FrontSeatMass * ixbevoGlider.FrontSeatArm +
                                  rearSeatMass * rearSeatArm + ixbevoGlider.FrontBallastMass * ixbevoGlider.FrontBallastArm +
                                  changeableBallastMass * changeableBallastArm + ixbevoGlider.BaggageMass * ixbevoGlider.BaggageArm +
                                  ixbevoGlider.FixedMoment;

            // If every mass sums to zero, the double division gives NaN or an infinity rather than
            // throwing. The empty command list ends the UpdateCG chain, so recalculation never
            // re-queues itself.
            return new Tuple<Model, FSharpList<FSharpFunc<FSharpFunc<Msg, Unit>, Unit>>>(new Model(
                model.CurrentPage, model.FrontSeatMass, model.RearSeatMass, model.SelectedGlider, model.GlidersToChoose,
                sumOfMoments / sumOfMass),
                FSharpList<FSharpFunc<FSharpFunc<Msg, Unit>, Unit>>.Empty);
        }

        /// <summary>
        /// Reducer for every message. The index is taken from the glider selected before this
        /// message is applied. The glider choices do not use it, and the follow-up UpdateCG reads the
        /// new selection.
        /// </summary>
        public static Tuple<Model, FSharpList<FSharpFunc<FSharpFunc<Msg, Unit>, Unit>>> update(Msg msg, Model model)
        { 
            // The selected glider value cast to int is used as the position in GlidersToChoose, so
            // that array's order must match those values. An out-of-range value throws
            // IndexOutOfRangeException in any handler that reads the array.
            var index = (int)model.SelectedGlider;
            // Each case builds a fresh Model instead of mutating the incoming one. The glider
            // array is the exception: the ballast and baggage handlers write into it in place.
            switch (msg.Tag)
            {

                case (Msg.Tags.SetRootPageKind):
                {
                    // Changing the page touches nothing else and queues no command, so CgPosition
                    // is left as it was.
                    var setRootPageKind = (Msg.SetRootPageKind) msg;
                    var kind = setRootPageKind.item;
                    return new Tuple<Model, FSharpList<FSharpFunc<FSharpFunc<Msg, Unit>, Unit>>>(new Model(kind,
                            model.FrontSeatMass, model.RearSeatMass, model.SelectedGlider, model.GlidersToChoose, model.CgPosition),
                        FSharpList<FSharpFunc<FSharpFunc<Msg, Unit>, Unit>>.Empty);
                }

                // Only SelectedGlider changes here. The queued UpdateCG is what brings CgPosition
                // up to date for the newly chosen glider.
                case (Msg.Tags.GliderSelected):
                {
                    var gliderSelected = (Msg.GliderSelected) msg;
                    var selectGlider = gliderSelected.item;
                    return new Tuple<Model, FSharpList<FSharpFunc<FSharpFunc<Msg, Unit>, Unit>>>(new Model(
                            model.CurrentPage, model.FrontSeatMass, model.RearSeatMass, selectGlider, model.GlidersToChoose,
                            model.CgPosition),
                        Cmd.ofMsg(Msg.UpdateCG));
                }

                // Choosing a glider on the Flight Parameters page changes the selection as
                // GliderSelected does and queues UpdateCG too, so the CG follows the new glider.
                case (Msg.Tags.GliderInfoSelected):
                {
                    var gliderInfoSelected = (Msg.GliderInfoSelected) msg;
                    var selectGlider = gliderInfoSelected.item;
                    return new Tuple<Model, FSharpList<FSharpFunc<FSharpFunc<Msg, Unit>, Unit>>>(new Model(
                            model.CurrentPage, model.FrontSeatMass, model.RearSeatMass, selectGlider, model.GlidersToChoose,
                            model.CgPosition),
                        Cmd.ofMsg(Msg.UpdateCG));
                }
                // The CG is recomputed from the current model state, including any changes already
                // stored by the handler that queued this message.
                case (Msg.Tags.UpdateCG):
                {
                    return RecalculateCenterOfGravity(model, index, null);
                }

                // A parse failure in toMass throws out of update before any model is built, so the
                // previous state remains the current one.
                case (Msg.Tags.UpdateFrontSeatMass):
                {
                    var updateFrontSeatMass = (Msg.UpdateFrontSeatMass) msg;
                    var frontSeatMassText = updateFrontSeatMass.item;
                    // The parsed front seat mass replaces the old one, and UpdateCG is queued to
                    // fold it into CgPosition.
                    return new Tuple<Model, FSharpList<FSharpFunc<FSharpFunc<Msg, Unit>, Unit>>>(new Model(
                            model.CurrentPage, toMass(frontSeatMassText), model.RearSeatMass, model.SelectedGlider,
                            model.GlidersToChoose,
                            model.CgPosition),
                        Cmd.ofMsg(Msg.UpdateCG));
                }
                // The rear seat mass is stored even for a single-seat glider.
                // RecalculateCenterOfGravity is where it is ignored in that case.
                case (Msg.Tags.UpdateRearSeatMass):

                {
                    var updateRearSeatMass = (Msg.UpdateRearSeatMass) msg;
                    var rearSeatMassText = updateRearSeatMass.item;
                    return new Tuple<Model, FSharpList<FSharpFunc<FSharpFunc<Msg, Unit>, Unit>>>(new Model(
                            model.CurrentPage, model.FrontSeatMass, toMass(rearSeatMassText), model.SelectedGlider,
                            model.GlidersToChoose,
                            model.CgPosition),
                        Cmd.ofMsg(Msg.UpdateCG));
                }
                // The five ballast tags are delegated to helpers that take the index read above,
                // so each one edits the selected glider.
                case (Msg.Tags.UpdateFrontBallastMass):
                {
                    return ApplyFrontBallastMass(msg, model, index, null);
                }
                // The four weight-count tags go through the validity check and the
                // changeable-ballast recompute. UpdateFrontBallastMass does not.
                case (Msg.Tags.FrontBallastBigWeight):
                {
                    return ApplyFrontBallastBig(msg, model, index, null);
                }
                case Msg.Tags.FrontBallastSmallWeight:
                {
                    return ApplyFrontBallastSmall(msg, model, index, null);
                }
                case (Msg.Tags.TailBallastBigWeight):
                {
                    return ApplyTailBallastBig(msg, model, index, null);
                }
                case (Msg.Tags.TailBallastSmallWeight):
                {
                    return ApplyTailBallastSmall(msg, model, index, null);
                }
                // Any tag not listed above is treated as UpdateBaggageMass. Adding a new Msg case
                // without its own branch here would send it into that handler's cast.
                default:
                {
                    return ApplyBaggageMass(msg, model, index, null);
                }
            }
        }
    }
}
