/*
 * A Xamarin.Forms page whose XAML layout is compiled at build time.
 */
namespace ObviDor.Views {
    
    
    [global::Xamarin.Forms.Xaml.XamlCompilationAttribute(global::Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public partial class HomeView : global::Xamarin.Forms.ContentPage {
        
        public HomeView() {
            // Builds the controls declared in the page's XAML; without this call the page stays
            // empty.
            this.InitializeComponent();
        }
    }
}
