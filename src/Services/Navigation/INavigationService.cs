/*
 * Opens the page for a view model type, optionally handing a parameter to that view model's
 * InitializeAsync.
 */
using ObviDor.ViewModels.Base;
using System;
using System.Threading.Tasks;

namespace ObviDor.Services.Navigation
{
    public interface INavigationService
    {
        Task NavigateToAsync<TViewModel>() where TViewModel : ViewModelBase;

        Task NavigateToAsync<TViewModel>(object parameter) where TViewModel : ViewModelBase;

        Task NavigateToAsync(Type viewModelType, object parameter);
    }
}
