/*
 * Plots PM2.5 and PM10 dust readings as two line series in a WinForms user control and keeps a
 * 150-point window scrolled to the newest reading. On load it subscribes to the play, date and
 * menu event singletons, styles the chart, then fills it with placeholder random points. Readings
 * arrive through AddChartData from any thread and are marshalled to the UI thread. While the pause
 * icon is on, they are buffered in SkipDataList and replayed in order when it is clicked off. Menu
 * events clear the chart, switch between live data and log review, load a saved log or change the
 * Y-axis range; user scrolling is sent out as a point index, and incoming indexes move the view.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using 미세먼지뷰어_RF_Ver2.LibUtils;

namespace 미세먼지뷰어_RF_Ver2.UserControls
{
    public partial class UserChart : UserControl
    {
        /// <summary>
        /// Width of the visible X window in points. It is also the minimum view size, the axis
        /// maximum until the data outgrows it, and the placeholder count.
        /// </summary>
        int chartScaleViewSize = 150;
        /// <summary>
        /// Spacing of X-axis labels and grid lines, in points.
        /// </summary>
        int AxisXInterval = 10;

        /// <summary>
        /// While true, live readings from the data event are ignored. It starts true, so nothing
        /// live is drawn before a CONNECT menu event, and LOAD_LOG sets it back to true.
        /// </summary>
        bool IsReView = true;
        /// <summary>
        /// Readings received while paused, in arrival order. The list is also the lock object
        /// shared by the buffering code and the replay code.
        /// </summary>
        List<DustValue> SkipDataList = new List<DustValue>();
        /// <summary>
        /// Current Y-axis maximum. The zoom methods move it in steps of 50 and keep it between 50
        /// and 500.
        /// </summary>
        int yMax = 150;

        /// <summary>
        /// Pause flag toggled by clicking pictureBox2. AddChartData reads it under the SkipDataList
        /// lock.
        /// </summary>
        bool isSkip = false;
        public UserChart()
        {
            InitializeComponent();
        }

        private void UserChart_Load(object sender, EventArgs e)
        {
            // Each event's delegate signature picks one of the two Instance_DataHandler overloads:
            // one takes a reading and the other takes a scroll index.
            DataPlayEventHandler.Instance.DataHandler += new PlayEventHandler(Instance_DataHandler);
            DateEventHandler.Instance.DataHandler += new DataEventHandler(Instance_DataHandler);
            MenuController.Instance.MenuHandler += new MenuEventHandler(Instance_MenuHandler);
            // Together with the transparent chart backgrounds set in SetChartStyle, this lets the
            // parent's background show behind the plot.
            this.BackColor = Color.Transparent;

            SetChartStyle();
            SetChartSizeNPosition();
            SetIsValueShowLable();
            SetChart_GridStyle();

            SetChart_AxisValue();
            SetChart_SeriesText();
            SetChart_Boarder();
            SetChart_Title();
            SetChart_Event();
            // Adds 150 placeholder points to each series, so the chart is not empty before a
            // connection or a log load. ClearData removes them.
            SetRandomData();
        }
        void Instance_MenuHandler(MenuEvent mEvent)
        {
            switch (mEvent)
            {
                case MenuEvent.CONNECT:
                    // Drops placeholder or log points and resets the window to 0..150 before live
                    // readings are let through.
                    ClearData();
                    IsReView = false;
                    break;
                case MenuEvent.ZOOMIN:
                    ZoomIn();
                    break;
                case MenuEvent.ZOOMOUT:
                    ZoomOut();
                    break;
                case MenuEvent.LOAD_LOG:
                    pictureBox2.Image = Properties.Resources.cbox_f;
                    // The pause is cleared before the log is plotted, so the log points are drawn
                    // rather than buffered, and live readings held by it are dropped. IsReView then
                    // keeps live readings out.
                    isSkip = false;
                    lock (SkipDataList) SkipDataList.Clear();

                    IsReView = true;
                    // Plots the log in one pass on whichever thread raised the menu event.
                    // AddChartData marshals each point to the UI thread.
                    SetChartLog(FileLoadHandler.Instance.GetLogDustValue());
                    break;
                case MenuEvent.LOGPLAY:
                    // Unpauses for log playback and sets the icon back to the unpaused image.
                    pictureBox2.Image = Properties.Resources.cbox_f;
                    isSkip = false;
                    break;
            }
        }
        /// <summary>
        /// Replaces the chart contents with the given readings, in list order. An empty list leaves
        /// a cleared chart.
        /// </summary>
        void SetChartLog(List<DustValue> log)
        {
            ClearData();
            for (int i = 0; i < log.Count; i++)
            {
                AddChartData(log[i]);
            }
        }
        void Instance_DataHandler(DustValue d)
        {
            // Drops live readings while a log or the placeholder data is being reviewed.
            if (!IsReView) AddChartData(d);
        }

        #region Zoom
        /// <summary>
        /// Lowers the Y maximum by 50, e.g. 150 to 100 to 50, never below 50, so small values fill
        /// more of the height. Only the first chart area changes.
        /// </summary>
        void ZoomIn()
        {
            yMax -= 50;
            if (yMax <= 50) yMax = 50;

            chart1.Series.SuspendUpdates();
            chart1.ChartAreas[0].AxisY.Maximum = yMax;
            chart1.Series.ResumeUpdates();
        }
        /// <summary>
        /// Raises the Y maximum by 50, e.g. 150 to 200, up to 500, to fit larger readings.
        /// </summary>
        void ZoomOut()
        {
            yMax += 50;
            if (yMax >= 500) yMax = 500;
            chart1.Series.SuspendUpdates();
            chart1.ChartAreas[0].AxisY.Maximum = yMax;
            chart1.Series.ResumeUpdates();
        }
        #endregion
        #region Chart Graph - Widget

        private delegate void AddChartDelegate(DustValue d);
        /// <summary>
        /// Appends one reading to both series and slides the X view so the newest 150 points stay
        /// visible. It is called from the data event, log loading and pause replay. Off the UI
        /// thread it re-invokes itself through Invoke, which waits for the UI thread. Any exception
        /// is swallowed, so a failing reading adds nothing.
        /// </summary>
        public void AddChartData(DustValue d)
        {
            try
            {
                // While paused, readings are only buffered. This is checked before marshalling to
                // the UI thread, so buffered readings are plotted later by pictureBox2_Click. The
                // lock keeps the port's thread from adding while the UI thread replays the buffer.
                lock (SkipDataList)
                {
                    if (isSkip)
                    {
                        SkipDataList.Add(d);
                        return;
                    }
                }
                // Reached only when not paused. The invoked call takes the lock again on the UI
                // thread and checks isSkip once more. During replay the UI thread already holds
                // the lock; the lock is re-entrant for the same thread, so this does not block.
                if (chart1.InvokeRequired)
                {
                    AddChartDelegate del = new AddChartDelegate(AddChartData);
                    chart1.Invoke(del, d);
                }
                else
                {
                    chart1.Series.SuspendUpdates();
                    // The count before adding, which is also the index of the point about to be
                    // added.
                    int points = chart1.Series[0].Points.Count;
                    int pm25 = 0, pm10 = 0;
                    // The displayed value is the mean of the two channels with integer division,
                    // e.g. 31 and 34 give 32. A second channel of -1 was not read, so the first
                    // channel is plotted alone.
                    if (d.PM25_2 != -1)
                    {
                        pm25 = (d.PM25_1 + d.PM25_2) / 2;
                        pm10 = (d.PM10_1 + d.PM10_2) / 2;
                    }
                    else
                    {
                        pm25 = d.PM25_1;
                        pm10 = d.PM10_1;
                    }
                    chart1.Series["PM25"].Points.Add(new double[] { pm25 });
                    chart1.Series["PM10"].Points.Add(new double[] { pm10 });

                    // The label is the time after the date, or the whole time when it has no date,
                    // e.g. "10:00:00"; a throw here would leave the chart suspended.
                    chart1.Series["PM10"].Points[points].AxisLabel = !string.IsNullOrEmpty(d.ReceivedTime) ? d.ReceivedTime.Substring(d.ReceivedTime.IndexOf(' ') + 1) : "";

                    // Until the data passes 150 points, the axis stays fixed at 0..150. After that
                    // the maximum follows the count and the view is zoomed to the last 150 points,
                    // e.g. 200 existing points give a view of 50 to 200.
                    if (points <= chartScaleViewSize)
                    {
                        chart1.ChartAreas[0].AxisX.Maximum = chartScaleViewSize;
                    }
                    else
                    {
                        chart1.ChartAreas[0].AxisX.Maximum = points;
                        for (int i = 0; i < chart1.ChartAreas.Count; i++)
                        {
                            chart1.ChartAreas[i].AxisX.ScaleView.Zoom(points - chartScaleViewSize, points);
                        }
                    }

                    chart1.Series.ResumeUpdates();
                }
            }
            catch
            {
            }
        }
        private delegate void ClearFuncDelegate();
        /// <summary>
        /// Empties both series and restores the X axis to its starting window of 0..150,
        /// marshalling to the UI thread like AddChartData. Buffered paused readings are left in
        /// SkipDataList.
        /// </summary>
        public void ClearData()
        {
            try
            {
                if (chart1.InvokeRequired)
                {
                    ClearFuncDelegate del = new ClearFuncDelegate(ClearData);
                    chart1.Invoke(del);
                }
                else
                {
                    chart1.Series.SuspendUpdates();

                    chart1.Series["PM25"].Points.Clear();
                    chart1.Series["PM10"].Points.Clear();
                    chart1.ChartAreas[0].AxisX.Maximum = chartScaleViewSize;
                    chart1.ChartAreas[0].AxisX.ScaleView.Zoom(0, chartScaleViewSize);
                    chart1.Series.ResumeUpdates();
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// On each chart area, draws dotted black axis lines and major grids and turns off every
        /// tick mark.
        /// </summary>
        private void SetChart_GridStyle()
        {
            for (int i = 0; i < chart1.ChartAreas.Count; i++)
            {
                chart1.ChartAreas[i].AxisX.MajorTickMark.Enabled = false;
                chart1.ChartAreas[i].AxisX.MinorTickMark.Enabled = false;
                chart1.ChartAreas[i].AxisX.LineDashStyle = ChartDashStyle.Dot;
                chart1.ChartAreas[i].AxisX.LineColor = Color.Black;
                chart1.ChartAreas[i].AxisX.MajorGrid.LineDashStyle = ChartDashStyle.Dot;
                chart1.ChartAreas[i].AxisX.MajorGrid.LineColor = Color.Black;
                chart1.ChartAreas[i].AxisX.TitleForeColor = Color.Black;
                chart1.ChartAreas[i].AxisY.LineDashStyle = ChartDashStyle.Dot;
                chart1.ChartAreas[i].AxisY.LineColor = Color.Black;
                chart1.ChartAreas[i].AxisY.MajorGrid.LineDashStyle = ChartDashStyle.Dot;
                chart1.ChartAreas[i].AxisY.MajorGrid.LineColor = Color.Black;
                chart1.ChartAreas[i].AxisY.TitleForeColor = Color.Black;
            }

            for (int i = 0; i < chart1.ChartAreas.Count; i++)
            {
                chart1.ChartAreas[i].AxisY.MinorTickMark.Interval = 1;
                chart1.ChartAreas[i].AxisY.MajorTickMark.Enabled = false;
                chart1.ChartAreas[i].AxisY.MinorTickMark.Enabled = false;
            }
        }
        /// <summary>
        /// ChartArea positions are percentages of the chart control, so the plot takes 98% of the
        /// width and 95% of the height, starting one percent below the top.
        /// </summary>
        private void SetChartSizeNPosition()
        {
            chart1.ChartAreas[0].Position.X = 0;
            chart1.ChartAreas[0].Position.Y = 1;
            chart1.ChartAreas[0].Position.Width = 98;
            chart1.ChartAreas[0].Position.Height = 95;
        }
        private void SetChart_Legends()
        {
            chart1.Legends[0].Alignment = StringAlignment.Center;
            chart1.Legends[0].BorderDashStyle = ChartDashStyle.Solid;
            chart1.Legends[0].BackColor = Color.Transparent;
            chart1.Legends[0].BorderColor = Color.Black;
            chart1.Legends[0].Font = new Font("굴림", 9, FontStyle.Regular);
            chart1.Legends[0].ForeColor = Color.Black;
            chart1.Legends[0].Position.Auto = true;
            chart1.Legends[0].Position.Height = 10;
            chart1.Legends[0].Position.Width = 12;
            chart1.Legends[0].Position.X = 95;
            chart1.Legends[0].Position.Y = 30;
        }
        /// <summary>
        /// Only the legend text differs from the series names. The code looks up the series by name
        /// everywhere else, so the names PM25 and PM10 set in the designer must stay.
        /// </summary>
        private void SetChart_SeriesText()
        {
            chart1.Series["PM25"].LegendText = "PM2.5";
            chart1.Series["PM10"].LegendText = "PM10";
        }
        /// <summary>
        /// Transparent backgrounds let the control's background show through, and a border width of
        /// 0 hides the outline.
        /// </summary>
        private void SetChartStyle()
        {
            chart1.BackColor = Color.Transparent;
            chart1.ChartAreas[0].BackColor = Color.Transparent;
            chart1.BorderlineColor = Color.FromArgb(26, 59, 105);
            chart1.BorderlineDashStyle = ChartDashStyle.Solid;
            chart1.BorderlineWidth = 0;
            chart1.Series["PM25"].BorderWidth = 1;
            chart1.Series["PM10"].BorderWidth = 1;
        }
        /// <summary>
        /// Turns off per-point value labels on every series. The small font applies only if the
        /// labels are turned back on.
        /// </summary>
        public void SetIsValueShowLable()
        {
            for (int i = 0; i < chart1.Series.Count; i++)
            {
                chart1.Series[i].IsValueShownAsLabel = false;
                chart1.Series[i].Font = new System.Drawing.Font("고딕", 6, FontStyle.Regular);
            }
        }
        /// <summary>
        /// Gives each chart area a solid black frame 1 pixel wide.
        /// </summary>
        private void SetChart_Boarder()
        {
            for (int i = 0; i < chart1.ChartAreas.Count; i++)
            {
                chart1.ChartAreas[i].BorderWidth = 1;
                chart1.ChartAreas[i].BorderDashStyle = ChartDashStyle.Solid;
                chart1.ChartAreas[i].BorderColor = Color.Black;
                chart1.ChartAreas[i].BackColor = Color.Transparent;
            }
        }
        /// <summary>
        /// AxisX2 is the secondary X axis. It is enabled as a bare black line with no labels,
        /// ticks or grid, so the chart area has a top edge.
        /// </summary>
        private void SetChart_Title()
        {
            for (int i = 0; i < chart1.ChartAreas.Count; i++)
            {
                chart1.ChartAreas[i].AxisX2.MajorGrid.Enabled = false;
                chart1.ChartAreas[i].AxisX2.MajorTickMark.Enabled = false;
                chart1.ChartAreas[i].AxisX2.LabelStyle.Enabled = false;
                chart1.ChartAreas[i].AxisX2.IsLabelAutoFit = false;
                chart1.ChartAreas[i].AxisX2.LineColor = Color.Black;
                chart1.ChartAreas[i].AxisX2.Enabled = AxisEnabled.True;
                chart1.ChartAreas[i].AxisX2.TitleAlignment = StringAlignment.Near;
                chart1.ChartAreas[i].AxisX2.TitleFont = new Font("Microsoft Sans Serif", 8, FontStyle.Bold);
            }
            chart1.ChartAreas[0].AxisX2.Title = "";

        }
        /// <summary>
        /// Hooks the user scroll handler once, at load.
        /// </summary>
        private void SetChart_Event()
        {
            chart1.AxisViewChanging += new EventHandler<ViewEventArgs>(chart1_AxisViewChanging);
        }
        #region User Scroll Bar
        /// <summary>
        /// Handles an incoming scroll index from the event source by moving the view so it starts
        /// at that point.
        /// </summary>
        void Instance_DataHandler(int index)
        {
            ChangeChartScrollPos(index);
        }
        private delegate void ScrollChange(int index);
        /// <summary>
        /// Shows the 150-point window that starts at index and ends at the last point if fewer
        /// remain, e.g. 300 points and index 200 give 200 to 299. It runs on the UI thread through
        /// Invoke, and errors are ignored.
        /// </summary>
        public void ChangeChartScrollPos(int index)
        {
            try
            {
                if (chart1.InvokeRequired)
                {
                    ScrollChange del = new ScrollChange(ChangeChartScrollPos);
                    chart1.Invoke(del, index);
                }
                else
                {
                    chart1.Series.SuspendUpdates();

                    int points = chart1.Series["PM25"].Points.Count - 1;
                    int end = index + chartScaleViewSize;
                    if (end > points) end = points;

                    for (int i = 0; i < chart1.ChartAreas.Count; i++)
                    {
                        chart1.ChartAreas[i].AxisX.ScaleView.Zoom(index, end);
                    }

                    chart1.Series.ResumeUpdates();
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Raised when the user scrolls the X axis. It prints the point count and the new position,
        /// then sends out the new start position truncated to a whole point index.
        /// </summary>
        private void chart1_AxisViewChanging(object sender, ViewEventArgs e)
        {
            // A windowed program has no console to clear; Console.Clear would throw there.
            if (!Console.IsOutputRedirected) Console.Clear();
            Console.WriteLine(chart1.Series["PM25"].Points.Count);
            Console.WriteLine(e.NewPosition);
            UserScrollChangeEventHandler.Instance.DataEventNotify((int)e.NewPosition);
        }
        #endregion

        /// <summary>
        /// Sets label fonts and colours, starts both axes at 0, and stops the view from being
        /// zoomed narrower than 150 points. The scroll bar sits inside the first area's plot so the
        /// user can page back through older readings.
        /// </summary>
        private void SetChart_AxisValue()
        {
            for (int i = 0; i < chart1.ChartAreas.Count; i++)
            {
                chart1.ChartAreas[i].AxisX.LabelStyle.Font = new System.Drawing.Font("굴림", 9, FontStyle.Regular);
                chart1.ChartAreas[i].AxisX.LabelStyle.ForeColor = Color.Black;
                chart1.ChartAreas[i].AxisY.LabelStyle.Font = new System.Drawing.Font("굴림", 9, FontStyle.Regular);
                chart1.ChartAreas[i].AxisY.LabelStyle.ForeColor = Color.Black;
                chart1.ChartAreas[i].AxisX.ScaleView.MinSize = chartScaleViewSize;
                chart1.ChartAreas[i].AxisX.Interval = AxisXInterval;
                chart1.ChartAreas[i].AxisX.Minimum = 0;
                chart1.ChartAreas[i].AxisY.Minimum = 0;
            }

            chart1.ChartAreas[0].AxisY.Maximum = yMax;
            chart1.ChartAreas[0].AxisX.Maximum = chartScaleViewSize;
            chart1.ChartAreas[0].AxisX.ScrollBar.Enabled = true;
            chart1.ChartAreas[0].AxisX.ScrollBar.Size = 11;
            chart1.ChartAreas[0].AxisX.ScrollBar.ButtonStyle = ScrollBarButtonStyles.SmallScroll;
            chart1.ChartAreas[0].AxisX.ScrollBar.IsPositionedInside = true;
            chart1.ChartAreas[0].AxisX.ScrollBar.BackColor = Color.Transparent;
            chart1.ChartAreas[0].AxisX.ScrollBar.ButtonColor = Color.Black;
            chart1.ChartAreas[0].AxisX.ScrollBar.LineColor = Color.Black;
            chart1.ChartAreas[0].AxisX.LabelStyle.Enabled = true;
            chart1.ChartAreas[0].AxisX.LabelStyle.Font = new System.Drawing.Font("굴림", 7, FontStyle.Regular);
            // The time labels on the X axis are drawn vertically.
            chart1.ChartAreas[0].AxisX.LabelStyle.Angle = 90;
        }
        /// <summary>
        /// Adds 150 random points to each series, giving a filled chart at start-up. PM2.5 falls
        /// between 25 and 29 and PM10 between 65 and 69, since Random.Next excludes its upper
        /// bound.
        /// </summary>
        private void SetRandomData()
        {
            Random r = new Random();
            for (int val = 0; val < chartScaleViewSize; val++)
            {
                chart1.Series["PM25"].Points.AddXY(val, r.Next(25, 30));
                chart1.Series["PM10"].Points.AddXY(val, r.Next(65, 70));

                if (val > chartScaleViewSize)
                {
                    chart1.ChartAreas[0].AxisX.Maximum = val;

                    for (int i = 0; i < chart1.ChartAreas.Count; i++)
                    {
                        chart1.ChartAreas[i].AxisX.ScaleView.Zoom(val - chartScaleViewSize, val);
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Toggles pause. Pausing only swaps the icon, and from then on AddChartData buffers
        /// readings. Unpausing replays the buffer.
        /// </summary>
        private void pictureBox2_Click(object sender, EventArgs e)
        {
            isSkip = !isSkip;
            if (isSkip)
            {
                pictureBox2.Image = Properties.Resources.cbox_t;
            }
            else
            {
                // isSkip is already false here, so the replayed readings are plotted in arrival
                // order instead of being buffered again. The list is cleared only after the
                // replay, under the lock that AddChartData buffers under.
                lock (SkipDataList)
                {
                    for (int i = 0; i < SkipDataList.Count; i++)
                    {
                        AddChartData(SkipDataList[i]);
                    }
                    SkipDataList.Clear();
                }
                pictureBox2.Image = Properties.Resources.cbox_f;
            }
        }
    }
}
