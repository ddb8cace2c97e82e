/*
 * Page code-behind whose three button handlers each ask the system launcher to open a social media
 * page, showing an error alert when that fails. The Instagram handler tries the app's own URI
 * scheme first and falls back to the web address, so its alert appears only after both attempts
 * fail.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Acr.UserDialogs;
using Xamarin.Essentials;

namespace ObviDor.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LatestTipsView : ContentPage
    {
        public LatestTipsView()
        {
            InitializeComponent();
        }

        async void FbButton_Clicked(object sender, EventArgs e)
        {
            // A true result needs no further action; only a false result leads to the alert.
            if (await Launcher.TryOpenAsync("https://www.facebook.com/pg/exampleorg/posts/"))
            {
               
            }
            else
            {
                UserDialogs.Instance.Alert("Cannot open Facebook page", "Error", "Ok");
            }
        }

        async void IgButton_Clicked(object sender, EventArgs e)
        {
            // TryOpenAsync returns false when nothing on the device handles this URI scheme, which
            // sends control to the web fallback below.
            if (await Launcher.TryOpenAsync("instagram://user?username=exampleorg"))
            {

            }
            else
            {
                if (await Launcher.TryOpenAsync("https://www.instagram.com/exampleorg/?hl=en"))
                {

                }
                else
                {
                    UserDialogs.Instance.Alert("Cannot open Instagram page", "Error", "Ok");
                }
            }
        }

        async void TwButton_Clicked(object sender, EventArgs e)
        {
            if (await Launcher.TryOpenAsync("https://twitter.com/exampleorg"))
            {

            }
            else
            {
                UserDialogs.Instance.Alert("Cannot open Twitter page", "Error", "Ok");
            }
        }
    }
}
