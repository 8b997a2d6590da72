/*
 * Lets the user pick a log file, parses its readings into one shared list and announces the load.
 * OpenFile shows the dialog and passes the chosen path to ReadLog. Only when ReadLog accepts the
 * file does OpenFile send MenuEvent.LOAD_LOG through MenuController. Subscribers can then read
 * DustList or GetLogDustValue, which both return the same list object.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace 미세먼지뷰어_RF_Ver2.LibUtils
{
    public class FileLoadHandler
    {
        public static readonly FileLoadHandler Instance = new FileLoadHandler();
        /// <summary>
        /// Each accepted file refills this list in place, so a reference taken earlier shows the
        /// new contents. A rejected file leaves the previous readings untouched.
        /// </summary>
        List<DustValue> dustList = new List<DustValue>();
        public List<DustValue> DustList { get { return dustList; } }

        /// <summary>
        /// Returns false on cancel, on a rejected file, or on any exception from the dialog, the
        /// read or the notification; the exception is only written to the console.
        /// </summary>
        public bool OpenFile()
        {
            bool result = false;
            try
            {               
                // OpenFileDialog 개체를 생성
                OpenFileDialog fileDlg = new OpenFileDialog();
                // Dialog Title
                fileDlg.Title = "파일 오픈";
                // Defalut File
                fileDlg.FileName = "txt";
                // Filter
                fileDlg.Filter = "로그 파일 (*.txt) | *.txt; | 모든 파일 (*.*) | *.*";

                // OpenFileDialog 를 화면에 표시.
                DialogResult ret = fileDlg.ShowDialog();

                if (ret == DialogResult.OK)
                {                   
                    string path = fileDlg.FileName;
                    result = ReadLog(path);   

                    if(result)
                    {
                        MenuController.Instance.MenuEventNotify(MenuEvent.LOAD_LOG);
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                result = false;
            }            
            return result;
        }

        /// <summary>
        /// A file counts as a log only if some line contains "PM 2.5". Otherwise this returns false
        /// before touching dustList. Lines without '|' are skipped.
        /// </summary>
        private bool ReadLog(string filePath)
        {
            bool result = false;
            string[] lines = File.ReadAllLines(filePath);

            // 파일 버전 체크 
            foreach (string lineStr in lines)
            {
                if (lineStr.Contains("PM 2.5"))
                    result = true;
            }

            if (result)
            {
                dustList.Clear();
                foreach (string lineStr in lines)
                {
                    if (lineStr.Contains("|"))
                    {
                        
                        // The trimmed length of the first field picks the layout. Exactly 19
                        // characters means the position layout, where field 1 holds a
                        // comma-separated position and fields 3 and 4 hold the readings. Any other
                        // length means fields 2 and 3 hold the readings.
                        string[] temp = lineStr.Split('|');
                        //보드번호 , GPS 고도
                        if (temp[0].Trim().Length == 19)
                        {
                            try
                            {                                
                                string Time = temp[0];
                                string gpspos1 = temp[1].Split(',')[0];
                                string gpspos2 = temp[1].Split(',')[1].Trim();
                                string tempstr1 = temp[3].Split('|')[0].Trim();
                                // Each reading field has the form "label:value", and the text
                                // after the first colon is parsed, so "x: 35" gives 35. A missing
                                // field or colon, non-numeric text, or a value outside
                                // -32768..32767 throws, and the empty catch drops just that line.
                                short PM25_1 = Convert.ToInt16(tempstr1.Split(':')[1]);
                                string tempstr2 = temp[4].Split('|')[0].Trim();
                                short PM10_1 = Convert.ToInt16(tempstr2.Split(':')[1]);

                                short PM25_2 = -1;
                                short PM10_2 = -1;
                                // Altitude is not read from the log, so it stays 0.
                                int gpsHeight = 0;

                                // Rebuilds the position as the two trimmed parts joined by ", ".
                                DustValue dv = new DustValue(PM25_1, PM10_1, PM25_2, PM10_2, Time, gpspos1.Trim() + ", " + gpspos2, gpsHeight);
                                dustList.Add(dv);
                            }
                            catch
                            {

                            }
                        }
                        //GPS 고도 무시
                        else
                        {
                            try
                            {                              
                                string Time = temp[0];
                                string tempstr3 = temp[2].Split('|')[0].Trim();
                                short PM25_1 = Convert.ToInt16(tempstr3.Split(':')[1]);
                                string tempstr4 = temp[3].Split('|')[0].Trim();
                                short PM10_1 = Convert.ToInt16(tempstr4.Split(':')[1]);

                                short PM25_2 = -1;
                                short PM10_2 = -1;                               
                                // This layout has no position, so the short constructor leaves
                                // GpsPos null.
                                DustValue dv = new DustValue(PM25_1, PM10_1, PM25_2, PM10_2, Time);
                                dustList.Add(dv);
                            }
                            catch
                            {

                            }
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the same list object as DustList, not a copy.
        /// </summary>
        public List<DustValue> GetLogDustValue()
        {
            return dustList;
        }
    }
}
