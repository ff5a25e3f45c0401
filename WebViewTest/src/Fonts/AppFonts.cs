/*
 * Registers the two OpenSans font files with MAUI, each under a short alias.
 */
using Microsoft.Maui.Hosting;

namespace Fonts
{
	internal static class AppFonts
	{
		internal static class FontConfiguration
		{
			internal static void Invoke(IFontCollection fonts)
			{
				// AddFont returns the collection, so the registrations chain.
				fonts.AddFont("OpenSans-Regular.ttf", "OpenSansRegular").AddFont("OpenSans-Semibold.ttf", "OpenSansSemibold");
			}
		}
	}
}
