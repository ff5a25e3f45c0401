// Stand-in for Xamarin.Android (Android.App.Activity): not served by NuGet; only what the Android head and the device call.
using Android.OS;

namespace Android.App
{
	public class Activity
	{
		protected virtual void OnCreate(Bundle savedInstanceState)
		{
		}

		// What Android does when it starts the activity.
		internal void PerformCreate(Bundle savedInstanceState) => OnCreate(savedInstanceState);
	}
}
