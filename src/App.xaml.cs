using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using ObviDor.Helpers;
using ObviDor.Services.Navigation;
using ObviDor.ViewModels;
using ObviDor.ViewModels.Base;
using System.Net.Http;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

[assembly: XamlCompilation(XamlCompilationOptions.Compile)]
namespace ObviDor
{
    public partial class App : Application
    {
        /// <summary>
        /// The phone's launcher starts the app with a plain HttpClient.
        /// </summary>
        public App() : this(new HttpClient())
        {
        }

        public App(HttpClient httpClient)
        {
            InitializeComponent();

            ViewModelLocator.RegisterDependencies(httpClient);
            InitNavigation();
        }

        private void InitNavigation()
        {
            // Until the settings have been saved once, the app opens on them, with the welcome.
            var navigationService = ViewModelLocator.Resolve<INavigationService>();
            if (Settings.SettingsSaved)
                navigationService.NavigateToAsync<MainViewModel>();
            else
                navigationService.NavigateToAsync<UserSettingsViewModel>();
        }

        protected override void OnStart()
        {
            AppCenter.Start("android=00000000-0000-0000-0000-000000000000;ios=00000000-0000-0000-0000-000000000000", typeof(Analytics));
        }
    }
}
