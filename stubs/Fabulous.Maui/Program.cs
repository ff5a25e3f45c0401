// Stand-in for Fabulous.Maui, which NuGet does not serve: only the members WebViewTest calls.
// Here: the program value, Cmd.ofMsg and Program.statefulWithCmdMsg.
using System;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

namespace Fabulous
{
    /// <summary>
    /// An Elmish program: init and update give the model and the commands (each command runs with
    /// dispatch), view describes the controls of a model.
    /// </summary>
    public sealed class Program<TArg, TModel, TMsg, TMarker>
    {
        internal readonly Func<TArg, Tuple<TModel, FSharpList<FSharpFunc<FSharpFunc<TMsg, Unit>, Unit>>>> Init;
        internal readonly Func<TMsg, TModel, Tuple<TModel, FSharpList<FSharpFunc<FSharpFunc<TMsg, Unit>, Unit>>>> Update;
        internal readonly Func<TModel, WidgetBuilder<TMsg, TMarker>> View;

        internal Program(
            Func<TArg, Tuple<TModel, FSharpList<FSharpFunc<FSharpFunc<TMsg, Unit>, Unit>>>> init,
            Func<TMsg, TModel, Tuple<TModel, FSharpList<FSharpFunc<FSharpFunc<TMsg, Unit>, Unit>>>> update,
            Func<TModel, WidgetBuilder<TMsg, TMarker>> view)
        {
            Init = init;
            Update = update;
            View = view;
        }
    }

    public static class Cmd
    {
        /// <summary>The command that dispatches msg.</summary>
        public static FSharpList<FSharpFunc<FSharpFunc<TMsg, Unit>, Unit>> ofMsg<TMsg>(TMsg msg)
        {
            return ListModule.Singleton(FuncConvert.FromAction<FSharpFunc<TMsg, Unit>>(dispatch => dispatch.Invoke(msg)));
        }
    }
}

namespace Fabulous.Maui
{
    public static class Program
    {
        /// <summary>
        /// A program whose init and update emit CmdMsg values; mapCmd turns each into the command
        /// that runs.
        /// </summary>
        public static global::Fabulous.Program<TArg, TModel, TMsg, TMarker> statefulWithCmdMsg<TArg, TModel, TCmdMsg, TMsg, TMarker>(
            FSharpFunc<TArg, Tuple<TModel, FSharpList<TCmdMsg>>> init,
            FSharpFunc<TMsg, FSharpFunc<TModel, Tuple<TModel, FSharpList<TCmdMsg>>>> update,
            FSharpFunc<TModel, WidgetBuilder<TMsg, TMarker>> view,
            FSharpFunc<TCmdMsg, FSharpList<FSharpFunc<FSharpFunc<TMsg, Unit>, Unit>>> mapCmd)
        {
            Tuple<TModel, FSharpList<FSharpFunc<FSharpFunc<TMsg, Unit>, Unit>>> map(Tuple<TModel, FSharpList<TCmdMsg>> result) =>
                Tuple.Create(result.Item1, ListModule.Collect(mapCmd, result.Item2));
            return new global::Fabulous.Program<TArg, TModel, TMsg, TMarker>(
                arg => map(init.Invoke(arg)),
                (msg, model) => map(FSharpFunc<TMsg, TModel>.InvokeFast(update, msg, model)),
                view.Invoke);
        }
    }
}
