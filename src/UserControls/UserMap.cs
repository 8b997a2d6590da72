/*
 * Moves an embedded web map to GPS positions taken from dust values. When a log is loaded, it
 * shows the newest usable position in the log. During replay, it follows each value as it is
 * broadcast. A position string is split at its comma into latitude and longitude, and a latitude
 * of 0.000000 is skipped. Every move goes through CallMoveMapScript, which runs the page's MovePos
 * script on the browser's thread.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using 미세먼지뷰어_RF_Ver2.LibUtils;

namespace 미세먼지뷰어_RF_Ver2.UserControls
{
    public partial class UserMap : UserControl
    {
        private delegate void ScriptDelegate(string lat, string lng);

        public UserMap()
        {
            InitializeComponent();
        }

        private void UserMap_Load(object sender, EventArgs e)
        {
            this.BackColor = Color.Transparent;

            DateEventHandler.Instance.DataHandler += Instance_DataHandler;
            MenuController.Instance.MenuHandler += Instance_MenuHandler;
        }

        private void Instance_MenuHandler(MenuEvent mEvent)
        {
            switch (mEvent)
            {
                case MenuEvent.LOAD_LOG:
                    {
                        SetLog(FileLoadHandler.Instance.GetLogDustValue());
                    }
                    break;
            }
        }

        /// <summary>
        /// Walks the log from its last entry backward and stops at the first one with a comma and a
        /// nonzero latitude, so the map lands on the latest fix. For example, a GpsPos of "1.5,2.5"
        /// gives latitude "1.5" and longitude "2.5". An empty log, or one with no usable fix,
        /// leaves the map unchanged.
        /// </summary>
        private void SetLog(System.Collections.Generic.List<DustValue> log)
        {
            try
            {
                //맨 마지막 값
                for (int i = log.Count - 1; i >= 0; i--)
                {
                    if (log[i].GpsPos != null && log[i].GpsPos.Contains(','))
                    {
                        string lat = log[i].GpsPos.Split(',')[0];
                        string lng = log[i].GpsPos.Split(',')[1];

                        // A latitude of 0.000000 (no fix) is skipped, with or without the board's
                        // leading space.
                        if (lat.Trim() != "0.000000")
                        {
                            CallMoveMapScript(lat, lng);
                            break;
                        }
                    }
                }
            }
            catch
            {
                Console.WriteLine("로그 분석(맵) 중 오류가 발생하였습니다");
            }
        }

        /// <summary>
        /// The replay thread's PlayProc raises this event, so the handler can run off the UI
        /// thread.
        /// </summary>
        private void Instance_DataHandler(DustValue d)
        {
            if (d.GpsPos == null)
                return;

            if (d.GpsPos.Contains(','))
            {
                string lat = d.GpsPos.Split(',')[0];
                string lng = d.GpsPos.Split(',')[1];

                if (lat.Trim() != "0.000000")
                {
                    CallMoveMapScript(lat, lng);
                }
            }
        }

        /// <summary>
        /// When called from another thread, it re-invokes itself on the browser's thread. Any
        /// exception is swallowed, so a failed call leaves the map where it was.
        /// </summary>
        public void CallMoveMapScript(string lat, string lng)
        {
            try
            {
                if (webBrowser1.InvokeRequired)
                {
                    ScriptDelegate d = new ScriptDelegate(CallMoveMapScript);
                    webBrowser1.Invoke(d, new object[] { lat, lng });
                }
                else
                {
                    webBrowser1.Document.InvokeScript("MovePos", new object[] { lat, lng });
                }
            }
            catch { }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            MessageBox.Show(webBrowser1.Document.InvokeScript("GetValue").ToString());

            webBrowser1.Document.InvokeScript("MovePos", new object[] { "37.52386", "126.92953" });
        }
    }
}
