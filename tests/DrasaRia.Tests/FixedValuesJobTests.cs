/*
 * These tests check that payment gateway calls take their addresses, accounts and amounts from
 * configuration, the request or the reply rather than from fixed values. Each test points a
 * gateway's static address or config at a one-shot local HTTP listener through Serve and runs the
 * gateway call inside Serve's callback. It then inspects either the captured request body or the
 * result parsed from the canned reply. Gateway addresses and configs are static shared state, so
 * most tests save them first and put them back in a finally block. The "Pos" collection keeps
 * these tests from running in parallel with other tests in that collection.
 */
using DrasaRia.API;
using DrasaRia.Pay.CJBLL;
using DrasaRia.Pay.CommBLL;
using DrasaRia.Pay.HDBLL;
using DrasaRia.Pay.HFTXBLL;
using DrasaRia.Pay.LSBLL;
using DrasaRia.Pay.SDSZBLL;
using DrasaRia.Pay.WFTBLL;
using DrasaRia.Pay.WFTZFBLL;
using DrasaRia.Pay.WYFBLL;
using DrasaRia.Pay.XDLBLL;
using DrasaRia.SysManage.Entity;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Xunit;

namespace DrasaRia.Tests
{
    /// <summary>Addresses and checks that come from the configuration or the engine, not from fixed values.</summary>
    [Collection("Pos")]
    public class FixedValuesJobTests
    {
        // Answers one request on a free local port with the reply given; returns the request body.
        private static string Serve(string reply, Action<string> call)
        {
            // Port 0 lets the OS pick a free port. The probe only reads that number and is stopped
            // at once so HttpListener can bind the same port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            // HttpListener prefixes must end with a slash, so the callback receives the address
            // with a trailing '/'. Most tests trim it before handing it to a gateway.
            string url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
            probe.Stop();
            using (var http = new HttpListener())
            {
                http.Prefixes.Add(url);
                http.Start();
                // GetContext blocks until a request arrives, and call(url) blocks the test thread
                // until the gateway gets its reply. Serving on a background task lets both
                // proceed. Only one request is answered per Serve.
                var served = Task.Run(() =>
                {
                    var ctx = http.GetContext();
                    // The request body is returned as text so tests can search it or parse it as
                    // JSON.
                    string body = new StreamReader(ctx.Request.InputStream).ReadToEnd();
                    byte[] answer = Encoding.UTF8.GetBytes(reply);
                    ctx.Response.OutputStream.Write(answer, 0, answer.Length);
                    // Closing the response ends it, which lets the gateway's read of the reply
                    // complete.
                    ctx.Response.Close();
                    return body;
                });
                call(url);
                // Waits at most 10 seconds. If no request came, the result is null and the test's
                // later assertions on the body fail.
                return served.Wait(10000) ? served.Result : null;
            }
        }

        [Fact]
        public void HuijuOrderQueryGoesToTheConfiguredQueryAddress()
        {
            QueryReturnMaster result = null;
            // A status and code of 100 in the reply must turn into PaySUCCESS, and r2_OrderNo must
            // come back as ThreeOrderID. The request must carry the order as p2_OrderNo.
            string sent = Serve("{\"r2_OrderNo\":\"HJ-1\",\"ra_Status\":\"100\",\"rb_Code\":\"100\",\"rc_CodeMsg\":\"ok\"}", url =>
            {
                // The config is built inside the callback because the query address needs the
                // port, which is known only there. The address is the listener's root plus
                // "query".
                APICommonData.HJConfig = new wp_store_payconfigMaster { mchId = "888", signKey = "k", payQueryUrl = url + "query" };
                result = new CommPayBLL().CommQueryPay(new QueryPayMaster { PayWay = "HJ", PayOrder = "HJ-1" });
            });
            Assert.Contains("p2_OrderNo=HJ-1", sent);
            Assert.Equal(PayCode.PaySUCCESS, result.result_code);
            Assert.Equal("HJ-1", result.ThreeOrderID);
        }

        // 农商's order query: a reply status that is neither paid (3) nor 2 but in the still-paying range (here 0)
        // leaves the order still paying, so the till queries on.
        [Fact]
        public void NSOrderQueryTakesTheReplyStatusForStillPaying()
        {
            QueryReturnMaster result = null;
            // The reply's orderStatus of "0" is the still-paying case that the method's leading
            // comment describes.
            Serve("{\"resultCode\":\"00\",\"orderStatus\":\"0\",\"itpOrderId\":\"NS-1\"}", url =>
            {
                APICommonData.NSConfig = new wp_store_payconfigMaster { mchId = "888", signKey = "k", payUrl = url };
                result = new CommPayBLL().CommQueryPay(new QueryPayMaster { PayWay = "NS", PayOrder = "NS-1" });
            });
            Assert.Equal(PayCode.PayUSERPAYING, result.result_code);
        }

