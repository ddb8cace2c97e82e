// Stand-in for the organisation's site (btr.example): answers GETs from the files under
// stubs/site/, by path ("…/" serves "…/index.html"), and 404 for anything else.
using System.IO;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace ObviDor.Host
{
    public class Site : HttpMessageHandler
    {
        private readonly string _root;

        public Site(string root)
        {
            _root = root;
        }

        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            var path = request.RequestUri.AbsolutePath;
            if (path.EndsWith("/"))
                path += "index.html";
            var file = Path.Combine(_root, path.TrimStart('/'));

            var response = new HttpResponseMessage(HttpStatusCode.NotFound);
            if (request.Method == HttpMethod.Get && request.RequestUri.Host == "btr.example" && File.Exists(file))
                response = new HttpResponseMessage(HttpStatusCode.OK) { Content = new ByteArrayContent(File.ReadAllBytes(file)) };
            return Task.FromResult(response);
        }
    }
}
