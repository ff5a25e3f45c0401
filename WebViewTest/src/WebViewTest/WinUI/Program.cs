/*
 * Windows entry point that hands its arguments and the App type to a shared startup Main.
 */
using System;

namespace WebViewTest.WinUI;

public static class Program
{
	[STAThread]
	public static int Main(string[] args)
	{
		FSharp.Maui.WinUICompat.Program.Main(args, typeof(App));
		return 0;
	}
}
