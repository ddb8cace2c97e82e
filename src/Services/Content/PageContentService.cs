/*
 * Fetches a page's HTML with the shared HttpClient. GetStringAsync faults the returned task on a
 * non-success status.
 */
using System.Net.Http;
using System.Threading.Tasks;

namespace ObviDor.Services.Content
{
    public class PageContentService : IPageContentService
    {
        private readonly HttpClient _httpClient;

        public PageContentService(HttpClient httpClient)
        {
            _httpClient = httpClient;
        }

        public Task<string> GetPageHtml(string url)
        {
            return _httpClient.GetStringAsync(url);
        }
    }
}
