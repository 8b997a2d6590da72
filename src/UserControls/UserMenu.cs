/*
 * Turns each menu button click into a MenuController notification. Connect and disconnect go
 * through SerialHandler first. Connect takes the port name and baud rate from setting.ini in the
 * program folder. Log loading is handed to FileLoadHandler, and this control sends no event for
 * it.
 */
using System;
using System.IO;
using System.Windows.Forms;

using 미세먼지뷰어_RF_Ver2.LibUtils;

namespace 미세먼지뷰어_RF_Ver2.UserControls
{
    /// <summary>
    /// [ 왼쪽 슬라이드 메뉴 ] - 버튼 하나에 명령 하나, MenuController로 알린다
    /// </summary>
    public partial class UserMenu : UserControl
    {
        public UserMenu()
        {
            InitializeComponent();
        }

        #region [ 시리얼 ]
        /// <summary>
        /// setting.ini [SERIAL]의 PORT, RATE로 연결. 실패하면 메시지만 보이고 CONNECT는 알리지 않는다.
        /// </summary>
        private void buttonCONNECT_Click(object sender, EventArgs e)
        {
            try
            {
                // The ini path is fixed to the executable's folder, not the working directory.
                string ini = Path.Combine(Application.StartupPath, "setting.ini");
                string port = LornerenIniIO.ReadString("SERIAL", "PORT", ini);
                uint rate = LornerenIniIO.ReadUIntValue("SERIAL", "RATE", ini);
                SerialHandler.Instance.Connect(port, (int)rate);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            // Reached only when all four steps above returned without throwing.
            MenuController.Instance.MenuEventNotify(MenuEvent.CONNECT);
        }

        private void buttonDISCONN_Click(object sender, EventArgs e)
        {
            // Nothing here checks whether a port was open, so DISCONN is always announced after
            // DisConn returns.
            SerialHandler.Instance.DisConn();
            MenuController.Instance.MenuEventNotify(MenuEvent.DISCONN);
        }
        #endregion

        #region [ 로그 / 차트 / 닫기 ]
        private void buttonLOAD_Click(object sender, EventArgs e)
        {
            // OpenFile이 LOAD_LOG를 알린다
            FileLoadHandler.Instance.OpenFile();
        }

        private void buttonZOOMIN_Click(object sender, EventArgs e)
        {
            MenuController.Instance.MenuEventNotify(MenuEvent.ZOOMIN);
        }

        private void buttonZOOMOUT_Click(object sender, EventArgs e)
        {
            MenuController.Instance.MenuEventNotify(MenuEvent.ZOOMOUT);
        }

        /// <summary>
        /// This control closes nothing itself; it only announces CLOSE.
        /// </summary>
        private void buttonCLOSE_Click(object sender, EventArgs e)
        {
            MenuController.Instance.MenuEventNotify(MenuEvent.CLOSE);
        }
        #endregion
    }
}
