// Stand-in for the phone platform's services that Xamarin.Forms asks for (no phone runs here):
// one main thread, which is the caller's, a light theme, named font sizes, the loaded assemblies,
// no system resources, and the application's properties kept in memory. Nothing else is provided.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace ObviDor.Host
{
    public class PlatformServices : IPlatformServices, ISystemResourcesProvider, IDeserializer
    {
        private IDictionary<string, object> _properties = new Dictionary<string, object>();

        public bool IsInvokeRequired => false;

        public OSAppTheme RequestedTheme => OSAppTheme.Light;

        public string RuntimePlatform => Device.Android;

        /// <summary>
        /// Runs the action before returning, whereas Xamarin.Forms on a phone queues it on the main
        /// thread to run later.
        /// </summary>
        public void BeginInvokeOnMainThread(Action action)
        {
            action();
        }

        public Assembly[] GetAssemblies()
        {
            return AppDomain.CurrentDomain.GetAssemblies();
        }

        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
        {
            switch (size)
            {
                case NamedSize.Micro: return 10;
                case NamedSize.Small: return 12;
                case NamedSize.Medium: return 16;
                case NamedSize.Large: return 20;
                default: return 14;
            }
        }

        public IResourceDictionary GetSystemResources()
        {
            return new ResourceDictionary();
        }

        public Task<IDictionary<string, object>> DeserializePropertiesAsync()
        {
            return Task.FromResult<IDictionary<string, object>>(new Dictionary<string, object>(_properties));
        }

        public Task SerializePropertiesAsync(IDictionary<string, object> properties)
        {
            _properties = new Dictionary<string, object>(properties);
            return Task.CompletedTask;
        }

        public Ticker CreateTicker() => throw new NotSupportedException();
        public string GetHash(string input) => throw new NotSupportedException();
        public string GetMD5Hash(string input) => throw new NotSupportedException();
        public Color GetNamedColor(string name) => throw new NotSupportedException();
        public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => throw new NotSupportedException();
        public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException();
        public void OpenUriAction(Uri uri) => throw new NotSupportedException();
        /// <summary>
        /// Throws in this stub, while a phone platform schedules the callback to repeat.
        /// </summary>
        public void StartTimer(TimeSpan interval, Func<bool> callback) => throw new NotSupportedException();
        public void QuitApplication() => throw new NotSupportedException();
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => throw new NotSupportedException();
    }
}
