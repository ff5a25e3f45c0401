/*
 * Creates a single shared description of a two-seat glider when the class is first used, in the
 * same way as the other glider classes. The glider is first constructed, and its cockpit-mass
 * function is then reassigned so both seats count.
 */
using System;
using Microsoft.FSharp.Core;

namespace Melraro.Models
{
    public static class DG505
    {
        /// <summary>
        /// Because the setter is public, the shared glider can be swapped at run time. Lists that
        /// already hold the old reference keep it.
        /// </summary>
        public static Model.Glider Dg505TwentyMeter { get; set; }

        static DG505()
        {
            // The arguments are positional, so inserting or reordering one shifts the meaning of
            // every later value. The function argument given here returns 0.0 for any inputs; the
            // reassignment after this call takes effect before any outside code can read the
            // glider.
            Dg505TwentyMeter = new Model.Glider(
                "DG-505 (20 m)",
                "N505KM",
                Model.NumSeatsInGlider.Two,
                977.0,
                148.0,
                242.0,
                463.0,
                1653.0,
                FSharpOption<double>.Some(16.0),
                33.0,
                FSharpOption<double>.None,
                69.6,
                -192.9,
                -133.0,
                FSharpOption<double>.Some(-26.0),
                31.0,
                FSharpOption<double>.None,
                FSharpOption<double>.Some(-27.5),
                Tuple.Create(18.5, 48.0),
                0.0,
                0.0,
                76.0,
                103.0,
                103.0,
                103.0,
                146.0,
                FSharpOption<double>.Some(103.0),
                Model.Stall.NewStall(38.0, 1300.0),
                Model.MinSink.NewMinSink(108, 42.0, 1300.0),
                Model.Glide.NewGlide(Model.GlideRatio.NewGlideRatio(44), 53.0, 1300.0),
                Model.Approach.NewApproach(54.0, 1300.0),
                0, 0, 0, 0,
                true,
                FSharpOption<double>.Some(540.0),
                FSharpOption<double>.Some(540.0),
                FSharpOption<double>.Some(540.0),
                FuncConvert.FromFunc<double, double, Model.Glider, double>((f, b, g) => 0.0),
                FSharpOption<double>.Some(0.0),
                0.0,
                0.0,
                FSharpOption<double>.None,
                FSharpOption<double>.Some(0.0),
                FSharpOption<double>.Some(0.0),
                FSharpOption<double>.Some(0.0));
            // Adds both seat masses f and b; for example 80 + 70 gives 150.
            Dg505TwentyMeter.ComputeCockpitMass = FuncConvert.FromFunc<double, double, Model.Glider, double>(
                (f, b, g) => f + b);
        }
    }
}
