namespace ObviDor.Models
{
    /// <summary>
    /// One page of the organisation's site: the title it is listed and shown under, and its URL.
    /// </summary>
    public class ContentPageSource
    {
        public string Title { get; }
        public string Url { get; }

        public ContentPageSource(string title, string url)
        {
            Title = title;
            Url = url;
        }
    }
}
