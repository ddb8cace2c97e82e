/*
 * Rebuilds the page's school district preference rows whenever the view model reports a change to
 * SchoolDistricts, giving each row its district and the shared view model.
 */
using System.ComponentModel;
using ObviDor.ViewModels;
using ObviDor.ViewModels.Base;
using ObviDor.Views.Components;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ObviDor.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class UserSettingsView : ContentPage
    {
        public UserSettingsView()
        {
            InitializeComponent();

            var viewModel = BindingContext as UserSettingsViewModel;

            viewModel.PropertyChanged += ViewModelOnPropertyChanged;
        }

        private void ViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Changes to any other property leave the rows as they are.
            if (e.PropertyName != nameof(UserSettingsViewModel.SchoolDistricts))
                return;

            var viewModel = (UserSettingsViewModel) sender;

            // Clearing first stops rows from the previous list piling up beside the new ones.
            schoolDistrictsStack.Children.Clear();

            foreach (var district in viewModel.SchoolDistricts)
                schoolDistrictsStack.Children.Add(new SchoolDistrictPreferenceView(district, viewModel));
        }

    }
}
