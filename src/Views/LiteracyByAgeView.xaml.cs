/*
 * Code-behind for a XAML page that only loads its markup-defined layout.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ObviDor.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LiteracyByAgeView : ContentPage
    {
        public LiteracyByAgeView()
        {
            InitializeComponent();
        }
    }
}
