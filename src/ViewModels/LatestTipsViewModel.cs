/*
 * Records an analytics event each time the latest-tips screen is initialized and loads nothing
 * else.
 */
using System;
using ObviDor.Services.Content;
using ObviDor.ViewModels.Base;
using Microsoft.AppCenter.Analytics;
using System.Threading.Tasks;
using ObviDor.Models;

namespace ObviDor.ViewModels
{
    public class LatestTipsViewModel : ViewModelBase
    {
        public override async Task InitializeAsync(object navigationData)
        {
            await base.InitializeAsync(navigationData);

            Analytics.TrackEvent("The Latest Tips");
        }
    }
}
