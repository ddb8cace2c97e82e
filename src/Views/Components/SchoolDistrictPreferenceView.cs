/*
 * Builds one district's row, which edits the view model's chosen list in place as its switch is
 * toggled.
 */
using ObviDor.ViewModels;
using Xamarin.Forms;

namespace ObviDor.Views.Components
{
    /// <summary>
    /// One school district: its name, and a switch that chooses it in the view model.
    /// </summary>
    public class SchoolDistrictPreferenceView : StackLayout
    {
        public SchoolDistrictPreferenceView(string district, UserSettingsViewModel viewModel)
        {
            Orientation = StackOrientation.Horizontal;

            // The chosen list must be filled before the row is built. Because the handler is
            // attached only after this state is set, building the row adds nothing to the list.
            var chosen = new Switch { IsToggled = viewModel.ChosenSchoolDistricts.Contains(district) };
            chosen.Toggled += (sender, e) =>
            {
                if (e.Value)
                    viewModel.ChosenSchoolDistricts.Add(district);
                else
                    viewModel.ChosenSchoolDistricts.Remove(district);
            };

            Children.Add(new Label { Text = district, HorizontalOptions = LayoutOptions.StartAndExpand, VerticalOptions = LayoutOptions.Center });
            Children.Add(chosen);
        }
    }
}
