/*
 * Checks label and price-tag row building, scale-barcode encoding, pay-code recognition, per-till
 * pay settings, request signing and amount parsing, none of which needs a printer, card reader or
 * pay server. The label routines write into LabelReport, which implements the report interfaces
 * itself and keeps each posted record as a dictionary of field name to text. That lets a test read
 * exactly what a label would print. Tests that change static SysConfig settings or a pay config
 * save the old value and restore it in finally. The signing tests check each signature
 * independently, with .NET RSA or BouncyCastle SM2, instead of comparing against fixed strings.
 */
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using DrasaRia.Common;
using DrasaRia.ItemManage.Entity;
using DrasaRia.Pay.LKLBLL;
using DrasaRia.Pay.SQBBLL;
using DrasaRia.Pay.WXPayfaceBLL.WXPayfaceAPI;
using DrasaRia.Pay.YNNXBLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.TData;
using gregn6Lib;
using Org.BouncyCastle.Asn1.GM;
using Org.BouncyCastle.Crypto.Digests;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Crypto.Signers;
using Xunit;

namespace DrasaRia.Tests
{
    /// <summary>Label printing and the pay rules that run without a device or server.</summary>
    [Collection("Pos")]
    public class PrintPayTests
    {
        /// <summary>
        /// Fills only configs that are still null, so values already set by other tests in the
        /// collection stay.
        /// </summary>
        public PrintPayTests(PosFixture pos)
        {
            var cfg = SysConfig.GetInstance();
            if (cfg.G_hardwareConfig == null) cfg.G_hardwareConfig = new HardwareSettingMaster();
            if (cfg.G_LabelConfig == null) cfg.G_LabelConfig = new LabelSettingMaster();
            if (cfg.G_StoreInfo == null) cfg.G_StoreInfo = DrasaRia.SysManage.BLL.StoreBLL.GetInstance().GetSysStore();
        }

        /// <summary>Keeps the rows the label routine posts, field by field, as the report engine would.</summary>
        private class LabelReport : IGridppReport, IGRDetailGrid, IGRRecordset
        {
            /// <summary>
            /// One Field per name, created on first use and reused for every later record.
            /// </summary>
            private readonly Dictionary<string, IGRField> fields = new Dictionary<string, IGRField>();
            public readonly List<Dictionary<string, string>> Rows = new List<Dictionary<string, string>>();
            /// <summary>
            /// Any name the label routine asks for is accepted and created on demand, so a field
            /// never comes back null.
            /// </summary>
            public IGRField FieldByName(string name)
            {
                if (!fields.TryGetValue(name, out var f)) fields[name] = f = new Field { Name = name };
                return f;
            }
            /// <summary>
            /// DetailGrid and Recordset both return this object, so a chain such as
            /// DetailGrid.Recordset ends on the same fields.
            /// </summary>
            public IGRDetailGrid DetailGrid => this;
            public IGRRecordset Recordset => this;
            public IGRColumnContent ColumnContent => null;
            /// <summary>
            /// Clears every known field before a record, so a field left unset posts as an empty
            /// string: Convert.ToString(null) gives "".
            /// </summary>
            public void Append() { foreach (var f in fields.Values) f.Value = null; }
            /// <summary>
            /// Snapshots each field's value as text into a new row; later changes to the fields do
            /// not alter rows already posted.
            /// </summary>
            public void Post()
            {
                var row = new Dictionary<string, string>();
                foreach (var f in fields.Values) row[f.Name] = System.Convert.ToString(f.Value);
                Rows.Add(row);
            }
            /// <summary>
            /// Loading reports success. Saving, parameters and printing do nothing, and the events
            /// accept handlers without storing them, so Initialize and FetchRecord never fire.
            /// </summary>
            public bool LoadFromFile(string pathFile) => true;
            public void SaveToFile(string pathFile) { }
            public IGRParameter ParameterByName(string name) => null;
            public event _IGridppReportEvents_InitializeEventHandler Initialize { add { } remove { } }
            public event _IGridppReportEvents_FetchRecordEventHandler FetchRecord { add { } remove { } }
            public void Print(bool showPrintDialog) { }
            public void PrintPreview(bool showModal) { }
            private class Field : IGRField
            {
                public string Name { get; set; }
                public object Value { get; set; }
                /// <summary>
                /// AsString reads through Convert.ToString and writes straight into Value.
                /// </summary>
                public string AsString { get => System.Convert.ToString(Value); set => Value = value; }
            }
        }