        [Theory]
        [InlineData(false, false)]
        [InlineData(true, true)]
        public void AiEngineIsActivatedOnlyUntilTheExpiryDateItReports(bool withExpiry, bool activated)
        {
            // The expiry is one day ahead in Unix milliseconds. Without it the activateInfo
            // carries no date, and the engine must report itself not activated.
            string expiry = withExpiry ? ",\"activateExpireDate\":" + DateTimeOffset.UtcNow.AddDays(1).ToUnixTimeMilliseconds() : "";
            var sdk = YoTooAi.GetInstance().YtSDK;
            // The singleton's current client is kept so the finally block can restore it for other
            // tests.
            YtHttpClient engine = sdk.AiClient;
            bool result = false;
            try
            {
                Serve("{\"status\":{\"code\":1},\"activateInfo\":{\"cdKey\":\"K\"}" + expiry + "}", url =>
                {
                    // The replacement client is given the listener's address without the trailing
                    // slash.
                    sdk.AiClient = new YtHttpClient(url.TrimEnd('/'));
                    result = YoTooAi.GetInstance().IsActivate;
                });
            }
            finally
            {
                sdk.AiClient = engine;
            }
            Assert.Equal(activated, result);
        }

        [Fact]
        public void APalmPaymentAndItsRefundAskForTheOrdersAmountNotOneFen()
        {
            // SDSZAPI.Post is the static gateway address shared with other tests. It is restored
            // in the finally block.
            string gateway = SDSZAPI.Post;
            try
            {
                string paid = Serve("{}", url =>
                {
                    SDSZAPI.Post = url.TrimEnd('/');
                    SDSZAPI.SDSZPay(new PayMaster { PayOrdNo = "90001", PayAmt = 12.34m, Define2 = "", Define8 = "14BF90001" });
                });
                // The amount is sent in fen: 12.34 becomes "1234" rather than a fixed "1".
                Assert.Equal("1234", (string)JObject.Parse(paid)["totalAmount"]);
                string refunded = Serve("{}", url =>
                {
                    SDSZAPI.Post = url.TrimEnd('/');
                    new CommPayBLL().CommRefund(new RefundApplyMaster { PayWay = "SDSZ", ThirdOrderID = "90001", RefundOrderID = "R90001", RefundAmt = "3.5", Define3 = "14BF90001" });
                });
                // The refund amount is also sent in fen: "3.5" becomes "350".
                Assert.Equal("350", (string)JObject.Parse(refunded)["refundAmount"]);
            }
            finally
            {
                SDSZAPI.Post = gateway;
            }
        }

        [Fact]
        public void ARefundsStatusIsAskedForByTheRefundsOwnNumber()
        {
            var config = APICommonData.WFTZFConfig;
            string gateway = WFTZFPayBLL.PostUrl;
            try
            {
                // Only the fields the refund query reads are filled. The marker values stay
                // distinguishable from the refund's own numbers.
                APICommonData.WFTZFConfig = new wp_store_payconfigMaster { mchId = "9001", sysServiceProviderId = "9002", appid = "9003", payStoreNo = "1" };
                string sent = Serve("{}", url =>
                {
                    WFTZFPayBLL.PostUrl = url.TrimEnd('/');
                    WFTZFPayBLL.WFTZFrefund_query(new RefundApplyMaster { PayWay = "WFTZF", ThirdOrderID = "T90001", RefundOrderID = "R90001", RefundAmt = "3.5" });
                });
                // The query must name the refund by RefundOrderID ("R90001"), not by the payment's
                // ThirdOrderID.
                Assert.Equal("R90001", (string)JObject.Parse(sent)["refund_no"]);
            }
            finally
            {
                APICommonData.WFTZFConfig = config;
                WFTZFPayBLL.PostUrl = gateway;
            }
        }

        [Fact]
        public void APaymentOfAThousandOrMoreSendsItsAmountAsAPlainDecimal()
        {
            var config = APICommonData.WYFConfig;
            string gateway = WYFPayBLL.PostUrl;
            try
            {
                APICommonData.WYFConfig = new wp_store_payconfigMaster { mchId = "9001", appid = "9002", signKey = "k", payStoreAuthToken = "001" };
                string sent = Serve("{}", url =>
                {
                    WYFPayBLL.PostUrl = url.TrimEnd('/');
                    WYFPayBLL.WYFmicroPay(new PayMaster { PayOrdNo = "90001", PayAmt = 1234.5m, PayAuthNo = "134567890123456789", StoreCode = "S0001", DeviceNo = "001" });
                });
                // 1234.5 must be sent as "1234.50": two decimals and no thousands separator.
                Assert.Equal("1234.50", (string)JObject.Parse(sent)["money"]);
            }
            finally
            {
                APICommonData.WYFConfig = config;
                WYFPayBLL.PostUrl = gateway;
            }
        }

