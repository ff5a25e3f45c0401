// Stand-in for Fabulous.XamarinForms' program runner (0.5x), which NuGet does not serve: mkProgram
// and run, as this program calls them. run renders the view into the application's MainPage and,
// for each dispatched message, runs update and its commands and updates the controls in place.
using System;
using System.Collections.Generic;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Xamarin.Forms;

namespace Fabulous.XamarinForms
{
    public static class XamarinFormsProgramModule
    {
        public static Program<TArg, TModel, TMsg> mkProgram<TArg, TModel, TMsg>(
            FSharpFunc<TArg, Tuple<TModel, FSharpList<FSharpFunc<FSharpFunc<TMsg, Unit>, Unit>>>> init,
            FSharpFunc<TMsg, FSharpFunc<TModel, Tuple<TModel, FSharpList<FSharpFunc<FSharpFunc<TMsg, Unit>, Unit>>>>> update,
            FSharpFunc<TModel, FSharpFunc<FSharpFunc<TMsg, Unit>, ViewElement>> view)
        {
            return new Program<TArg, TModel, TMsg>(init, update, view);
        }

        public static void run<TModel, TMsg>(Application app, Program<Unit, TModel, TMsg> program)
        {
            Queue<TMsg> queue = new Queue<TMsg>();
            bool running = false;
            TModel model = default;
            ViewElement view = null;
            FSharpFunc<TMsg, Unit> dispatch = null;

            void Render()
            {
                ViewElement next = FSharpFunc<TModel, FSharpFunc<TMsg, Unit>>.InvokeFast(program.View, model, dispatch);
                if (view != null && app.MainPage != null && view.TargetType == next.TargetType)
                    next.UpdateIncremental(view, app.MainPage);
                else
                    app.MainPage = (Page)next.Create();
                view = next;
            }

            // Messages sent while one is handled (by a command or by a control the update touched)
            // wait in the queue, so update never runs inside itself.
            void Step(Tuple<TModel, FSharpList<FSharpFunc<FSharpFunc<TMsg, Unit>, Unit>>> result)
            {
                running = true;
                try
                {
                    while (result != null || queue.Count > 0)
                    {
                        result ??= FSharpFunc<TMsg, TModel>.InvokeFast(program.Update, queue.Dequeue(), model);
                        model = result.Item1;
                        Render();
                        foreach (FSharpFunc<FSharpFunc<TMsg, Unit>, Unit> cmd in result.Item2)
                            cmd.Invoke(dispatch);
                        result = null;
                    }
                }
                finally
                {
                    running = false;
                }
            }

            dispatch = FuncConvert.FromAction<TMsg>(msg =>
            {
                queue.Enqueue(msg);
                if (!running)
                    Step(null);
            });
            Step(program.Init.Invoke(null));
        }
    }
}
