// Stand-in for Xamarin.Android (Android.App.ActivityAttribute): not served by NuGet; only what the Android head declares.
using System;

namespace Android.App
{
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ActivityAttribute : Attribute
	{
		public string Label { get; set; }

		public bool MainLauncher { get; set; }
	}
}
