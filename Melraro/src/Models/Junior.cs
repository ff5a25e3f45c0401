/*
 * Defines the shared single-seat glider, created lazily by the static constructor on first access
 * to the class. The glider is constructed first, and its cockpit-mass rule is then replaced with
 * one that uses only the front seat.
 */
using System;
using Microsoft.FSharp.Core;

namespace Melraro.Models
{
    public static class Junior
    {
        /// <summary>
        /// The public setter lets any code swap the glider. Copies of the reference taken earlier,
        /// such as the startup array entry, do not follow the swap.
        /// </summary>
        public static Model.Glider junior { get; set; }

        static Junior()
        {
            // Several optional figures that other gliders fill in are None here, so code reading
            // them has to handle the empty case for this glider. The function passed in returns
            // 0.0 for any inputs until it is replaced below, inside this same static constructor.
            junior = new Model.Glider(
                "SZD51-1 (Junior)",
                "N106DS",
                Model.NumSeatsInGlider.One,
                520.0,
                121.0,
                242.0,
                242.0,
                838.0,
                FSharpOption<double>.Some(11.0),
                11.0,
                FSharpOption<double>.Some(11.0),
                70.6,
                -97.0,
                -50.8,
                FSharpOption<double>.None,
                11.9,
                FSharpOption<double>.Some(22.1),
                FSharpOption<double>.None,
                Tuple.Create(32.0, 48.1),
                0.0,
                0.0,
                70.0,
                81.0,
                84.0,
                84.0,
                119.0,
                FSharpOption<double>.None,
                Model.Stall.NewStall(36.0, 734.0),
                Model.MinSink.NewMinSink(113, 38.0, 734.0),
                Model.Glide.NewGlide(Model.GlideRatio.NewGlideRatio(35), 43.0, 734.0),
                Model.Approach.NewApproach(49.0, 734.0),
                0, 0, 0, 0,
                true,
                FSharpOption<double>.None,
                FSharpOption<double>.None,
                FSharpOption<double>.None,
                FuncConvert.FromFunc<double, double, Model.Glider, double>((f, r, g) => 0.0),
                FSharpOption<double>.None,
                0.0,
                0.0,
                FSharpOption<double>.Some(0.0),
                FSharpOption<double>.None,
                FSharpOption<double>.None,
                FSharpOption<double>.None);
            // The cockpit load is the front seat mass f alone; b is ignored on this single-seater.
            // For example f = 85 gives 85.
            junior.ComputeCockpitMass = FuncConvert.FromFunc<double, double, Model.Glider, double>(
                (f, b, g) => f);
        }
    }
}
