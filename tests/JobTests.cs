/*
 * Runs each user job against the one Form1 that the shared Viewer fixture started, so every test
 * here acts on the same live controls and the same singleton handlers. Private controls are
 * reached by reflection through Viewer.Field and Viewer.Part, and every read or click goes through
 * Viewer.Ui so it runs on the form's UI thread. Readings and MenuEvents subscribe only inside
 * their using blocks, recording what the handlers raise while a job runs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

using 미세먼지뷰어_RF_Ver2.LibUtils;
using 미세먼지뷰어_RF_Ver2.UserControls;

namespace DustViewer.Tests
{
    /// <summary>One test a job, through Form1 as Program.Main builds it.</summary>
    [Collection("viewer")]
    public class JobTests
    {
        private readonly Viewer v;
        private readonly Chart chart;
        private readonly UserLogPlayercs player;

        /// <summary>
        /// xUnit passes in the single Viewer of the "viewer" collection, so all tests here share
        /// one form.
        /// </summary>
        public JobTests(Viewer viewer)
        {
            v = viewer;
            // chart1 is a private field of the UserChart that the form holds as userChart.
            chart = Viewer.Field<Chart>(v.Part<UserChart>("userChart"), "chart1");
            player = v.Part<UserLogPlayercs>("player");
        }

        /// <summary>
        /// Returns the first Y value of every point in the named series, in point order, read on
        /// the UI thread.
        /// </summary>
        private double[] Plotted(string series)
        {
            double[] y = null;
            v.Ui(() => y = chart.Series[series].Points.Select(p => p.YValues[0]).ToArray());
            return y;
        }

        /// <summary>
        /// Selects the player's rate button radioButtonN by its number, then clicks play.
        /// </summary>
        private void Replay(int rateButton)
        {
            v.Ui(() => Viewer.Field<RadioButton>(player, "radioButton" + rateButton).Checked = true);
            v.Click(Viewer.Field<PictureBox>(player, "pictureBoxPLAY"));
        }

        /// <summary>
        /// The player's state text, which the replay tests compare with "PAUSE" and "STOP".
        /// </summary>
        private string PlayerLabel()
        {
            string text = null;
            v.Ui(() => text = Viewer.Field<Label>(player, "label1").Text);
            return text;
        }

        [Fact]
        public void Start_ShowsGaugeChartAndMap_MenuAndPlayerHidden()
        {
            v.Ui(() =>
            {
                // Each host panel must hold its user control as its first child.
                Assert.IsType<UserGuagePanel>(v.Part<Panel>("panelGUAGE").Controls[0]);
                Assert.IsType<UserChart>(v.Part<Panel>("panelCHART").Controls[0]);
                Assert.IsType<UserMap>(v.Part<Panel>("panelMAP").Controls[0]);
                Assert.IsType<UserLogPlayercs>(v.Part<Panel>("panelPlayer").Controls[0]);
                Assert.IsType<UserMenu>(v.Part<Panel>("panelMENU").Controls[0]);
                Assert.True(v.Form.Visible);
            });
            // These use values the Viewer captured at the first idle moment, before any test could
            // open the menu, show the player or add points.
            Assert.False(v.MenuShownAtStart);
            Assert.False(v.PlayerShownAtStart);
            // Both chart series start with 150 points each.
            Assert.Equal(new[] { 150, 150 }, v.ChartPointsAtStart);
        }

        [Fact]
        public void SlideMenu_OpensFromThePictureAndClosesFromTheMenu()
        {
            Panel menu = v.Part<Panel>("panelMENU");
            v.Click(v.Part<PictureBox>("pictureBoxMENU"));
            v.Ui(() =>
            {
                Assert.True(menu.Visible);
                Assert.Equal(new Point(0, 0), menu.Location);
                // Child index 0 puts the menu in front of every other control on the form.
                Assert.Equal(0, v.Form.Controls.GetChildIndex(menu));
            });

            v.Click(Viewer.Field<Button>(v.Part<UserMenu>("menu"), "buttonCLOSE"));
            v.Ui(() => Assert.False(menu.Visible));
        }

        [Fact]
        public void Connect_WithAPortThatDoesNotExist_ShowsItsMessageAndChangesNothing()
        {
            // Setting writes this PORT into setting.ini beside the exe and restores the file's old
            // bytes when disposed.
            using (new Setting("/tmp/no-such-dust-board"))
            {
                int points = Plotted("PM25").Length;
                string message;
                using (MenuEvents events = new MenuEvents())
                {
                    // Returns the message box text, or null if no box opened within three seconds.
                    message = v.ClickAndCloseMessage(Viewer.Field<Button>(v.Part<UserMenu>("menu"), "buttonCONNECT"));
                    // An empty list means the failed connect raised no menu event.
                    Assert.Empty(events.Values);
                }

                Assert.False(string.IsNullOrEmpty(message));
                Assert.Equal(points, Plotted("PM25").Length);
            }
        }

        [Fact]
        public void LoadLog_PlotsEachLineFormAtItsOwnValues_AndShowsThePlayer()
        {
            // Mixes the 9-field board line, the older 4-field line, and a 4-field line with only a
            // time, so each parse path is checked in one load.
            Assert.True(v.LoadLog(Viewer.BoardLine(0, 35, 60), Viewer.OldLine(20, 40), "10:00:03|1|PM 2.5 : 5|PM 10 : 9", Viewer.BoardLine(4, 12, 25)));

            Assert.Equal(new double[] { 35, 20, 5, 12 }, Plotted("PM25"));
            Assert.Equal(new double[] { 60, 40, 9, 25 }, Plotted("PM10"));
            string[] labels = null;
            v.Ui(() => labels = chart.Series["PM10"].Points.Select(p => p.AxisLabel).ToArray());
            // Each label is the time of day from its line, so the old line's "26-12-14 10:00:00"
            // gives "10:00:00" and board second 4 gives "10:00:04".
            Assert.Equal(new[] { "10:00:00", "10:00:00", "10:00:03", "10:00:04" }, labels);
            v.Ui(() => Assert.True(v.Part<Panel>("panelPlayer").Visible));
        }

        [Fact]
        public void Replay_HandsOnEveryValueInOrder_PauseHolds_StopsAtTheEnd()
        {
            // Five board lines with PM2.5 = i and PM10 = 10 * i for i = 1..5, so a reading's PM2.5
            // shows which line it came from.
            Assert.True(v.LoadLog(Enumerable.Range(1, 5).Select(i => Viewer.BoardLine(i, i, 10 * i)).ToArray()));
            List<int> indexes = new List<int>();
            // Records the index that DataPlayEventHandler reports for each replayed value.
            PlayEventHandler follow = i => { lock (indexes) indexes.Add(i); };
            DataPlayEventHandler.Instance.DataHandler += follow;
            try
            {
                using (Readings r = new Readings())
                {
                    Replay(3);
                    Viewer.WaitFor(() => r.Count >= 1);
                    v.Click(Viewer.Field<PictureBox>(player, "pictureBoxPAUSE"));
                    // The first wait lets a value already in flight arrive before the held count
                    // is taken.
                    Thread.Sleep(400);
                    int held = r.Count;
                    Thread.Sleep(700);
                    Assert.Equal(held, r.Count);
                    Assert.Equal("PAUSE", PlayerLabel());

                    v.Click(Viewer.Field<PictureBox>(player, "pictureBoxPLAY"));
                    Viewer.WaitFor(() => PlayerLabel() == "STOP");
                    // Each of the five values arrives exactly once and in order, so the pause
                    // neither drops nor repeats any.
                    Assert.Equal(new[] { 1, 2, 3, 4, 5 }, r.Values.Select(d => d.PM25_1));
                }
                // Indexes are zero-based positions in the loaded list.
                Assert.Equal(new[] { 0, 1, 2, 3, 4 }, indexes);
                // The chart's view ends on the last index, 4.
                v.Ui(() => Assert.Equal(4, chart.ChartAreas[0].AxisX.ScaleView.Position));
            }
            finally { DataPlayEventHandler.Instance.DataHandler -= follow; }
        }

        [Fact]
        public void Replay_StoppedByConnect_PlaysTheNextLogFromItsFirstValue()
        {
            Assert.True(v.LoadLog(Enumerable.Range(1, 5).Select(i => Viewer.BoardLine(i, i, 10 * i)).ToArray()));
            using (Readings r = new Readings())
            {
                Replay(3);
                Viewer.WaitFor(() => r.Count >= 2);
                // Sending CONNECT in the middle of a replay stops it.
                v.Ui(() => MenuController.Instance.MenuEventNotify(MenuEvent.CONNECT));
            }

            Assert.True(v.LoadLog(Viewer.BoardLine(0, 70, 80)));
            using (Readings r = new Readings())
            {
                Replay(3);
                Viewer.WaitFor(() => PlayerLabel() == "STOP");
                // The one-line log must yield only 70; a replay that resumed at the old position,
                // for example index 2, would never reach the new file's index 0.
                Assert.Equal(new[] { 70 }, r.Values.Select(d => d.PM25_1));
            }
        }

        [Fact]
        public void ChartScroll_ByTheUser_MovesTheReplayThere()
        {
            // 200 lines with PM2.5 equal to the line's index, so the value a reading carries gives
            // its index.
            Assert.True(v.LoadLog(Enumerable.Range(0, 200).Select(i => Viewer.BoardLine(i, i, 50)).ToArray()));
            using (Readings r = new Readings())
            {
                Replay(3);
                Viewer.WaitFor(() => r.Count >= 1);
                v.Click(Viewer.Field<PictureBox>(player, "pictureBoxPAUSE"));
                // Waits after pausing so that any reading in flight is counted in before.
                Thread.Sleep(700);
                int before = r.Count;

                // Single requires the chart to host exactly one horizontal scroll bar.
                HScrollBar bar = chart.Controls.OfType<HScrollBar>().Single();
                // Raises the scroll bar's own OnScroll with a ThumbPosition at 30, as the end of a
                // user's drag would.
                v.Ui(() => Viewer.Call(bar, "OnScroll", new ScrollEventArgs(ScrollEventType.ThumbPosition, 30)));
                v.Ui(() => Assert.Equal(30, chart.ChartAreas[0].AxisX.ScaleView.Position));

                v.Click(Viewer.Field<PictureBox>(player, "pictureBoxPLAY"));
                Viewer.WaitFor(() => r.Count > before + 1);
                v.Click(Viewer.Field<PictureBox>(player, "pictureBoxSTOP"));
                // The first reading after resuming carries PM2.5 30, meaning index 30, and the
                // next 31.
                Assert.Equal(30, r.Values[before].PM25_1);
                Assert.Equal(31, r.Values[before + 1].PM25_1);
            }
        }

        [Fact]
        public void ChartZoom_FromTheMenu_StepsBy50Within50And500()
        {
            UserMenu menu = v.Part<UserMenu>("menu");
            Func<double> yMax = () => { double m = 0; v.Ui(() => m = chart.ChartAreas[0].AxisY.Maximum); return m; };

            v.Click(Viewer.Field<Button>(menu, "buttonZOOMIN"));
            // One zoom-in giving 100 implies the Y maximum began at 150.
            Assert.Equal(100, yMax());
            for (int i = 0; i < 3; i++) v.Click(Viewer.Field<Button>(menu, "buttonZOOMIN"));
            // Three more steps go 100 to 50, then stay at 50, the lower limit.
            Assert.Equal(50, yMax());
            v.Click(Viewer.Field<Button>(menu, "buttonZOOMOUT"));
            Assert.Equal(100, yMax());
            for (int i = 0; i < 10; i++) v.Click(Viewer.Field<Button>(menu, "buttonZOOMOUT"));
            // Ten steps from 100 reach 500 after eight, then stay at the upper limit.
            Assert.Equal(500, yMax());
            for (int i = 0; i < 7; i++) v.Click(Viewer.Field<Button>(menu, "buttonZOOMIN"));
            // Seven steps in from 500 give 500 - 7 * 50 = 150, the value it started from, so the
            // axis is left as other tests found it.
            Assert.Equal(150, yMax());
        }

        [Fact]
        public void ChartPause_HoldsLiveReadings_AndDrawsThemInOrderWhenCleared()
        {
            // Sends CONNECT first; the next assert requires the chart to have no points before any
            // paused reading arrives.
            v.Ui(() => MenuController.Instance.MenuEventNotify(MenuEvent.CONNECT));
            Assert.Empty(Plotted("PM25"));
            // pictureBox2 of the UserChart toggles the chart's pause.
            PictureBox pause = Viewer.Field<PictureBox>(v.Part<UserChart>("userChart"), "pictureBox2");

            v.Click(pause);
            DateEventHandler.Instance.DataEventNotify(new DustValue(11, 21, -1, -1, "2026-12-14 10:00:01"));
            // The first reading gives -1 for both second values, the second gives 14 and 24.
            DateEventHandler.Instance.DataEventNotify(new DustValue(12, 22, 14, 24, "2026-12-14 10:00:02"));
            Assert.Empty(Plotted("PM25"));

            v.Click(pause);
            // A reading with two values plots their mean, (12 + 14) / 2 = 13 and (22 + 24) / 2 =
            // 23, while the one with -1 plots its first value alone.
            Assert.Equal(new double[] { 11, 13 }, Plotted("PM25"));
            Assert.Equal(new double[] { 21, 23 }, Plotted("PM10"));
        }

        [Fact]
        public void Gauge_ShowsEachReadingWithItsGradeInColourAndTheTime()
        {
            UserGuagePanel gauge = v.Part<UserGuagePanel>("guage");
            // 35 for PM2.5 and 81 for PM10 fall in different grades, so each label's grade and
            // colour are checked on their own.
            DateEventHandler.Instance.DataEventNotify(new DustValue(35, 81, -1, -1, "2026-12-14 10:00:00"));
            v.Ui(() =>
            {
                Assert.Equal("35", Viewer.Field<Label>(gauge, "labelPM25").Text);
                Assert.Equal("보통", Viewer.Field<Label>(gauge, "labelPM25Grade").Text);
                Assert.Equal(Color.DarkGreen, Viewer.Field<Label>(gauge, "labelPM25Grade").ForeColor);
                Assert.Equal("81", Viewer.Field<Label>(gauge, "labelPM10").Text);
                Assert.Equal("나쁨", Viewer.Field<Label>(gauge, "labelPM10Grade").Text);
                Assert.Equal(Color.Red, Viewer.Field<Label>(gauge, "labelPM10Grade").ForeColor);
                Assert.Equal("2026-12-14 10:00:00", Viewer.Field<Label>(gauge, "labelTIME").Text);
            });
        }

        /// <summary>
        /// Pairs on each side of the limits: PM2.5 15|16 and 35|36, PM10 30|31 and 80|81, with each
        /// row putting both values in the same grade.
        /// </summary>
        [Theory]
        [InlineData(15, 30, "좋음")]
        [InlineData(16, 31, "보통")]
        [InlineData(35, 80, "보통")]
        [InlineData(36, 81, "나쁨")]
        public void Gauge_GradeBoundaries(int pm25, int pm10, string grade)
        {
            UserGuagePanel gauge = v.Part<UserGuagePanel>("guage");
            DateEventHandler.Instance.DataEventNotify(new DustValue(pm25, pm10, -1, -1, "2026-12-14 10:00:00"));
            v.Ui(() =>
            {
                Assert.Equal(grade, Viewer.Field<Label>(gauge, "labelPM25Grade").Text);
                Assert.Equal(grade, Viewer.Field<Label>(gauge, "labelPM10Grade").Text);
            });
        }
    }
}
