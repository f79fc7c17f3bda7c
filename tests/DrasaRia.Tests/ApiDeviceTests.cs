/*
 * Exercises device and cloud paths against the shared "Pos" fixture and its local database. Cloud
 * download replies go through DataSwap.SaveYunData and are checked by querying the table they
 * name. The saved server date is checked by reading the app's configuration file from disk.
 * Further cases check the two AI engines' similarity filter, the parsing of engine replies, IND231
 * scale frames and the serial framing chosen for each scale brand.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using DrasaRia.AiManage;
using DrasaRia.AiManage.CommonFile;
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.Device;
using DrasaRia.TData;
using Xunit;

namespace DrasaRia.Tests
{
    /// <summary>
    /// Tests in the "Pos" collection share one PosFixture and are not run in parallel with each
    /// other, which matters because they write to the same database and settings.
    /// </summary>
    [Collection("Pos")]
    public class ApiDeviceTests
    {
        /// <summary>
        /// Taking the fixture makes xUnit build it before the first test; the instance itself is
        /// not used.
        /// </summary>
        public ApiDeviceTests(PosFixture pos) { }

        /// <summary>
        /// The helper is asked for again on each use, so every query goes to whatever helper the
        /// SQLHelper singleton currently holds.
        /// </summary>
        private static ISQLHelper Db { get { return SQLHelper.GetInstance().GetSQLHelper(); } }

        /// <summary>
        /// The rows text is pasted into the list unchanged, so callers pass one or more JSON
        /// objects separated by commas. A code of "0" is accepted, and a code of "500" makes the
        /// save return false.
        /// </summary>
        private static string Download(string table, string code, string rows)
        {
            return "{\"code\":\"" + code + "\",\"msg\":\"\",\"data\":[{\"tableName\":\"" + table + "\",\"list\":[" + rows + "]}]}";
        }

        [Fact]
        public void CloudDownloadStoresEachRowOnceAsAlreadyUploaded()
        {
            string reply = Download("POS_Unit", "0", "{\"Id\":\"api-u1\",\"StoreId\":\"1\",\"UnitCode\":\"AKG\",\"UnitName\":\"千克\"," +
                "\"PyCode\":\" \",\"IsUpload\":\"0\",\"CloudOnly\":\"x\",\"SysUpdateTime\":\"2026-01-01 10:00:00\"}");
            // Saving the same reply twice must still leave a single row, which is checked below.
            Assert.True(DataSwap.GetInstance().SaveYunData(reply));
            Assert.True(DataSwap.GetInstance().SaveYunData(reply));
            var rows = Db.ExecuteDataSet("SELECT UnitName, PyCode, IsUpload FROM POS_Unit WHERE Id='api-u1'").Tables[0];
            Assert.Equal(1, rows.Rows.Count);
            Assert.Equal("千克", rows.Rows[0]["UnitName"]);
            // The blank PyCode sent by the server is stored as a database null, not as a space.
            Assert.Equal(DBNull.Value, rows.Rows[0]["PyCode"]);
            // IsUpload arrives as "0" but is stored as 1, so the downloaded row is not sent back
            // to the cloud.
            Assert.Equal(1L, Convert.ToInt64(rows.Rows[0]["IsUpload"]));
            // The same unit changed on the server comes again with a newer SysUpdateTime.
            Assert.True(DataSwap.GetInstance().SaveYunData(reply.Replace("千克", "公斤").Replace("2026-01-01", "2026-01-02")));
            rows = Db.ExecuteDataSet("SELECT UnitName FROM POS_Unit WHERE Id='api-u1'").Tables[0];
            Assert.Equal(1, rows.Rows.Count);
            Assert.Equal("公斤", rows.Rows[0]["UnitName"]);
        }

        [Fact]
        public void CloudDownloadWithAnErrorCodeWritesNothing()
        {
            string reply = Download("POS_Unit", "500", "{\"Id\":\"api-u2\",\"UnitName\":\"箱\"}");
            Assert.False(DataSwap.GetInstance().SaveYunData(reply));
            // SQLite returns COUNT(*) as a 64-bit integer, hence the conversion to long.
            Assert.Equal(0L, Convert.ToInt64(Db.ExecuteScalar("SELECT COUNT(*) FROM POS_Unit WHERE Id='api-u2'")));
        }

        [Fact]
        public void DownloadedStockReplacesTheItemsLocalStock()
        {
            // A local row for the same item, with a different id and Qty 5, must be gone after the
            // download, leaving only the downloaded row with 7, not a sum of 12.
            Db.ExecuteNonQuery("INSERT INTO POS_Stock(id,StoreId,ItemId,Qty,IsUpload) VALUES('api-s-old','1','api-item',5,0)");
            string reply = Download("POS_Stock", "0", "{\"id\":\"api-s-new\",\"StoreId\":\"1\",\"ItemId\":\"api-item\",\"Qty\":\"7\"}");
            Assert.True(DataSwap.GetInstance().SaveYunData(reply));
            var rows = Db.ExecuteDataSet("SELECT id, Qty FROM POS_Stock WHERE ItemId='api-item'").Tables[0];
            Assert.Equal(1, rows.Rows.Count);
            Assert.Equal("api-s-new", rows.Rows[0]["id"]);
            Assert.Equal(7m, Convert.ToDecimal(rows.Rows[0]["Qty"]));
        }

        [Fact]
        public void ServerDateSavedAtLoginIsReadAtTheNextStart()
        {
            // FrmLogin saves the cloud date as SysMinTime; the next offline start reads it from the app settings.
            try
            {
                // The value comes first and the key second.
                HttpPostBLL.SaveConfig("2026-12-01", "SysMinTime");
                Assert.Equal("2026-12-01", AppSetting("SysMinTime"));
            }
            finally
            {
                // The reset runs even when the assertion fails, and the check after the try block
                // shows that the reset itself was written.
                HttpPostBLL.SaveConfig("", "SysMinTime");
            }
            Assert.Equal("", AppSetting("SysMinTime"));
        }

        private static string AppSetting(string key)
        {
            // Reading the file from disk shows what was written to it, not any settings the
            // running process already holds in memory.
            var doc = XDocument.Load(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);
            // Single throws if the key is missing or appears more than once, so the test also
            // fails in those cases.
            return doc.Descendants("add").Single(a => (string)a.Attribute("key") == key).Attribute("value").Value;
        }

        [Fact]
        public void AiResultsBelowTheMinimumSimilarityAreDropped()
        {
            // The two engines give top5 pairs in opposite order: [score, code_name] and [code_name, score].
            var py = AiCommon.GetInstance().GetItemListOther(new List<string> { "12", "34", "56" },
                new List<List<string>> { new List<string> { "0.9", "12_苹果" }, new List<string> { "0.4", "34_梨" } }, 0.5m);
            // With a minimum of 0.5, code 34 is dropped for its score of 0.4, code 12 stays with
            // 0.9, and code 56 stays because it has no pair to be judged by.
            Assert.Equal(new[] { "12", "56" }, py);
            var c = CAiCommon.GetInstance().GetItemListOther(new List<string> { "12", "34", "56" },
                new List<List<string>> { new List<string> { "12_苹果", "0.9" }, new List<string> { "34_梨", "0.4" } }, 0.5m);
            Assert.Equal(new[] { "12", "56" }, c);
        }

        [Fact]
        public void WeightJudgeReplyKeepsItsDecisionAndBatch()
        {
            // FromJson is typed as object here, so the next line checks that it really gives an
            // AiWeightJudgeReply.
            object reply = AiWeightJudgeReply.FromJson("{\"status\":{\"code\":0,\"msg\":\"\"},\"execIdentify\":true,\"batchID\":\"B20261217\"}");
            var judge = Assert.IsType<AiWeightJudgeReply>(reply);
            Assert.True(judge.ExecIdentify);
            Assert.Equal("B20261217", judge.BatchID);
        }

        [Fact]
        public void CameraReplyCarriesTheWholeFrame()
        {
            // The engine's frame comes as a base64 string or as an array of byte values.
            Assert.Equal(new byte[] { 0xFF, 0xD8, 0xFF, 0xD9 }, (object)GetCameraStreamReply.FromJson("{\"status\":{\"code\":0},\"imgData\":\"/9j/2Q==\"}").ImgData);
            // The array holds the same four bytes written in decimal, so both forms must give an
            // identical ImgData.
            Assert.Equal(new byte[] { 0xFF, 0xD8, 0xFF, 0xD9 }, (object)GetCameraStreamReply.FromJson("{\"status\":{\"code\":0},\"imgData\":[255,216,255,217]}").ImgData);
        }

        [Theory]
        [InlineData("0D", "1.234")]
        [InlineData("0E", "0.12340")]
        [InlineData("0A", "1234")]
        [InlineData("08", "123400")]
        public void Ind231ScaleFrameGivesWeightWithItsDecimalPlaces(string status, string weight)
        {
            // The twelve bytes from 30 onward are the ASCII digits 001234000000. Only the status
            // byte differs between cases, and the expected weights show that it sets where the
            // decimal point falls and how many digits are kept.
            string frame = "FF 02 " + status + " 00 00 30 30 31 32 33 34 30 30 30 30 30 30 0D";
            Assert.Equal(weight, WeightUtil.GetInstance().TLDDataHandlerIND231(frame));
        }

        [Theory]
        [InlineData("TLD", System.IO.Ports.Parity.Even, 7)]
        [InlineData("TLD1", System.IO.Ports.Parity.Even, 7)]
        [InlineData("YZH", System.IO.Ports.Parity.None, 8)]
        public void ScalePortOpensWithTheFramingOfItsBrand(string brand, System.IO.Ports.Parity parity, int dataBits)
        {
            // The brand string must match an ElecBrandType member exactly, or Enum.Parse throws.
            var sp = SerialPortUtil.GetInstance().InitSerialPort(9600, (ElecBrandType)Enum.Parse(typeof(ElecBrandType), brand));
            Assert.Equal(parity, sp.parity);
            Assert.Equal(dataBits, sp.dataBits);
            Assert.Equal(9600, sp.baudrate);
        }
    }
}
