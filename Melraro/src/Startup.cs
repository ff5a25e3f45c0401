/*
 * Wires the app together. It gives each glider a numbered choice, gathers the four shared glider
 * instances into a starting model, fixes three font sizes once, and builds the Fabulous program.
 * In that program, init supplies the first model and queues an UpdateCG message, update handles
 * every dispatched message, and view renders each new model.
 */
using System;
using Melraro;
using Melraro.Models;
using Fabulous;
using Fabulous.XamarinForms;
using static Fabulous.XamarinForms.InputTypes;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Xamarin.Forms;

namespace Melraro
{
    public static partial class AppModule
    {
        /// <summary>
        /// Each value equals its glider's position in the array given to InitialModel (Junior 0,
        /// DiscusCs 1, Dg1000 2, Dg505 3). The enum order and the array order must be changed
        /// together.
        /// </summary>
        public enum IxbevoGlider
        {
            Junior = 0,
            DiscusCs = 1,
            Dg1000 = 2,
            Dg505 = 3
        }
    }
}

namespace Bootstrap
{
    internal static class Startup
    {
        /// <summary>
        /// Reading the four glider properties here runs each glider's static constructor first, so
        /// the array holds gliders whose cockpit-mass rules are already set.
        /// </summary>
        internal static readonly AppModule.Model InitialModel = new AppModule.Model(
            AppModule.RootPageKind.WeightAndBalance,
            200.0,
            0.0,
            AppModule.IxbevoGlider.Junior,
            new Model.Glider[]
            {
                Melraro.Models.Junior.junior,
                Melraro.Models.DiscusCS.discus_cs,
                Melraro.Models.DG1000.Dg1000TwentyMeter,
                Melraro.Models.DG505.Dg505TwentyMeter
            },
            0.0);

        /// <summary>
        /// Each size is looked up from the platform once, when the class initializes, and then
        /// kept. Later changes to the platform's named sizes are not picked up.
        /// </summary>
        internal static readonly FontSize.Value LargeFontSize =
            FontSize.Value.NewSize(Device.GetNamedSize(NamedSize.Large, typeof(Xamarin.Forms.Label)));

        internal static readonly FontSize.Value MediumFontSize =
            FontSize.Value.NewSize(Device.GetNamedSize(NamedSize.Medium, typeof(Xamarin.Forms.Label)));

        internal static readonly FontSize.Value SmallFontSize =
            FontSize.Value.NewSize(Device.GetNamedSize(NamedSize.Small, typeof(Xamarin.Forms.Label)));

        /// <summary>
        /// Init ignores its Unit argument and returns AppModule.initModel together with a command
        /// that dispatches UpdateCG. Because of that command, the centre-of-gravity update runs
        /// once right after startup. Update and view simply pass their arguments on to AppModule.
        /// </summary>
        internal static readonly Fabulous.Program<Unit, AppModule.Model, AppModule.Msg> AppProgram =
            XamarinFormsProgramModule.mkProgram<Unit, AppModule.Model, AppModule.Msg>(
                FuncConvert.FromFunc<Unit, Tuple<AppModule.Model, FSharpList<FSharpFunc<FSharpFunc<AppModule.Msg, Unit>, Unit>>>>(
                    _ => Tuple.Create(AppModule.initModel, Cmd.ofMsg(AppModule.Msg.UpdateCG))),
                FuncConvert.FromFunc<AppModule.Msg, AppModule.Model, Tuple<AppModule.Model, FSharpList<FSharpFunc<FSharpFunc<AppModule.Msg, Unit>, Unit>>>>(
                    (msg, model) => AppModule.update(msg, model)),
                FuncConvert.FromFunc<AppModule.Model, FSharpFunc<AppModule.Msg, Unit>, ViewElement>(
                    (model, dispatch) => AppModule.view(model, dispatch)));
    }
}
