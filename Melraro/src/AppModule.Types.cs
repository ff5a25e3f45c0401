/*
 * Defines the app's state and messages as tagged unions and a record. RootPageKind and Msg each
 * carry an integer Tag that view switches on, so each Tags constant must equal the tag that its
 * case's constructor passes. Model is immutable: a change means building a new Model. Msg cases
 * with data are built through the New factory methods, while UpdateCG, which has no data, is one
 * shared instance.
 */
using System;
using Microsoft.FSharp.Core;

namespace Melraro
{
    public static partial class AppModule
    {
        /// <summary>
        /// Has four cases, each a single static instance made through the private constructor.
        /// Since no other instances can exist, comparing two values by reference tells whether they
        /// are the same case.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.SumType)]
        public sealed class RootPageKind
        {
            public static class Tags
            {
                /// <summary>
                /// Values 0 to 3 follow the order of the cases. view picks the page by these, and
                /// its default branch takes WeightAndBalance along with any tag it does not list.
                /// </summary>
                public const int WeightAndBalance = 0;
                public const int Info = 1;
                public const int About = 2;
                public const int DG1000BallastBox = 3;
            }

            private RootPageKind(int tag)
            {
                Tag = tag;
            }

            public int Tag { get; }

            public static RootPageKind WeightAndBalance { get; } = new RootPageKind(Tags.WeightAndBalance);

            public static RootPageKind Info { get; } = new RootPageKind(Tags.Info);

            public static RootPageKind About { get; } = new RootPageKind(Tags.About);

            public static RootPageKind DG1000BallastBox { get; } = new RootPageKind(Tags.DG1000BallastBox);
        }

        /// <summary>
        /// The app state: the page shown, the seat masses in pounds, the selected glider with the
        /// gliders to choose from, and the centre of gravity last worked out by UpdateCG.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.RecordType)]
        public sealed class Model
        {
            /// <summary>
            /// Stores the fields as given, with no checks. CgPosition is passed in here and is not
            /// worked out from the masses.
            /// </summary>
            public Model(RootPageKind currentPage, double frontSeatMass, double rearSeatMass, IxbevoGlider selectedGlider,
                Models.Model.Glider[] glidersToChoose, double cgPosition)
            {
                CurrentPage = currentPage;
                FrontSeatMass = frontSeatMass;
                RearSeatMass = rearSeatMass;
                SelectedGlider = selectedGlider;
                GlidersToChoose = glidersToChoose;
                CgPosition = cgPosition;
            }

            public RootPageKind CurrentPage { get; }
            public double FrontSeatMass { get; }
            public double RearSeatMass { get; }
            /// <summary>
            /// view casts this to int and uses it to index GlidersToChoose, so it must be below
            /// that array's length.
            /// </summary>
            public IxbevoGlider SelectedGlider { get; }
            public Models.Model.Glider[] GlidersToChoose { get; }
            public double CgPosition { get; }
        }

        [Serializable]
        [CompilationMapping(SourceConstructFlags.SumType)]
        public class Msg
        {
            /// <summary>
            /// There are twelve tags, one per case. UpdateCG is the only case without data; each of
            /// the other eleven has a subclass holding one item.
            /// </summary>
            public static class Tags
            {
                public const int SetRootPageKind = 0;
                public const int GliderSelected = 1;
                public const int GliderInfoSelected = 2;
                public const int UpdateCG = 3;
                public const int UpdateFrontSeatMass = 4;
                public const int UpdateRearSeatMass = 5;
                public const int UpdateFrontBallastMass = 6;
                public const int FrontBallastBigWeight = 7;
                public const int FrontBallastSmallWeight = 8;
                public const int TailBallastBigWeight = 9;
                public const int TailBallastSmallWeight = 10;
                public const int UpdateBaggageMass = 11;
            }

            /// <summary>
            /// Internal, so cases can only be added inside this assembly. Each subclass passes its
            /// own tag here.
            /// </summary>
            internal Msg(int tag)
            {
                Tag = tag;
            }

            public int Tag { get; }

