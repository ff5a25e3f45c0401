namespace Fonts
{
	internal static class AppFonts
	{
		internal static class FontConfiguration
		{
			internal static void Invoke(global::Microsoft.Maui.Hosting.IFontCollection fonts)
			{
				// Alias names, not file names, are what screens reference; the calls chain so both
				// faces land in one collection.
				global::Microsoft.Maui.Hosting.FontCollectionExtensions.AddFont(global::Microsoft.Maui.Hosting.FontCollectionExtensions.AddFont(fonts, "OpenSans-Regular.ttf", "OpenSansRegular"), "OpenSans-Semibold.ttf", "OpenSansSemibold");
			}
		}
	}
}
