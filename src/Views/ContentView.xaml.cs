/*
 * Code-behind of ContentViewModel's page; InitializeComponent loads its XAML.
 */
using Xamarin.Forms;

namespace ObviDor.Views
{
    public partial class ContentView : ContentPage
    {
        public ContentView()
        {
            InitializeComponent();
        }
    }
}
