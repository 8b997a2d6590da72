using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

using 미세먼지뷰어_RF_Ver2.LibUtils;
using 미세먼지뷰어_RF_Ver2.Properties;

namespace 미세먼지뷰어_RF_Ver2.UserControls
{
    public partial class UserLogPlayercs : UserControl
    {
        private delegate void SetTextDelegate(string txt, Label l);
        private Thread playThred;
        /// <summary>
        /// Position of the next value to replay. Both the UI thread and the replay thread write it,
        /// and a chart scroll also sets it; the replay thread steps it on only if nobody else did.
        /// </summary>
        private int index = 0;
        private List<DustValue> dustList = new List<DustValue>();
        private bool IsPAUSE = false;

        /// <summary>
        /// Only 2, 4 or 8 are ever assigned. The default 2 matches radioButton1 being checked at
        /// start.
        /// </summary>
        private int RATE = 2;

        public UserLogPlayercs()
        {
            InitializeComponent();
        }

        private void UserLogPlayercs_Load(object sender, EventArgs e)
        {
            this.BackColor = Color.Transparent;

            MenuController.Instance.MenuHandler += Instance_MenuHandler;
            UserScrollChangeEventHandler.Instance.DataHandler += Instance_DataHandler;
        }

        private void Instance_DataHandler(int playindex)
        {
            Console.WriteLine("챠트 스크롤 이동 : " + playindex);
            // The replay thread reads this on its next step, so a running replay continues from
            // the scrolled position.
            index = playindex;
        }

        private void Instance_MenuHandler(MenuEvent mEvent)
        {
            switch (mEvent)
            {
                case MenuEvent.CONNECT:
                    {
                        if (playThred != null)
                        {
                            playThred.Abort();
                            playThred = null;
                        }
                        IsPAUSE = false;
                        // As with stop, the next play starts from the first value.
                        index = 0;
                    }
                    break;
            }
        }


        private void pictureBoxPLAY_Click(object sender, EventArgs e)
        {
            IsPAUSE = false;

            // A thread still alive while the label reads STOP is aborted, and playback restarts
            // from the first value.
            if (label1.Text == "STOP" && playThred != null)
            {
                playThred.Abort();
                playThred = null;
                index = 0;
            }

            label1.Text = "LOG PLAY";

            // If a replay is already running, this click only clears the pause flag and the label,
            // so the thread resumes where it was.
            if (playThred != null)
                return;

            // The list must be filled before the thread starts, because the thread reads it. Every
            // entry is copied, and an empty source leaves the list empty.
            dustList.Clear();
            for (int i = 0; i < FileLoadHandler.Instance.DustList.Count; i++)
                dustList.Add(FileLoadHandler.Instance.DustList[i]);

            //로그 재생 시작
            MenuController.Instance.MenuEventNotify(MenuEvent.LOGPLAY);

            playThred = new Thread(PlayProc);
            playThred.IsBackground = true;
            playThred.Start();
        }

        private void PlayProc()
        {
            // With N copied values, indices 0 to N-1 are replayed. An empty list ends the loop at
            // once and sets STOP.
            while (index < dustList.Count)
            {
                if (IsPAUSE)
                {
                    // While paused, the index stays put and the flag is checked every 500 ms.
                    Thread.Sleep(500);
                    continue;
                }

                // Both events are raised on the replay thread, so subscribers must marshal to
                // their own UI thread.
                int played = index;
                DateEventHandler.Instance.DataEventNotify(dustList[played]);
                DataPlayEventHandler.Instance.DataEventNotify(played);

                // Delay per value: 2x waits 1000 ms, 4x waits 500 ms, 8x waits 150 ms. Any other
                // rate would replay with no delay.
                switch (RATE)
                {
                    case 2:
                        Thread.Sleep(1000);
                        break;
                    case 4:
                        Thread.Sleep(500);
                        break;
                    case 8:
                        Thread.Sleep(150);
                        break;
                }

                // A chart scroll or a stop during the wait has set index itself, and that is kept.
                Interlocked.CompareExchange(ref index, played + 1, played);
            }

            // This runs on the worker thread, hence the marshalled SetText. Index returns to 0 so
            // the next play starts over.
            SetText("STOP", label1);
            index = 0;

            playThred = null;
        }

        public void SetText(string txt, Label l)
        {
            try
            {
                if (l.InvokeRequired)
                {
                    SetTextDelegate d = new SetTextDelegate(SetText);
                    l.Invoke(d, new object[] { txt, l });
                }
                else
                {
                    l.Text = txt;

                    // Only these three grade texts change the colour; any other text keeps the
                    // current one.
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

        private void pictureBoxPAUSE_Click(object sender, EventArgs e)
        {
            IsPAUSE = true;
            label1.Text = "PAUSE";
        }

        private void pictureBoxSTOP_Click(object sender, EventArgs e)
        {
            index = 0;
            if (playThred != null)
            {
                playThred.Abort();
                playThred = null;

                label1.Text = "STOP";
            }
        }

        private void pictureBoxFIRST_Click(object sender, EventArgs e)
        {
            // Sends the first value at once rather than waiting for the next replay step.
            index = 0;
            MenuController.Instance.MenuEventNotify(MenuEvent.LOGPLAY);
            if (dustList.Count > 0)
                DateEventHandler.Instance.DataEventNotify(dustList[0]);
        }

        private void pictureBoxPREV_Click(object sender, EventArgs e)
        {

        }

        private void pictureBoxNEXT_Click(object sender, EventArgs e)
        {

        }

        private void pictureBoxLAST_Click(object sender, EventArgs e)
        {

        }












        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            SetRate();
        }

        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            SetRate();
        }

        private void radioButton3_CheckedChanged(object sender, EventArgs e)
        {
            SetRate();
        }

        private void SetRate()
        {
            if (radioButton1.Checked)
                RATE = 2;
            else if (radioButton2.Checked)
                RATE = 4;
            else
                RATE = 8;
        }
    }
}
