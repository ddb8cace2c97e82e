/*
 * Builds the Autofac container at App start-up and resolves everything from it. Services live as
 * single instances. Every other view model is created new on each resolve, except MenuViewModel.
 * Auto-wiring turns a view's type name into a view model type and resolves that type from the same
 * container.
 */
using Autofac;
using ObviDor.Services.Content;
using ObviDor.Services.Dialog;
using ObviDor.Services.Navigation;
using ObviDor.Services.SchoolDistricts;
using ObviDor.Services.UserSettings;
using System.Net.Http;
using Xamarin.Forms;

namespace ObviDor.ViewModels.Base
{
    /// <summary>
    /// Holds the app's services and view models; a view that sets AutoWireViewModel gets the view
    /// model named after it (Views.XView -> ViewModels.XViewModel) as its BindingContext.
    /// </summary>
    public static class ViewModelLocator
    {
        /// <summary>
        /// Null until RegisterDependencies runs, so Resolve and auto-wiring both fail before then.
        /// </summary>
        private static IContainer _container;

        public static readonly BindableProperty AutoWireViewModelProperty =
            BindableProperty.CreateAttached("AutoWireViewModel", typeof(bool), typeof(ViewModelLocator), default(bool),
                propertyChanged: OnAutoWireViewModelChanged);

        public static bool GetAutoWireViewModel(BindableObject bindable)
        {
            return (bool)bindable.GetValue(AutoWireViewModelProperty);
        }

        public static void SetAutoWireViewModel(BindableObject bindable, bool value)
        {
            bindable.SetValue(AutoWireViewModelProperty, value);
        }

        public static void RegisterDependencies(HttpClient httpClient)
        {
            var builder = new ContainerBuilder();

            // The HttpClient handed to App is shared by each service that takes one, such as
            // PageContentService.
            builder.RegisterInstance(httpClient);
            builder.RegisterType<NavigationService>().As<INavigationService>().SingleInstance();
            builder.RegisterType<DialogService>().As<IDialogService>().SingleInstance();
            builder.RegisterType<PageContentService>().As<IPageContentService>().SingleInstance();
            builder.RegisterType<ApiSchoolDistrictService>().As<ISchoolDistrictService>().SingleInstance();
            builder.RegisterType<UserSettingsService>().As<IUserSettingsService>().SingleInstance();

            // Registers each ViewModelBase subclass in the assembly as itself, with a new instance
            // per resolve. Constructor parameters, as in UserSettingsViewModel, are filled from
            // the services above.
            builder.RegisterAssemblyTypes(typeof(ViewModelBase).Assembly)
                   .Where(type => type.IsSubclassOf(typeof(ViewModelBase)));
            // One menu, shared by MainViewModel and the MenuView it shows (the later registration wins).
            builder.RegisterType<MenuViewModel>().SingleInstance();

            // Calling RegisterDependencies again replaces the container, so single instances
            // resolved earlier are not the ones later resolves return.
            _container = builder.Build();
        }

        public static T Resolve<T>()
        {
            return _container.Resolve<T>();
        }

        private static void OnAutoWireViewModelChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var view = (Element)bindable;
            var viewType = view.GetType();
            // Example: ObviDor.Views.MenuView gives ObviDor.ViewModels.MenuViewModel. If no type
            // has that name, GetType returns null and the resolve below fails.
            var viewModelName = viewType.FullName.Replace(".Views.", ".ViewModels.") + "Model";
            var viewModelType = viewType.Assembly.GetType(viewModelName);

            // Views get a new view model each time, except MenuView, which gets the shared
            // MenuViewModel. NavigationService calls InitializeAsync on this BindingContext right
            // after it creates the page.
            view.BindingContext = _container.Resolve(viewModelType);
        }
    }
}
