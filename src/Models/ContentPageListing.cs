using System.Collections.Generic;

namespace ObviDor.Models
{
    /// <summary>
    /// A titled list of content pages, shown by ContentListingViewModel.
    /// </summary>
    public class ContentPageListing
    {
        public string Title { get; }
        public List<ContentPageSource> Content { get; }

        public ContentPageListing(string title, List<ContentPageSource> content)
        {
            Title = title;
            Content = content;
        }
    }
}
