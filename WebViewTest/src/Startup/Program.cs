/*
 * Builds the app's single Fabulous MAUI program once, in the static constructor, combining the
 * app's initializer, updater, viewer and command handler; the program takes no startup argument.
 */
using System.Diagnostics;
using Microsoft.FSharp.Core;

namespace Startup;

internal static class AppProgram
{
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	internal static readonly global::Fabulous.Program<Unit, WebViewTest.App.Model, WebViewTest.App.Msg, global::Fabulous.Maui.IFabApplication> Program;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	internal static int Version;
	static AppProgram()
	{
		// Updates produce command messages, and the command handler turns those messages into
		// commands that dispatch further messages.
		Program = global::Fabulous.Maui.Program.statefulWithCmdMsg<Unit, WebViewTest.App.Model, WebViewTest.App.CmdMsg, WebViewTest.App.Msg, global::Fabulous.Maui.IFabApplication>(WebViewTest.App.Initializer.Instance, WebViewTest.App.Updater.Instance, WebViewTest.App.Viewer.Instance, WebViewTest.App.CmdHandler.Instance);
	}
}