        // As the pre-pack screen fills it: RetailPrice the unit price, OrgPrice1 the quantity, Price the amount.
        private static Dictionary<string, string> PrintPrePackLabel(string flag, decimal qty, decimal unitPrice, decimal amt)
        {
            // VipPrice1 is set equal to the unit price.
            var item = new ItemMaster { ItemCode = "10001", ItemName = "Apples", MeasureFlag = flag, UnitName = "kg",
                OrgPrice1 = qty, RetailPrice = unitPrice, Price = amt, VipPrice1 = unitPrice };
            var report = new LabelReport();
            FrmCommonPrint.ItemPreReportFetchRecord(report, new List<ItemMaster> { item }, 3);
            // One item must give exactly one posted label row.
            Assert.Single(report.Rows);
            return report.Rows[0];
        }

        [Fact]
        public void AReceiptQrCodeThatFillsItsSquareIsDrawn()
        {
            // The printer draws a ticket's QR code at the template's size, here 100 x 100, which this code fills to the edge.
            using (var image = DrasaRiaBarcode.GetInstance().GetQRCodeByZXingNew("测试小票90001", 100, 100))
            {
                // A width of exactly 100 shows the image keeps the requested size.
                Assert.Equal(100, image.Width);
            }
        }

        [Fact]
        public void PrePackLabelCarriesScaleBarcodeWithAmountAndCheckDigit()
        {
            // 1.235 kg at 20 a kg is 24.70.
            var row = PrintPrePackLabel("Z", 1.235m, 20m, 24.70m);
            // Default rule FFWWWWWEEEEEC: prefix 21, item 10001, amount 02470 (cents), EAN-13 check digit.
            Assert.Equal("2110001024702", row["ItemCode"]);
            // The QR field carries the same code as the barcode.
            Assert.Equal(row["ItemCode"], row["LsQrCode"]);
            // Amounts come out with two decimals.
            Assert.Equal("24.70", row["TotalAmt"]);
            Assert.Equal("20.00", row["Price"]);
            Assert.Equal(SysConfig.GetInstance().G_StoreInfo.StoreName, row["StoreName"]);
        }

        // 预包装打印 with a pre-pack template that lacks a field the label prints (here the name) tells the
        // user why no label came out; the failure was only written to the error log.
        [Fact]
        public void APrePackLabelThatCannotBeBuiltIsReportedToTheUser()
        {
            var templates = DrasaRia.Device.Printer.PTemplateManager.GetInstance();
            // The template map is shared, so it is saved and put back in finally.
            var saved = templates.dictPrePackageTemplate;
            var shown = new List<string>();
            var item = new ItemMaster { ItemCode = "10001", ItemName = "Apples", MeasureFlag = "Z", UnitName = "kg", OrgPrice1 = 1.235m, RetailPrice = 20m, Price = 24.70m };
            try
            {
                // Loads the L100 pre-pack template, then removes COMMODITYNAME so building the
                // label fails.
                templates.dictPrePackageTemplate = DrasaRia.Device.Printer.PrintTpl.GetInstance().GetMapTplFromDB("L100");
                templates.dictPrePackageTemplate.Remove("COMMODITYNAME");
                using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
                {
                    timer.Tick += (s, e) => System.Linq.Enumerable.ToList(System.Linq.Enumerable.OfType<DrasaRia.TControl.FrmMsgBox>(System.Windows.Forms.Application.OpenForms))
                        .ForEach(f => { shown.Add(f.Controls.Find("lblContent", true)[0].Text); f.Close(); });
                    timer.Start();
                    // Normal print path; the timer records and closes its message.
                    DrasaRia.SysManageUI.CommonPrintItem.doWeightPrint(new List<ItemMaster> { item }, DrasaRia.SysManageUI.CommonPrintItem.OperationType.Print, 3);
                    // 指令打印机 set to 指令打印 builds the label from the same template.
                    DrasaRia.SysManageUI.CommonPrintItem.doWeightPrintCmd(new List<ItemMaster> { item }, DrasaRia.SysManageUI.CommonPrintItem.OperationType.Print, 3);
                }
            }
            finally { templates.dictPrePackageTemplate = saved; }
            // Two messages: one from each print path.
            Assert.Equal(2, shown.Count);
            Assert.All(shown, m => Assert.StartsWith("预包装打印失败：", m));
        }

