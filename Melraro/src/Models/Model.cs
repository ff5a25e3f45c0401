/*
 * Defines the data a glider model is built from: a seat count with two cases, single-case wrappers
 * for the stall, sink, glide and approach figures, and the Glider record that gathers masses,
 * lever arms, CG limits, speed limits, ballast counts and masses, and those figures. Values a
 * glider may lack are F# options, which are null when absent. Each wrapper and the record store
 * what they are given without any check, so whoever builds a Glider must supply consistent, fully
 * formed parts. The record also carries a curried function that receives the glider itself, so the
 * cockpit mass can be worked out from the glider's own values.
 */
using System;
using System.Collections;
using Microsoft.FSharp.Core;

namespace Melraro.Models
{
    /// <summary>
    /// The glider data types: seat count, the single-case unions of the flight parameters and the
    /// Glider record every model file builds.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Module)]
    public static class Model
    {
        /// <summary>
        /// The class itself makes only two values, One and Two, each created once when the class is
        /// first used; the private constructor keeps any other tag from being made here.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.SumType)]
        public sealed class NumSeatsInGlider
        {
            public static class Tags
            {
                public const int One = 0;
                public const int Two = 1;
            }

            private NumSeatsInGlider(int tag)
            {
                Tag = tag;
            }

            /// <summary>
            /// 0 for One and 1 for Two; it is the only state, so equality and hashing rest on it
            /// alone.
            /// </summary>
            public int Tag { get; }

            public static NumSeatsInGlider One { get; } = new NumSeatsInGlider(Tags.One);

            public static NumSeatsInGlider Two { get; } = new NumSeatsInGlider(Tags.Two);

            /// <summary>
            /// Equal when obj is not null and carries the same tag; comp is never used, so every
            /// comparer gives the same answer.
            /// </summary>
            public bool Equals(NumSeatsInGlider obj, IEqualityComparer comp) => obj != null && Tag == obj.Tag;

            /// <summary>
            /// Anything that is not a NumSeatsInGlider, null included, becomes null through as and
            /// so compares unequal.
            /// </summary>
            public override bool Equals(object obj) => Equals(obj as NumSeatsInGlider, null);

            /// <summary>
            /// Uses the tag itself, so One hashes to 0 and Two to 1, and equal values always share
            /// a hash.
            /// </summary>
            public override int GetHashCode() => Tag;
        }

        /// <summary>Stall speed in knots at the given weight in pounds.</summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.SumType)]
        public sealed class Stall
        {
            /// <summary>
            /// Both values are stored as passed; nothing checks their range or sign, so zero,
            /// negative or NaN figures are kept.
            /// </summary>
            internal readonly double item1;
            internal readonly double item2;

            private Stall(double item1, double item2)
            {
                this.item1 = item1;
                this.item2 = item2;
            }

            /// <summary>
            /// The only way to build a Stall, since the constructor is private; the fields are
            /// internal, so only this assembly can read the values back.
            /// </summary>
            public static Stall NewStall(double item1, double item2) => new Stall(item1, item2);
        }

        /// <summary>Minimum sink rate in ft/min, at a speed in knots and a weight in pounds.</summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.SumType)]
        public sealed class MinSink
        {
            /// <summary>
            /// item1 is an int while item2 and item3 are doubles, so the first figure must be a
            /// whole number; none of the three is checked.
            /// </summary>
            internal readonly int item1;
            internal readonly double item2;
            internal readonly double item3;

            private MinSink(int item1, double item2, double item3)
            {
                this.item1 = item1;
                this.item2 = item2;
                this.item3 = item3;
            }

            /// <summary>
            /// Takes the three figures in field order and stores them unchanged.
            /// </summary>
            public static MinSink NewMinSink(int item1, double item2, double item3) => new MinSink(item1, item2, item3);
        }

        [Serializable]
        [CompilationMapping(SourceConstructFlags.SumType)]
        public sealed class GlideRatio
        {
            /// <summary>
            /// The ratio is kept as a whole number, so a fractional ratio has to be rounded or
            /// truncated by the caller before NewGlideRatio.
            /// </summary>
            internal readonly int item;

            private GlideRatio(int item)
            {
                this.item = item;
            }

            public static GlideRatio NewGlideRatio(int item) => new GlideRatio(item);
        }

