/*
 * Shows short toast messages through the Acr.UserDialogs singleton.
 */
using Acr.UserDialogs;

namespace ObviDor.Services.Dialog
{
    public class DialogService : IDialogService
    {
        public void ShowToast(string message)
        {
            UserDialogs.Instance.Toast(message);
        }
    }
}
