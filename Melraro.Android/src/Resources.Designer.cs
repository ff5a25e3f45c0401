#pragma warning disable 1591

namespace Melraro.Android
{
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
