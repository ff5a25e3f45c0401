using System;
using Fabulous;
using Fabulous.Maui;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

namespace WebViewTest
{
    /// <summary>
    /// The app module: a WebView that opens a start address, and a label with the last address
    /// the WebView reported reaching.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Module)]
    public static class App
    {
        /// <summary>The address the WebView opens once the program has started.</summary>
        public const string StartAddress = "https://example.com/";

        /// <summary>
        /// Source is the address the WebView shows; Reached is the last address it reported
        /// reaching, empty until it reports one.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.RecordType)]
        public sealed class Model
        {
            public Model(string source, string reached)
            {
                Source = source;
                Reached = reached;
            }

            [CompilationMapping(SourceConstructFlags.Field, 0)]
            public string Source { get; }

            [CompilationMapping(SourceConstructFlags.Field, 1)]
            public string Reached { get; }
        }

        /// <summary>Open: show this address. Navigated: the WebView reached this address.</summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.SumType)]
        public abstract class Msg
        {
            public static class Tags
            {
                public const int Open = 0;
                public const int Navigated = 1;
            }

            internal Msg()
            {
            }

            public int Tag => this is Navigated ? Tags.Navigated : Tags.Open;

            public static Msg NewOpen(string item) => new Open(item);

            public static Msg NewNavigated(string item) => new Navigated(item);

            [Serializable]
            public sealed class Open : Msg
            {
                internal readonly string item;

                internal Open(string item)
                {
                    this.item = item;
                }
            }

            [Serializable]
            public sealed class Navigated : Msg
            {
                internal readonly string item;

                internal Navigated(string item)
                {
                    this.item = item;
                }
            }
        }

        /// <summary>OpenStartPage: open the start address.</summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.SumType)]
        public sealed class CmdMsg
        {
            private CmdMsg()
            {
            }

            public static CmdMsg OpenStartPage { get; } = new CmdMsg();
        }

        /// <summary>
        /// The WebView starts blank and nothing is reached yet; the start address is opened by the
        /// command that OpenStartPage becomes.
        /// </summary>
        [Serializable]
        internal sealed class Initializer : FSharpFunc<Unit, Tuple<Model, FSharpList<CmdMsg>>>
        {
            internal static readonly Initializer Instance = new Initializer();

            internal Initializer()
            {
            }

            public override Tuple<Model, FSharpList<CmdMsg>> Invoke(Unit unitVar)
            {
                return new Tuple<Model, FSharpList<CmdMsg>>(new Model("about:blank", ""), FSharpList<CmdMsg>.Cons(CmdMsg.OpenStartPage, FSharpList<CmdMsg>.Empty));
            }
        }

        [Serializable]
        internal sealed class Updater : OptimizedClosures.FSharpFunc<Msg, Model, Tuple<Model, FSharpList<CmdMsg>>>
        {
            internal static readonly Updater Instance = new Updater();

            internal Updater()
            {
            }

            public override Tuple<Model, FSharpList<CmdMsg>> Invoke(Msg msg, Model model)
            {
                switch (msg.Tag)
                {
                    // Only what the WebView reported changes: its source stays, so it does not
                    // load again.
                    case Msg.Tags.Navigated:
                        return new Tuple<Model, FSharpList<CmdMsg>>(new Model(model.Source, ((Msg.Navigated)msg).item), FSharpList<CmdMsg>.Empty);
                    default:
                        return new Tuple<Model, FSharpList<CmdMsg>>(new Model(((Msg.Open)msg).item, model.Reached), FSharpList<CmdMsg>.Empty);
                }
            }
        }

        /// <summary>The WebView's Navigated event as the message: the address reached.</summary>
        [Serializable]
        internal sealed class NavigatedHandler : FSharpFunc<Microsoft.Maui.Controls.WebNavigatedEventArgs, Msg>
        {
            internal static readonly NavigatedHandler Instance = new NavigatedHandler();

            internal NavigatedHandler()
            {
            }

            public override Msg Invoke(Microsoft.Maui.Controls.WebNavigatedEventArgs args)
            {
                return Msg.NewNavigated(args.Url);
            }
        }

        /// <summary>One page, "WebViewTest": a label with the address reached, then the WebView.</summary>
        [Serializable]
        internal sealed class Viewer : FSharpFunc<Model, WidgetBuilder<Msg, IFabApplication>>
        {
            internal static readonly Viewer Instance = new Viewer();

            internal Viewer()
            {
            }

            public override WidgetBuilder<Msg, IFabApplication> Invoke(Model model)
            {
                return View.Application(View.ContentPage("WebViewTest", View.VStack(
                    View.Label<Msg>(model.Reached),
                    View.WebView(model.Source, NavigatedHandler.Instance))));
            }
        }

        [Serializable]
        internal sealed class CmdHandler : FSharpFunc<CmdMsg, FSharpList<FSharpFunc<FSharpFunc<Msg, Unit>, Unit>>>
        {
            internal static readonly CmdHandler Instance = new CmdHandler();

            internal CmdHandler()
            {
            }

            public override FSharpList<FSharpFunc<FSharpFunc<Msg, Unit>, Unit>> Invoke(CmdMsg cmdMsg)
            {
                // OpenStartPage is the only case.
                return Cmd.ofMsg(Msg.NewOpen(StartAddress));
            }
        }
    }
}
