using ObviDor.Models;
using ObviDor.ViewModels.Base;
using System.Threading.Tasks;

namespace ObviDor.ViewModels
{
    public class ResourcesInSpanishViewModel : ViewModelBase
    {
        public override async Task InitializeAsync(object navigationData)
        {
            await base.InitializeAsync(navigationData);

            // A single page: it is opened straight away, with no listing.
            await NavigationService.NavigateToAsync<ContentViewModel>(new ContentPageSource("Recursos en Español", "https://btr.example/recursos-en-espanol/"));
        }
    }
}
