// Stand-in for Xamarin.Forms.Platform.Android (FormsAppCompatActivity): not served by NuGet; only what the Android head calls.
// Nothing is rendered: the device reads the pages of Application.Current.
using Android.App;

namespace Xamarin.Forms.Platform.Android
{
	public class FormsAppCompatActivity : Activity
	{
		protected void LoadApplication(Application application) => Application.SetCurrentApplication(application);
	}
}
