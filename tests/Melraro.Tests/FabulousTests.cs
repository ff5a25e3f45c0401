/*
 * Checks the Fabulous adapters for Xamarin.Forms when called from C#. F# functions are wrapped
 * with FuncConvert and passed to the Core members that create controls, apply attributes, and add
 * or remove event handlers. Each test calls TestDevice.Init first, so Xamarin.Forms is initialised
 * before any control is built.
 */
using System;
using Fabulous;
using Fabulous.XamarinForms;
using Microsoft.FSharp.Core;
using Xamarin.Forms;
using Xunit;
using Core = Fabulous.XamarinForms.Core;

namespace Melraro.Tests
{
    public class FabulousTests
    {
        /// <summary>
        /// Builds a button element the way view code does: an attribute set plus the Button create,
        /// update and attached-property functions, each wrapped as an F# function.
        /// </summary>
        static ViewElement ButtonElement(string text, Color background)
        {
            // A capacity of two matches the two attributes added next.
            AttributesBuilder attribs = new AttributesBuilder(2);
            attribs.Add(ViewAttributes.TextAttribKey, text);
            attribs.Add(ViewAttributes.BackgroundColorAttribKey, background);
            return ViewElement.Create(FuncConvert.FromFunc<Unit, Button>(_ => Core.Button.CreateView()),
                FuncConvert.FromAction<FSharpValueOption<ViewElement>, ViewElement, Button>(Core.Button.UpdateTarget),
                FuncConvert.FromAction<int, FSharpValueOption<ViewElement>, ViewElement, object>(Core.Button.UpdateAttachedProperties), attribs);
        }

        [Fact]
        public void AdaptersCreateAControlAndUpdateItInPlace()
        {
            TestDevice.Init();
            ViewElement first = ButtonElement("One", Color.Red);
            Button button = (Button)first.Create();
            Assert.Equal(("One", Color.Red), (button.Text, button.BackgroundColor));

            ViewElement second = ButtonElement("Two", Color.Red);
            // The control's colour is changed behind the element's back. Both elements carry Red,
            // so the incremental update leaves Green in place while it applies the changed text.
            button.BackgroundColor = Color.Green;
            second.UpdateIncremental(first, button);
            // Only what differs from the previous element is set again.
            Assert.Equal(("Two", Color.Green), (button.Text, button.BackgroundColor));
        }

        [Fact]
        public void EventAdapterPassesTheArgsToTheFunction()
        {
            TestDevice.Init();
            CheckBox checkBox = new CheckBox();
            bool? seen = null;
            // CheckedChangedHandler turns the F# callback into an event handler that hands it the
            // event args, so setting IsChecked passes the new value through.
            checkBox.CheckedChanged += Core.CheckBox.CheckedChangedHandler(FuncConvert.FromAction<CheckedChangedEventArgs>(args => seen = args.Value));
            checkBox.IsChecked = true;
            Assert.True(seen);
        }

        [Fact]
        public void WebViewClosuresAttachAndDetachHandlers()
        {
            TestDevice.Init();
            WebView webView = new WebView();
            int navigated = 0, navigating = 0, back = 0;
            // The handler factory takes a one-argument function that returns the F# callback; this
            // test ignores that argument.
            EventHandler<WebNavigatedEventArgs> onNavigated = new Core.CreateNavigatedHandler().Invoke(
                FuncConvert.FromFunc<object, FSharpFunc<WebNavigatedEventArgs, Unit>>(_ => FuncConvert.FromAction<WebNavigatedEventArgs>(a => navigated++)));
            // The navigating handler is a plain C# delegate, because the adding closure takes an
            // EventHandler directly.
            EventHandler<WebNavigatingEventArgs> onNavigating = (s, a) => navigating++;
            EventHandler onBack = new Core.CreateGoBackRequestedHandler().Invoke(
                FuncConvert.FromFunc<object, FSharpFunc<EventArgs, Unit>>(_ => FuncConvert.FromAction<EventArgs>(a => back++)));
            // Fires each of the three events once: navigated and navigating through the controller
            // interface, and a back request through GoBack.
            void Raise()
            {
                ((IWebViewController)webView).SendNavigated(new WebNavigatedEventArgs(WebNavigationEvent.NewPage, null, "u", WebNavigationResult.Success));
                ((IWebViewController)webView).SendNavigating(new WebNavigatingEventArgs(WebNavigationEvent.NewPage, null, "u"));
                webView.GoBack();
            }

            new Core.AddNavigatedHandler(webView).Invoke(onNavigated);
            new Core.AddNavigatingHandler2(webView).Invoke(onNavigating);
            new Core.AddGoBackRequestedHandler2(webView).Invoke(onBack);
            Raise();
            new Core.RemoveNavigatedHandler(webView).Invoke(onNavigated);
            new Core.RemoveNavigatingHandler(webView).Invoke(onNavigating);
            new Core.RemoveGoBackRequestedHandler(webView).Invoke(onBack);
            // After removal, this second round of events must reach no counter, so each count
            // stays at one.
            Raise();
            Assert.Equal((1, 1, 1), (navigated, navigating, back));
        }
    }
}
