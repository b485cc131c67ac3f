// Stands in for the phone's Xamarin.Forms platform (Xamarin.Forms.Platform.Android: Forms.Init and
// its platform services). The phone's main thread is the thread that runs PhoneScreen.Run: work
// posted with Device.BeginInvokeOnMainThread (and timer ticks) waits in a queue that Run's loop
// runs between typed commands, as the phone's UI loop does.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Phone
{
    public static partial class PhoneScreen
    {
        static readonly object gate = new object();
        static readonly Queue<Action> posted = new Queue<Action>();
        static Thread mainThread;
        static volatile bool quitRequested;

        /// <summary>Screen size in device-independent units (portrait phone).</summary>
        public static Size ScreenSize { get; private set; } = new Size(360, 640);

        /// <summary>
        /// The phone's Forms.Init: sets Device.PlatformServices (Android, phone idiom), Device.Info,
        /// the animation ticker and the system resources. The calling thread is the main thread
        /// until Run takes it over.
        /// </summary>
        public static void Init()
        {
            mainThread = Thread.CurrentThread;
            Device.PlatformServices = new PlatformServices();
            Device.Info = new PhoneInfo();
            Device.SetIdiom(TargetIdiom.Phone);
            Ticker.SetDefault(new PhoneTicker());
            DependencyService.Register<ISystemResourcesProvider, SystemResourcesProvider>();
        }

        static void Post(Action action)
        {
            lock (gate) { posted.Enqueue(action); Monitor.PulseAll(gate); }
        }

        /// <summary>Runs posted work on this (main) thread until <paramref name="done"/> holds.</summary>
        static void Pump(Func<bool> done, Action afterEach)
        {
            while (true)
            {
                Action next = null;
                lock (gate)
                {
                    if (posted.Count > 0) next = posted.Dequeue();
                    else if (done()) return;
                    else Monitor.Wait(gate, 50);
                }
                if (next != null)
                {
                    try { next(); }
                    catch (Exception e) { Output.WriteLine($"[error] {e.GetType().Name}: {e.Message}"); }
                }
                afterEach();
            }
        }

        sealed class PlatformServices : IPlatformServices
        {
            public bool IsInvokeRequired => Thread.CurrentThread != mainThread;
            public string RuntimePlatform => Device.Android;
            /// <summary>
            /// Always Light in this stub, while Forms on Android reports the system's light or dark
            /// setting.
            /// </summary>
            public OSAppTheme RequestedTheme => OSAppTheme.Light;

            public void BeginInvokeOnMainThread(Action action) => Post(action);

            public Ticker CreateTicker() => new PhoneTicker();

            public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

            public string GetHash(string input) => GetMD5Hash(input);

            public string GetMD5Hash(string input)
            {
                using (var md5 = MD5.Create())
                {
                    var hex = new StringBuilder();
                    foreach (var b in md5.ComputeHash(Encoding.UTF8.GetBytes(input))) hex.Append(b.ToString("x2"));
                    return hex.ToString();
                }
            }

            public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
            {
                switch (size)
                {
                    case NamedSize.Micro: return 10;
                    case NamedSize.Small: return 14;
                    case NamedSize.Medium: return 17;
                    case NamedSize.Large: return 22;
                    case NamedSize.Title: return 24;
                    case NamedSize.Subtitle: return 16;
                    case NamedSize.Caption: return 12;
                    default: return 14;
                }
            }

            public Color GetNamedColor(string name) => Color.Default;

            /// <summary>
            /// Every URI fails in this stub, while Forms on Android downloads the stream.
            /// </summary>
            public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken)
                => Task.FromException<Stream>(new NotSupportedException("the phone stand-in loads no URIs"));

            /// <summary>
            /// Throws in this stub, while Forms on Android returns the app's isolated storage.
            /// </summary>
            public IIsolatedStorageFile GetUserStoreForApplication()
                => throw new NotSupportedException("the phone stand-in has no isolated storage");

            /// <summary>
            /// Only printed in this stub, while Forms on Android starts an activity that opens the
            /// URI.
            /// </summary>
            public void OpenUriAction(Uri uri) => Output.WriteLine($"[open] {uri}");

            public void StartTimer(TimeSpan interval, Func<bool> callback)
            {
                Timer timer = null;
                timer = new Timer(_ => Post(() =>
                {
                    if (callback()) timer.Change(interval, Timeout.InfiniteTimeSpan);
                    else timer.Dispose();
                }), null, interval, Timeout.InfiniteTimeSpan);
            }

            public void QuitApplication() { quitRequested = true; Post(() => { }); }

            // No native views: a rough text size (8 units a character, 20 a line) lets layouts measure.
            public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint)
            {
                var text = TextOf(view) ?? "";
                var width = Math.Min(Math.Max(text.Length * 8, 40), double.IsInfinity(widthConstraint) ? double.MaxValue : widthConstraint);
                var lines = Math.Max(1, (int)Math.Ceiling(text.Length * 8 / Math.Max(width, 1)));
                return new SizeRequest(new Size(width, 20 * lines + 20));
            }
        }

        sealed class PhoneInfo : DeviceInfo
        {
            public override Size PixelScreenSize => new Size(ScreenSize.Width * 2, ScreenSize.Height * 2);
            public override Size ScaledScreenSize => ScreenSize;
            /// <summary>
            /// Fixed at 2 in this stub, while on Android the scaling factor comes from the screen's
            /// density.
            /// </summary>
            public override double ScalingFactor => 2;
        }

        sealed class PhoneTicker : Ticker
        {
            Timer timer;
            int pending;

            protected override void EnableTimer()
                => timer = new Timer(_ => { if (Interlocked.Exchange(ref pending, 1) == 0) Post(() => { pending = 0; SendSignals(); }); }, null, 16, 16);

            protected override void DisableTimer() { timer?.Dispose(); timer = null; }
        }

        sealed class SystemResourcesProvider : ISystemResourcesProvider
        {
            public IResourceDictionary GetSystemResources() => new ResourceDictionary();
        }
    }
}