        /// <summary>Best glide ratio, at a speed in knots and a weight in pounds.</summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.SumType)]
        public sealed class Glide
        {
            /// <summary>
            /// A GlideRatio reference; NewGlide does not reject null, so a Glide can be built with
            /// no ratio.
            /// </summary>
            internal readonly GlideRatio item1;
            internal readonly double item2;
            internal readonly double item3;

            private Glide(GlideRatio item1, double item2, double item3)
            {
                this.item1 = item1;
                this.item2 = item2;
                this.item3 = item3;
            }

            public static Glide NewGlide(GlideRatio item1, double item2, double item3) => new Glide(item1, item2, item3);
        }

        /// <summary>Approach speed in knots at the given weight in pounds.</summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.SumType)]
        public sealed class Approach
        {
            /// <summary>
            /// Two doubles stored as passed, like Stall; the two types share a shape but are
            /// distinct, so one cannot be passed where the other is expected.
            /// </summary>
            internal readonly double item1;
            internal readonly double item2;

            private Approach(double item1, double item2)
            {
                this.item1 = item1;
                this.item2 = item2;
            }

            public static Approach NewApproach(double item1, double item2) => new Approach(item1, item2);
        }

        /// <summary>
        /// One glider's data: masses in pounds, arms in the unit of its CG limits, speeds in knots.
        /// Only ComputeCockpitMass can change after construction.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.RecordType)]
        public sealed class Glider
        {
            /// <summary>
            /// Copies every argument into its property unchanged: no value is checked against
            /// another, so a maximum below its minimum or an arm outside CgLimits is accepted.
            /// Option parameters are null when the value is absent, since FSharpOption represents
            /// None as null.
            /// </summary>
            public Glider(string name, string registration, NumSeatsInGlider numSeats, double emptyMass, double minFrontSeatLoad,
                double maxFrontSeatLoad, double maxCockpitLoad, double maxTakeOffMass, FSharpOption<double> maxFrontBallastMass,
                double maxBaggageMass, FSharpOption<double> maxTrimBallastMass, double emptyMassArm, double frontBallastArm,
                double frontSeatArm, FSharpOption<double> rearSeatArm, double baggageArm, FSharpOption<double> forwardCgLimit,
                FSharpOption<double> rearCgLimit, Tuple<double, double> cgLimits, double fixedMass, double fixedMoment,
                double winchLaunchSpeed, double aerotowSpeed, double manoeuvringSpeed, double roughAirSpeed, double neverExceedSpeed,
                FSharpOption<double> landingGearSpeed, Stall stallSpeed, MinSink minSink, Glide bestGlide, Approach approachSpeed,
                int frontBallastBigWeights, int frontBallastSmallWeights, int tailBallastBigWeights, int tailBallastSmallWeights,
                bool ballastBoxWeightsValid, FSharpOption<double> changeableBallastArm, FSharpOption<double> bigBallastWeightMass,
                FSharpOption<double> smallBallastWeightMass, FSharpFunc<double, FSharpFunc<double, FSharpFunc<Glider, double>>> computeCockpitMass,
                FSharpOption<double> maxTailBallastWeights, double frontBallastMass, double baggageMass, FSharpOption<double> waterBallastCapacity,
                FSharpOption<double> tailWaterBallastMass, FSharpOption<double> wingWaterBallastMass, FSharpOption<double> changeableBallastMass)
            {
                Name = name;
                Registration = registration;
                NumSeats = numSeats;
                EmptyMass = emptyMass;
                MinFrontSeatLoad = minFrontSeatLoad;
                MaxFrontSeatLoad = maxFrontSeatLoad;
                MaxCockpitLoad = maxCockpitLoad;
                MaxTakeOffMass = maxTakeOffMass;
                MaxFrontBallastMass = maxFrontBallastMass;
                MaxBaggageMass = maxBaggageMass;
                MaxTrimBallastMass = maxTrimBallastMass;
                EmptyMassArm = emptyMassArm;
                FrontBallastArm = frontBallastArm;
                FrontSeatArm = frontSeatArm;
                RearSeatArm = rearSeatArm;
                BaggageArm = baggageArm;
                ForwardCgLimit = forwardCgLimit;
                RearCgLimit = rearCgLimit;
                // Kept beside ForwardCgLimit and RearCgLimit with no link between them, so the
                // pair and the two options can disagree.
                CgLimits = cgLimits;
                FixedMass = fixedMass;
                FixedMoment = fixedMoment;
                WinchLaunchSpeed = winchLaunchSpeed;
                AerotowSpeed = aerotowSpeed;
                ManoeuvringSpeed = manoeuvringSpeed;
                RoughAirSpeed = roughAirSpeed;
                NeverExceedSpeed = neverExceedSpeed;
                LandingGearSpeed = landingGearSpeed;
                StallSpeed = stallSpeed;
                MinSink = minSink;
                BestGlide = bestGlide;
                ApproachSpeed = approachSpeed;
                FrontBallastBigWeights = frontBallastBigWeights;
                FrontBallastSmallWeights = frontBallastSmallWeights;
                TailBallastBigWeights = tailBallastBigWeights;
                TailBallastSmallWeights = tailBallastSmallWeights;
                BallastBoxWeightsValid = ballastBoxWeightsValid;
                ChangeableBallastArm = changeableBallastArm;
                BigBallastWeightMass = bigBallastWeightMass;
                SmallBallastWeightMass = smallBallastWeightMass;
                ComputeCockpitMass = computeCockpitMass;
                MaxTailBallastWeights = maxTailBallastWeights;
                FrontBallastMass = frontBallastMass;
                BaggageMass = baggageMass;
                WaterBallastCapacity = waterBallastCapacity;
                TailWaterBallastMass = tailWaterBallastMass;
                WingWaterBallastMass = wingWaterBallastMass;
                ChangeableBallastMass = changeableBallastMass;
            }

