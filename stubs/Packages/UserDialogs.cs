// Stand-in for the Acr.UserDialogs package (not served): the phone's native alert and toast,
// shown on the stand-in phone's text screen as "alert: …" and "toast: …" lines.
using System;

namespace Acr.UserDialogs
{
    public class UserDialogs
    {
        public static UserDialogs Instance { get; } = new UserDialogs();

        public void Alert(string message, string title = null, string okText = null)
        {
            Console.WriteLine($"alert: {title}: {message} [{okText}]");
        }

        public void Toast(string message)
        {
            Console.WriteLine("toast: " + message);
        }
    }
}
