/*
 * Shows a titled list of content pages received as navigation data and opens the chosen page in
 * ContentViewModel. Content and Title stay empty until InitializeAsync fills them from the
 * ContentPageListing.
 */
using ObviDor.Models;
using ObviDor.ViewModels.Base;
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace ObviDor.ViewModels
{
    public class ContentListingViewModel : ViewModelBase
    {
        private ObservableCollection<ContentPageSource> _content;

        public ObservableCollection<ContentPageSource> Content
        {
            get { return _content; }
            set { _content = value; RaisePropertyChanged(() => Content); }
        }

        private string _title;

        public string Title
        {
            get { return _title; }
            set { _title = value; RaisePropertyChanged(() => Title); }
        }

        /// <summary>
        /// Each read builds a new Command, which passes the selected ContentPageSource unchanged as
        /// ContentViewModel's navigation data.
        /// </summary>
        public ICommand ItemSelectedCommand => new Command<ContentPageSource>(SelectListingItemAsync);

        public override async Task InitializeAsync(object navigationData)
        {
            await base.InitializeAsync(navigationData);

            // The as cast gives null for any other type, so callers must pass a
            // ContentPageListing.
            var data = navigationData as ContentPageListing;
            Content = new ObservableCollection<ContentPageSource>(data.Content);
            RaisePropertyChanged(() => Content);

            Title = data.Title;
        }

        private async void SelectListingItemAsync(ContentPageSource item)
        {
            await NavigationService.NavigateToAsync<ContentViewModel>(item);
        }
    }
}