        [Theory]
        [InlineData("FFWWWWWNNNNNC", "Z", 100, 1, "2110001012358")]        // weight in grams, EAN-13 check
        [InlineData("FFWWWWWNNNNNC", "S", 100, 1, "2110001000010")]        // piece goods: count not scaled
        [InlineData("FFWWWWWNNNNNEEEEEC", "Z", 100, 1, "211000101235024700")]
        [InlineData("FFWWWWWEEEEEC", "Z", 1, 10, "2110001000027")]         // whole-yuan field divided by the multiple
        public void LabelBarcodeFollowsTheScaleBarcodeRule(string rule, string flag, int jePlace, int jeMult, string code)
        {
            // ElecBarRule, LinkElecJEPlace and ElecJeMult are static and shared by every test, so
            // all three are restored.
            string oldRule = SysConfig.ElecBarRule;
            int oldPlace = SysConfig.LinkElecJEPlace, oldMult = SysConfig.ElecJeMult;
            try
            {
                SysConfig.ElecBarRule = rule;
                SysConfig.LinkElecJEPlace = jePlace;
                SysConfig.ElecJeMult = jeMult;
                // Piece goods ("S") get a count of 1. Traced for the first rule: 21, then 10001,
                // then 1.235 kg as 01235 grams, then check digit 8.
                var row = PrintPrePackLabel(flag, flag == "S" ? 1m : 1.235m, 20m, 24.70m);
                // The longer rule appends the amount 24.70 × 100 = 02470 after the weight.
                Assert.Equal(code, row["ItemCode"]);
            }
            finally
            {
                SysConfig.ElecBarRule = oldRule;
                SysConfig.LinkElecJEPlace = oldPlace;
                SysConfig.ElecJeMult = oldMult;
            }
        }

        [Fact]
        public void PriceTagShowsSplitPriceAndHalvesWeighedItemsToJin()
        {
            var items = new List<ItemMaster>
            {
                new ItemMaster { ItemCode = "6901234567892", ItemName = "Juice", MeasureFlag = "P", UnitName = "bottle", RetailPrice = 12.5m, Price = 12.5m, SalesQty = 1 },
                new ItemMaster { ItemCode = "10001", ItemName = "Apples", MeasureFlag = "Z", UnitName = "kg", RetailPrice = 13.99m, Price = 13.99m, VipPrice1 = 12m, SalesQty = 2 },
            };
            var report = new LabelReport();
            string oldKG = SysConfig.GetInstance().SysINIData.KGPrice;
            try
            {
                // With KGPrice "0", the weighed item's per-kg prices come out halved: 13.99 / 2 =
                // 6.995, shown as 7.00, and 12 / 2 = 6.00.
                SysConfig.GetInstance().SysINIData.KGPrice = "0";
                FrmCommonPrint.ItemReportFetchRecord(report, items);
            }
            finally { SysConfig.GetInstance().SysINIData.KGPrice = oldKG; }
            // One row per item, even though the second item has SalesQty 2.
            Assert.Equal(2, report.Rows.Count);
            Assert.Equal("12.50", report.Rows[0]["RetailPrice"]);
            // 12.50 splits into whole part 12 and cents 50.
            Assert.Equal("12", report.Rows[0]["SalesPriceInt"]);
            Assert.Equal("50", report.Rows[0]["SalesPriceDecimal"]);
            Assert.Equal("1/3", report.Rows[0]["OrderCount"]);
            Assert.Equal("7.00", report.Rows[1]["RetailPrice"]);   // 13.99 a kg is 7.00 a jin
            Assert.Equal("6.00", report.Rows[1]["VipPrice1"]);
            // The weighed item's own code appears in SelfNumItemCode.
            Assert.Equal("10001", report.Rows[1]["SelfNumItemCode"]);
        }

