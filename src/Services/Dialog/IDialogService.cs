/*
 * Shows a brief, non-blocking message to the user.
 */
namespace ObviDor.Services.Dialog
{
    public interface IDialogService
    {
        void ShowToast(string message);
    }
}
