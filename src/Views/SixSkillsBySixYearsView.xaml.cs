/*
 * Code-behind for a page whose layout lives only in its XAML.
 */
using ObviDor.ViewModels.Base;
using ObviDor.Helpers;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ObviDor.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SixSkillsBySixYearsView : ContentPage
    {
        public SixSkillsBySixYearsView()
        {
            // Creates the XAML-declared controls, which the page cannot show without this call.
            InitializeComponent();
        }
    }
}
