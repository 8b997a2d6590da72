/*
 * Runs the dust log viewer's main window. On load it places the menu, gauge, chart, map and
 * log-player user controls into the designer's panels, starts the serial handler, and subscribes
 * to menu events that slide the menu panel and show or hide the player panel. Printing and saving
 * both begin by copying the gauge, map and chart panels off the screen and composing them into one
 * 800-wide page bitmap held in PrintImage. The print page handler draws that bitmap, and the save
 * handler writes it as JPEG. A static logger appends lines to a file named after the current date,
 * opening it on first write.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

using 미세먼지뷰어_RF_Ver2.LibUtils;
using 미세먼지뷰어_RF_Ver2.UserControls;
using 미세먼지뷰어_RF_Ver2.Properties;
using System.Threading;

namespace 미세먼지뷰어_RF_Ver2
{
    public partial class Form1 : Form
    {
        #region [ Values : 프로그램 상태 및 각 모듈 ] 
        private MenuEvent currMenu = MenuEvent.CLOSE;
        /// <summary>
        /// Each user control is created once with the form and lives inside its panel after
        /// SetPanel adds it.
        /// </summary>
        private UserMenu        menu     = new UserMenu();                  // [ Left Menu ]
        private UserGuagePanel  guage    = new UserGuagePanel();            // [ 게이지 화면 ]
        private UserChart       userChart= new UserChart();                 // [ 차트 화면 ]
        private UserMap         map      = new UserMap();                   // [ 지도 화면 ]
        private UserLogPlayercs player   = new UserLogPlayercs();           // [ 로그 재생 ]

        private Bitmap guageImage   = null;
        private Bitmap mapImage     = null;
        private Bitmap chartImage   = null;
        /// <summary>
        /// Starts as a blank 800x1100 bitmap and is replaced by an 800x1050 composite on every
        /// CaptureScreen call. Printing and saving both read whichever one is current.
        /// </summary>
        private Bitmap PrintImage   = new Bitmap(800, 1100);
        private Bitmap smallChartImage = null;

        /// <summary>
        /// The same document is handed to the print dialog and to the preview, and its PrintPage
        /// handler is attached in Form1_Load.
        /// </summary>
        private PrintDocument printDocument1 = new PrintDocument( );       // [ Event Print ]
        private PrintPreviewDialog printPreviewDialog1 = new PrintPreviewDialog();

        #endregion


        public Form1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// [ Event Load ] - 이벤트 등록 및 초기화, 각 모듈 등록
        /// - SerialHandler - 시리얼 초기화
        /// - MenuController - 메뉴 이벤트 처리
        /// - 각 패널 초기화
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            // Pins the form near the screen's top-left corner. CaptureScreen copies screen pixels
            // at positions derived from Location, so the form's position decides what gets
            // captured.
            Top = 0; Left = -5;

            printDocument1.PrintPage += printDocument1_PrintPage;              // [ Event Print ]

            SerialHandler.Instance.InitSerial();                               // [ Serial Port 초기화]
            MenuController.Instance.MenuHandler += Instance_MenuHandler;       // [ 메뉴 이벤트 등록 ]
            // SetPanel parks panelMENU at x=-200 and fills the panels. The close call then hides
            // the menu and leaves the menu button visible.
            SetPanel();                                                        // [ 패널 초기화 ]
            MySlideMenuClose();                                                // [ 메뉴 슬라이드 바 닫기 ]
        }

        // [ 데이터 생성 테스트 ] 
        private void test()
        {
            while (true)
            {
                Random random = new Random();
                int i = random.Next(10, 30);
                int j = random.Next(50, 70);

                int n = random.Next(8, 32);
                int m = random.Next(45, 75);

                DustValue d = new DustValue(i, j, n, m, DateTime.Now.ToString("hh:mm:ss"));
                DateEventHandler.Instance.DataEventNotify(d);

                Thread.Sleep(2000);
            }
        }

        /// <summary> 
        /// [ 메뉴 이벤트 핸들러 ] 
        /// - 메뉴이벤트 : OPEN / CLOSE / CONNECT / DISCONN / LOAD_LOG
        /// </summary>
        [STAThread]
        private void Instance_MenuHandler(MenuEvent mEvent)
        {
            // CONNECT and DISCONN both hide the log player and LOAD_LOG shows it. Every handled
            // case except OPEN closes the slide menu, and unlisted events do nothing.
            switch (mEvent)
            {
                case MenuEvent.OPEN:
                    MySlideMenuOpen();
                    break;

                case MenuEvent.CLOSE:
                    MySlideMenuClose();
                    break;

                case MenuEvent.CONNECT:
                case MenuEvent.DISCONN:
                    panelPlayer.Visible = false;
                    MySlideMenuClose();
                    break;

                case MenuEvent.LOAD_LOG:
                    panelPlayer.Visible = true;
                    MySlideMenuClose();
                    break;
            }
        }

        /// <summary>
        /// Print - Bitmap File
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
        }
        private void Print()
        {
            // The preview renders through printDocument1, so PrintPage runs again and draws the
            // current PrintImage.
            printPreviewDialog1.Document = printDocument1;
            printPreviewDialog1.ShowDialog();
        }
        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            // The font is disposed right after the title is drawn at (300,30).
            using (System.Drawing.Font titleFont = new System.Drawing.Font("굴림", 14, FontStyle.Bold))
                e.Graphics.DrawString("미세먼지 측정 결과 보고서", titleFont, Brushes.Black, 300, 30);
            // The 800x1050 composite is drawn into an 800x1100 box, so it is stretched by 50
            // pixels vertically.
            e.Graphics.DrawImage(PrintImage, 40, 60, 800, 1100);
        }

        /// <summary>
        /// Capture Screen <see cref="pictureBox1_Click(object, EventArgs) "/>
        /// - 모니터에 표시하는 게이지/지도/차트 화면의 캡처 뒤, PrintImage를 생성
        /// </summary>
        [STAThread]
        private void CaptureScreen()
        {
            // captureGraphics only supplies the resolution for the three bitmaps. CopyFromScreen
            // takes whatever is visible on screen, so anything overlapping the panels, such as the
            // open slide menu, ends up in the image.
            Graphics captureGraphics = panelGUAGE.CreateGraphics();
            Size size = new Size(panelGUAGE.Width, panelGUAGE.Height);
            guageImage = new Bitmap(size.Width, size.Height, captureGraphics);
            Graphics capG_Graphics = Graphics.FromImage(guageImage);
            capG_Graphics.CopyFromScreen(this.Location.X+83, this.Location.Y+25, 0, 0,size);

            // At designer size this gives a 758x407 map image (455-48), read from the screen at
            // the map panel's Top offset of 472.
            size = new Size(panelMAP.Width, panelMAP.Height - 48);       // 48 : 숨겨진 영역 offset
            mapImage = new Bitmap(size.Width, size.Height, captureGraphics);
            Graphics capM_Graphics = Graphics.FromImage(mapImage);
            capM_Graphics.CopyFromScreen(this.Location.X+83, this.Location.Y + 25+ panelMAP.Top, 0, 0, size);

            size = new Size(panelCHART.Width, panelCHART.Height);
            chartImage = new Bitmap(size.Width, size.Height, captureGraphics);
            Graphics capC_Graphics = Graphics.FromImage(chartImage);
            // The chart's screen X adds the gap between the gauge and chart panels, which is
            // 831-73 = 758 at designer layout.
            capC_Graphics.CopyFromScreen(this.Location.X+83+(panelCHART.Left-panelGUAGE.Left), this.Location.Y+25, 0, 0, size);

            // [ Capture Print ] : 최종 출력 화면 생성
            PrintImage = new Bitmap(800, 1050);
            Graphics PrintGraphics = Graphics.FromImage(PrintImage);
            PrintGraphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            PrintGraphics.FillRectangle(Brushes.White, 0, 0, 800, 1050);

            
            // This Bitmap constructor rescales the source. smallChartImage is reassigned three
            // times, so only the chart version stays referenced.
            smallChartImage = new Bitmap(guageImage, 730, 400);
            PrintGraphics.DrawImage(smallChartImage,    10 , 0);

            smallChartImage = new Bitmap(mapImage, 735, 250);
            PrintGraphics.DrawImage(smallChartImage,    6, 405);
            
            smallChartImage = new Bitmap(chartImage, 770, 350);
            PrintGraphics.DrawImage(smallChartImage,    -20, 650);

            // The drawing surfaces hold GDI handles; the images stay for the print page.
            captureGraphics.Dispose();
            capG_Graphics.Dispose();
            capM_Graphics.Dispose();
            capC_Graphics.Dispose();
            PrintGraphics.Dispose();

            // The composite is also put on the clipboard, which requires the calling thread to be
            // STA.
            Clipboard.SetImage(PrintImage);
        }

        /// <summary>
        /// [ 모듈 패널에 등록 ]
        /// </summary>
        private void SetPanel()
        {
            // The menu panel is 200 wide, so at -200 it sits fully off-screen until
            // MySlideMenuOpen moves it to x=0.
            panelMENU.Left = -200;
            panelMENU.Controls.Add(menu);                                      // [ 메뉴 패널에 '메뉴' 등록 ]
            panelGUAGE.Controls.Add(guage);
            panelGUAGE.BackColor = Color.White;
             
            panelCHART.Controls.Add(userChart);
            panelCHART.BackColor = Color.White;

            panelMAP.Controls.Add(map);
            panelMAP.BackColor = Color.White;

            panelPlayer.Controls.Add(player);
            // The player panel stays hidden until a LOAD_LOG menu event.
            panelPlayer.Visible = false;
        }

        /// <summary>
        /// [ Event Click ] - 메뉴 슬라이드 바 열기
        /// </summary>
        private void pictureBoxMENU_Click(object sender, EventArgs e)
        {
            MySlideMenuOpen();
        }

        /// <summary>
        /// [ 슬라이드 바 ]
        /// - 메뉴 슬라이드 바 열기
        /// - BringToFront : 슬라이드 바 위로 올림
        /// - Location : panel의 위치 변경
        /// </summary>
        private void MySlideMenuOpen()
        {
            // Brings the menu in front of the gauge panel, which starts at x=73, inside the menu's
            // 0-200 span.
            panelMENU.BringToFront();
            panelMENU.Location = new Point(0, 0);
            panelMENU.Visible = true;
        }
        private  void  MySlideMenuClose()
        {
            // Closing only hides the panel and leaves its Location at 0, so the next open simply
            // shows it again. The menu picture box stays visible as the way back in.
            pictureBoxMENU.Visible = true;
            panelMENU.Visible = false;
        }
        private void MySlideMenuClose(Object o)
        {
            panelMENU.Visible = false;
            panelMENU.Location = new Point(-200, 0);
            panelGUAGE.BringToFront();
        }

        /// <summary>
        /// [ Event ] - 사용하지 않는 '빈' 함수
        /// </summary>
        private void panelGUAGE_Click(object sender, EventArgs e)
        {

        }
        private void panelMAP_Paint(object sender, PaintEventArgs e)
        {

        }
        private void panelCHART_Paint(object sender, PaintEventArgs e)
        {

        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            // Resets the position before capture because the copy offsets are relative to
            // Location.
            Top = 0;  Left = -5;

            // The menu is closed first so it isn't copied over the gauge area.
            MySlideMenuClose();
            CaptureScreen();

            /// [ 프린트 다이얼로그 옵션 선택 ]
            PrintDialog dialogPrint = new PrintDialog();
            // This dialog only sets printer options on the shared document. Pressing OK opens the
            // preview, which prints from there.
            dialogPrint.Document    = printDocument1;        // [ Event Print 사용]
            DialogResult result     = dialogPrint.ShowDialog();
            if (result == DialogResult.OK)
            {
                Print();
            }
        }

        private void pictureBoxCAPTURE_Click(object sender, EventArgs e)
        {
            // Capture happens before the dialog. If the user cancels, the new composite stays in
            // PrintImage for later printing.
            CaptureScreen();
            /// [ Save File Dialog ]
            ///  - 폴더 위치 선택 및 파일 이름/확장자 입력 (e.g :   C:\\  / images.jpg )
            /// - Flitter : 저장형태 지정
            SaveFileDialog saveFileDialog1 = new SaveFileDialog( );
            saveFileDialog1.Title = "화면저장";
            // The default name is a yyyyMMdd_HHmmss timestamp plus a fixed suffix and ".jpg".
            saveFileDialog1.FileName = System.DateTime.Now.ToString("yyyyMMdd_HHmmss_미세먼지") + ".jpg";
            saveFileDialog1.InitialDirectory = @"C:\";
            saveFileDialog1.Filter = "화면저장 (*.jpg) | *.jpg; | 모든 파일 (*.*) | *.*";
            DialogResult result = saveFileDialog1.ShowDialog();
            if (result == DialogResult.OK)
            {
                String path = saveFileDialog1.FileName;
                PrintImage.Save(path, ImageFormat.Jpeg);
            }
        }
    }
}

namespace 미세먼지뷰어_RF_Ver2.LibUtils
{
    public class Logger : IDisposable
    {
        //로거는 외부에서 접근 할 수 없도록 privat으로 선언
        private Logger() { }
        /// <summary>
        /// Shared by all WriteLog calls. Its file name is fixed from the date when it is first
        /// opened, and it is not reopened on later days.
        /// </summary>
        private static System.IO.StreamWriter errLogStreamWriter = null;

        /// <summary>
        /// 로그메시지를 일자.txt의 파일에 write한다.
        /// </summary>
        /// <param name="msg">로그메시지</param>
        [System.Security.Permissions.HostProtection(System.Security.Permissions.SecurityAction.LinkDemand, Synchronization = true)]
        public static void WriteLog(string msg)
        {
            // Any exception, such as a failed open, is swallowed so callers never see logging
            // errors. If the open failed, the writer stays null and the next call tries again.
            // Flushing after each line keeps the file current.
            try
            {
                //일단 Writer가 닫혀있는지 여부를 판단한다.
                if (errLogStreamWriter == null)
                    //열혀 있지 않으면 파일을 연다.
                    errLogStreamWriter = new System.IO.StreamWriter(DateTime.Now.ToString("yyMMdd") + ".txt", true);
                //메시지를 write하고
                errLogStreamWriter.WriteLine(msg);
                //버퍼를 비워준다.
                errLogStreamWriter.Flush();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 로거가 되비되면 로거파일을 닫는다.
        /// </summary>
        ~Logger()
        {
            Dispose();
        }

        public void Dispose()
        {
            // Closes the shared writer only if one was opened.
            if (errLogStreamWriter != null)
                //파일을 닫는다.
                errLogStreamWriter.Close();
        }
    }
}