        [Theory]
        [InlineData("134567890123456789", true)]    // WeChat: 10-15 and 18 digits
        [InlineData("13456789012345678", false)]
        [InlineData("184567890123456789", true)]
        [InlineData("2845678901234567", true)]      // Alipay: 25-30 and 16 to 24 digits
        [InlineData("2845678901234567890123456", false)]
        [InlineData("6212345678901234567", true)]   // UnionPay
        [InlineData("6901234567892", false)]        // an item barcode
        [InlineData("9945678901234567", false)]
        public void ScannedCodeIsTakenForACustomerPayCode(string code, bool isPayCode)
        {
            // Only the string's digits decide: the lengths and leading digits in the data rows
            // separate pay codes from item barcodes.
            Assert.Equal(isPayCode, Utils.checkIsMobilePayCode(code));
        }

        [Fact]
        public void PayConfigIsTakenOnlyFromAnEnabledRowOfThatPayCode()
        {
            var list = new List<wp_store_payconfigMaster>
            {
                new wp_store_payconfigMaster { id = "a", payType = "WX", status = "0" },
                new wp_store_payconfigMaster { id = "b", payType = "WX", status = "1" },
                new wp_store_payconfigMaster { id = "c", payType = "ZFB", status = "0" },
            };
            // Row a is WX but has status "0", so the status "1" row b is returned.
            Assert.Equal("b", PayConfiguration.getPayConfig(list, "WX").id);
            // ZFB has only a status "0" row, so there is no config; SQB has no row at all and also
            // gives none.
            Assert.Null(PayConfiguration.getPayConfig(list, "ZFB"));
            Assert.Null(PayConfiguration.getPayConfig(list, "SQB"));
        }

        // A seven-byte card chip id (14 hex digits), as the card reader hands it to 消费机 pay and 卡查询, gives its
        // decimal card number.
        // A refund that ends in an exception (here the gateway cannot be reached, so its answer is
        // missing) comes back as a failed result with the reason, which the till shows; it came back
        // as null, so the till said only that the refund failed, with no code or message.
        [Fact]
        public void ARefundThatEndsInAnExceptionComesBackWithItsReason()
        {
            // The JFZF config is static and is restored in finally.
            var config = DrasaRia.API.APICommonData.JFZFConfig;
            DrasaRia.Pay.CommBLL.ReturnRefundMaster result;
            try
            {
                // The service address is a local port, so the request fails without reaching any
                // outside server.
                DrasaRia.API.APICommonData.JFZFConfig = new wp_store_payconfigMaster { appid = "9001", mchId = "9002", signKey = "k", drasariaServiceNo = "http://127.0.0.1:1" };
                result = new DrasaRia.Pay.CommBLL.CommPayBLL().CommRefund(new DrasaRia.Pay.CommBLL.RefundApplyMaster { PayWay = "JFZF", ThirdOrderID = "T90001", RefundOrderID = "R90001", RefundAmt = "3.5" });
            }
            finally { DrasaRia.API.APICommonData.JFZFConfig = config; }
            // PayPAYERROR with a non-empty message is what the till shows in place of a null
            // result.
            Assert.Equal(DrasaRia.Pay.CommBLL.PayCode.PayPAYERROR, result.return_code);
            Assert.False(string.IsNullOrEmpty(result.return_msg));
        }

        [Fact]
        public void SevenByteCardChipIdGivesItsDecimalCardNumber()
        {
            Assert.Equal("1303689068602870", FrmABYXFJPay.Hex2Ten("04A1B2C3D4E5F6"));
            // The two screens must give the same card number for the same chip id.
            Assert.Equal("1303689068602870", FrmQueryCard.Hex2Ten("04A1B2C3D4E5F6"));
        }

