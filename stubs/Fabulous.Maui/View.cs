// Stand-in for Fabulous.Maui, which NuGet does not serve: only the members WebViewTest calls.
// Here: the widget description and the View builders WebViewTest's view uses, each making a real
// Microsoft.Maui.Controls object and updating it in place.
using System;
using Microsoft.FSharp.Core;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Controls = Microsoft.Maui.Controls;

namespace Fabulous
{
    /// <summary>
    /// What a view says of one control. Mount makes the control, its children and its event
    /// handlers (which dispatch messages); Update sets this description's values on a control that
    /// Mount made from a description of the same kind.
    /// </summary>
    public sealed class WidgetBuilder<TMsg, TMarker>
    {
        internal readonly Func<FSharpFunc<TMsg, Unit>, BindableObject> Mount;
        internal readonly Action<BindableObject> Update;

        internal WidgetBuilder(Func<FSharpFunc<TMsg, Unit>, BindableObject> mount, Action<BindableObject> update)
        {
            Mount = mount;
            Update = update;
        }
    }
}

namespace Fabulous.Maui
{
    public interface IFabApplication { }
    public interface IFabContentPage { }
    public interface IFabView { }

    public static class View
    {
        public static WidgetBuilder<TMsg, IFabApplication> Application<TMsg>(WidgetBuilder<TMsg, IFabContentPage> mainPage)
        {
            return new WidgetBuilder<TMsg, IFabApplication>(
                dispatch => new FabApplication((Page)mainPage.Mount(dispatch)),
                app => mainPage.Update(((FabApplication)app).Page));
        }

        public static WidgetBuilder<TMsg, IFabContentPage> ContentPage<TMsg>(string title, WidgetBuilder<TMsg, IFabView> content)
        {
            return new WidgetBuilder<TMsg, IFabContentPage>(
                dispatch => new Controls.ContentPage { Title = title, Content = (Controls.View)content.Mount(dispatch) },
                page =>
                {
                    ((Controls.ContentPage)page).Title = title;
                    content.Update(((Controls.ContentPage)page).Content);
                });
        }

        public static WidgetBuilder<TMsg, IFabView> VStack<TMsg>(params WidgetBuilder<TMsg, IFabView>[] children)
        {
            return new WidgetBuilder<TMsg, IFabView>(
                dispatch =>
                {
                    VerticalStackLayout stack = new VerticalStackLayout();
                    foreach (WidgetBuilder<TMsg, IFabView> child in children)
                        stack.Add((IView)child.Mount(dispatch));
                    return stack;
                },
                stack =>
                {
                    for (int i = 0; i < children.Length; i++)
                        children[i].Update((BindableObject)((VerticalStackLayout)stack)[i]);
                });
        }

        public static WidgetBuilder<TMsg, IFabView> Label<TMsg>(string text)
        {
            return new WidgetBuilder<TMsg, IFabView>(
                _ => new Controls.Label { Text = text },
                label => ((Controls.Label)label).Text = text);
        }

        /// <summary>
        /// A WebView showing source; each Navigated event dispatches onNavigated of its arguments.
        /// The source is set again only when it changes, as setting it makes a web engine load it.
        /// </summary>
        public static WidgetBuilder<TMsg, IFabView> WebView<TMsg>(string source, FSharpFunc<WebNavigatedEventArgs, TMsg> onNavigated)
        {
            return new WidgetBuilder<TMsg, IFabView>(
                dispatch =>
                {
                    Controls.WebView webView = new Controls.WebView { Source = source };
                    webView.Navigated += (_, args) => dispatch.Invoke(onNavigated.Invoke(args));
                    return webView;
                },
                webView =>
                {
                    if (((UrlWebViewSource)((Controls.WebView)webView).Source).Url != source)
                        ((Controls.WebView)webView).Source = source;
                });
        }
    }

    /// <summary>The Application a view's Application makes: its window shows the view's page.</summary>
    internal sealed class FabApplication : Controls.Application
    {
        internal readonly Page Page;

        internal FabApplication(Page page)
        {
            Page = page;
        }

        protected override Window CreateWindow(IActivationState activationState)
        {
            return new Window(Page);
        }
    }
}
