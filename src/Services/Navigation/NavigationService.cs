using ObviDor.ViewModels.Base;
using ObviDor.Views;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace ObviDor.Services.Navigation
{
    /// <summary>
    /// Shows the view of a view model (ViewModels.XViewModel -> Views.XView), then initializes the
    /// view model with the navigation parameter.
    /// </summary>
    public class NavigationService : INavigationService
    {
        public Task NavigateToAsync<TViewModel>() where TViewModel : ViewModelBase
        {
            return NavigateToAsync(typeof(TViewModel), null);
        }

        public Task NavigateToAsync<TViewModel>(object parameter) where TViewModel : ViewModelBase
        {
            return NavigateToAsync(typeof(TViewModel), parameter);
        }

        public async Task NavigateToAsync(Type viewModelType, object parameter)
        {
            var viewName = viewModelType.FullName.Replace(".ViewModels.", ".Views.").Replace("ViewModel", "View");
            var page = (Page)Activator.CreateInstance(viewModelType.Assembly.GetType(viewName));

            if (page is MainView)
            {
                Application.Current.MainPage = page;
            }
            else if (Application.Current.MainPage is MainView mainView)
            {
                // Home is the root of the detail; every other page is pushed onto it.
                if (page is HomeView)
                    mainView.Detail = new NavigationPage(page);
                else
                    await ((NavigationPage)mainView.Detail).PushAsync(page);

                mainView.IsPresented = false;
            }
            else
            {
                // Before MainView is shown (the first-run settings), the page is the app's main page.
                Application.Current.MainPage = new NavigationPage(page);
            }

            await ((ViewModelBase)page.BindingContext).InitializeAsync(parameter);
        }
    }
}
