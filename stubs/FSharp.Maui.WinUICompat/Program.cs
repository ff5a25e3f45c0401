// Stand-in for FSharp.Maui.WinUICompat, which NuGet does not serve, and for the WinUI host its
// Program.Main starts, which does not run here: the window's page is printed as text, and the
// web engine's reports are read as commands from standard input.
using System;
using System.Linq;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Dispatching;

namespace FSharp.Maui.WinUICompat
{
    public static class Program
    {
        /// <summary>
        /// Starts the app of appType and shows its window's page. Then, one command a line:
        /// "navigate URL" (the web engine reports that the WebView reached URL), after which the
        /// page is shown again; "quit" or the end of input ends.
        /// </summary>
        public static void Main(string[] args, Type appType)
        {
            DispatcherProvider.SetCurrent(new ImmediateDispatcher());
            MauiWinUIApplication app = (MauiWinUIApplication)Activator.CreateInstance(appType);
            Page page = ((Window)app.Launch()).Page;
            Print(page);
            string line;
            while ((line = Console.In.ReadLine()) != null && line != "quit")
            {
                if (line.StartsWith("navigate "))
                {
                    string url = line.Substring("navigate ".Length);
                    WebView webView = page.GetVisualTreeDescendants().OfType<WebView>().First();
                    ((IWebViewController)webView).SendNavigated(new WebNavigatedEventArgs(
                        WebNavigationEvent.NewPage, new UrlWebViewSource { Url = url }, url, WebNavigationResult.Success));
                }
                Print(page);
            }
        }

        /// <summary>The page's title, then its labels and web views in tree order.</summary>
        private static void Print(Page page)
        {
            Console.Out.WriteLine(page.Title);
            foreach (IVisualTreeElement element in page.GetVisualTreeDescendants())
            {
                if (element is Label label)
                    Console.Out.WriteLine("  Label: " + label.Text);
                else if (element is WebView webView)
                    Console.Out.WriteLine("  WebView: " + ((UrlWebViewSource)webView.Source).Url);
            }
        }

        /// <summary>The UI thread's dispatcher: runs each action at once on the calling thread.</summary>
        private sealed class ImmediateDispatcher : IDispatcherProvider, IDispatcher
        {
            public bool IsDispatchRequired => false;

            public IDispatcher GetForCurrentThread() => this;

            public bool Dispatch(Action action)
            {
                action();
                return true;
            }

            public bool DispatchDelayed(TimeSpan delay, Action action) => throw new NotSupportedException();

            public IDispatcherTimer CreateTimer() => throw new NotSupportedException();
        }
    }
}