            /// <summary>
            /// Shared because the case carries nothing: every UpdateCG message is this one object.
            /// </summary>
            public static Msg UpdateCG { get; } = new Msg(Tags.UpdateCG);

            public static Msg NewSetRootPageKind(RootPageKind item) => new SetRootPageKind(item);
            public static Msg NewGliderSelected(IxbevoGlider item) => new GliderSelected(item);
            public static Msg NewGliderInfoSelected(IxbevoGlider item) => new GliderInfoSelected(item);
            /// <summary>
            /// The mass messages carry the entry's raw text, not a number, so parsing it is left to
            /// whatever handles the message.
            /// </summary>
            public static Msg NewUpdateFrontSeatMass(string item) => new UpdateFrontSeatMass(item);
            public static Msg NewUpdateRearSeatMass(string item) => new UpdateRearSeatMass(item);
            public static Msg NewUpdateFrontBallastMass(string item) => new UpdateFrontBallastMass(item);
            /// <summary>
            /// The ballast count messages carry the index that a count picker reports. This is the
            /// count itself, since the picker's items are 0 to 10 in order.
            /// </summary>
            public static Msg NewFrontBallastBigWeight(int item) => new FrontBallastBigWeight(item);
            public static Msg NewFrontBallastSmallWeight(int item) => new FrontBallastSmallWeight(item);
            public static Msg NewTailBallastBigWeight(int item) => new TailBallastBigWeight(item);
            public static Msg NewTailBallastSmallWeight(int item) => new TailBallastSmallWeight(item);
            public static Msg NewUpdateBaggageMass(string item) => new UpdateBaggageMass(item);

            public sealed class SetRootPageKind : Msg
            {
                /// <summary>
                /// Each case's item is readonly and internal, so a message cannot change once built
                /// and is read only inside this assembly.
                /// </summary>
                internal readonly RootPageKind item;
                internal SetRootPageKind(RootPageKind item) : base(Tags.SetRootPageKind) { this.item = item; }
            }

            public sealed class GliderSelected : Msg
            {
                internal readonly IxbevoGlider item;
                internal GliderSelected(IxbevoGlider item) : base(Tags.GliderSelected) { this.item = item; }
            }

            public sealed class GliderInfoSelected : Msg
            {
                internal readonly IxbevoGlider item;
                internal GliderInfoSelected(IxbevoGlider item) : base(Tags.GliderInfoSelected) { this.item = item; }
            }

            public sealed class UpdateFrontSeatMass : Msg
            {
                internal readonly string item;
                internal UpdateFrontSeatMass(string item) : base(Tags.UpdateFrontSeatMass) { this.item = item; }
            }

            public sealed class UpdateRearSeatMass : Msg
            {
                internal readonly string item;
                internal UpdateRearSeatMass(string item) : base(Tags.UpdateRearSeatMass) { this.item = item; }
            }

            public sealed class UpdateFrontBallastMass : Msg
            {
                internal readonly string item;
                internal UpdateFrontBallastMass(string item) : base(Tags.UpdateFrontBallastMass) { this.item = item; }
            }

            public sealed class FrontBallastBigWeight : Msg
            {
                internal readonly int item;
                internal FrontBallastBigWeight(int item) : base(Tags.FrontBallastBigWeight) { this.item = item; }
            }

            public sealed class FrontBallastSmallWeight : Msg
            {
                internal readonly int item;
                internal FrontBallastSmallWeight(int item) : base(Tags.FrontBallastSmallWeight) { this.item = item; }
            }

            public sealed class TailBallastBigWeight : Msg
            {
                internal readonly int item;
                internal TailBallastBigWeight(int item) : base(Tags.TailBallastBigWeight) { this.item = item; }
            }

            public sealed class TailBallastSmallWeight : Msg
            {
                internal readonly int item;
                internal TailBallastSmallWeight(int item) : base(Tags.TailBallastSmallWeight) { this.item = item; }
            }

            public sealed class UpdateBaggageMass : Msg
            {
                internal readonly string item;
                internal UpdateBaggageMass(string item) : base(Tags.UpdateBaggageMass) { this.item = item; }
            }
        }
    }
}
