/*
 * The menu and detail shell. NavigationService swaps its Detail and closes its menu.
 */
using Xamarin.Forms;

namespace ObviDor.Views
{
    public partial class MainView : MasterDetailPage
    {
        public MainView()
        {
            InitializeComponent();
        }
    }
}