        [Fact]
        public void ARefundOfAnOrderPaidUnderTheSecondAccountGoesUnderThatAccount()
        {
            // Each gateway's pair of properties: the shop account, then the second ("P") account.
            var names = new[] { "CJ", "HD", "LS", "WFT", "XDL", "JC", "YNNX", "JFZF", "YZZF", "TG", "NYYH", "NYYHNEW", "LFT" }.SelectMany(n => new[] { n + "Config", n + "PConfig" }).ToArray();
            // The current values are read in the same order as names, so the finally block can put
            // each one back by index.
            var saved = names.Select(n => typeof(APICommonData).GetProperty(n).GetValue(null)).ToArray();
            string cj = CJPayBLL.URL, hd = HDPayBLL.PostUrl, ls = LSPayBLL.PostUrl, wft = WFTPayBLL.URL, xdl = XDLPayBLL.PostUrl, ltf = Pay.LTFBLL.LTFPayBLL.URL;
            // Every field of an account starts with its id. The bank account's mchId is therefore
            // "BANKM", and any shop field contains "SHOP", which the final check relies on.
            Func<string, wp_store_payconfigMaster> account = id => new wp_store_payconfigMaster { appid = id + "A", mchId = id + "M", signKey = "k", sysServiceProviderId = id + "T", signType = "MD5" };
            var shop = account("SHOP");
            var bank = account("BANK");
            // Gateways that read their address from the account answer on both accounts.
            Action<string> at = url => { foreach (var c in new[] { shop, bank }) { c.drasariaServiceNo = c.returnUrl = c.returnQueryUrl = url.TrimEnd('/'); } };
            // isCustRechargeIsPBank marks the order as paid under the second account, so every
            // refund and refund query must use the "P" config.
            var refund = new RefundApplyMaster { ThirdOrderID = "T90001", RefundOrderID = "R90001", orderID = "O90001", OrderAmt = "5", RefundAmt = "3.5", isCustRechargeIsPBank = true };
            var sent = new List<string>();
            try
            {
                for (int i = 0; i < names.Length; i++)
                {
                    // Even indexes are the XConfig names and get the shop account. Odd indexes are
                    // the matching XPConfig names and get the bank account.
                    typeof(APICommonData).GetProperty(names[i]).SetValue(null, i % 2 == 0 ? shop : bank);
                }
                sent.Add(Serve("{}", url => { CJPayBLL.URL = url.TrimEnd('/'); CJPayBLL.CJRefund(refund); }));
                sent.Add(Serve("{}", url => { HDPayBLL.PostUrl = url.TrimEnd('/'); HDPayBLL.HDRefund(refund); }));
                sent.Add(Serve("{}", url => { HDPayBLL.PostUrl = url.TrimEnd('/'); HDPayBLL.HDRefund_query(refund); }));
                // LSPayBLL's PostUrl is written through reflection as a field. Here the address
                // keeps its trailing slash.
                sent.Add(Serve("{}", url => { typeof(LSPayBLL).GetField("PostUrl").SetValue(null, url); LSPayBLL.LSrefund(refund); }));
                sent.Add(Serve("{}", url => { typeof(LSPayBLL).GetField("PostUrl").SetValue(null, url); LSPayBLL.LSrefundQuery(refund); }));
                sent.Add(Serve("{}", url => { WFTPayBLL.URL = url; WFTPayBLL.WFTrefund(refund); }));
                sent.Add(Serve("{}", url => { WFTPayBLL.URL = url; WFTPayBLL.WFTrefundquery(refund); }));
                sent.Add(Serve("{}", url => { XDLPayBLL.PostUrl = url; XDLPayBLL.XDLrefund(refund); }));
                // The gateways from here on take their address from the account itself, so at(url)
                // is set instead of a class address.
                sent.Add(Serve("{}", url => { at(url); Pay.JCBLL.OrangePayBLL.JCrefund(refund); }));
                sent.Add(Serve("{}", url => { at(url); Pay.JCBLL.OrangePayBLL.JCrefundcheck(refund); }));
                sent.Add(Serve("{}", url => { at(url); Pay.YNNXBLL.YNNXPayBLL.YLNXRefund(refund); }));
                sent.Add(Serve("{}", url => { at(url); Pay.YNNXBLL.YNNXPayBLL.YLNXRefundQuery(refund); }));
                sent.Add(Serve("{}", url => { at(url); Pay.JFBLL.JFPayBLL.JFrefund(refund); }));
                sent.Add(Serve("{}", url => { at(url); Pay.YZZFBLL.YZZFPayBLL.YZZFrefund(refund); }));
                sent.Add(Serve("{}", url => { at(url); Pay.YZZFBLL.YZZFPayBLL.YZZFrefundQuery(refund, "F90001"); }));
                sent.Add(Serve("{}", url => { at(url); Pay.TGBLL.TGPayBLL.TGrefund(refund); }));
                sent.Add(Serve("{}", url => { at(url); Pay.TGBLL.TGPayBLL.TGqueryRefund(refund); }));
                sent.Add(Serve("{}", url => { at(url); Pay.NYYHBLL.NYYHPayBLL.NYYRefund(refund); }));
                sent.Add(Serve("{}", url => { at(url); Pay.NYYHBLL.NYYHPayBLL.NYYRefundQuery(refund); }));
                sent.Add(Serve("{}", url => { at(url); Pay.NYYHNEWBLL.NYYHNewPayBLL.NYYHNEWRefund(refund); }));
                sent.Add(Serve("{}", url => { Pay.LTFBLL.LTFPayBLL.URL = url; Pay.LTFBLL.LTFPayBLL.LTFrefund(refund); }));
                sent.Add(Serve("{}", url => { Pay.LTFBLL.LTFPayBLL.URL = url; Pay.LTFBLL.LTFPayBLL.LTFrefundquery(refund); }));
            }
            finally
            {
                for (int i = 0; i < names.Length; i++)
                {
                    typeof(APICommonData).GetProperty(names[i]).SetValue(null, saved[i]);
                }
                CJPayBLL.URL = cj; HDPayBLL.PostUrl = hd; typeof(LSPayBLL).GetField("PostUrl").SetValue(null, ls); WFTPayBLL.URL = wft; XDLPayBLL.PostUrl = xdl; Pay.LTFBLL.LTFPayBLL.URL = ltf;
            }
            // Twenty-two calls are made above. A Serve that timed out adds a null, which would
            // fail the next check.
            Assert.Equal(22, sent.Count);
            // Each body must carry the second account's merchant id and no value of the shop
            // account.
            Assert.All(sent, body => { Assert.Contains("BANKM", body); Assert.DoesNotContain("SHOP", body); });
        }

