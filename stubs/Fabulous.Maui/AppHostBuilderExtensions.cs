// Stand-in for Fabulous.Maui, which NuGet does not serve: only the members WebViewTest calls.
// Here: UseFabulousApp, which runs the program as the MAUI app.
using System;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Hosting;
using Microsoft.Maui.Hosting;

namespace Fabulous.Maui
{
    public static class AppHostBuilderExtensions
    {
        /// <summary>Makes the program's Application the app's IApplication.</summary>
        public static MauiAppBuilder UseFabulousApp<TModel, TMsg>(this MauiAppBuilder builder, global::Fabulous.Program<Unit, TModel, TMsg, IFabApplication> program)
        {
            return builder.UseMauiApp(_ => Start(program));
        }

        /// <summary>
        /// Mounts the view of the initial model, then runs init's commands. Each dispatched message
        /// goes through update; the new model's view is set on the mounted controls, then update's
        /// commands run.
        /// </summary>
        private static Application Start<TModel, TMsg>(global::Fabulous.Program<Unit, TModel, TMsg, IFabApplication> program)
        {
            Tuple<TModel, FSharpList<FSharpFunc<FSharpFunc<TMsg, Unit>, Unit>>> init = program.Init(null);
            TModel model = init.Item1;
            BindableObject app = null;
            FSharpFunc<TMsg, Unit> dispatch = null;
            void run(FSharpList<FSharpFunc<FSharpFunc<TMsg, Unit>, Unit>> cmd)
            {
                foreach (FSharpFunc<FSharpFunc<TMsg, Unit>, Unit> effect in cmd)
                    effect.Invoke(dispatch);
            }
            dispatch = FuncConvert.FromAction<TMsg>(msg =>
            {
                Tuple<TModel, FSharpList<FSharpFunc<FSharpFunc<TMsg, Unit>, Unit>>> next = program.Update(msg, model);
                model = next.Item1;
                program.View(model).Update(app);
                run(next.Item2);
            });
            app = program.View(model).Mount(dispatch);
            run(init.Item2);
            return (Application)app;
        }
    }
}