        [Theory]
        [InlineData("02", "M=01:111,02:222", "222")]   // one merchant number per till
        [InlineData("03", "M=01:111,02:222", "")]      // a till without its own number gets none
        [InlineData("02", "m=01:111,02:222", "222")]
        [InlineData("02", "888", "888")]               // one number for every till
        [InlineData("02", "", "")]
        public void MerchantNumberIsPickedForThisTill(string posId, string setting, string expected)
        {
            // A setting starting with M or m is a till:number list, and a till with no entry gets
            // "". Any other text is one number shared by every till.
            Assert.Equal(expected, PayConfiguration.Setmerchant(posId, setting));
        }

        [Theory]
        [InlineData("02", "S9", "S9", "")]
        [InlineData("02", "01:S1:C1,02:S2:C2", "S2", "C2")]
        [InlineData("01", "01:S1,02:S2:C2", "S1", "")]
        [InlineData("03", "01:S1:C1,02:S2:C2", "", "")]
        public void FBStoreAndCashierAreSplitPerTill(string posId, string setting, string store, string cashier)
        {
            // Entries are till:store or till:store:cashier, separated by commas. A value without a
            // till applies to every till, and a missing part comes back empty.
            PayConfiguration.GetFBValue(posId, setting, out string s, out string c);
            Assert.Equal(store, s);
            Assert.Equal(cashier, c);
        }

        [Theory]
        [InlineData("Z:100,W:200", "100", "200")]
        [InlineData("W:200", "", "200")]
        [InlineData("Z:100", "100", "")]
        public void SBStoreIdsAreSplitIntoAlipayAndWeChat(string setting, string zfb, string wx)
        {
            // Z: is read into the Alipay id and W: into the WeChat id; a side not given comes back
            // as "".
            PayConfiguration.getSQstore_id(setting, out string z, out string w);
            Assert.Equal(zfb, z);
            Assert.Equal(wx, w);
        }

        [Fact]
        public void WeChatRequestIsSignedOverSortedFieldsAndReadBack()
        {
            // The example of WeChat Pay's signing guide, fields given out of order.
            var fields = new Dictionary<string, string>
            {
                { "nonce_str", "ibuaiVcKdpRxkhJA" }, { "mch_id", "10000100" }, { "body", "test" },
                { "device_info", "1000" }, { "appid", "wxd930ea5d5a258f4f" },
            };
            // Keys are sorted ascending and joined as key=value with &.
            string src = WXPayAPIHelper.getParamSrc(fields);
            Assert.Equal("appid=wxd930ea5d5a258f4f&body=test&device_info=1000&mch_id=10000100&nonce_str=ibuaiVcKdpRxkhJA", src);
            // The key is appended as &key= before hashing, and MD5 gives uppercase hex.
            string sign = WXPayAPIHelper.MakeSign("MD5", src + "&key=192006250b4c09247ec02edce69f6a2d");
            Assert.Equal("9A0A8659F005D6984697E2CA0A9CF3B7", sign);
            // An unsupported sign type gives an empty string.
            Assert.Equal("", WXPayAPIHelper.MakeSign("SHA1", src));

            // The sign survives a round trip through ToXml and FromXml, together with the other
            // fields.
            fields.Add("sign", sign);
            var back = WXPayAPIHelper.FromXml(WXPayAPIHelper.ToXml(fields));
            Assert.Equal(sign, back["sign"]);
            Assert.Equal("wxd930ea5d5a258f4f", back["appid"]);
        }

