/*
 * Shows one web page's HTML for a ContentPageSource received as navigation data, as sent from
 * ContentListingViewModel. It sets the title first and logs it as an analytics event, then fetches
 * the HTML through IPageContentService and exposes it through Html.
 */
using ObviDor.Models;
using ObviDor.Services.Content;
using ObviDor.ViewModels.Base;
using Microsoft.AppCenter.Analytics;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace ObviDor.ViewModels
{
    public class ContentViewModel : ViewModelBase
    {
        private string _title;

        public string Title
        {
            get { return _title; }
            set { _title = value; RaisePropertyChanged(() => Title); }
        }

        private string _html;

        public string Html
        {
            get { return _html; }
            set { _html = value; RaisePropertyChanged(() => Html); }
        }

        private readonly IPageContentService _pageContentService;

        public ContentViewModel(IPageContentService pageContentService)
        {
            _pageContentService = pageContentService;
        }

        public override async Task InitializeAsync(object navigationData)
        {
            await base.InitializeAsync(navigationData);

            // Navigation data must be a ContentPageSource, because any other value makes item
            // null.
            var item = navigationData as ContentPageSource;
            Title = item.Title;

            IsBusy = true;
            Analytics.TrackEvent(Title);
            // IsBusy stays true until this fetch ends; a page that can't be fetched says so in a toast.
            try
            {
                Html = await _pageContentService.GetPageHtml(item.Url);
            }
            catch (HttpRequestException)
            {
                // Only HttpRequestException is caught here, and Html keeps its previous value when
                // the fetch fails.
                DialogService.ShowToast("Cannot open this page");
            }
            finally
            {
                IsBusy = false;
            }
        }
    }
}
