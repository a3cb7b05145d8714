using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MibeRio.Tests
{
    /// <summary>
    /// The program as a user meets it: started through its own entry point (Program.Main), driven
    /// through Form1's controls, with its message boxes answered. Every start runs inside one
    /// message loop on one UI thread that lives as long as the tests: Mono's
    /// WindowsFormsSynchronizationContext posts every await's continuation to the thread that
    /// first made one, and a form whose handle was made again while shown (ShowInTaskbar) does not
    /// end its Application.Run when it closes.
    /// </summary>
    sealed class App : IDisposable
    {
        static readonly SynchronizationContext context = StartUiThread();
        public readonly Form1 Form;

        static SynchronizationContext StartUiThread()
        {
            SynchronizationContext made = null;
            var ready = new ManualResetEventSlim();
            var ui = new Thread(() =>
            {
                made = new WindowsFormsSynchronizationContext();
                // Mono dispatches pointer events still queued for a closed window to the disposed
                // form; with the pointer in a corner no window of the program lies under it.
                Cursor.Position = new System.Drawing.Point(Screen.PrimaryScreen.Bounds.Right - 1, Screen.PrimaryScreen.Bounds.Bottom - 1);
                ready.Set();
                while (true)
                    Application.Run();
            });
            ui.IsBackground = true;
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            ready.Wait();
            return made;
        }

        public App()
        {
            Form1[] before = Application.OpenForms.OfType<Form1>().ToArray();
            context.Post(_ => typeof(Form1).Assembly.EntryPoint.Invoke(null, null), null);
            Form = WaitFor(() => Application.OpenForms.OfType<Form1>().FirstOrDefault(f => !before.Contains(f)), 60);
            Ui(() => { });
        }

        /// <summary>
        /// Sets the program's user settings back to their defaults. Under Mono, Reset saves only the
        /// values read since the settings were last loaded, so one is read first; else the saved
        /// file of an earlier test or run would stay.
        /// </summary>
        public static void ResetSettings()
        {
            _ = Properties.Settings.Default.ServerPath;
            Properties.Settings.Default.Reset();
        }

        public static T WaitFor<T>(Func<T> value, int seconds)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (true)
            {
                T v = value();
                if (!Equals(v, default(T)))
                    return v;
                if (DateTime.Now > end)
                    throw new TimeoutException("waited " + seconds + " s in vain");
                Thread.Sleep(200);
            }
        }

        public T Ui<T>(Func<T> f)
        {
            T result = default(T);
            context.Send(_ => result = f(), null);
            return result;
        }

        public void Ui(Action a) => context.Send(_ => a(), null);

        public T Get<T>(string name) where T : class =>
            Ui(() => (object)Form.Controls.Find(name, true).FirstOrDefault() ?? typeof(Form1)
                .GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form)) as T;

        public string Text(string box) => Ui(() => Get<Control>(box).Text);

        public void Type(string box, string text) => Ui(() => Get<Control>(box).Text = text);

        /// <summary>Clicks a button; the UI thread is not waited for, since a message box may follow.</summary>
        public void Click(string button) => context.Post(_ => Get<Button>(button).PerformClick(), null);

        /// <summary>Waits for a message box and presses its button with the given result.</summary>
        public void Answer(DialogResult result)
        {
            Button button = WaitFor(() => Application.OpenForms.Cast<Form>().Where(f => f.Text != null && !(f is Form1))
                .SelectMany(f => f.Controls.OfType<Button>()).FirstOrDefault(b => b.Text == result.ToString()), 60);
            context.Post(_ => button.PerformClick(), null);
            WaitFor(() => !button.Visible || button.IsDisposed, 30);
        }

        /// <summary>Double-clicks the tray icon.</summary>
        public void DoubleClickTray() => Ui(() => typeof(NotifyIcon)
            .GetMethod("OnMouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(Get<NotifyIcon>("notifyIcon1"), new object[] { new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0) }));

        /// <summary>Shows the window from the tray, as a user does before using its buttons.</summary>
        public App Restore()
        {
            DoubleClickTray();
            WaitFor(() => Ui(() => Form.Visible && Form.WindowState == FormWindowState.Normal), 30);
            return this;
        }

        public void Close() => context.Post(_ => Form.Close(), null);

        public bool Closed => Form.IsDisposed;

        public void Dispose()
        {
            if (!Closed)
            {
                Close();
                WaitFor(() => Closed, 60);
            }
        }
    }
}