        // Two WeChat requests built at the same time (a payment and a query on two threads) each send their own order
        // number only.
        [Fact]
        public void TwoWeChatRequestsBuiltAtOnceKeepTheirOwnFields()
        {
            // Two participants: this thread and the task.
            var bothSet = new System.Threading.Barrier(2);
            System.Func<string, string> build = order =>
            {
                var data = new DrasaRia.Pay.WXBLL.WXPayData();
                // SetValue is called on each thread's own instance.
                data.SetValue("out_trade_no", order);
                // Both values are set before either thread serializes, so a store shared between
                // threads would hold both orders.
                bothSet.SignalAndWait();
                // ToXml and m_values are reached through the type, not the instance, so the test
                // passes only if these values are kept apart per thread.
                string xml = DrasaRia.Pay.WXBLL.WXPayData.ToXml();
                // Neither thread clears before both have serialized.
                bothSet.SignalAndWait();
                DrasaRia.Pay.WXBLL.WXPayData.m_values.Clear();
                return xml;
            };
            var other = System.Threading.Tasks.Task.Run(() => build("W2"));
            string mine = build("W1");
            // This thread's XML must hold W1 and nothing else.
            Assert.Equal(WXPayAPIHelper.ToXml(new Dictionary<string, string> { { "out_trade_no", "W1" } }), mine);
            Assert.Contains("W2", other.Result);
        }

        [Fact]
        public void SQBSignIsLowercaseMD5OfTheBodyAndKey()
        {
            // Lowercase hex of the MD5 of "abc".
            Assert.Equal("900150983cd24fb0d6963f7d28e17f72", SQBPayHelper.getSignMD5("abc"));
        }

        /// <summary>
        /// A base64 private key; the next constant is the base64 modulus of its public key, which
        /// the test pairs with exponent 65537.
        /// </summary>
        private const string LklPrivateKey = "MIICdQIBADANBgkqhkiG9w0BAQEFAASCAl8wggJbAgHNZgQGPU9AMW9E9mUrKdUP6mCpBpRFJgUz4kAyqftvFxkVPeqA3UtkxXHmkkury36ToiUk9xrSWqimVyJTnyxGvtLAJGH7UCL92j/S2EK7SK5/agKzOekeEgMiiutnUpO8+VQ76eD6CagkBP8+7dycVIwFh/Rm/4h1q2KEiU9oyAHhHHvxOyIOMFHDvYGkkpAvqaL/8nvfLf0H3kH92NsKlRgbpVmUgxqA+vSsPRKxBsYEZEL2WsjB6kBg4tz3N+Xty+kqAgFobZao2qYiM3Azicmevuz48TTcey6zHDN47/yZ1Dg54bWZIwaYVzilIyN0MR3FSWDn1z+vfVl1aovrc+XRNfd2ki4b7jy5ALXDNWZonPfb7m8fbYBnGqA52roO9tM2J2LlJ/qFoezuNTUWhiV4Jwh2azO/Zs62IHt2eJUsPUCn4F5WCYbVjBF6MjVPYFKQIyPXOABuxeRD7dyfBD8CKzh74X7wybp0FGKcN9hXeCrrsHQbsjVKyv4BM8qMbFG+zieiJynUU9z39ZwrEdjpRdM3MNlM7eUd0HyyX/eRPk+pimZX+Tn8YUj4uY9FeROWqRDn5JwZ1VZwY/bqtEONr9VWePPoDLiO7v2vTt0NkYiOKmMoJ2JnQA3BPRLhIwqIiL/GNoqvfga1NqlzQ7ha1sh+OrDRJkTPzE5OJB/bdHNzcd+3v441IayrlCaRJsUitUk0FcTJiv2+sE2I+EhmQ0MpJWz4HFdI36L9nIbTPP7tvGFMRLrOVnbxy5JvgxEq8rQRxz53A4L+mR+/OFVjQY6V1Cv8";
        private const string LklModulus = "rUcZDVb1oTEaIU7aYa46oQJnASHeoluNqm5hxopSCFPoCqa0JKxyCyeDn0Z1s23XO4tiKaEyE9eZqhatwIEUcv0dU/bRz9XgI/gcPb+N0y0uKh0zACrC53JOAnn5kbfa9j0idp4JfX7yWF4omonL8CT/W3i7Rk19PSVwsKdcNqk=";

