/*
 * Wraps the Windows INI file functions from kernel32 as static helpers that list section names,
 * read a string or integer value, and write a string value in a given file. Each call passes the
 * file name straight through, so no state is shared between calls.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Text;

namespace 미세먼지뷰어_RF_Ver2.LibUtils
{
    public class LornerenIniIO
    {
        [DllImport("kernel32")]
        private static extern UInt32 GetPrivateProfileSectionNames(Byte[] sections, UInt32 arrySize, string fileName);
        [DllImport("kernel32.dll")]
        private static extern UInt32 GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string fileName);
        [DllImport("kernel32")]
        private static extern UInt32 GetPrivateProfileInt(string section, string keyName, Int32 nDefault, string fileName);
        [DllImport("kernel32")]
        private static extern bool WritePrivateProfileString(string section, string key, string value, string fileName);

        public static string[] ReadSectionNames(string fileName)
        {
            ArrayList alSections = new ArrayList();

            byte[] b = new byte[1024];

            // The API fills the buffer with null-terminated names and returns the count of bytes
            // copied.
            UInt32 unRet = GetPrivateProfileSectionNames(b, 1024, fileName);

            if (unRet == 0)
                throw new ArgumentException("해당파일에 섹션이 없습니다."); int Lind = 0;

            // Each null byte closes one name: for "A\0BC\0" with unRet 5, i=1 yields "A" and i=4
            // yields "BC".
            for (int i = 0; i < unRet; i++)
            {
                if (b[i] == 0)
                { alSections.Add(System.Text.Encoding.Default.GetString(b, Lind, i - Lind)); Lind = i + 1; }
            }

            return (string[])alSections.ToArray(typeof(string));
        }

        public static string ReadString(string section, string key, string fileName)
        {
            StringBuilder retVal = new StringBuilder();
            retVal.Capacity = 2048;

            // A zero length means a missing key, but also an empty value, so both throw.
            if (GetPrivateProfileString(section, key, "", retVal, retVal.Capacity, fileName) == 0)
                throw new NullReferenceException("INI 파일에서 읽어올 수 없습니다");

            return retVal.ToString();
        }

        public static uint ReadUIntValue(string section, string key, string fileName)
        {
            // A missing key yields the default 0.
            return GetPrivateProfileInt(section, key, 0, fileName);
        }

        public static bool WriteString(string section, string key, string value, string fileName)
        {
            return WritePrivateProfileString(section, key, value, fileName);
        }
    }
}
