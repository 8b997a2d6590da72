using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

using 미세먼지뷰어_RF_Ver2;
using 미세먼지뷰어_RF_Ver2.LibUtils;

namespace DustViewer.Tests
{
    /// <summary>
    /// The program as its users start it: Program.Main on its own UI thread, Form1 shown, so that
    /// the controls' Load subscriptions run. Tests reach it through Ui(), as clicks would.
    /// </summary>
    public sealed class Viewer : IDisposable
    {
        private const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;
        private readonly Thread ui;
        public Form1 Form { get; private set; }
        /// <summary>What the user sees right after the start, before any test acts.</summary>
        public bool MenuShownAtStart, PlayerShownAtStart;
        public int[] ChartPointsAtStart;

        public Viewer()
        {
            ManualResetEvent started = new ManualResetEvent(false);
            EventHandler idle = null;
            // The message loop's first idle moment with Form1 shown comes after Form1_Load.
            idle = (s, e) =>
            {
                Form1 shown = Application.OpenForms.OfType<Form1>().FirstOrDefault(f => f.Visible);
                if (shown == null) return;
                Application.Idle -= idle;
                Form = shown;
                MenuShownAtStart = Part<Panel>("panelMENU").Visible;
                PlayerShownAtStart = Part<Panel>("panelPlayer").Visible;
                ChartPointsAtStart = Field<Chart>(Part<Control>("userChart"), "chart1").Series.Select(x => x.Points.Count).ToArray();
                started.Set();
            };
            ui = new Thread(() =>
            {
                Application.Idle += idle;
                typeof(Form1).Assembly.EntryPoint.Invoke(null, null);
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            Assert.True(started.WaitOne(20000), "Form1 did not start");
        }

        public void Dispose()
        {
            Ui(() => Form.Close());
            ui.Join(5000);
        }

        public void Ui(Action a) { Form.Invoke(a); }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, Any).GetValue(owner);
        }

        public static object Call(object owner, string name, params object[] args)
        {
            return owner.GetType().GetMethod(name, Any).Invoke(owner, args);
        }

        public T Part<T>(string name) { return Field<T>(Form, name); }

        /// <summary>A click as the user makes it: the control's Click event on the UI thread.</summary>
        public void Click(Control c) { Ui(() => Call(c, "OnClick", EventArgs.Empty)); }

        /// <summary>
        /// Clicks, then waits for a message box; returns its text after closing it, or null when
        /// none came.
        /// </summary>
        public string ClickAndCloseMessage(Control c)
        {
            IAsyncResult click = Form.BeginInvoke(new Action(() => Call(c, "OnClick", EventArgs.Empty)));
            DateTime end = DateTime.Now.AddSeconds(3);
            while (!click.IsCompleted && DateTime.Now < end)
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible);
                if (box != null)
                {
                    string text = (string)box.GetType().GetField("msgbox_text", Any).GetValue(box);
                    Ui(() => box.Close());
                    Form.EndInvoke(click);
                    return text;
                }
                Thread.Sleep(50);
            }
            Form.EndInvoke(click);
            return null;
        }

        public static void WaitFor(Func<bool> condition, int ms = 5000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Thread.Sleep(20);
            }
        }

        /// <summary>Writes a log file and loads it as the menu's load log does after its dialog.</summary>
        public bool LoadLog(params string[] lines)
        {
            string path = Path.GetTempFileName();
            File.WriteAllLines(path, lines);
            bool ok = false;
            Ui(() =>
            {
                ok = (bool)Call(FileLoadHandler.Instance, "ReadLog", path);
                if (ok) MenuController.Instance.MenuEventNotify(MenuEvent.LOAD_LOG);
            });
            File.Delete(path);
            return ok;
        }

        /// <summary>The board's 9-field line, as SerialHandler reads it and writes it to the log.</summary>
        public static string BoardLine(int second, int pm25, int pm10, string lat = "37.433371")
        {
            return string.Format("2026-12-14 10:{0:00}:{1:00}| {2}, 127.170200|1|PM 2.5 : {3}|PM 10 : {4}|0|0|52|",
                                 second / 60, second % 60, lat, pm25, pm10);
        }

        /// <summary>The older 4-field line: a shorter time, no position.</summary>
        public static string OldLine(int pm25, int pm10)
        {
            return string.Format("26-12-14 10:00:00|1|PM 2.5 : {0}|PM 10 : {1}", pm25, pm10);
        }
    }

    /// <summary>Records what DateEventHandler hands on, while subscribed.</summary>
    public sealed class Readings : IDisposable
    {
        public readonly List<DustValue> Values = new List<DustValue>();
        public Readings() { DateEventHandler.Instance.DataHandler += Add; }
        private void Add(DustValue d) { lock (Values) Values.Add(d); }
        public int Count { get { lock (Values) return Values.Count; } }
        public void Dispose() { DateEventHandler.Instance.DataHandler -= Add; }
    }

    /// <summary>Records what MenuController raises, while subscribed.</summary>
    public sealed class MenuEvents : IDisposable
    {
        public readonly List<MenuEvent> Values = new List<MenuEvent>();
        public MenuEvents() { MenuController.Instance.MenuHandler += Add; }
        private void Add(MenuEvent e) { Values.Add(e); }
        public void Dispose() { MenuController.Instance.MenuHandler -= Add; }
    }

    /// <summary>
    /// setting.ini where the menu's connect reads it (beside the running exe), with the given
    /// PORT; what was there comes back on Dispose.
    /// </summary>
    public sealed class Setting : IDisposable
    {
        private readonly string path = Path.Combine(Application.StartupPath, "setting.ini");
        private readonly byte[] before;

        public Setting(string port)
        {
            before = File.Exists(path) ? File.ReadAllBytes(path) : null;
            LornerenIniIO.WriteString("SERIAL", "PORT", port, path);
            LornerenIniIO.WriteString("SERIAL", "RATE", "9600", path);
        }

        public void Dispose()
        {
            if (before == null) File.Delete(path);
            else File.WriteAllBytes(path, before);
        }
    }

    [CollectionDefinition("viewer")]
    public class ViewerCollection : ICollectionFixture<Viewer> { }
}
