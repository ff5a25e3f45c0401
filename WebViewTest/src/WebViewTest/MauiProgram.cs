using Fabulous.Maui;
using Microsoft.Maui.Hosting;

namespace WebViewTest
{
    public static class MauiProgram
    {
        /// <summary>The MAUI app: the Fabulous program as its application, with the app's fonts.</summary>
        public static MauiApp CreateMauiApp()
        {
            MauiAppBuilder builder = MauiApp.CreateBuilder();
            builder.UseFabulousApp(Startup.AppProgram.Program).ConfigureFonts(Fonts.AppFonts.FontConfiguration.Invoke);
            return builder.Build();
        }
    }
}