        [Fact]
        public void LKLRequestSignatureVerifiesWithTheMerchantPublicKey()
        {
            string body = "{\"out_trade_no\":\"1001202612140007\",\"total_amount\":\"2470\"}";
            // LKLHelper.Sign signs the UTF-8 bytes of the body.
            string sign = LKLHelper.Sign(body, LklPrivateKey, "UTF-8");
            Assert.NotEqual("", sign);
            using (var rsa = new RSACryptoServiceProvider())
            {
                rsa.ImportParameters(new RSAParameters { Modulus = System.Convert.FromBase64String(LklModulus), Exponent = new byte[] { 1, 0, 1 } });
                // RSACryptoServiceProvider.VerifyData checks a PKCS#1 v1.5 signature over SHA-256
                // of the same UTF-8 bytes.
                Assert.True(rsa.VerifyData(Encoding.UTF8.GetBytes(body), new SHA256CryptoServiceProvider(), System.Convert.FromBase64String(sign)));
                // Changing the amount from 2470 to 2471 must make the signature fail.
                Assert.False(rsa.VerifyData(Encoding.UTF8.GetBytes(body.Replace("2470", "2471")), new SHA256CryptoServiceProvider(), System.Convert.FromBase64String(sign)));
            }
            // A key that cannot be read gives "" instead of throwing.
            Assert.Equal("", LKLHelper.Sign(body, "not a key", "UTF-8"));
        }

        [Fact]
        public void YNNXMessageIsSignedWithSM2AndVerifiesWithTheMerchantPublicKey()
        {
            const string key = "3945208F7B2144B13F36E38AC6D39F95889393692860B51A42FB81EF4DF7C5B8";
            byte[] body = Encoding.UTF8.GetBytes("{\"request\":{\"service\":\"refund\",\"tradeNo\":\"R90001\"}}");
            string sign = YNNXSM2Util.Sign(Encoding.UTF8.GetString(body), key);
            // 128 hex digits: r and s, 64 each.
            Assert.Equal(128, sign.Length);
            var curve = GMNamedCurves.GetByName("sm2p256v1");
            var verifier = new SM2Signer(new Sha256Digest());
            // The public key is the curve's base point G multiplied by the private scalar.
            var merchant = new ECPublicKeyParameters(curve.G.Multiply(new Org.BouncyCastle.Math.BigInteger(key, 16)), new ECDomainParameters(curve.Curve, curve.G, curve.N));
            // The verifier must use the same user ID string as the signer, or the signature will
            // not match.
            verifier.Init(false, new ParametersWithID(merchant, Encoding.ASCII.GetBytes("1234567812345678")));
            verifier.BlockUpdate(body, 0, body.Length);
            // The first 64 hex digits are read as r and the rest as s, then DER-encoded, which is
            // the form VerifySignature expects.
            Assert.True(verifier.VerifySignature(StandardDsaEncoding.Instance.Encode(curve.N, new Org.BouncyCastle.Math.BigInteger(sign.Substring(0, 64), 16), new Org.BouncyCastle.Math.BigInteger(sign.Substring(64), 16))));
        }

        [Theory]
        [InlineData("1,234.567", 2, "1234.57")]
        [InlineData("2.345", 2, "2.34")]     // banker's rounding on the plain overload
        [InlineData("abc", 2, "0")]
        [InlineData(null, 2, "0")]
        public void DataParseReadsAmountsWithDigits(string text, int digits, string expected)
        {
            // Thousands separators are accepted, 2.345 rounds to even as 2.34, and text that is
            // not a number or null gives 0.
            Assert.Equal(decimal.Parse(expected), DataParse.GetDecimal(text, digits));
        }

        [Theory]
        [InlineData("2.349", 2, "2.34")]
        [InlineData("2.349", 1, "2.3")]
        [InlineData("2.349", 7, "2.34")]    // unsupported digit count falls back to 2
        [InlineData("-2.341", 2, "-2.35")]
        public void DataParseCutsAmountsDownToDigits(string text, int digits, string expected)
        {
            // Rounds down toward negative infinity: 2.349 becomes 2.34 and -2.341 becomes -2.35. A
            // digit count of 7 falls back to 2.
            Assert.Equal(decimal.Parse(expected), DataParse.GetDecimalByDigit(text, digits));
        }
    }
}