        [Fact]
        public void AHuifuRefundIsLookedUpUnderTheDayItWasRequested()
        {
            var config = APICommonData.GetInstance().HFTXConfig;
            // Define3 and RefundTime fall on different days. The expected date is the first eight
            // digits of RefundTime, not of Define3.
            var refund = new RefundApplyMaster { ThirdOrderID = "T90001", RefundOrderID = "R90001", RefundAmt = "3.5", Define3 = "20261130120000", RefundTime = "20261201235959" };
            string gateway = null, refunded, asked;
            try
            {
                // The gateway class reads this config when it is first used, so it is set first.
                APICommonData.GetInstance().HFTXConfig = new wp_store_payconfigMaster { appid = "9001", mchId = "9002", sysServiceProviderId = "9003", remark2 = "" };
                // Reading HFTXPayBLL.url here, after the config above is set, is the class's first
                // use. The old address is kept so the second callback can restore it.
                refunded = Serve("{}", url => { gateway = HFTXPayBLL.url; HFTXPayBLL.url = url.TrimEnd('/'); HFTXPayBLL.HFTXRefund(refund); });
                // The address is put back inside the callback, after the query has been sent.
                asked = Serve("{}", url => { HFTXPayBLL.url = url.TrimEnd('/'); HFTXPayBLL.HFTXRefundQuery(refund); HFTXPayBLL.url = gateway; });
            }
            finally { APICommonData.GetInstance().HFTXConfig = config; }
            // The refund request dates itself by the day of RefundTime.
            Assert.Equal("20261201", (string)JObject.Parse(refunded)["data"]["req_date"]);
            // The refund query names that same day as the original request's date.
            Assert.Equal("20261201", (string)JObject.Parse(asked)["data"]["org_req_date"]);
        }

        [Fact]
        public void AWeiyoufuRefundReplyKeepsItsRefundStatus()
        {
            var config = APICommonData.WYFConfig;
            string gateway = WYFPayBLL.PostUrl;
            object reply = null;
            try
            {
                APICommonData.WYFConfig = new wp_store_payconfigMaster { mchId = "9001", appid = "9002", signKey = "k" };
                // The canned reply carries a refund_status of "3", which must survive into the
                // returned object.
                Serve("{\"result_code\":\"success\",\"refund_status\":\"3\"}", url =>
                {
                    WYFPayBLL.PostUrl = url.TrimEnd('/');
                    reply = WYFPayBLL.WYFrefund(new RefundApplyMaster { ThirdOrderID = "T90001", RefundOrderID = "R90001", RefundAmt = "3.50" });
                });
            }
            finally
            {
                APICommonData.WYFConfig = config;
                WYFPayBLL.PostUrl = gateway;
            }
            // The returned object is serialised back to JSON to check that refund_status is still
            // "3".
            Assert.Equal("3", (string)JObject.FromObject(reply)["refund_status"]);
        }
    }
}
