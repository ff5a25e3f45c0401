// Stand-in for Microsoft.Maui.MauiWinUIApplication, the WinUI-only base of a MAUI app's WinUI
// App, which WinUI brings and which does not run here: only what WebViewTest's App and the host
// stand-in use.
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Hosting;

namespace Microsoft.Maui
{
    public abstract class MauiWinUIApplication
    {
        protected abstract MauiApp CreateMauiApp();

        /// <summary>
        /// What WinUI's launch does: builds the MauiApp, takes its IApplication and creates the
        /// application's window.
        /// </summary>
        internal IWindow Launch()
        {
            MauiApp mauiApp = CreateMauiApp();
            IApplication application = mauiApp.Services.GetRequiredService<IApplication>();
            return application.CreateWindow(new ActivationState(new MauiContext(mauiApp.Services)));
        }
    }
}
