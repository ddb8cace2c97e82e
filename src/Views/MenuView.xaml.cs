/*
 * Code-behind for a XAML-defined page, compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ObviDor.ViewModels.Base;
namespace ObviDor.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MenuView : ContentPage
    {
        public MenuView()
        {
            // Builds the controls declared in the XAML.
            InitializeComponent();
        }
    }
}
