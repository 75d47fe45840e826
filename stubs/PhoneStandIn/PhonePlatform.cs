// Stand-in for the phone's platform: the platform services and system resources that
// Xamarin.Forms asks of the phone before an Application can be created. Not a renderer.
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace PhoneStandIn
{
    public class PhonePlatform : IPlatformServices, ISystemResourcesProvider
    {
        /// <summary>Sets the platform services and registers the system resources, once.</summary>
        public static void Init()
        {
            if (platform == null)
            {
                platform = new PhonePlatform();
                Device.PlatformServices = platform;
                DependencyService.RegisterSingleton<ISystemResourcesProvider>(platform);
            }
        }

        static PhonePlatform platform;

        public bool IsInvokeRequired => false;

        public OSAppTheme RequestedTheme => OSAppTheme.Unspecified;

        public string RuntimePlatform => "StandIn";

        // There is one thread: main-thread calls run at once.
        public void BeginInvokeOnMainThread(Action action) => action();

        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
        {
            switch (size)
            {
                case NamedSize.Micro: return 10;
                case NamedSize.Small: case NamedSize.Caption: return 12;
                case NamedSize.Medium: return 17;
                case NamedSize.Large: return 22;
                case NamedSize.Title: return 24;
                default: return 14;
            }
        }

        public Color GetNamedColor(string name) => Color.Default;

        /// <summary>
        /// Every view measures as zero size here, while a real platform measures its native
        /// control.
        /// </summary>
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest(Size.Zero);

        public IResourceDictionary GetSystemResources() => new ResourceDictionary();

        public Ticker CreateTicker() => throw new NotSupportedException("no animations on the stand-in");

        public string GetHash(string input) => throw new NotSupportedException();

        public string GetMD5Hash(string input) => throw new NotSupportedException();

        public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => throw new NotSupportedException();

        public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException();

        public void OpenUriAction(Uri uri) => throw new NotSupportedException();

        public void StartTimer(TimeSpan interval, Func<bool> callback) => throw new NotSupportedException();

        /// <summary>
        /// Quitting does nothing here, while a real platform closes the app.
        /// </summary>
        public void QuitApplication()
        {
        }
    }
}