            public string Name { get; }
            public string Registration { get; }
            public NumSeatsInGlider NumSeats { get; }
            public double EmptyMass { get; }
            public double MinFrontSeatLoad { get; }
            public double MaxFrontSeatLoad { get; }
            public double MaxCockpitLoad { get; }
            public double MaxTakeOffMass { get; }
            public FSharpOption<double> MaxFrontBallastMass { get; }
            public double MaxBaggageMass { get; }
            public FSharpOption<double> MaxTrimBallastMass { get; }
            public double EmptyMassArm { get; }
            public double FrontBallastArm { get; }
            public double FrontSeatArm { get; }
            public FSharpOption<double> RearSeatArm { get; }
            public double BaggageArm { get; }
            public FSharpOption<double> ForwardCgLimit { get; }
            public FSharpOption<double> RearCgLimit { get; }
            public Tuple<double, double> CgLimits { get; }
            public double FixedMass { get; }
            public double FixedMoment { get; }
            public double WinchLaunchSpeed { get; }
            public double AerotowSpeed { get; }
            public double ManoeuvringSpeed { get; }
            public double RoughAirSpeed { get; }
            public double NeverExceedSpeed { get; }
            public FSharpOption<double> LandingGearSpeed { get; }
            public Stall StallSpeed { get; }
            public MinSink MinSink { get; }
            public Glide BestGlide { get; }
            public Approach ApproachSpeed { get; }
            /// <summary>
            /// Counts of ballast weights, stored as given; nothing here compares them with
            /// MaxTailBallastWeights or multiplies them by the weight masses.
            /// </summary>
            public int FrontBallastBigWeights { get; }
            public int FrontBallastSmallWeights { get; }
            public int TailBallastBigWeights { get; }
            public int TailBallastSmallWeights { get; }
            /// <summary>
            /// Set by the caller, not derived from the four counts above.
            /// </summary>
            public bool BallastBoxWeightsValid { get; }
            public FSharpOption<double> ChangeableBallastArm { get; }
            public FSharpOption<double> BigBallastWeightMass { get; }
            public FSharpOption<double> SmallBallastWeightMass { get; }
            /// <summary>
            /// Curried: the two doubles are applied first and the Glider last, so InvokeFast(f, a,
            /// b, glider) or f.Invoke(a).Invoke(b).Invoke(glider) gives the mass. Because the
            /// Glider arrives as an argument, the function can read any of the record's values; a
            /// swap through the setter is seen by every holder of the same Glider instance.
            /// </summary>
            public FSharpFunc<double, FSharpFunc<double, FSharpFunc<Glider, double>>> ComputeCockpitMass { get; set; }
            public FSharpOption<double> MaxTailBallastWeights { get; }
            public double FrontBallastMass { get; }
            public double BaggageMass { get; }
            /// <summary>
            /// Null when absent; present tail, wing and changeable masses below are not checked
            /// against this capacity.
            /// </summary>
            public FSharpOption<double> WaterBallastCapacity { get; }
            public FSharpOption<double> TailWaterBallastMass { get; }
            public FSharpOption<double> WingWaterBallastMass { get; }
            public FSharpOption<double> ChangeableBallastMass { get; }
        }
    }
}
