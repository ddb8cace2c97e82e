/*
 * Builds a fixed two-item listing of age-range pages and immediately navigates to
 * ContentListingViewModel with it. This screen therefore leads straight to the generic listing.
 */
using ObviDor.Models;
using ObviDor.ViewModels.Base;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ObviDor.ViewModels
{
    public class LiteracyByAgeViewModel : ViewModelBase
    {
        public override async Task InitializeAsync(object navigationData)
        {
            await base.InitializeAsync(navigationData);

            var content = new List<ContentPageSource>();
            content.Add(new ContentPageSource("0-3 Years", "https://btr.example/literacy-by-age/0-3-years/"));
            content.Add(new ContentPageSource("3-5 Years", "https://btr.example/literacy-by-age/3-5-years/"));

            // The title given here becomes ContentListingViewModel.Title.
            await NavigationService.NavigateToAsync<ContentListingViewModel>(new ContentPageListing("Literacy By Age", content));
        }
    }
}
