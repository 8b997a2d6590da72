using System;
using System.IO.Ports;
using System.Linq;
using System.Text;

namespace 미세먼지뷰어_RF_Ver2.LibUtils
{
    /// <summary>
    /// 시리얼 데이터 송수신 클래스
    /// </summary>
    public class SerialHandler
    {
        public static readonly SerialHandler Instance = new SerialHandler();
        SerialPort serialPort = new SerialPort();
        string readData = "";

        /// <summary>
        /// 시리얼 초기화
        /// </summary>
        public void InitSerial()
        {
            // Call once before Connect. Every call adds another DataReceived handler, and each
            // complete line would then be handled once per call.
            serialPort.DataBits = 8;
            serialPort.StopBits = StopBits.One;
            serialPort.Parity = Parity.None;
            serialPort.DataReceived += new SerialDataReceivedEventHandler(serialPort_DataReceived); //데이타 받는 이벤트를 정의합니다
        }

        /// <summary>
        /// 시리얼 포트 연결
        /// </summary>
        /// <param name="PortNo"></param>
        /// <param name="Rate"></param>
        public void Connect(string PortNo, int Rate)
        {
            // If the port is already open, PortNo and Rate are ignored.
            if (serialPort.IsOpen == false)
            {
                serialPort.PortName = PortNo;
                serialPort.BaudRate = Rate;
                serialPort.Open();
            }
        }

        /// <summary>
        /// 시리얼 포트 연결 해제
        /// </summary>
        public void DisConn()
        {
            if (serialPort.IsOpen == true)
            {
                serialPort.Close();
            }
        }

        private void serialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // Runs on the port's event thread. Chunks build up in readData until one ends with
            // '\n'. Any exception, including no DataHandler subscriber, is swallowed, and the
            // failed text is dropped from the buffer so that it does not spoil the next line.
            try
            {
                int size = serialPort.BytesToRead;
                byte[] ReceivedData = new byte[size];
                serialPort.Read(ReceivedData, 0, size);
                readData += Encoding.ASCII.GetString(ReceivedData);

                // Only the last character is checked. Several lines arriving before a chunk ends
                // in '\n' are parsed together as one string.
                if (readData.Substring(readData.Length - 1).Equals("\n"))
                {
                    Console.WriteLine(readData.Replace("\r\n", ""));
                    Logger.WriteLog(readData.Replace("\r\n", ""));

                    if (readData.Contains("|"))
                    {
                        string[] temp = readData.Split('|');
                        string Time = "";
                        string gpspos1 = "";
                        string gpspos2 = "";
                        short PM25_1 = 0;
                        short PM10_1 = 0;
                        short PM25_2 = -1;
                        short PM10_2 = -1;
                        int gpsHeight = 0;

                        // 보드번호, gps 고도
                        if (temp.Length == 9)
                        {
                            Time = temp[0];
                            gpspos1 = temp[1].Split(',')[0];
                            gpspos2 = temp[1].Split(',')[1].Trim();
                            string tempstr1 = temp[3].Split('|')[0].Trim();
                            PM25_1 = Convert.ToInt16(tempstr1.Split(':')[1]);
                            string tempstr2 = temp[4].Split('|')[0].Trim();
                            PM10_1 = Convert.ToInt16(tempstr2.Split(':')[1]);
                            gpsHeight = Convert.ToInt16(temp[7]);

                            DustValue dv = new DustValue(PM25_1, PM10_1, PM25_2, PM10_2, Time, gpspos1 + ", " + gpspos2, gpsHeight);
                            DateEventHandler.Instance.DataEventNotify(dv);
                        }
                    }
                    // The buffer is emptied after every complete chunk, even when no reading was
                    // produced.
                    readData = "";
                }
            }
            catch
            {
                readData = "";
            }
        }
    }
}
