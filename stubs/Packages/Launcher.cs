// Stand-in for the device's launcher behind Xamarin.Essentials.Launcher (the served package's
// netstandard build has no device): the stand-in phone has a browser and no other apps, so http
// and https URIs open (printed as "open: …") and any other scheme is not handled.
using System;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public static class Launcher
    {
        public static Task<bool> TryOpenAsync(string uri)
        {
            var scheme = new Uri(uri).Scheme;
            if (scheme != Uri.UriSchemeHttp && scheme != Uri.UriSchemeHttps)
                return Task.FromResult(false);

            Console.WriteLine("open: " + uri);
            return Task.FromResult(true);
        }
    }
}
