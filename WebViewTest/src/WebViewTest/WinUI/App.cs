using Microsoft.Maui;
using Microsoft.Maui.Hosting;

namespace WebViewTest.WinUI
{
    /// <summary>The WinUI app, which Program hands to the host.</summary>
    public class App : MauiWinUIApplication
    {
        protected override MauiApp CreateMauiApp()
        {
            return MauiProgram.CreateMauiApp();
        }
    }
}
