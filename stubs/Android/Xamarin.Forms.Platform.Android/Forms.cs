// Stand-in for Xamarin.Forms.Platform.Android (Xamarin.Forms.Forms.Init): not served by NuGet; only what the Android head calls.
// Makes Xamarin.Forms run without a platform: a headless IPlatformServices and an empty set of system resources.
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.OS;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms
{
	public static class Forms
	{
		public static void Init(Activity activity, Bundle bundle)
		{
			Device.PlatformServices = new PlatformServices();
			DependencyService.RegisterSingleton<ISystemResourcesProvider>(new SystemResourcesProvider());
		}

		sealed class SystemResourcesProvider : ISystemResourcesProvider
		{
			public IResourceDictionary GetSystemResources() => new ResourceDictionary();
		}

		sealed class PlatformServices : IPlatformServices
		{
			public bool IsInvokeRequired => false;

			public OSAppTheme RequestedTheme => OSAppTheme.Unspecified;

			public string RuntimePlatform => Device.Android;

			/// <summary>
			/// Runs the action at once on the calling thread, where Xamarin.Forms on Android posts
			/// it to the main looper.
			/// </summary>
			public void BeginInvokeOnMainThread(Action action) => action();

			/// <summary>
			/// Gives no assemblies, where Xamarin.Forms on Android returns those loaded in the app
			/// domain.
			/// </summary>
			public Assembly[] GetAssemblies() => Array.Empty<Assembly>();

			public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => size switch
			{
				NamedSize.Micro => 10,
				NamedSize.Small => 14,
				NamedSize.Medium => 17,
				NamedSize.Large => 22,
				NamedSize.Body => 16,
				NamedSize.Header => 96,
				NamedSize.Title => 24,
				NamedSize.Subtitle => 16,
				NamedSize.Caption => 12,
				_ => 14,
			};

			public Color GetNamedColor(string name) => Color.Default;

			public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => default;

			public Ticker CreateTicker() => throw new NotSupportedException();

			public string GetHash(string input) => throw new NotSupportedException();

			public string GetMD5Hash(string input) => throw new NotSupportedException();

			public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => throw new NotSupportedException();

			public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException();

			public void OpenUriAction(Uri uri) => throw new NotSupportedException();

			public void StartTimer(TimeSpan interval, Func<bool> callback) => throw new NotSupportedException();

			public void QuitApplication() => throw new NotSupportedException();
		}
	}
}
