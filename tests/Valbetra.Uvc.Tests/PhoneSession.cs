/*
 * Runs the Android head's MainActivity.Run on a background thread with its input and output
 * replaced. Typed commands go through a blocking queue read by QueueReader, and everything the app
 * prints, Console output included, is collected by SyncWriter. Tests call Type to send a command,
 * then WaitFor to find text printed after it or Until to poll a condition. Pages and view models
 * are read from Xamarin.Forms' Application.Current. Console.Out, CrossSettings.FilePath and the
 * Forms application are process-wide, so parallel tests are switched off for the assembly and
 * Dispose restores the console.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using Plugin.Settings;
using UvcController;
using Valbetra.Uvc.Mobile.Droid;
using Valbetra.Uvc.Mobile.Helpers;
using Valbetra.Uvc.Mobile.ViewModels;
using Xamarin.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Valbetra.Uvc.Tests
{
    /// <summary>
    /// The app started as the head starts it, on the phone screen stand-in, with typed commands and
    /// the printed screen (dialogs and controller writes included) read back.
    /// </summary>
    public sealed class PhoneSession : IDisposable
    {
        /// <summary>
        /// Commands from Type, waiting for the app thread; completing the collection ends the app's
        /// input.
        /// </summary>
        private readonly BlockingCollection<string> input = new BlockingCollection<string>();
        private readonly SyncWriter output = new SyncWriter();
        private readonly TextWriter console = Console.Out;
        private readonly Thread thread;
        /// <summary>
        /// Position in the output from which WaitFor searches. Type and each successful WaitFor
        /// move it.
        /// </summary>
        private int mark;

        public PhoneSession(Action<ValbetraSettings> seed = null, string settingsFile = null)
        {
            // A fresh temp file per session unless one is passed in, so sessions share no saved
            // devices. Passing a file lets a later session read what an earlier one saved.
            SettingsFile = settingsFile ?? Path.Combine(Path.GetTempPath(), "valbetra-test-" + Guid.NewGuid() + ".json");
            CrossSettings.FilePath = SettingsFile;
            // FilePath is set before the seed runs, so the seed writes into this session's file
            // and the app reads it at start.
            seed?.Invoke(new ValbetraSettings(CrossSettings.Current));
            // Redirected before the app thread starts, so the app's Console writes land in the
            // captured text too.
            Console.SetOut(output);
            thread = new Thread(() => MainActivity.Run(new QueueReader(input), output)) { IsBackground = true };
            thread.Start();
            // The constructor returns only once the app has shown its first page, so tests can
            // type at once.
            WaitFor("=== DeviceListPage");
        }

        public string SettingsFile { get; }

        public static UvcControllerDevice Controller(string address, string name, params string[] sets)
        {
            return Controller(address, name, false, sets);
        }

        public static UvcControllerDevice Controller(string address, string name, bool old, params string[] sets)
        {
            var device = new UvcControllerDevice(address, name, old);
            // Each entry has the form name=value and is applied before Start, so the controller
            // answers with these values from its first request.
            foreach (var set in sets)
                device.Set(set.Split('=')[0], set.Split('=')[1]);
            device.Start();
            return device;
        }

        public static void SaveDevices(ValbetraSettings settings, params string[] addresses)
        {
            // Saved names are "UVC " plus the address, not the controller's own name.
            settings.SetListOfDevices(addresses.Select(a => new UserDeviceListItemViewModel { Address = a, Name = "UVC " + a }).ToList());
        }

        public string Text => output.Text;

        /// <summary>
        /// The top page of the navigation stack, read from the test thread.
        /// </summary>
        public Page Page => ((NavigationPage)Application.Current.MainPage).CurrentPage;

        public T ViewModel<T>() where T : BaseViewModel => (T)Page.BindingContext;

        public void Type(string command)
        {
            // The mark is taken before the command is queued, so output the command causes cannot
            // be missed and earlier text is not matched.
            mark = output.Text.Length;
            input.Add(command);
        }

        /// <summary>Waits for the text to be printed after the last typed command or the last text waited for.</summary>
        public void WaitFor(string text, int timeoutMs = 15000)
        {
            var found = -1;
            // Ordinal search, starting at mark only.
            Until(() => (found = output.Text.IndexOf(text, mark, StringComparison.Ordinal)) >= 0, timeoutMs, "\"" + text + "\"");
            // Moving past the match makes successive WaitFor calls match in printed order. The
            // same text must be printed again to be found a second time.
            mark = found + text.Length;
        }

        public void Until(Func<bool> condition, int timeoutMs = 15000, string what = "the condition")
        {
            var end = DateTime.UtcNow.AddMilliseconds(timeoutMs);
            while (!condition())
            {
                // On timeout, the message carries the last 4000 characters of the screen to show
                // where the app stopped.
                if (DateTime.UtcNow > end)
                    throw new TimeoutException("waited for " + what + "; screen:\n" + output.Text.Substring(Math.Max(0, output.Text.Length - 4000)));
                Thread.Sleep(50);
            }
        }

        public void Dispose()
        {
            // quit asks the app to exit. CompleteAdding then makes ReadLine return null once the
            // queue is empty.
            input.Add("quit");
            input.CompleteAdding();
            // Waits at most 10 s. The thread is a background thread, so one that does not end
            // cannot keep the process alive.
            thread.Join(10000);
            Console.SetOut(console);
        }

        private sealed class QueueReader : TextReader
        {
            private readonly BlockingCollection<string> lines;

            public QueueReader(BlockingCollection<string> lines) { this.lines = lines; }

            public override string ReadLine()
            {
                // Blocks until a command is queued. Take throws InvalidOperationException once
                // adding is complete and the queue is empty, and this is turned into null,
                // ReadLine's end-of-input signal.
                try { return lines.Take(); }
                catch (InvalidOperationException) { return null; }
            }
        }

        /// <summary>
        /// Locks the builder because the app thread writes while the test thread reads Text. The
        /// other TextWriter writes, WriteLine included, end up in these two overrides.
        /// </summary>
        private sealed class SyncWriter : TextWriter
        {
            private readonly StringBuilder text = new StringBuilder();

            public override Encoding Encoding => Encoding.UTF8;

            public string Text { get { lock (text) return text.ToString(); } }

            public override void Write(char value) { lock (text) text.Append(value); }

            public override void Write(string value) { lock (text) text.Append(value); }
        }
    }
}
