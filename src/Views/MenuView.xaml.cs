using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ObviDor.ViewModels.Base;
namespace ObviDor.Views
{
    [global::Xamarin.Forms.Xaml.XamlCompilationAttribute(global::Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public partial class MenuView : global::Xamarin.Forms.ContentPage
    {
        public MenuView()
        {
            // Loads the XAML, including the AutoWireViewModel setting the menu bindings depend on.
            this.InitializeComponent();
        }
    }
}
