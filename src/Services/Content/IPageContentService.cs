/*
 * Fetches the HTML text of a page by its URL.
 */
using System.Threading.Tasks;

namespace ObviDor.Services.Content
{
    public interface IPageContentService
    {
        Task<string> GetPageHtml(string url);
    }
}
