// Stands in for the phone's screen and touch (the Android activity that hosts the Forms app): the
// current page is laid out at phone size and printed as text, one line an element; typed commands
// (one a line) tap, type, go back, rotate, wait, show or quit.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Phone
{
    public static partial class PhoneScreen
    {
        static TextWriter output;
        static TextWriter Output => output ?? Console.Out;
        static Page shownRoot, shownLeaf;

        /// <summary>
        /// Runs the app on the phone screen: starts it, shows its current page and obeys one command
        /// a line of <paramref name="input"/> (default Console.In) until `quit` or the end of input,
        /// printing the page on <paramref name="output"/> (default Console.Out) after each.
        /// </summary>
        public static void Run(Application app, TextReader input = null, TextWriter output = null)
        {
            PhoneScreen.output = output ?? Console.Out;
            input = input ?? Console.In;
            mainThread = Thread.CurrentThread;
            quitRequested = false;
            shownRoot = shownLeaf = null;
            var oldContext = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(new MainThreadContext());
            var lines = new Queue<string>();
            var inputEnded = false;
            var reader = new Thread(() =>
            {
                string line;
                while ((line = input.ReadLine()) != null) lock (gate) { lines.Enqueue(line); Monitor.PulseAll(gate); }
                lock (gate) { inputEnded = true; Monitor.PulseAll(gate); }
            }) { IsBackground = true, Name = "PhoneScreen input" };
            try
            {
                Try(app.SendStart);
                Settle(app);
                Try(() => Show(app));
                reader.Start();
                while (true)
                {
                    // A page that the app opens or closes by itself shows at once, as on the phone.
                    Pump(() => lines.Count > 0 || inputEnded || quitRequested, () => { if (SyncAppearing(app)) { Settle(app); Try(() => Show(app)); } });
                    string line;
                    lock (gate) line = lines.Count > 0 && !quitRequested ? lines.Dequeue() : null;
                    if (line == null) break;
                    line = line.Trim();
                    if (line.Length == 0) continue;
                    Output.WriteLine("> " + line);
                    if (line == "quit") break;
                    Try(() => Obey(app, line));
                    if (quitRequested) break;
                    Settle(app);
                    Try(() => Show(app));
                }
                // Only Disappearing is sent when the run ends. Forms on Android also sends the
                // Application its Sleep when the activity stops, and this screen never sends Sleep
                // or Resume.
                Try(() => shownRoot?.SendDisappearing());
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(oldContext);
                Output.Flush();
            }
        }

        /// <summary>Runs the posted work, sends Appearing/Disappearing for a changed page, lays out.</summary>
        static void Settle(Application app)
        {
            Pump(() => true, () => SyncAppearing(app));
            SyncAppearing(app);
            var bounds = new Rectangle(Point.Zero, ScreenSize);
            // Root and leaf are both laid out over the whole screen size. On Android the status
            // bar and a NavigationPage toolbar take room first, so the leaf page gets less height
            // there.
            Try(() => { Root(app)?.Layout(bounds); Leaf(Root(app))?.Layout(bounds); });
            Pump(() => true, () => SyncAppearing(app));
        }

        /// <summary>
        /// An exception from app code is printed and the run goes on. On Android an unhandled
        /// exception on the UI thread ends the app.
        /// </summary>
        static void Try(Action action)
        {
            try { action(); }
            catch (Exception e) { Output.WriteLine($"[error] {e.GetType().Name}: {e.Message}"); }
        }

        // Forms sends no Appearing/Disappearing on push and pop without a native renderer: the
        // screen does, whenever the page it shows changes (as the Android renderers do).
        static bool SyncAppearing(Application app)
        {
            var root = Root(app);
            var leaf = Leaf(root);
            var (oldRoot, oldLeaf) = (shownRoot, shownLeaf);
            (shownRoot, shownLeaf) = (root, leaf);
            if (root != oldRoot) { Try(() => oldRoot?.SendDisappearing()); Try(() => root?.SendAppearing()); }
            else if (leaf != oldLeaf) { Try(() => oldLeaf?.SendDisappearing()); Try(() => leaf?.SendAppearing()); }
            return root != oldRoot || leaf != oldLeaf;
        }

        static Page Root(Application app)
        {
            var modals = app.MainPage?.Navigation.ModalStack;
            return modals != null && modals.Count > 0 ? modals[modals.Count - 1] : app.MainPage;
        }

        static Page Leaf(Page page)
        {
            while (true)
            {
                if (page is FlyoutPage flyout && flyout.Detail != null) page = flyout.Detail;
                else if (page is IPageContainer<Page> container && container.CurrentPage != null) page = container.CurrentPage;
                else return page;
            }
        }

        static void Obey(Application app, string line)
        {
            var space = line.IndexOf(' ');
            var verb = space < 0 ? line : line.Substring(0, space);
            var rest = space < 0 ? "" : line.Substring(space + 1).Trim();
            var page = Leaf(Root(app));
            switch (verb)
            {
                case "show": return;
                case "tap": Tap(page, rest); return;
                case "type": Type(page, rest); return;
                case "rotate":
                    ScreenSize = new Size(ScreenSize.Height, ScreenSize.Width);
                    Device.Info.CurrentOrientation = ScreenSize.Width > ScreenSize.Height ? DeviceOrientation.Landscape : DeviceOrientation.Portrait;
                    return;
                case "wait":
                    var until = DateTime.UtcNow.AddSeconds(double.Parse(rest, CultureInfo.InvariantCulture));
                    Pump(() => DateTime.UtcNow >= until, () => SyncAppearing(app));
                    return;
                case "back":
                    // The hardware back: the page may handle it, else the NavigationPage pops; at the
                    // root Android closes the app.
                    if (Root(app)?.SendBackButtonPressed() == true) return;
                    Output.WriteLine("[back] the app closes");
                    quitRequested = true;
                    return;
                default:
                    Output.WriteLine($"[?] unknown command: {line}");
                    return;
            }
        }

        static void Tap(Page page, string target)
        {
            var names = Names(page);
            var hit = Visible(page).FirstOrDefault(e => Matches(e, target, names));
            if (hit is Button button)
            {
                // A disabled button prints a note here, where on the phone the tap is simply
                // ignored. An enabled one only gets SendClicked, so Clicked and its Command run.
                // Pressed and Released, which a finger on the Android button also raises, do not
                // happen.
                if (!button.IsEnabled) Output.WriteLine($"[?] {target} is disabled");
                else ((IButtonController)button).SendClicked();
                return;
            }
            for (var e = hit; e != null && e != page.Parent; e = e.Parent)
            {
                var taps = (e as View)?.GestureRecognizers.OfType<TapGestureRecognizer>().ToList();
                if (taps == null || taps.Count == 0) continue;
                if (!((View)e).IsEnabled) { Output.WriteLine($"[?] {target} is disabled"); return; }
                foreach (var tap in taps) tap.SendTapped((View)e);
                return;
            }
            // A row whose text is the target, else the first row whose text holds it.
            var rows = Visible(page).OfType<ListView>().SelectMany(list => Rows(list).Select(row => (list, row))).ToList();
            var (rowList, (group, index, cell)) = rows.FirstOrDefault(r => CellTexts(r.row.cell).Any(t => Same(t, target)) || Same(CellText(r.row.cell), target));
            if (rowList == null)
                (rowList, (group, index, cell)) = rows.FirstOrDefault(r => CellText(r.row.cell).IndexOf(target, StringComparison.OrdinalIgnoreCase) >= 0);
            if (rowList != null)
            {
                var controller = (IListViewController)rowList;
                if (group < 0) controller.NotifyRowTapped(index, cell);
                else controller.NotifyRowTapped(group, index, cell);
                return;
            }
            Output.WriteLine($"[?] nothing to tap: {target}");
        }

        static bool Matches(Element e, string target, Dictionary<Element, string> names)
            => (names.TryGetValue(e, out var name) && name == target)
               || ((e is Label || e is Button) && Same(TextOf(e), target));

        static bool Same(string a, string b) => a != null && string.Equals(a.Trim(), b, StringComparison.OrdinalIgnoreCase);

        static void Type(Page page, string rest)
        {
            var space = rest.IndexOf(' ');
            var name = space < 0 ? rest : rest.Substring(0, space);
            var value = space < 0 ? "" : rest.Substring(space + 1);
            var names = Names(page);
            var element = Visible(page).FirstOrDefault(e => names.TryGetValue(e, out var n) && n == name);
            switch (element)
            {
                // The whole text is set in one step and Completed is always sent. On the phone,
                // TextChanged fires per keystroke, and Completed fires only when the keyboard's
                // action key is pressed.
                case Entry entry: entry.Text = value; ((IEntryController)entry).SendCompleted(); break;
                case InputView input: input.Text = value; break;
                case TimePicker time: time.Time = TimeSpan.ParseExact(value, @"h\:mm", CultureInfo.InvariantCulture); break;
                case Switch toggle: toggle.IsToggled = value == "on" || value == "true" || value == "1"; break;
                case Slider slider: slider.Value = double.Parse(value, CultureInfo.InvariantCulture); break;
                default: Output.WriteLine($"[?] nothing to type into: {name}"); break;
            }
        }

        static void Show(Application app)
        {
            var page = Leaf(Root(app));
            if (page == null) { Output.WriteLine("=== (no page) ==="); return; }
            Output.WriteLine($"=== {page.GetType().Name}{(string.IsNullOrEmpty(page.Title) ? "" : $" ({page.Title})")} ===");
            var names = Names(page);
            foreach (var e in Visible(page))
            {
                var name = names.TryGetValue(e, out var n) ? n : null;
                var suffix = name == null ? "" : $" ({name})";
                var tag = name == null ? "" : " " + name;
                switch (e)
                {
                    case Label label when !string.IsNullOrEmpty(TextOf(label)): Output.WriteLine($"[label] {TextOf(label)}"); break;
                    case Button button: Output.WriteLine($"[button] {button.Text}{suffix}"); break;
                    case Entry entry: Output.WriteLine($"[entry{tag}] {entry.Text}"); break;
                    case Editor editor: Output.WriteLine($"[entry{tag}] {editor.Text}"); break;
                    case Image image: Output.WriteLine($"[image] {FileOf(image.Source)}{suffix}"); break;
                    case TimePicker time: Output.WriteLine($"[time{tag}] {time.Time:hh\\:mm}"); break;
                    case Switch toggle: Output.WriteLine($"[switch{tag}] {(toggle.IsToggled ? "on" : "off")}"); break;
                    case Slider slider: Output.WriteLine($"[slider{tag}] {slider.Value.ToString(CultureInfo.InvariantCulture)}"); break;
                    case ProgressBar bar: Output.WriteLine($"[progress{tag}] {bar.Progress.ToString("0.##", CultureInfo.InvariantCulture)}"); break;
                    case ListView list:
                        foreach (var (group, index, cell) in Rows(list))
                            Output.WriteLine(index < 0 ? $"[group] {CellText(cell)}" : $"[row] {CellText(cell)}");
                        break;
                    case View view when name != null && view.GestureRecognizers.OfType<TapGestureRecognizer>().Any():
                        Output.WriteLine($"[tap] {name}"); break;
                }
            }
        }

        /// <summary>The visible elements under <paramref name="root"/> in visual-tree order.</summary>
        static IEnumerable<Element> Visible(Element root)
        {
            foreach (var child in ((IElementController)root).LogicalChildren)
            {
                if (child is VisualElement v && !v.IsVisible || child is Page) continue;
                yield return child;
                if (child is ListView || child is Cell) continue;
                foreach (var e in Visible(child)) yield return e;
            }
        }

        /// <summary>x:Name of the page's elements: XAML sets StyleId to the x:Name (code-built views set StyleId).</summary>
        static Dictionary<Element, string> Names(Page page)
        {
            var names = new Dictionary<Element, string>();
            foreach (var e in Visible(page))
                if (!string.IsNullOrEmpty(e.StyleId)) names[e] = e.StyleId;
            return names;
        }

        /// <summary>The list's cells: (group, -1, header) for group headers, (group or -1, index, cell) for rows.</summary>
        static IEnumerable<(int group, int index, Cell cell)> Rows(ListView list)
        {
            var items = ((ITemplatedItemsView<Cell>)list).TemplatedItems;
            if (!list.IsGroupingEnabled)
            {
                for (var i = 0; i < items.Count; i++) yield return (-1, i, items[i]);
                yield break;
            }
            for (var g = 0; g < items.Count; g++)
            {
                var group = items.GetGroup(g);
                if (group.HeaderContent != null) yield return (g, -1, group.HeaderContent);
                for (var i = 0; i < group.Count; i++) yield return (g, i, group[i]);
            }
        }

        static string CellText(Cell cell) => string.Join(" | ", CellTexts(cell));

        static IEnumerable<string> CellTexts(Cell cell)
        {
            switch (cell)
            {
                case ImageCell image: return new[] { image.Text, image.Detail, FileOf(image.ImageSource) }.Where(t => !string.IsNullOrEmpty(t));
                case TextCell text: return new[] { text.Text, text.Detail }.Where(t => !string.IsNullOrEmpty(t));
                case EntryCell entry: return new[] { entry.Label, entry.Text }.Where(t => !string.IsNullOrEmpty(t));
                case SwitchCell toggle: return new[] { toggle.Text, toggle.On ? "on" : "off" };
                case ViewCell view when view.View != null:
                    return new[] { view.View }.Concat(Visible(view.View)).Select(TextOf).Where(t => !string.IsNullOrEmpty(t)).ToList();
                default: return Enumerable.Empty<string>();
            }
        }

        static string FileOf(ImageSource source) => (source as FileImageSource)?.File ?? source?.ToString();

        static string TextOf(Element e)
        {
            switch (e)
            {
                case Label label: return label.FormattedText != null ? string.Concat(label.FormattedText.Spans.Select(s => s.Text)) : label.Text;
                case Button button: return button.Text;
                case InputView input: return input.Text;
                case Image image: return FileOf(image.Source);
                default: return null;
            }
        }

        sealed class MainThreadContext : SynchronizationContext
        {
            public override void Post(SendOrPostCallback d, object state) => PhoneScreen.Post(() => d(state));

            public override void Send(SendOrPostCallback d, object state)
            {
                if (Thread.CurrentThread == mainThread) { d(state); return; }
                using (var done = new ManualResetEventSlim())
                {
                    PhoneScreen.Post(() => { try { d(state); } finally { done.Set(); } });
                    done.Wait();
                }
            }

            public override SynchronizationContext CreateCopy() => this;
        }
    }
}
