// Stand-in for Xamarin.Android (Android.Runtime.ResourceIdManager): not served by NuGet; only what the aapt-generated Resources call.
// No resource ids are rewritten here, so updating them does nothing.
namespace Android.Runtime
{
	public static class ResourceIdManager
	{
		public static void UpdateIdValues()
		{
		}
	}
}
