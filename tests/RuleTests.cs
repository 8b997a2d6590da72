/*
 * Checks the log parsing and INI helpers that the jobs depend on. The log cases load through
 * Viewer.LoadLog and then read FileLoadHandler.Instance.DustList, while the INI case writes a
 * temporary file of its own and deletes it.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

using 미세먼지뷰어_RF_Ver2.LibUtils;

namespace DustViewer.Tests
{
    /// <summary>The rules the jobs rest on: reading log files and INI settings.</summary>
    [Collection("viewer")]
    public class RuleTests
    {
        private readonly Viewer v;
        public RuleTests(Viewer viewer) { v = viewer; }

        [Fact]
        public void LogFile_ABadLineIsSkipped_LaterLinesStillLoad()
        {
            // Besides a good board line and an old line, this file holds a non-numeric PM2.5, a
            // line cut off after the position, and a line with no separators.
            Assert.True(v.LoadLog(
                Viewer.BoardLine(0, 10, 20),
                "2026-12-14 10:00:01| 37.433371, 127.170200|1|PM 2.5 : x|PM 10 : 20|0|0|52|",
                "2026-12-14 10:00:02| 37.433371",
                "보드 시작",
                Viewer.OldLine(30, 40)));

            // Only the first and last lines survive, and each bad line is skipped without stopping
            // the load.
            Assert.Equal(new[] { 10, 30 }, FileLoadHandler.Instance.DustList.Select(d => d.PM25_1));
            Assert.Equal(new[] { 20, 40 }, FileLoadHandler.Instance.DustList.Select(d => d.PM10_1));
            // The position keeps both coordinates without the line's leading space.
            Assert.Equal("37.433371, 127.170200", FileLoadHandler.Instance.DustList[0].GpsPos);
        }

        [Fact]
        public void LogFile_WithoutPM25_IsRejected_KeepingTheLastData()
        {
            Assert.True(v.LoadLog(Viewer.BoardLine(0, 10, 20), Viewer.BoardLine(1, 11, 21)));

            // A file with no PM2.5 field fails, and the list from the previous load stays.
            Assert.False(v.LoadLog("2026-12-14 10:00:00|1|PM10 : 5|"));
            Assert.Equal(new[] { 10, 11 }, FileLoadHandler.Instance.DustList.Select(d => d.PM25_1));
        }

        [Fact]
        public void Ini_WritesAndReadsStringsNumbersAndSectionNames()
        {
            string ini = Path.GetTempFileName();
            // GetTempFileName creates the file, so it is deleted to make the writes start from no
            // file.
            File.Delete(ini);
            try
            {
                Assert.True(LornerenIniIO.WriteString("SERIAL", "PORT", "COM3", ini));
                Assert.True(LornerenIniIO.WriteString("SERIAL", "RATE", "9600", ini));
                Assert.True(LornerenIniIO.WriteString("VIEW", "TITLE", "미세먼지", ini));
                Assert.True(LornerenIniIO.WriteString("serial", "port", "COM4", ini));

                Assert.Equal("COM4", LornerenIniIO.ReadString("SERIAL", "PORT", ini));
                Assert.Equal("미세먼지", LornerenIniIO.ReadString("VIEW", "TITLE", ini));
                Assert.Equal(9600u, LornerenIniIO.ReadUIntValue("SERIAL", "RATE", ini));
                Assert.Equal(new[] { "SERIAL", "VIEW" }, LornerenIniIO.ReadSectionNames(ini));
                // An absent key throws on ReadString but reads as 0 through ReadUIntValue.
                Assert.Throws<NullReferenceException>(() => LornerenIniIO.ReadString("SERIAL", "NONE", ini));
                Assert.Equal(0u, LornerenIniIO.ReadUIntValue("SERIAL", "NONE", ini));
                Assert.Throws<ArgumentException>(() => LornerenIniIO.ReadSectionNames(ini + ".missing"));
            }
            finally { File.Delete(ini); }
        }
    }
}
