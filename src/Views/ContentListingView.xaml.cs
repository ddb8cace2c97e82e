/*
 * Xamarin.Forms page whose layout is declared in XAML compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ObviDor.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ContentListingView : ContentPage
	{
		public ContentListingView ()
		{
            // Builds the controls declared in XAML; without this call the page stays empty.
            InitializeComponent();
		}
	}
}
