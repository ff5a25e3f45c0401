/*
 * Builds one shared two-seat glider description, created by the static constructor the first time
 * the class is touched, for example when the startup glider array reads it. The glider is built
 * from positional figures, and its cockpit-mass rule is then set as a separate step.
 */
using System;
using Microsoft.FSharp.Core;

namespace Melraro.Models
{
    public static class DG1000
    {
        /// <summary>
        /// The setter is public, so any code can replace the shared instance. An array built
        /// earlier from this property still holds the reference it read at that time.
        /// </summary>
        public static Model.Glider Dg1000TwentyMeter { get; set; }

        static DG1000()
        {
            // The constructor also receives a function of the cockpit-mass shape that returns 0.0
            // for any seat masses and glider. The assignment below replaces the property before
            // the static constructor returns, so readers outside this class see the summing rule.
            Dg1000TwentyMeter = new Model.Glider(
                "DG-1000S (20 m)",
                "N451CH",
                Model.NumSeatsInGlider.Two,
                926.0,
                154.0,
                242.0,
                463.0,
                1653.0,
                FSharpOption<double>.Some(26.46),
                33.0,
                FSharpOption<double>.None,
                70.447,
                -196.0,
                -135.0,
                FSharpOption<double>.Some(-28.08),
                27.0,
                FSharpOption<double>.None,
                FSharpOption<double>.Some(-27.5),
                Tuple.Create(19.0, 44.0),
                0.0,
                0.0,
                81.0,
                100.0,
                100.0,
                100.0,
                146.0,
                FSharpOption<double>.Some(100.0),
                Model.Stall.NewStall(38.0, 1300.0),
                Model.MinSink.NewMinSink(108, 47.0, 1300.0),
                Model.Glide.NewGlide(Model.GlideRatio.NewGlideRatio(46), 55.0, 1300.0),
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
            // The cockpit load is the sum of the two seat masses f and b. For example 90 + 60 gives
            // 150.
            Dg1000TwentyMeter.ComputeCockpitMass = FuncConvert.FromFunc<double, double, Model.Glider, double>(
                (f, b, g) => f + b);
        }
    }
}
