#pragma warning disable 1591

namespace Melraro.Android
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "12.2.8.165")]
	public partial class Resources
	{
		static Resources()
		{
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}

		public Resources()
		{
		}
	}
}

#pragma warning restore 1591
