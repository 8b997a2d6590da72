/*
 * Shows each reading raised by DateEventHandler as the first PM2.5 and PM10 values, a grade word
 * for each, and the received time. The handler is attached in Load, so readings raised before the
 * control loads never reach it. Instance_DataHandler builds the five strings. SetText puts each
 * one on its label and colours the grade words.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using 미세먼지뷰어_RF_Ver2.LibUtils;

namespace 미세먼지뷰어_RF_Ver2.UserControls
{
    /// <summary>
    /// [ 게이지 화면 ] - 측정값마다 PM2.5 / PM10 수치와 등급, 시간 표시
    /// </summary>
    public partial class UserGuagePanel : UserControl
    {
        private delegate void SetTextDelegate(string txt, Label l);

        public UserGuagePanel()
        {
            InitializeComponent();
        }

        private void UserGuagePanel_Load(object sender, EventArgs e)
        {
            // 측정값은 재생 스레드나 시리얼 스레드에서 오므로 SetText로 넘긴다
            DateEventHandler.Instance.DataHandler += Instance_DataHandler;
        }

        private void Instance_DataHandler(DustValue d)
        {
            // Each SetText call is a separate Invoke, so the five labels change one after another
            // rather than all at once.
            SetText(d.PM25_1.ToString(), labelPM25);
            SetText(GetGradePM25(d.PM25_1), labelPM25Grade);
            SetText(d.PM10_1.ToString(), labelPM10);
            SetText(GetGradePM10(d.PM10_1), labelPM10Grade);
            SetText(d.ReceivedTime, labelTIME);
        }

        #region [ 등급 ] - 좋음 / 보통 / 나쁨
        /// <summary>
        /// PM2.5 : 0~15 좋음, 16~35 보통, 그 위 나쁨
        /// </summary>
        private static string GetGradePM25(int value)
        {
            // For example, 35 gives 보통 and 36 gives 나쁨.
            if (value <= 15) return "좋음";
            if (value <= 35) return "보통";
            return "나쁨";
        }

        /// <summary>
        /// PM10 : 0~30 좋음, 31~80 보통, 그 위 나쁨
        /// </summary>
        private static string GetGradePM10(int value)
        {
            // For example, 80 gives 보통 and 81 gives 나쁨.
            if (value <= 30) return "좋음";
            if (value <= 80) return "보통";
            return "나쁨";
        }
        #endregion

        public void SetText(string txt, Label l)
        {
            // Every exception is swallowed, so a reading that cannot be shown is dropped with no
            // message.
            try
            {
                if (l.InvokeRequired)
                {
                    SetTextDelegate d = new SetTextDelegate(SetText);
                    // Invoke blocks the caller until the label's UI thread has run SetText with
                    // the same arguments, where InvokeRequired is then false.
                    l.Invoke(d, new object[] { txt, l });
                }
                else
                {
                    // The colour is chosen from the text alone, so the number and time labels keep
                    // their previous colour because their text is never a grade word.
                    l.Text = txt;

                    // 등급 글자만 색을 바꾼다
                    if (txt == "좋음")
                        l.ForeColor = Color.Blue;
                    else if (txt == "보통")
                        l.ForeColor = Color.DarkGreen;
                    else if (txt == "나쁨")
                        l.ForeColor = Color.Red;
                }
            }
            catch { }
        }
    }
}
