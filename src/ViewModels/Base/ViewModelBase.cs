/*
 * Base for the app's view models. Each one takes the dialog and navigation services from the
 * container when it is constructed. It raises PropertyChanged from a lambda that names the
 * property, and it offers an InitializeAsync hook that does nothing unless it is overridden.
 */
using ObviDor.Services.Dialog;
using ObviDor.Services.Navigation;
using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace ObviDor.ViewModels.Base
{
    public abstract class ViewModelBase : INotifyPropertyChanged
    {
        protected readonly IDialogService DialogService;
        protected readonly INavigationService NavigationService;

        private bool _isBusy;

        public bool IsBusy
        {
            get { return _isBusy; }
            // The event is raised on every set, even when the value is unchanged.
            set { _isBusy = value; RaisePropertyChanged(() => IsBusy); }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected ViewModelBase()
        {
            // These resolves need ViewModelLocator.RegisterDependencies to have run first; before
            // that the container is null and construction throws.
            DialogService = ViewModelLocator.Resolve<IDialogService>();
            NavigationService = ViewModelLocator.Resolve<INavigationService>();
        }

        /// <summary>
        /// Called by the navigation service once the view model's view is shown, with the
        /// navigation parameter.
        /// </summary>
        public virtual Task InitializeAsync(object navigationData)
        {
            return Task.CompletedTask;
        }

        protected void RaisePropertyChanged<T>(Expression<Func<T>> property)
        {
            // The lambda must be a plain member access such as () => IsBusy, whose member name
            // becomes the event's property name. Any other body makes this cast throw.
            var name = ((MemberExpression)property.Body).Member.Name;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }
    }
}
