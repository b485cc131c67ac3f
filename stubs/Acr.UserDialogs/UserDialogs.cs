// Stands in for the Acr.UserDialogs package. A small stand-in: on this machine every dialog is
// one line on the program's output.
using System;
using System.Drawing;

namespace Acr.UserDialogs
{
    public interface IUserDialogs
    {
        void Alert(string message, string title = null, string okText = null);
        void ShowLoading(string title);
        void HideLoading();
        void Toast(ToastConfig config);
    }

    public static class UserDialogs
    {
        public static IUserDialogs Instance { get; } = new ConsoleUserDialogs();

        sealed class ConsoleUserDialogs : IUserDialogs
        {
            public void Alert(string message, string title = null, string okText = null)
                => Console.WriteLine(string.IsNullOrEmpty(title) ? $"[alert] {message}" : $"[alert] {title}: {message}");

            public void ShowLoading(string title) => Console.WriteLine($"[loading] {title}");

            /// <summary>
            /// Does nothing in this stub, while Acr.UserDialogs dismisses the loading dialog that
            /// ShowLoading opened.
            /// </summary>
            public void HideLoading() { }

            public void Toast(ToastConfig config) => Console.WriteLine($"[toast] {config.Message}");
        }
    }

    public class ToastConfig
    {
        public ToastConfig(string message) { Message = message; }

        public string Message { get; }
        public Color BackgroundColor { get; set; }
        public TimeSpan Duration { get; set; }
    }
}
