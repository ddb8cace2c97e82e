/*
 * The root view model holds the menu view model. On initialization it starts the menu's setup and
 * the navigation to the home screen together.
 */
using ObviDor.ViewModels.Base;
using System.Threading.Tasks;

namespace ObviDor.ViewModels
{
    public class MainViewModel : ViewModelBase
    {
        private MenuViewModel _menuViewModel;
        public MenuViewModel MenuViewModel
        {
            get => _menuViewModel;
            set
            {
                _menuViewModel = value;
                RaisePropertyChanged(() => MenuViewModel);
            }
        }

        public MainViewModel(MenuViewModel menuViewModel)
        {
            _menuViewModel = menuViewModel;
        }

        public override Task InitializeAsync(object navigationData)
        {
            // Both tasks start at once; the menu gets the same navigation data, and the home
            // screen gets none.
            return Task.WhenAll(_menuViewModel.InitializeAsync(navigationData),
                                NavigationService.NavigateToAsync<HomeViewModel>());
        }
    }
}
