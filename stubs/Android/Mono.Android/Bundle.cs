// Stand-in for Xamarin.Android (Android.OS.Bundle): not served by NuGet; only what the Android head calls.
namespace Android.OS
{
	public class Bundle
	{
	}
}
