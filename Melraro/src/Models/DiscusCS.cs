/*
 * Sets up the shared single-seat glider when the class is first used, computing two of its figures
 * from other members of this partial class. The cockpit-mass rule is assigned after construction
 * and counts only the front seat.
 */
using System;
using Microsoft.FSharp.Core;

namespace Melraro.Models
{
    public static partial class DiscusCS
    {
        /// <summary>
        /// Any code can replace this instance through the public setter. The startup glider array
        /// holds whichever reference it read when that array was built.
        /// </summary>
        public static Model.Glider discus_cs { get; set; }

        static DiscusCS()
        {
            // Two arguments are derived here. 8.47 * 2.54 evaluates to about 21.51. 5.2 + 11.6 =
            // 16.8 is paired with the weighted sum 5.2 * Second_Rear_Battery_Cg + 11.6 *
            // Oxygen_Cylinder_Cg, and dividing that sum by 16.8 gives the combined position. For
            // example, with both named positions at 100 the sum is 1680, and 1680 / 16.8 = 100.
            // These members must already hold their values when this static constructor runs.
            discus_cs = new Model.Glider(
                "Discus CS",
                "N9094D",
                Model.NumSeatsInGlider.One,
                559.3,
                165.0,
                242.0,
                277.0,
                1157.0,
                FSharpOption<double>.None,
                4.4,
                FSharpOption<double>.None,
                63.824,
                -171.5,
                -45.0,
                FSharpOption<double>.None,
                8.47 * 2.54,
                FSharpOption<double>.None,
                FSharpOption<double>.None,
                Tuple.Create(26.0, 40.0),
                5.2 + 11.6,
                5.2 * Second_Rear_Battery_Cg + 11.6 * Oxygen_Cylinder_Cg,
                81.0,
                97.0,
                108.0,
                108.0,
                135.0,
                FSharpOption<double>.None,
                Model.Stall.NewStall(37.0, 772.0),
                Model.MinSink.NewMinSink(120, 42.0, 772.0),
                Model.Glide.NewGlide(Model.GlideRatio.NewGlideRatio(42), 54.0, 772.0),
                Model.Approach.NewApproach(51.0, 772.0),
                0, 0, 0, 0,
                true,
                FSharpOption<double>.None,
                FSharpOption<double>.Some(409.6),
                FSharpOption<double>.Some(20.3),
                FuncConvert.FromFunc<double, double, Model.Glider, double>((f, b, g) => 0.0),
                FSharpOption<double>.Some(0.0),
                0.0,
                0.0,
                FSharpOption<double>.None,
                FSharpOption<double>.Some(0.0),
                FSharpOption<double>.Some(0.0),
                FSharpOption<double>.None);
            // The second input b is ignored for this single-seater, so the cockpit load is the
            // front seat mass f.
            discus_cs.ComputeCockpitMass = FuncConvert.FromFunc<double, double, Model.Glider, double>(
                (f, b, g) => f);
        }
    }
}
