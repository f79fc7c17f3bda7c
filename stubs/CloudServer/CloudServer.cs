// Stand-in of the cloud server that the program calls (registration, cloud login, full and incremental
// download, upload, store and terminal checks, pay configuration), and the outside services reached through it (the
// scan-pay gateway, the voucher platforms of 代金券). It is not the real service: it answers
// on 127.0.0.1 only, from its own SQLite data file, with the request and reply shapes the program's callers
// (HttpPostBLL, DataSwap, PayConfiguration) read. Its tables have the program's own layout (POS_Schema.sql),
// seed.sql fills a new data file, and batchSelect runs the SQL the program sends against that data. What the
// till encrypts with the cloud's public key it reads with its own private key, cloud_rsa_private.pem.
// Start: mono CloudServer.exe PORT [DATAFILE]   (see README, "Cloud stand-in").
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Encodings;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Security;

namespace DrasaRia.CloudServer
{
    public class CloudServer
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly string connection;
        private readonly Dictionary<string, string> tokens = new Dictionary<string, string>();
        // The staff a token was given to (id, name), whom a day end names as its creator.
        private readonly Dictionary<string, string[]> staffs = new Dictionary<string, string[]>();
        private Thread loop;
        public string BaseUrl { get; private set; }

        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 18046;
            string dataFile = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "cloud.db");
            CloudServer server = new CloudServer(port, dataFile);
            server.Start();
            Console.WriteLine("cloud stand-in listening on {0}, data {1}", server.BaseUrl, dataFile);
            Thread.Sleep(Timeout.Infinite);
        }

        public CloudServer(int port, string dataFile)
        {
            BaseUrl = string.Format("http://127.0.0.1:{0}", port);
            listener.Prefixes.Add(BaseUrl + "/");
            connection = string.Format("Data Source={0};", dataFile);
            if (!File.Exists(dataFile))
            {
                string dir = AppDomain.CurrentDomain.BaseDirectory;
                // Every till makes the same row ids (1CL00, ...), so a table keyed by id is keyed by id and store,
                // as an upload matches its rows.
                Execute(System.Text.RegularExpressions.Regex.Replace(File.ReadAllText(Path.Combine(dir, "POS_Schema.sql")),
                    @"(CREATE TABLE[^;]*\bStoreId\b[^;]*PRIMARY KEY \(\w+)\)", "$1, StoreId)", System.Text.RegularExpressions.RegexOptions.IgnoreCase));
                // The cloud keeps a change time on every table (downloads filter on it).
                foreach (DataRow row in Query("SELECT name FROM sqlite_master WHERE type='table'").Rows)
                {
                    string table = row["name"].ToString();
                    if (!Query(string.Format("PRAGMA table_info([{0}])", table)).Rows.Cast<DataRow>().Any(c => string.Equals(c["name"].ToString(), "SysUpdateTime", StringComparison.OrdinalIgnoreCase)))
                        Execute(string.Format("ALTER TABLE [{0}] ADD COLUMN SysUpdateTime TEXT", table));
                }
                Execute(File.ReadAllText(Path.Combine(dir, "seed.sql")));
            }
        }

        public void Start()
        {
            listener.Start();
            loop = new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try { context = listener.GetContext(); } catch { break; }
                    ThreadPool.QueueUserWorkItem(_ => Serve(context));
                }
            }) { IsBackground = true };
            loop.Start();
        }

        public void Stop()
        {
            listener.Stop();
            listener.Close();
        }

        private void Serve(HttpListenerContext context)
        {
            string path = context.Request.Url.AbsolutePath.TrimEnd('/');
            string body;
            using (StreamReader reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                body = reader.ReadToEnd();
            int status = 200;
            object reply;
            try
            {
                reply = Route(context.Request, path, body, ref status);
            }
            catch (Exception ex)
            {
                Console.WriteLine("{0} {1}: {2}", path, body.Length > 300 ? body.Substring(0, 300) : body, ex.Message);
                reply = Fail("9999", ex.Message);
            }
            Console.WriteLine("{0} {1} {2} -> {3}", DateTime.Now.ToString("HH:mm:ss"), context.Request.HttpMethod, context.Request.Url.PathAndQuery, status);
            byte[] bytes = reply as byte[] ?? Encoding.UTF8.GetBytes(reply as string ?? JsonConvert.SerializeObject(reply));
            context.Response.StatusCode = status;
            context.Response.ContentType = reply is byte[] ? "application/zip" : "application/json;charset=UTF-8";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        private object Route(HttpListenerRequest request, string path, string body, ref int status)
        {
            string q(string name) => request.QueryString[name];
            if (path == "/ucenter/getToken") return GetToken(JObject.Parse(body));
            if (path == "/ucenter/getCode") return GetCode(q("mobile"));
            if (path == "/ucenter/register") return Register(JObject.Parse(body));
            if (path == "/api/common/getServerTime") return Ok((long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds);
            // The export service is called without a token: the store id and system code name the store.
            if (path == "/image/exportDbData") return Export(JObject.Parse(body), ref status);
            // The pay gateway (upay) signs with its terminal, not with the cloud token.
            if (path.StartsWith("/upay/v2/")) return Upay(path.Substring(9), request.Headers["Authorization"], body);
            // The voucher platforms (抖音, 美团, 美团零售, 快手) are called through the exchange address without the cloud token.
            if (path.StartsWith("/waimai/") && Voucher(path.Substring(8), JObject.Parse(body)) is object voucher) return voucher;
            string storeId = StoreOf(request);
            if (storeId == null)
            {
                status = 401;
                return Fail("401", "token无效");
            }
            if (path == "/api/commonInterface/batchSelect") return BatchSelect(storeId, JObject.Parse(body));
            if (path == "/api/common/batchUploadToDB") return Upload(storeId, JObject.Parse(body));
            if (path.StartsWith("/api/posStore/getStoreInfo/")) return StoreInfo(path.Substring(path.LastIndexOf('/') + 1));
            // A fresh till that has no terminal row yet asks with no id (posPosclient/).
            if (path.StartsWith("/api/posPosclient")) return PosClient(storeId, path.Substring(path.LastIndexOf('/') + 1));
            if (path == "/hpay/wpStorePayconfig/queryPayConfigListV2") return PayConfig(storeId);
            if (path == "/api/posCouponh/page") return Page("pos_couponh", storeId, q("page"), q("limit"));
            // 礼券销售 (FrmCouponpurh): the store's unsold coupons by number, or of a coupon by number range; a sale.
            if (path == "/api/posCouponh/batchSearchCoupon") return SaleableCoupons(storeId, q("couponNo"), q("couponId"), q("startCouponNo"), q("endCouponNo"));
            if (path == "/api/posCouponh/doBuyCoupon") return BuyCoupons(storeId, JObject.Parse(body));
            // 核券 (FrmCouponPay's 优惠券: 快速核销, More → 核券): a sold coupon by number, its use by a sale; the store's platform-voucher campaigns.
            if (path == "/api/posCouponh/checkCoupon") return CheckCoupon(storeId, q("couponNo"));
            if (path == "/api/posCouponh/couponUsed") return UseCoupons(storeId, JObject.Parse(body));
            if (path == "/api/posNetcouponh/page") return NetCoupons(storeId, q("isCurrentExpired"), q("couponType"));
            if (path == "/comm/Whitelist/getWhiteList") return Ok(Query("SELECT processname FROM wp_SWwhiteList"));
            // The store's own settings (cloud_store_param): its stock-flow parameters, and the price a transfer of authType uses.
            if (path == "/api/posStockflowparam/getSubStoreStockflowParam") return Ok(new JObject(new JProperty("storeId", storeId),
                Query("SELECT paramKey, paramValue FROM cloud_store_param WHERE storeId=@p0", storeId).Rows.Cast<DataRow>().Select(r => new JProperty(r[0].ToString(), r[1].ToString()))));
            if (path == "/api/posStockflowPriceAuth/get") return Ok(Query("SELECT paramValue FROM cloud_store_param WHERE storeId=@p0 AND paramKey=@p1", storeId, "stockflowPrice" + q("authType")).Rows.Cast<DataRow>().Select(r => r[0].ToString()).FirstOrDefault());
            // A staff's permission codes: those of the roles the staff holds in the store (POS_StaffRole, POS_SysRolePerm).
            if (path == "/api/posStaff/getStaffPermissions") return Ok(Query("SELECT DISTINCT P.PermItemCode FROM POS_StaffRole R JOIN POS_SysRolePerm P ON P.RoleId=R.RoleId AND IFNULL(P.IsDelete,0)=0 "
                + "WHERE R.StoreId=@p0 AND R.StaffId=@p1 AND IFNULL(R.IsDelete,0)=0", storeId, q("staffId")).Rows.Cast<DataRow>().Select(r => r[0].ToString()).ToArray());
            // Handovers (交班): the takeaway orders of a shift; whether the terminal has a shift open in the cloud (life-service login).
            if (path == "/order/posHandoverh/countWaimaiHandoverh") return WaimaiOfShift(storeId, q("handoverId"));
            if (path == "/order/posHandoverh/checkPosHandoverh") return OpenShift(storeId, q("posId"));
            if (path == "/order/posHandoverh/addPosHandoverh") return AddShift(storeId, JObject.Parse(body));
            if (path == "/order/posHandoverh/queryhandoverdetail") return ShiftPage(storeId, q("posId"), FromMillis(q("starttime")), FromMillis(q("endtime")), q("param"), q("page"), q("limit"));
            if (path == "/order/posHandoverh/countPosHandoverh") return ShiftFigures(storeId, q("handoverId"));
            if (path == "/order/posHandoverh/finishHandover") return FinishShift(storeId, JObject.Parse(body));
            // 网店接单 (FrmShopOrder): the store's takeaway orders of a time range, counted by state, and a page of one state's.
            if (path == "/waimai/posWaimaiOrder/countOrderByTime") return WaimaiCounts(storeId, JObject.Parse(body));
            if (path == "/waimai/posWaimaiOrder/getWaimaiOrderPage") return WaimaiPage(storeId, q("waimaiType"), q("countType"), q("refundStatus"), q("startDate"), q("endDate"), q("page"), q("limit"));
            if (path == "/order/posPreSalesh/editTableIsNewStatus") return HandleScanned(storeId, JObject.Parse(body));
            if (path == "/api/posPayactivity/getItemList") return JArray.FromObject(Query("SELECT * FROM pos_payactivity_item WHERE StoreId=@p0", storeId));
            if (path == "/api/common/updatePosclientVersion") return PosClientVersion(storeId, JObject.Parse(body));
            if (path == "/api/posStoreDayh/selectDaySettle") return DaySettle(storeId, q("fromDate"), q("toDate"), false);
            if (path == "/api/posStoreDayh/addDaySettle")
            {
                JObject req = JObject.Parse(body);
                string[] by;
                lock (tokens) by = staffs.TryGetValue(Token(request), out by) ? by : new string[2];
                return DaySettle(storeId, req.Value<string>("fromDate"), req.Value<string>("toDate"), true, by);
            }
            if (path == "/api/posStoreDayh/pageByPos") return DayEndPage(storeId, q("fromDate"), q("toDate"), q("page"), q("limit"));
            // 盘点 (FrmCloudTakeNew, FrmCloudTakeAdd): the store's open plan, a new plan; a sheet of the plan saved with its lines, the sheets, the plan's counts
            // so far (盘点差异对照: each item's sum over the sheets, its surplus over the cloud's stock), a sheet's lines.
            if (path.StartsWith("/api/posStktakeplan/" + storeId + "/")) return Ok(Query("SELECT body FROM cloud_stkplan WHERE storeId=@p0 AND stkStatus='0'", storeId).Rows.Cast<DataRow>().Select(r => JObject.Parse(r[0].ToString())).FirstOrDefault());
            if (path == "/api/posStktakeplan/addPlan") return AddStkPlan(storeId, JObject.Parse(body));
            if (path == "/api/posStktakeplan/addStk" || path == "/api/posStksheeth/edit") return SaveStkSheet(storeId, JObject.Parse(body));
            if (path == "/api/posStksheeth/page") return StkSheetPage(storeId, request.QueryString);
            if (path == "/api/posStksheeth/doUpdateStatus") return StkSheetStatus(storeId, JObject.Parse(body));
            if (path == "/api/posStksheetdetail/selectStkdetails") return Ok(StkCounts(storeId, q("stkId"), null).Select(c => new JObject { ["stkId"] = c["stkId"], ["itemId"] = c["stkItemId"], ["itemCode"] = c["stkItemCode"], ["itemName"] = c["stkItemName"],
                ["sumCountQty"] = c["stkCountQty"].ToString(), ["purchasePrice"] = c["purchasePrice"].ToString(), ["retailPrice"] = c["retailPrice"].ToString(), ["stkProftQty"] = (decimal)c["stkCountQty"] - (decimal)c["stkImageQty"],
                ["stkProftAmt"] = (decimal)c["untaxStkCountAmount"] - (decimal)c["untaxStockAmt"] }));
            if (path.StartsWith("/api/posStksheetdetail/") && StkSheetLines(storeId, path.Substring(23)) is object lines) return lines;
            // 盘点结果 (its tab, 审核): the plan's counted items against the cloud's stock, the plan's state, its audit.
            if (path == "/api/posStktakeplan/approveV2") return StkResults(storeId, request.QueryString);
            if (path.StartsWith("/api/posStktakeplan/getPlanById/")) return Ok(Query("SELECT stkNo, stkStatus, '0' isDelete FROM cloud_stkplan WHERE storeId=@p0 AND id=@p1", storeId, path.Substring(path.LastIndexOf('/') + 1)).Rows.Cast<DataRow>().Select(Row).FirstOrDefault());
            if (path == "/api/posStktakeplan/audit") return AuditStkPlan(storeId, JObject.Parse(body));
            // Stock flows: purchase receipt (进货), transfer (调拨) and its receipt (货流通知), loss (报损), the cloud's stock.
            if (path == "/api/posStockflowrh/doStockFlowMgr") return StockFlow(JObject.Parse(body));
            if (path == "/api/posStockflowrh/getInStoreByTransferTag") return ChainStores(q("outStoreId"));
            if (path == "/api/posStockflowrh/pageWithDetail") return FlowPage(request.QueryString);
            if (path == "/api/posStore/selectStoreByAddress") return ChainStorePage(q("storeId"), q("storeName"), q("page"), q("limit"));
            if (path == "/api/posStockflowrh/queryPendingStockFlowPage") return PendingFlows(storeId, q("page"), q("limit"));
            if (path == "/api/posStockflowrh/doConfirmStockFlow") return ConfirmFlow(storeId, JObject.Parse(body));
            if (path == "/api/posStock/queryMyStockInfo") return MyStock(JObject.Parse(body));
            if (path == "/api/stockController/page") return StockPage(q("storeIds"), q("param"), q("stock"), q("page"), q("limit"));
            if (path == "/api/posCategory/cateNodesDataNew") return Ok(CateNodes(q("storeId"), "0"));
            if (path == "/api/posItem/getPosItems") return OrderItems(q("storeId") ?? q("storeIds"), q("param"), q("categoryIds"), q("page"), q("limit"));
            if (path == "/api/posItem/getSvPosItems") return SvItems(storeId, q("param"), q("categoryId"), q("page"), q("limit"));
            if (path == "/api/posPurchaseh/orderGoodsV2") return OrderGoods(JObject.Parse(body));
            if (path == "/api/ebizopenapi/getCateTree") return Ok(Query("SELECT Id id, CateName cateName, PId pid, CateCode cateCode FROM POS_Category WHERE StoreId=@p0 AND IFNULL(IsDelete,0)=0 ORDER BY SortNo", q("storeId")));
            if (path == "/api/ebizopenapi/getPosItemskuPage") return TradeItems(q("storeId"), q("param"), q("cateCode"), q("page"), q("limit"));
            if (path == "/api/ebizopenapi/applyOrder") return TradeOrder(JObject.Parse(body));
            if (path == "/api/posStockadjtype/get") return Ok(Query("SELECT Id, AdjTypeCode, AdjTypeName FROM POS_StockAdjType WHERE StoreId=@p0 AND IFNULL(IsDelete,0)=0 AND IFNULL(Disabled,0)=0", q("storeId")));
            if (path == "/api/posStockadjh/addReimb") return AddLoss(JObject.Parse(body));
            if (path == "/api/posStockadjh/approve") return ApproveLoss(JObject.Parse(body));
            // 调价 (FrmCloudAdjustEdit): a price sheet is saved, then put into effect on its stores' items; 生产 (FrmProduction) combines or splits items by their recipe.
            if (path == "/api/posAdjustpriceh/addOrEdit") return AddAdjust(JObject.Parse(body));
            if (path.StartsWith("/api/posAdjustpriceh/executeAdjustPrice/")) return ExecuteAdjust(storeId, path.Substring(path.LastIndexOf('/') + 1));
            if (path == "/api/posFormulabatch/combOrSplitFormula") return Produce(storeId, JObject.Parse(body));
            if (path == "/order/refound/save") return SaveRefund(JObject.Parse(body));
            if (path == "/order/refound/applyRefound") return ApplyRefund(storeId, q("salesNo"));
            if (path == "/order/refound/notifyOrderPage") return RefundNotices(q("storeId") ?? storeId, q("page"), q("limit"));
            if (path == "/order/posStockledger/getBySales") return Ok(JArray.FromObject(Query("SELECT * FROM POS_StockLedger WHERE StoreId=@p0 AND TransNo=@p1 AND IFNULL(IsDelete,0)=0", storeId, q("salesNo"))));
            if (path == "/api/posCustchargeledger/isCustchargeledgerOrder") return ChargeState(storeId, q("transNo"));
            if (path == "/order/posSalesh/thirdDetails") return SaleLedgers(q("transId"));
            if (path == "/order/posSalesh/listSalesDetailPage") return SalesPage(storeId, q("salesNo"), q("startDate"), q("endDate"), q("page"), q("limit"));
            // Members' stored value, as the self-service screen uses it (member login, balance pay, its ledger).
            if (path == "/api/posCustfee/getlist") return CustList(storeId, q("condition"));
            if (path == "/api/posCustomer/getById") return CustById(storeId, q("id"));
            // 会员列表 (FrmCustList): the store's members by card number, name or mobile (the till sends any as custName); 编辑.
            if (path == "/api/posCustomer" && request.HttpMethod == "PUT") return EditCust(storeId, JObject.Parse(body));
            if (path == "/api/posCustomer/page") return TopPage(Query("SELECT * FROM cloud_customer WHERE storeId=@p0 AND (IFNULL(@p1,'')='' OR custCode LIKE '%'||@p1||'%' "
                + "OR custName LIKE '%'||@p1||'%' OR custMobile LIKE '%'||@p1||'%') ORDER BY custCode", storeId, q("custName")).Rows.Cast<DataRow>().Select(Cust), q("page"), q("limit"));
            if (path == "/api/posCustfee/recharge") return CustRecharge(storeId, JObject.Parse(body));
            if (path == "/api/posCustrechargeledger/getBySalesId") return LedgerBySales(storeId, q("salesId"));
            if (path == "/api/posCustomer/transPointbalance") return TransferBalance(storeId, JObject.Parse(body));
            if (path == "/api/posCustfee/adjustCustPoint") return AdjustPoints(storeId, JObject.Parse(body));
            // 充值 (FrmRecharge): the store's recharge activities of the member's grade (the path's last part) that run today.
            if (path.StartsWith("/api/posCustreactstore/get")) return Ok(Query("SELECT * FROM pos_custreactstore WHERE storeId=@p0 AND IFNULL(custGradeId,'') IN ('',@p1) AND date('now','localtime') BETWEEN actStartDate AND actEndDate",
                storeId, path.Substring(Math.Min(path.Length, "/api/posCustreactstore/get/".Length))));
            // 新增会员 (FrmCustAdd): the store's member labels with their members' count; a new member.
            if (path == "/api/posSpecsgroup/selectCountSpec") return CustLabels(storeId, q("param"), q("page"), q("limit"));
            if (path == "/api/posCustomer" && request.HttpMethod == "POST") return AddCust(storeId, JObject.Parse(body));
            // 新建标签 and its 删除 (FrmCustLabelEdit): a label of the store (a name it has is refused); a deleted one is marked (IsDelete 1).
            if (path == "/api/posSpecs/addCustSpecs") return AddCustLabel(storeId, q("specsName"), q("specsCode"));
            if (path == "/api/posSpecs/deleteCustLabel") { Execute("UPDATE POS_Specs SET IsDelete=1, SysUpdateTime=datetime('now','localtime') WHERE StoreId=@p0 AND Id=@p1 AND SpecsType=@p2", storeId, q("specId"), "custLable"); return Ok(q("specId")); }
            // 颜色/尺码 选择 of a cloud store (FrmChooseColorSize): the store's groups of the type and their specs (POS_SpecsGroupRef), each spec under its group's id.
            if (path == "/api/posSpecs/getSpecsInfo") return Ok(new JObject { ["posSpecsgroupList"] = JArray.FromObject(Query("SELECT Id value, GroupName label FROM POS_SpecsGroup WHERE StoreId=@p0 AND SpecsType=@p1 AND IFNULL(IsDelete,0)=0 ORDER BY Id", storeId, q("specsType"))),
                ["specList"] = JArray.FromObject(Query("SELECT R.SpecsGroupId value, S.SpecsCode specsCode, S.SpecsName label, S.Id specsId FROM POS_SpecsGroupRef R JOIN POS_Specs S ON S.Id=R.SpecsId AND S.StoreId=R.StoreId "
                + "WHERE R.StoreId=@p0 AND S.SpecsType=@p1 AND IFNULL(R.IsDelete,0)=0 AND IFNULL(S.IsDelete,0)=0 ORDER BY S.SpecsCode", storeId, q("specsType"))) });
            // 新增 of a colour or size (FrmColorSizeAdd, FrmDictionariesEdit): the spec (POS_Specs, under the id the till made or a new one), put in the group it names;
            // the store's groups of a type (the page itself); a group takes the specs it is sent that it lacks (POS_SpecsGroupRef).
            void link(string group, string spec) => Execute("INSERT INTO POS_SpecsGroupRef(Id,SpecsCode,SpecsGroupId,IsDelete,SpecsId,StoreId,CreatedTime,SysUpdateTime) SELECT @p0,SpecsCode,@p1,0,Id,StoreId,datetime('now','localtime'),datetime('now','localtime') "
                + "FROM POS_Specs WHERE StoreId=@p2 AND Id=@p3 AND EXISTS(SELECT 1 FROM POS_SpecsGroup WHERE StoreId=@p2 AND Id=@p1) AND NOT EXISTS(SELECT 1 FROM POS_SpecsGroupRef WHERE StoreId=@p2 AND SpecsGroupId=@p1 AND SpecsId=@p3 AND IFNULL(IsDelete,0)=0)",
                Guid.NewGuid().ToString("N"), group, storeId, spec);
            if (path == "/api/posSpecs/addSpec")
            {
                JObject spec = JObject.Parse(body);
                spec["id"] = string.IsNullOrEmpty(spec.Value<string>("id")) ? Guid.NewGuid().ToString("N") : spec.Value<string>("id");
                Upload(storeId, new JObject { ["allDataList"] = new JArray { Part("POS_Specs", new[] { With(spec, new Dictionary<string, object> { ["IsDelete"] = 0 }) }) } });
                link(spec.Value<string>("groupId"), spec.Value<string>("id"));
                return Ok(spec.Value<string>("id"));
            }
            if (path == "/api/posSpecsgroup/page")
            {
                int p = Math.Max(1, int.TryParse(q("page"), out int x) ? x : 1), l = int.TryParse(q("limit"), out int y) && y > 0 ? y : 20;
                DataTable groups = Query("SELECT Id id, GroupName groupName, SpecsType specsType FROM POS_SpecsGroup WHERE StoreId=@p0 AND SpecsType=@p1 AND IFNULL(IsDelete,0)=0 AND GroupName LIKE '%'||IFNULL(@p2,'')||'%' ORDER BY Id", storeId, q("specsType"), q("param"));
                return new JObject { ["code"] = "0", ["msg"] = "成功", ["total"] = groups.Rows.Count, ["size"] = l, ["current"] = p, ["pages"] = (groups.Rows.Count + l - 1) / l, ["records"] = new JArray(JArray.FromObject(groups).Skip((p - 1) * l).Take(l)) };
            }
            if (path == "/api/posSpecsgroupref/operation")
            {
                JObject group = JObject.Parse(body);
                foreach (JToken spec in group["specsIds"] ?? new JArray()) link(group.Value<string>("specsGroupId"), (string)spec);
                return Ok(group.Value<string>("specsGroupId"));
            }
            // A clothing store's item editor (FrmAddClorthesNew saves to the cloud first): the style (POS_ItemSpu) and its items (POS_Item, a colour and size each)
            // under the ids the till made; an opening stock (isInitStock) is booked into the cloud's stock (TransType I, as the till books it).
            if (path == "/api/posItemspu/addItemSpu")
            {
                JObject save = JObject.Parse(body);
                JObject spu = (JObject)save["itemSpu"];
                List<JObject> items = (save["itemList"] ?? new JArray()).Select(i => With((JObject)i, new Dictionary<string, object> { ["IsDelete"] = 0 })).ToList();
                Upload(storeId, new JObject { ["allDataList"] = new JArray { Part("POS_ItemSpu", new[] { spu }), Part("POS_Item", items) } });
                foreach (JObject i in items.Where(i => save.Value<bool>("isInitStock") && Dec(i, "initStock") > 0))
                    MoveStock(storeId, i.Value<string>("id"), i.Value<string>("itemCode"), Dec(i, "initStock"), "I", spu.Value<string>("id"), spu.Value<string>("spuCode"), i.Value<string>("purchasePrice"));
                return Ok(spu.Value<string>("id"));
            }
            // Life-service tables (FrmXxMain): areas, tables.
            if (path == "/api/posStoreArea/findList") return AreaList(storeId);
            if (path == "/api/posStoreTable/findPage") return TablePage(storeId, q("areaId"), q("tableName"), q("isDisable"), q("status"), q("page"), q("limit"));
            if (path == "/api/posStoreArea/add") return AddAreaOrTable(storeId, "pos_store_area", JObject.Parse(body));
            if (path == "/api/posStoreTable/add") return AddAreaOrTable(storeId, "pos_store_table", JObject.Parse(body));
            if (path == "/order/posPreSalesh/addTableOrder") return SaveTableOrder(storeId, JObject.Parse(body), 1);
            if (path == "/order/posPreSalesh/editTableOrder") return SaveTableOrder(storeId, JObject.Parse(body), 2);
            if (path == "/order/posPreSalesh/detail") return TableDetail(storeId, q("tableId"));
            if (path == "/order/posPreSalesh/settleTableOrder") return SettleTableOrder(storeId, JObject.Parse(body));
            if (path == "/order/posPreSalesh/clearTableOrder") return ClearTable(storeId, q("tableId"));
            // 批量开台 (FrmTableBillingP), a timed line's clock (FrmXxMain), 计时方案 (FrmTableProgrammeRuleList and its editors).
            if (path == "/order/posPreSalesh/batchAddTableOrder") return BatchOpen(storeId, JArray.Parse(body));
            if (path == "/order/posPreSalesh/startOrStopClock") return Clock(storeId, JObject.Parse(body));
            if (path == "/api/posTimerule/page") return TopPage(Query("SELECT * FROM pos_timerule WHERE storeId=@p0 AND IFNULL(isDelete,0)=0 AND (IFNULL(@p1,'')='' OR ruleType=@p1) "
                + "AND (IFNULL(@p2,'')='' OR ruleCode LIKE '%'||@p2||'%' OR ruleName LIKE '%'||@p2||'%') ORDER BY ruleCode", storeId, q("ruleType"), q("ruleParams")).Rows.Cast<DataRow>().Select(r => Rule(r, false)), q("page"), q("limit"));
            if (path == "/api/posTimerule/get") return Query("SELECT * FROM pos_timerule WHERE storeId=@p0 AND id=@p1 AND IFNULL(isDelete,0)=0", storeId, q("id")).Rows.Cast<DataRow>().Select(r => Ok(Rule(r, true))).FirstOrDefault() ?? Fail("1", "计时规则不存在");
            if (path == "/api/posTimerule/add" || path == "/api/posTimerule/edit") return SaveRule(storeId, JObject.Parse(body), path.EndsWith("edit"));
            if (path == "/api/posTimeprogramme/page") return TopPage(JArray.FromObject(Query("SELECT p.*, i.ItemName itemName, r.ruleName FROM pos_timeprogramme p LEFT JOIN POS_Item i ON i.Id=p.itemId AND i.StoreId=p.storeId "
                + "LEFT JOIN pos_timerule r ON r.id=p.ruleId AND r.storeId=p.storeId WHERE p.storeId=@p0 AND IFNULL(p.isDelete,0)=0 ORDER BY p.programmeCode", storeId)).Cast<JObject>(), q("page"), q("limit"));
            if (path == "/api/posTimeprogramme/add" || path == "/api/posTimeprogramme/edit") return SaveProgramme(storeId, JObject.Parse(body), path.EndsWith("edit"));
            if (path.StartsWith("/api/posTimerule/del/")) return DeleteTiming(storeId, "pos_timerule", path.Substring(path.LastIndexOf('/') + 1));
            if (path.StartsWith("/api/posTimeprogramme/del/")) return DeleteTiming(storeId, "pos_timeprogramme", path.Substring(path.LastIndexOf('/') + 1));
            // The member grades a rule's grade prices choose from (FrmTableTimingRules).
            if (path == "/api/posCustgrade/page") return TopPage(JArray.FromObject(Query("SELECT * FROM POS_CustGrade WHERE StoreId=@p0 AND IFNULL(IsDelete,0)=0 AND (IFNULL(@p1,'')='' OR GradeName LIKE '%'||@p1||'%') ORDER BY SortNo, GradeCode",
                storeId, q("gradeName"))).Cast<JObject>(), q("page"), q("limit"));
            // 估清 (FrmAssessOutofStock): the store's sold-out list, kept in pos_item_guqing (which the till's download takes), its save and deletion.
            if (path == "/api/posItemGuqing/getList") return GuqingPage(storeId, q("name"), q("page"), q("limit"));
            if (path == "/api/posItemGuqing/save") return SaveGuqing(storeId, JObject.Parse(body));
            if (path == "/api/posItemGuqing/deleteGuqing") return DeleteGuqing(storeId, JObject.Parse(body));
            // Reservations and advance orders (预约 FrmAppointment, 预订 FrmAdVanceOrder, FrmAppointmentAdd).
            if (path == "/api/posSalesadvanceorderh/add") return SaveAdvance(storeId, JObject.Parse(body), false);
            if (path == "/api/posSalesadvanceorderh/edit") return SaveAdvance(storeId, JObject.Parse(body), true);
            if (path == "/api/posSalesadvanceorderh/delBatch") return DeleteAdvance(storeId, JArray.Parse(body));
            if (path == "/api/posSalesadvanceorderh/page") return AdvancePage(q("storeId"), FromMillis(q("starttime")), FromMillis(q("endtime")), true, q("fuzzySearch"), q("useStatus"), null, q("page"), q("limit"));
            if (path == "/api/salesAdvanceOrder/getSalesadVanceOrderPage") return AdvancePage(q("storeId"), Day(q("startDate"), false), Day(q("endDate"), true), q("queryMode") == "2", q("fuzzySearch"), null, q("orderStatus"), q("page"), q("limit"));
            if (path == "/api/posSalesadvanceorderdetail/getSalesadVanceOrderDetailPage") return AdvanceDetailPage(q("storeId"), q("advanceOrderId"), q("itemSearch"));
            // The sorting windows (DrasaRiaSorters: WinMain, WinMainSorters, WinMainItemSorters): the company's stores and the picking of their orders.
            if (path == "/api/posStore/getByCompCodeList") return Ok(Query("SELECT Id id, StoreSysCode storeSysCode, StoreName storeName, StoreCode storeUserCode, ParentId pid, CAST(StoreType AS INTEGER) storeType, TradeType tradeType, "
                + "IFNULL(Disabled,0) disabled, @p0 compCode, @p0 parentCompCode FROM POS_Store WHERE ((StoreSysCode=@p0 AND IFNULL(ParentId,'')='') OR ParentId=(SELECT Id FROM POS_Store WHERE StoreSysCode=@p0)) "
                + "AND (@p1 IS NULL OR StoreType=@p1) AND (@p2 IS NULL OR IFNULL(Disabled,0)=CAST(@p2 AS INTEGER)) AND IFNULL(IsDelete,0)=0 ORDER BY StoreCode", q("compCode"), q("storeType"), q("disabled")));
            if (path.StartsWith("/api/posSalesSorting/") && Sorting(path.Substring(21), request.QueryString, body) is object sorting) return sorting;
            status = 404;
            return Fail("404", "stand-in has no route " + path);
        }

        #region member stored value
        // A member as the till reads CustMaster: ttlRecharge is the balance, the usable part follows from it;
        // discountType/discountRate are the grade's member price (0: retail price, 2: a rate in percent); CustFields as kept (one never sent is left out).
        private static JObject Cust(DataRow c) => new JObject(CustFields.Where(f => c[f] != DBNull.Value).Select(f => new JProperty(f, c[f])))
        {
            ["id"] = c["id"].ToString(), ["custCode"] = c["custCode"].ToString(), ["custName"] = c["custName"].ToString(),
            ["custMobile"] = c["custMobile"].ToString(), ["password"] = c["password"].ToString(), ["status"] = c["status"].ToString(),
            ["storeId"] = c["storeId"].ToString(), ["isPoint"] = Convert.ToInt32(c["isPoint"]), ["ttlPoints"] = Convert.ToDecimal(c["ttlPoints"]), ["ttlRecharge"] = Convert.ToDecimal(c["ttlRecharge"]),
            ["discountType"] = c["discountType"].ToString(), ["discountRate"] = Convert.ToDecimal(c["discountRate"]), ["custLableId"] = c["custLableId"].ToString()
        };

        // The member's details that 新增会员 and 编辑 (FrmCustAdd) send and show: kept and answered as sent.
        private static readonly string[] CustFields = { "custTel", "email", "addr", "remark", "custDefine1", "custDefine2", "sex", "allowRecharge",
            "isWhole", "gradeId", "birthDay", "memberStartDate", "memberEndDate", "custImagePath" };

        private void KeepCustFields(object id, JObject cust) => Execute("UPDATE cloud_customer SET " + string.Join(", ", CustFields.Select((f, i) => f + "=@p" + (i + 1))) + " WHERE id=@p0",
            new[] { id }.Concat(CustFields.Select(f => (object)cust.Value<string>(f))).ToArray());

        private object CustList(string storeId, string condition)
        {
            // The card number or the mobile, exactly; the reply is the page itself, as the till parses it.
            JArray records = new JArray(Query("SELECT * FROM cloud_customer WHERE storeId=@p0 AND (custCode=@p1 OR custMobile=@p1)", storeId, condition ?? "").Rows.Cast<DataRow>().Select(Cust));
            return new JObject { ["current"] = 1, ["pages"] = 1, ["size"] = records.Count, ["total"] = records.Count, ["records"] = records };
        }

        private object CustById(string storeId, string id)
        {
            DataTable c = Query("SELECT * FROM cloud_customer WHERE storeId=@p0 AND id=@p1", storeId, id ?? "");
            return c.Rows.Count == 0 ? Fail("1", "会员不存在") : Ok(Cust(c.Rows[0]));
        }

        private object CustRecharge(string storeId, JObject req)
        {
            // rechargeAmt is negative when a sale is paid from the balance; the balance may not go below 0.
            JObject ledger = (JObject)req["rechargeledger"];
            DataTable c = Query("SELECT * FROM cloud_customer WHERE storeId=@p0 AND id=@p1", storeId, ledger.Value<string>("custId"));
            if (c.Rows.Count == 0) return Fail("1", "会员不存在");
            // sign is the ledger id and amounts encrypted with the cloud's public key; the amounts are taken from it.
            JObject sign = JObject.Parse(RsaDecrypt(req.Value<string>("sign") ?? ""));
            if (sign.Value<string>("rechargeledgerId") != ledger.Value<string>("id") || sign.Value<decimal>("rechargeAmt") != ledger.Value<decimal>("rechargeAmt"))
                return Fail("1", "签名校验失败");
            // 多会员卡支付: each other member's card listed pays its payAmt of the sale (none may go below 0), the main card the rest.
            List<JObject> others = (req["otherRcuCustfeeDtoList"] as JArray ?? new JArray()).Cast<JObject>().ToList();
            List<DataRow> otherCusts = others.Select(o => Query("SELECT * FROM cloud_customer WHERE storeId=@p0 AND id=@p1", storeId, o.Value<string>("custId")).Rows.Cast<DataRow>().FirstOrDefault()).ToList();
            if (otherCusts.Contains(null)) return Fail("1", "会员不存在");
            DataRow shortCust = otherCusts.Where((o, i) => Convert.ToDecimal(o["ttlRecharge"]) < Dec(others[i], "payAmt")).FirstOrDefault();
            if (shortCust != null) return Fail("1", string.Format("会员[{0}]余额不足", shortCust["custCode"]));
            decimal amt = sign.Value<decimal>("rechargeAmt") + sign.Value<decimal>("freeAmt") + others.Sum(o => Dec(o, "payAmt"));
            decimal balance = Convert.ToDecimal(c.Rows[0]["ttlRecharge"]) + amt;
            if (balance < 0) return Fail("1", "会员余额不足");
            // The number in three '-' parts (kind, store, serial); the recharge receipt prints the third.
            string rechargeNo = string.Format("RCU-{0}-{1}", Query("SELECT StoreSysCode FROM POS_Store WHERE Id=@p0", storeId).Rows[0][0], DateTime.Now.ToString("yyMMddHHmmssfff"));
            void book(DataRow cu, string id, decimal change, decimal after)
            {
                Execute("UPDATE cloud_customer SET ttlRecharge=@p0 WHERE id=@p1", after, cu["id"]);
                Execute("INSERT INTO cloud_recharge_ledger(id,storeId,custId,salesId,rechargeType,rechargeAmt,balance,rechargeNo,createdTime) VALUES(@p0,@p1,@p2,@p3,@p4,@p5,@p6,@p7,datetime('now','localtime'))",
                    id, storeId, cu["id"], ledger.Value<string>("salesId"), ledger.Value<string>("rechargeType"), change, after, rechargeNo);
            }
            book(c.Rows[0], ledger.Value<string>("id"), amt, balance);
            for (int i = 0; i < others.Count; i++)
                book(otherCusts[i], ledger.Value<string>("id") + "-" + (i + 1), -Dec(others[i], "payAmt"), Convert.ToDecimal(otherCusts[i]["ttlRecharge"]) - Dec(others[i], "payAmt"));
            JObject cust = Cust(Query("SELECT * FROM cloud_customer WHERE id=@p0", c.Rows[0]["id"]).Rows[0]);
            // The booked ledger row as the till sent it, with the cloud's number, store and the amounts it took
            // (orgCzAmt the principal, freeAmt the bonus) and the balance after it.
            JObject booked = With(ledger, new Dictionary<string, object> { ["storeId"] = storeId, ["rechargeNo"] = rechargeNo, ["orgCzAmt"] = sign.Value<decimal>("rechargeAmt"),
                ["freeAmt"] = sign.Value<decimal>("freeAmt"), ["ttlRecharge"] = balance });
            return Ok(new JObject { ["customer"] = cust, ["rechargeNo"] = rechargeNo, ["posCustrechargeledger"] = booked });
        }

        // 余额转入 (FrmCustBalanceTransfer): the till sends the two members and the amounts encrypted with the cloud's public key
        // (in sourceCustId); the balance and the points move from the first to the second.
        private object TransferBalance(string storeId, JObject req)
        {
            JObject move = JObject.Parse(RsaDecrypt(req.Value<string>("sourceCustId") ?? ""));
            decimal balance = Dec(move, "balance");
            DataTable from = Query("SELECT * FROM cloud_customer WHERE storeId=@p0 AND id=@p1", storeId, move.Value<string>("sourceCustId"));
            DataTable to = Query("SELECT * FROM cloud_customer WHERE storeId=@p0 AND id=@p1", storeId, move.Value<string>("destCustId"));
            if (from.Rows.Count == 0 || to.Rows.Count == 0) return Fail("1", "会员不存在");
            if (Dec(move, "point") > Convert.ToDecimal(from.Rows[0]["ttlPoints"])) return Fail("1", "会员积分不足");
            if (balance <= 0 || Convert.ToDecimal(from.Rows[0]["ttlRecharge"]) < balance) return Fail("1", "会员余额不足");
            Execute("UPDATE cloud_customer SET ttlRecharge=ttlRecharge-@p1, ttlPoints=ttlPoints-@p2 WHERE id=@p0", from.Rows[0]["id"], balance, Dec(move, "point"));
            Execute("UPDATE cloud_customer SET ttlRecharge=ttlRecharge+@p1, ttlPoints=ttlPoints+@p2 WHERE id=@p0", to.Rows[0]["id"], balance, Dec(move, "point"));
            Console.WriteLine("balance {0} moved from {1} to {2} by {3}", balance, from.Rows[0]["custCode"], to.Rows[0]["custCode"], req.Value<string>("StaffCode"));
            return Ok("");
        }

        // 积分冲减 (FrmCustBlanking): the member's points change by the signed number the till sends; they may not go below 0.
        private object AdjustPoints(string storeId, JObject req)
        {
            DataTable c = Query("SELECT * FROM cloud_customer WHERE storeId=@p0 AND id=@p1", storeId, req.Value<string>("custId"));
            if (c.Rows.Count == 0) return Fail("1", "会员不存在");
            decimal points = Convert.ToDecimal(c.Rows[0]["ttlPoints"]) + Dec(req, "adjustPointNum");
            if (points < 0) return Fail("1", "会员积分不足");
            Execute("UPDATE cloud_customer SET ttlPoints=@p1 WHERE id=@p0", c.Rows[0]["id"], points);
            return Ok(Cust(Query("SELECT * FROM cloud_customer WHERE id=@p0", c.Rows[0]["id"]).Rows[0]));
        }

        // PKCS#1 v1.5 with the stand-in's private key (cloud_rsa_private.pem, whose public key is the till's YunRSAPublicKey),
        // block by block, so both one-block (RSAEncrypt) and sectioned (RsaSectionEncrypt) texts are read.
        private static string RsaDecrypt(string base64)
        {
            string pem = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "cloud_rsa_private.pem"));
            string key = string.Concat(pem.Split('\n').SkipWhile(l => !l.StartsWith("-----BEGIN")).Skip(1).TakeWhile(l => !l.StartsWith("-----END")).Select(l => l.Trim()));
            IAsymmetricBlockCipher cipher = new Pkcs1Encoding(new RsaEngine());
            cipher.Init(false, PrivateKeyFactory.CreateKey(Convert.FromBase64String(key)));
            byte[] data = Convert.FromBase64String(base64);
            int size = cipher.GetInputBlockSize();
            using (MemoryStream plain = new MemoryStream())
            {
                for (int offset = 0; offset < data.Length; offset += size)
                {
                    byte[] block = cipher.ProcessBlock(data, offset, Math.Min(size, data.Length - offset));
                    plain.Write(block, 0, block.Length);
                }
                return Encoding.UTF8.GetString(plain.ToArray());
            }
        }

        private object LedgerBySales(string storeId, string salesId)
        {
            // A ledger row is found by the sale or by its own id (the till asks with either).
            DataTable l = Query("SELECT * FROM cloud_recharge_ledger WHERE storeId=@p0 AND (salesId=@p1 OR id=@p1)", storeId, salesId ?? "");
            if (l.Rows.Count == 0) return Fail("1", "未查询到储值流水");
            DataRow r = l.Rows[0];
            return Ok(new JObject
            {
                ["id"] = r["id"].ToString(), ["custId"] = r["custId"].ToString(), ["salesId"] = r["salesId"].ToString(), ["rechargeNo"] = r["rechargeNo"].ToString(),
                ["rechargeAmt"] = Convert.ToDecimal(r["rechargeAmt"]), ["rechargeState"] = 1, ["paymentBalance"] = Convert.ToDecimal(r["balance"])
            });
        }
        #endregion

        #region member labels and new members (新增会员)
        // A label is a spec of type custLable (POS_Specs, as the till's addCustSpecs names it), counted over the members whose
        // label ids (custLableId, comma-separated) hold it; the page's records stand at its top, where the till reads them.
        private object CustLabels(string storeId, string param, string page, string limit) => TopPage(JArray.FromObject(Query("SELECT S.Id id, S.StoreId storeId, T.StoreName storeName, "
            + "S.SpecsType specsType, S.SpecsName specsName, S.SpecsCode specsCode, (SELECT COUNT(*) FROM cloud_customer C WHERE C.storeId=S.StoreId AND ','||IFNULL(C.custLableId,'')||',' LIKE '%,'||S.Id||',%') count "
            + "FROM POS_Specs S LEFT JOIN POS_Store T ON T.Id=S.StoreId WHERE S.StoreId=@p0 AND S.SpecsType=@p1 AND IFNULL(S.IsDelete,0)=0 "
            + "AND (IFNULL(@p2,'')='' OR S.SpecsName LIKE '%'||@p2||'%' OR S.SpecsCode LIKE '%'||@p2||'%') ORDER BY S.SpecsCode", storeId, "custLable", param)).Cast<JObject>(), page, limit);

        // A new label: a spec of type custLable under a new id, with the name and code the till sends.
        private object AddCustLabel(string storeId, string name, string code)
        {
            if (Query("SELECT 1 FROM POS_Specs WHERE StoreId=@p0 AND SpecsType=@p1 AND SpecsName=@p2 AND IFNULL(IsDelete,0)=0", storeId, "custLable", name).Rows.Count > 0) return Fail("1", "会员标签已存在");
            string id = Guid.NewGuid().ToString("N");
            Execute("INSERT INTO POS_Specs(Id,StoreId,SpecsType,SpecsCode,SpecsName,IsDelete,CreatedTime,SysUpdateTime) VALUES(@p0,@p1,@p2,@p3,@p4,0,datetime('now','localtime'),datetime('now','localtime'))",
                id, storeId, "custLable", code ?? "", name);
            return Ok(id);
        }

        // A new member as the till sends CustMaster: its card number is the store's own; the password is kept as its MD5 (as the
        // till compares it), the price and isPoint those of its grade (POS_CustGrade; none: retail price, points), the balance 0, its details (CustFields) as sent. The reply is the member.
        private object AddCust(string storeId, JObject cust)
        {
            if (Query("SELECT 1 FROM cloud_customer WHERE storeId=@p0 AND custCode=@p1", storeId, cust.Value<string>("custCode")).Rows.Count > 0) return Fail("1", "会员卡号已存在");
            string id = string.IsNullOrEmpty(cust.Value<string>("id")) ? Guid.NewGuid().ToString("N") : cust.Value<string>("id");
            string password = cust.Value<string>("password");
            Execute("INSERT INTO cloud_customer(id,storeId,custCode,custName,custMobile,password,status,ttlRecharge,discountType,discountRate,custLableId,isPoint) "
                + "SELECT @p0,@p1,@p2,@p3,@p4,@p5,@p6,0,IFNULL(G.DiscountType,'0'),IFNULL(G.DiscountRate,100),@p8,IFNULL(G.IsPoint,1) FROM (SELECT 1) LEFT JOIN POS_CustGrade G ON G.StoreId=@p1 AND G.Id=@p7 AND IFNULL(G.IsDelete,0)=0",
                id, storeId, cust.Value<string>("custCode"), cust.Value<string>("custName"), cust.Value<string>("custMobile"), string.IsNullOrEmpty(password) ? "" : Md5(password),
                cust.Value<string>("status") ?? "Y", cust.Value<string>("gradeId") ?? "", cust.Value<string>("custLableId") ?? "");
            KeepCustFields(id, cust);
            return Ok(Cust(Query("SELECT * FROM cloud_customer WHERE id=@p0", id).Rows[0]));
        }
        #endregion

        #region member list (会员列表)
        // 修改会员资料 sends the whole member (CustMaster) by its id: card number (the store's own), name, mobile, status, labels and details (CustFields) as sent;
        // the password as AddCust keeps it where a new one is typed (else the till sends back the kept MD5); a grade sent sets the price.
        private object EditCust(string storeId, JObject cust)
        {
            DataTable c = Query("SELECT * FROM cloud_customer WHERE storeId=@p0 AND id=@p1", storeId, cust.Value<string>("id"));
            if (c.Rows.Count == 0) return Fail("1", "会员不存在");
            if (Query("SELECT 1 FROM cloud_customer WHERE storeId=@p0 AND custCode=@p1 AND id<>@p2", storeId, cust.Value<string>("custCode"), c.Rows[0]["id"]).Rows.Count > 0) return Fail("1", "会员卡号已存在");
            string password = cust.Value<string>("password");
            Execute("UPDATE cloud_customer SET custCode=@p1, custName=@p2, custMobile=@p3, password=@p4, status=@p5, custLableId=@p6, "
                + "discountType=IFNULL((SELECT DiscountType FROM POS_CustGrade WHERE StoreId=@p8 AND Id=@p7 AND IFNULL(IsDelete,0)=0),discountType), "
                + "discountRate=IFNULL((SELECT DiscountRate FROM POS_CustGrade WHERE StoreId=@p8 AND Id=@p7 AND IFNULL(IsDelete,0)=0),discountRate) WHERE id=@p0",
                c.Rows[0]["id"], cust.Value<string>("custCode"), cust.Value<string>("custName"), cust.Value<string>("custMobile"),
                string.IsNullOrEmpty(password) || password == c.Rows[0]["password"].ToString() ? c.Rows[0]["password"] : Md5(password),
                cust.Value<string>("status") ?? c.Rows[0]["status"], cust.Value<string>("custLableId") ?? "", cust.Value<string>("gradeId") ?? "", storeId);
            KeepCustFields(c.Rows[0]["id"], cust);
            return Ok(Cust(Query("SELECT * FROM cloud_customer WHERE id=@p0", c.Rows[0]["id"]).Rows[0]));
        }
        #endregion

        #region sold-out list (估清)
        // A line is an item style (its SPU id, as the till's items carry it in SpuId) with its remaining quantity (reSalesQty)
        // and daily limit (dayQty) as the till sends them (a blank one, as its grid shows 0, is 0); a save updates the lines
        // it sends, in their order, and adds those the store lacks.
        private object SaveGuqing(string storeId, JObject req) => Upload(storeId, new JObject { ["allDataList"] = new JArray { Part("pos_item_guqing",
            (req["saveDtos"] ?? new JArray()).Select((d, i) => new JObject { ["id"] = d["id"], ["reSalesQty"] = Dec((JObject)d, "reSalesQty"), ["dayQty"] = Dec((JObject)d, "dayQty"),
                ["remark"] = req["remark"], ["dayRecover"] = req["dayRecover"], ["sortNo"] = i + 1, ["isDelete"] = 0, ["guqingTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") })) } });

        // The store's lines with their style's name, a page in data; name narrows them by it.
        private object GuqingPage(string storeId, string name, string page, string limit) => Ok(TopPage(JArray.FromObject(Query("SELECT g.*, s.SpuName spuName FROM pos_item_guqing g "
            + "LEFT JOIN POS_ItemSpu s ON s.Id=g.id AND s.StoreId=g.storeId WHERE g.storeId=@p0 AND IFNULL(g.isDelete,0)=0 AND (IFNULL(@p1,'')='' OR s.SpuName LIKE '%'||@p1||'%') ORDER BY g.sortNo",
            storeId, name)).Cast<JObject>(), page, limit));

        // A sale's new ledger row (pos_item_guqing_ledger, uploaded after the sale) lowers its line's remaining quantity by the
        // quantity sold, not below 0, as the till lowers it in memory; the next download carries it.
        private static void GuqingSold(SQLiteCommand cmd, JObject row)
        {
            cmd.CommandText = "UPDATE pos_item_guqing SET reSalesQty=MAX(0,IFNULL(reSalesQty,0)-@q), sysUpdateTime=datetime('now','localtime') WHERE storeId=@s AND id=@g";
            cmd.Parameters.AddWithValue("@q", row.Value<double?>("salesQty") ?? 0);
            cmd.Parameters.AddWithValue("@g", row.Value<string>("guqingId"));
            cmd.ExecuteNonQuery();
        }

        // A deleted line is marked (isDelete 1), so the till's next download drops it too.
        private object DeleteGuqing(string storeId, JObject req)
        {
            foreach (JToken id in req["ids"] ?? new JArray())
                Execute("UPDATE pos_item_guqing SET isDelete=1, sysUpdateTime=datetime('now','localtime') WHERE storeId=@p0 AND id=@p1", storeId, (string)id);
            return Ok("");
        }
        #endregion

        #region sorting (分拣)
        // A store's orders to its head store (订货, POS_PurchaseH/POS_PurchaseDetail) are what is picked: an order a customer
        // (the ordering store, on the route of its cloud_store_param routeCode/routeName), a line a sorting line whose picked
        // quantity and status (4 to pick, 5 picked, 7 out of stock, 9 not now) cloud_sorting keeps.
        private object Sorting(string action, System.Collections.Specialized.NameValueCollection q, string body)
        {
            if (action == "uploadSalesSorting")
            {
                foreach (JObject line in JObject.Parse(body)["list"] ?? new JArray())
                    Execute("INSERT OR REPLACE INTO cloud_sorting(detailId,salesId,outQty,dhQty,outStatus,updateTime) VALUES(@p0,@p1,@p2,@p3,@p4,datetime('now','localtime'))",
                        line.Value<string>("detailId"), line.Value<string>("salesId"), Dec(line, "outQty"), Dec(line, "dhQty"), line.Value<string>("outStatus"));
                return Ok(true);
            }
            List<JObject> lines = JArray.FromObject(Query("SELECT d.Id id, h.Id salesId, h.PurchaseCode orderNo, h.StoreId custId, s.StoreCode custCode, s.StoreName custName, s.MobileNo custPhone, h.StoreId storeId, s.StoreName storeName, "
                + "h.PurchaseDate salesDate, h.CreatedTime salesTime, h.Define1 deliverDate, IFNULL(rc.paramValue,'') routeCode, IFNULL(rn.paramValue,'') routeName, d.ItemId itemId, d.ItemCode itemCode, d.ItemName itemName, d.UnitName unitName, "
                + "i.MeasureFlag measureFlag, d.Qty orderQty, d.Qty salesQty, CAST(IFNULL(o.outQty,0) AS REAL) outQty, CAST(IFNULL(o.dhQty,0) AS REAL) dhQty, IFNULL(o.outStatus,'4') outStatus, '1' orderStatus, CAST(d.SortNo AS INTEGER) sortNo, d.Remark remark, "
                + "IFNULL(i.Specification,'') unitQtyStr, CAST(CASE WHEN i.PackFactor>0 AND d.UnitName<>u.UnitName THEN i.PackFactor ELSE 1 END AS REAL) purUnitRate, d.Qty orgOrderQty, CAST(d.Qty AS TEXT) orgOrderQtyStr, u.UnitName itemUnitName "
                + "FROM POS_PurchaseH h JOIN POS_PurchaseDetail d ON d.PurchaseId=h.Id JOIN POS_Store s ON s.Id=h.StoreId LEFT JOIN POS_Item i ON i.id=d.ItemId LEFT JOIN POS_Unit u ON u.Id=i.UnitId AND u.StoreId=i.StoreId LEFT JOIN cloud_sorting o ON o.detailId=d.Id "
                + "LEFT JOIN cloud_store_param rc ON rc.storeId=h.StoreId AND rc.paramKey='routeCode' LEFT JOIN cloud_store_param rn ON rn.storeId=h.StoreId AND rn.paramKey='routeName' "
                + "WHERE h.StoreId=@p0 AND IFNULL(h.IsDelete,0)=0 AND h.PurchaseDate BETWEEN @p1 AND @p2 ORDER BY h.CreatedTime, d.SortNo", q["storeId"], q["startDate"], q["endDate"])).Cast<JObject>()
                .Where(l => new[] { "salesId", "itemId", "outStatus", "routeCode" }.All(f => string.IsNullOrEmpty(q[f]) || l.Value<string>(f) == q[f]))
                .Where(l => string.IsNullOrEmpty(q["param"]) || new[] { "custName", "custCode", "itemName", "itemCode", "orderNo" }.Any(f => (l.Value<string>(f) ?? "").Contains(q["param"]))).ToList();
            Func<IEnumerable<JObject>, string, int> count = (ls, st) => ls.Count(l => l.Value<string>("outStatus") == st);
            Func<IEnumerable<JObject>, string> complete = ls => ls.All(l => l.Value<string>("outStatus") != "4") ? "1" : "0";
            switch (action)
            {
                case "getSortingRouteList":
                    return Ok(new JObject { ["sortingNum"] = count(lines, "4"), ["sortedNum"] = count(lines, "5"), ["stockOutNum"] = count(lines, "7"), ["noSoringNum"] = count(lines, "9"),
                        ["routeList"] = new JArray(lines.Where(l => l.Value<string>("routeCode") != "").GroupBy(l => l.Value<string>("routeCode")).Select(g => new JObject { ["routeCode"] = g.Key, ["routeName"] = g.First()["routeName"] })) });
                case "getSortingCustList":
                    return Ok(new JArray(lines.GroupBy(l => l.Value<string>("salesId")).Select(g => new JObject { ["salesId"] = g.Key, ["custId"] = g.First()["custId"], ["custCode"] = g.First()["custCode"],
                        ["custName"] = g.First()["custName"], ["custPhone"] = g.First()["custPhone"], ["salesTime"] = g.First()["salesTime"], ["isCompleteSorting"] = complete(g) })));
                case "getSortingItemList":
                    return Ok(new JArray(lines.GroupBy(l => l.Value<string>("itemId")).Select(g => new JObject { ["itemId"] = g.Key, ["itemName"] = g.First()["itemName"], ["measureFlag"] = g.First()["measureFlag"],
                        ["salesQty"] = g.Sum(l => l.Value<decimal>("salesQty")), ["outQty"] = g.Sum(l => l.Value<decimal>("outQty")), ["isCompleteSorting"] = complete(g) })));
                case "getSummarySalesSorting":
                    int done = lines.Count(l => l.Value<string>("outStatus") != "4");
                    return Ok(new JObject { ["salesSoringDetailNum"] = done, ["totalSalesSoringDetailNum"] = lines.Count, ["completePercent"] = lines.Count == 0 ? 0 : Math.Round(100m * done / lines.Count, 2),
                        ["itemDetaiList"] = new JArray(lines.GroupBy(l => l.Value<string>("itemId")).Select(g => new JObject { ["itemName"] = g.First()["itemName"], ["totalSalesSoringNum"] = g.Count(),
                            ["noSalesSoringNum"] = count(g, "4"), ["salesSoringNum"] = count(g, "5"), ["salesSoringStockoutNum"] = count(g, "7"), ["noSalesSoredNum"] = count(g, "9") })) });
                case "getSortingDetailPage":
                    return Ok(new JObject { ["records"] = new JArray(lines), ["total"] = lines.Count, ["size"] = lines.Count, ["pages"] = 1, ["condition"] = "" });
            }
            return null;
        }
        #endregion

        #region handovers
        // The takeaway (外卖) orders a shift took (cloud_waimai_order, which the takeaway platforms would fill: none here)
        // and their voided part; the caller reads the figures where errorCode is given.
        private object WaimaiOfShift(string storeId, string handoverId)
        {
            DataRow sum = Query("SELECT IFNULL(SUM(CASE WHEN status<>'9' THEN salesAmt END),0) amt, COUNT(CASE WHEN status<>'9' THEN 1 END) qty, "
                + "IFNULL(SUM(CASE WHEN status='9' THEN salesAmt END),0) voidAmt, COUNT(CASE WHEN status='9' THEN 1 END) voidQty FROM cloud_waimai_order WHERE storeId=@p0 AND handoverId=@p1", storeId, handoverId ?? "").Rows[0];
            JObject data = new JObject { ["waimaiSalesAmt"] = Convert.ToDecimal(sum["amt"]), ["waimaiSalesQty"] = Convert.ToDecimal(sum["qty"]), ["waimaiVoidAmt"] = Convert.ToDecimal(sum["voidAmt"]),
                ["waimaiVoidQty"] = Convert.ToDecimal(sum["voidQty"]), ["cpSalesAmt"] = 0m, ["cpHandoverdetailList"] = new JArray(), ["posHandoverdetailList"] = new JArray() };
            return new JObject { ["code"] = "0", ["errorCode"] = "0", ["msg"] = "成功", ["data"] = data.ToString(Formatting.None) };
        }

        // 网店接单's tabs: the count of each is the orders of its state (待接单 1, 待配送 2, 待收银 3, 已完成 8, 已作废 9); 用户申请取消
        // counts the cancel requests (refundStatus 'applied').
        private static readonly Dictionary<string, string> WaimaiStates = new Dictionary<string, string> { ["countWaitReceive"] = "1", ["countWaitDelivery"] = "2",
            ["countDsyIsPaid"] = "3", ["countFinish"] = "8", ["countCancel"] = "9" };

        private IEnumerable<DataRow> WaimaiOrders(string storeId, string waimaiType, long start, long end) => Query("SELECT * FROM cloud_waimai_order WHERE storeId=@p0 "
            + "AND (IFNULL(@p1,'')='' OR waimaiType=@p1) AND createTime BETWEEN @p2 AND @p3 ORDER BY createTime DESC", storeId, waimaiType, start, end).Rows.Cast<DataRow>();

        private object WaimaiCounts(string storeId, JObject query)
        {
            List<DataRow> rows = WaimaiOrders(storeId, (string)query["waimaiType"], (long)query["begintime"], (long)query["endtime"]).ToList();
            JObject data = new JObject(WaimaiStates.Select(s => new JProperty(s.Key, rows.Count(r => r["status"].ToString() == s.Value))));
            data["countUserApplyCancel"] = rows.Count(r => r["refundStatus"].ToString() == "applied");
            return Ok(data);
        }

        // A page of the orders of the tab asked (or of the cancel requests, refundStatus given), each its orderJson with its own id, state and amount.
        private object WaimaiPage(string storeId, string waimaiType, string countType, string refundStatus, string start, string end, string page, string limit)
        {
            string state = WaimaiStates.TryGetValue(countType ?? "", out string s) ? s : null;
            return TopPage(WaimaiOrders(storeId, waimaiType, long.Parse(start), long.Parse(end))
                .Where(r => string.IsNullOrEmpty(refundStatus) ? state == null || r["status"].ToString() == state : r["refundStatus"].ToString() == refundStatus)
                .Select(r => { JObject o = JObject.Parse(r["orderJson"] as string ?? "{}"); o["id"] = r["id"].ToString(); o["storeId"] = storeId; o["waimaiType"] = r["waimaiType"].ToString();
                    o["status"] = r["status"].ToString(); o["refundStatus"] = r["refundStatus"].ToString(); o["totalPrice"] = Convert.ToDecimal(r["salesAmt"]); return o; }), page, limit);
        }

        // The terminal's latest shift still open (Status 0) among the handovers uploaded: "True" where there is none; the
        // shift (errorCode 0), or, where it began before today, the shift to hand over first (errorCode 29090).
        private object OpenShift(string storeId, string posId)
        {
            DataTable open = Query("SELECT id, StoreId storeId, HandoverCode handoverCode, POSId posid, StaffId staffId, StaffCode staffCode, StaffName staffName, StartTime startTime FROM POS_HandoverH "
                + "WHERE StoreId=@p0 AND POSId=@p1 AND Status='0' ORDER BY StartTime DESC LIMIT 1", storeId, posId ?? "");
            if (open.Rows.Count == 0) return new JObject { ["code"] = "0", ["errorCode"] = "0", ["msg"] = "成功", ["data"] = "True" };
            bool stale = string.Compare(open.Rows[0]["startTime"].ToString(), DateTime.Today.ToString("yyyy-MM-dd"), StringComparison.Ordinal) < 0;
            return new JObject { ["code"] = "0", ["errorCode"] = stale ? "29090" : "0", ["msg"] = stale ? "上一班次未交班" : "成功", ["data"] = JObject.FromObject(Row(open.Rows[0])).ToString(Formatting.None) };
        }

        // A life-service terminal's new shift (its login): kept open (Status 0) from now, under a code of the cloud's; the reply is the shift.
        // A terminal has one open shift: a login while it is open goes on in it.
        private object AddShift(string storeId, JObject shift)
        {
            JObject open = (JObject)OpenShift(storeId, shift.Value<string>("posid"));
            if (open.Value<string>("data") != "True") return open;
            shift["startTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            shift["status"] = "0";
            shift["handoverCode"] = "JB" + DateTime.Now.ToString("yyMMddHHmmss");
            Upload(storeId, new JObject { ["allDataList"] = new JArray { Part("POS_HandoverH", new[] { shift }) } });
            return new JObject { ["code"] = "0", ["errorCode"] = "0", ["msg"] = "成功", ["data"] = shift.ToString(Formatting.None) };
        }

        // The terminal's shifts begun on the days asked (订单管理's 交班数据 of a life-service store), the keyword a shift or
        // staff code, each with its sales detail by item (itemDetailDtoList) and its payments by pay way (salesPayDtoList)
        // summed over the sales of the shift.
        private object ShiftPage(string storeId, string posId, DateTime? from, DateTime? to, string param, string page, string limit)
        {
            int p = Math.Max(1, int.TryParse(page, out int x) ? x : 1), l = int.TryParse(limit, out int y) ? y : 20;
            DataTable rows = Query(ShiftColumns + "WHERE StoreId=@p0 AND POSId=@p1 AND date(StartTime) BETWEEN @p2 AND @p3 "
                + "AND (IFNULL(@p4,'')='' OR HandoverCode=@p4 OR StaffCode=@p4) ORDER BY StartTime", storeId, posId ?? "", (from ?? DateTime.Today).ToString("yyyy-MM-dd"), (to ?? DateTime.Today).ToString("yyyy-MM-dd"), param);
            JArray records = new JArray(rows.Rows.Cast<DataRow>().Skip((p - 1) * l).Take(l).Select(r => ShiftSales(storeId, r)));
            return new JObject { ["code"] = "0", ["msg"] = "成功", ["records"] = records, ["total"] = rows.Rows.Count, ["size"] = l, ["current"] = p, ["pages"] = (rows.Rows.Count + l - 1) / l };
        }

        private const string ShiftColumns = "SELECT id, StoreId storeId, HandoverCode handoverCode, POSId posid, StaffId staffId, StaffCode staffCode, StaffName staffName, StartTime startTime, EndTime endTime, "
            + "TTLSalesAmt ttlsalesAmt, TTLAmt ttlamt, TTLSalesTicket ttlsalesTicket, PettyCash pettyCash FROM POS_HandoverH ";

        // A shift with its sales detail by item (itemDetailDtoList) and its payments by pay way (salesPayDtoList), summed over the shift's sales.
        private JObject ShiftSales(string storeId, DataRow r)
        {
            string ofShift = " JOIN POS_SalesH h ON h.Id=d.SalesId AND h.StoreId=d.StoreId WHERE h.StoreId=@p0 AND h.HandoverId=@p1 GROUP BY ";
            return new JObject(JObject.FromObject(Row(r)).Properties())
            {
                ["itemDetailDtoList"] = JArray.FromObject(Query("SELECT d.ItemId itemId, d.ItemName itemName, d.UnitName unitName, d.SalesPrice salesPrice, SUM(d.SalesQty) salesQty, SUM(d.SalesAmt) salesAmt "
                    + "FROM POS_SalesDetail d" + ofShift + "d.ItemId, d.ItemName, d.UnitName, d.SalesPrice", storeId, r["id"])),
                ["salesPayDtoList"] = JArray.FromObject(Query("SELECT d.PayId payId, d.PayCode payCode, d.PayName payName, SUM(d.PayAmt) payAmt FROM POS_SalesPay d" + ofShift + "d.PayId, d.PayCode, d.PayName", storeId, r["id"]))
            };
        }

        // 交班 of a life-service terminal: the shift with its figures summed over its sales (sales, returns, payments, and the cash
        // it should hold: its petty cash and cash payments); errorCode is given, as the screen reads the shift only then.
        private object ShiftFigures(string storeId, string handoverId)
        {
            DataTable shift = Query(ShiftColumns + "WHERE StoreId=@p0 AND id=@p1", storeId, handoverId ?? "");
            if (shift.Rows.Count == 0) return Fail("1", "交班记录不存在");
            JObject s = ShiftSales(storeId, shift.Rows[0]);
            DataRow t = Query("SELECT IFNULL(SUM(CASE WHEN SalesAmt>=0 THEN SalesAmt END),0) amt, COUNT(CASE WHEN SalesAmt>=0 THEN 1 END) num, IFNULL(SUM(CASE WHEN SalesAmt<0 THEN -SalesAmt END),0) ret, "
                + "COUNT(CASE WHEN SalesAmt<0 THEN 1 END) retNum FROM POS_SalesH WHERE StoreId=@p0 AND HandoverId=@p1 AND IFNULL(IsDelete,0)=0", storeId, handoverId).Rows[0];
            s["ttlsalesAmt"] = Convert.ToDecimal(t["amt"]);
            s["ttlsalesTicket"] = Convert.ToInt32(t["num"]);
            s["ttlreturntAmt"] = Convert.ToDecimal(t["ret"]);
            s["ttlreturntTicket"] = Convert.ToInt32(t["retNum"]);
            s["ttlturnoverAmt"] = Convert.ToDecimal(t["amt"]) - Convert.ToDecimal(t["ret"]);
            s["ttlamt"] = s["salesPayDtoList"].Sum(x => x.Value<decimal?>("payAmt") ?? 0);
            s["ttlcash"] = (s.Value<decimal?>("pettyCash") ?? 0) + s["salesPayDtoList"].Where(x => x.Value<string>("payCode") == "RB").Sum(x => x.Value<decimal?>("payAmt") ?? 0);
            return new JObject { ["code"] = "0", ["errorCode"] = "0", ["msg"] = "成功", ["data"] = s.ToString(Formatting.None) };
        }

        // The terminal hands its open shift over: it is kept with the figures the till sends and the cash counted, ends now (the
        // cloud's time) and is no longer open.
        private object FinishShift(string storeId, JObject shift)
        {
            if (Query("SELECT 1 FROM POS_HandoverH WHERE StoreId=@p0 AND id=@p1 AND Status='0'", storeId, shift.Value<string>("id") ?? "").Rows.Count == 0) return Fail("1", "班次不存在或已交班");
            shift["status"] = "1";
            shift["endTime"] = shift["postingTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            Upload(storeId, new JObject { ["allDataList"] = new JArray { Part("POS_HandoverH", new[] { shift }) } });
            return new JObject { ["code"] = "0", ["errorCode"] = "0", ["msg"] = "成功", ["data"] = shift.ToString(Formatting.None) };
        }

        // 扫码订单 handled (FrmHandleOrder): the lines a customer scanned onto the table's open order (isDetailNew 1) that the till
        // names are no longer new, so the table (isNew in the table page) no longer waits.
        private object HandleScanned(string storeId, JObject req)
        {
            DataTable order = Query("SELECT o.id, o.body FROM pos_store_table t JOIN cloud_table_order o ON o.id=t.preSalesId AND o.status='open' WHERE t.StoreId=@p0 AND t.id=@p1", storeId, req.Value<string>("tableId") ?? "");
            if (order.Rows.Count == 0) return Fail("1", "桌台订单不存在");
            JObject body = JObject.Parse(order.Rows[0]["body"].ToString());
            List<string> ids = (req["preSalesDetailId"] ?? new JArray()).Values<string>().ToList();
            foreach (JObject line in (body["posPreSalesdetailList"] ?? new JArray()).Where(x => ids.Contains(x.Value<string>("id"))))
                line["isDetailNew"] = "0";
            Execute("UPDATE cloud_table_order SET body=@p1 WHERE id=@p0", order.Rows[0]["id"], body.ToString(Formatting.None));
            return Ok(ids.Count);
        }
        #endregion

        #region coupon sales (礼券销售)
        // A coupon (pos_couponh: face value, sale price, validity) is issued as numbered coupons (cloud_coupondetail);
        // a number not yet sold can be sold once, to the buyer the till names.
        private const string CouponDetail = "SELECT d.id, d.storeId, d.couponId, d.couponNo, h.couponName, h.couponType, CASE h.couponType WHEN '0' THEN '整单抵用券' WHEN '1' THEN '品类抵用券' WHEN '2' THEN '单品抵用券' WHEN '3' THEN '整单折扣券' WHEN '4' THEN '品类折扣券' WHEN '5' THEN '单品折扣券' ELSE '赠品券' END couponTypeName, "
            + "h.faceValue couponValue, h.salesPrice couponRetialPriceStr, h.salesPrice oldCouponRetialPrice, h.beginDate startDate, h.endDate endDate, h.beginDate||'~'||h.endDate termValidity "
            + "FROM cloud_coupondetail d JOIN pos_couponh h ON h.id=d.couponId WHERE d.storeId=@p0";

        private object SaleableCoupons(string storeId, string couponNo, string couponId, string start, string end)
        {
            DataTable rows = string.IsNullOrEmpty(couponNo)
                ? Query(CouponDetail + " AND d.couponId=@p1 AND d.couponNo BETWEEN @p2 AND @p3 AND d.isSold='0' AND h.isExpired='0' ORDER BY d.couponNo", storeId, couponId, start, end)
                : Query(CouponDetail + " AND d.couponNo=@p1 AND d.isSold='0' AND h.isExpired='0'", storeId, couponNo);
            return rows.Rows.Count == 0 ? Fail("1", "券号不存在或已售出") : Ok(rows);
        }

        private object BuyCoupons(string storeId, JObject buy)
        {
            JArray lines = buy["couponDetailList"] as JArray ?? new JArray();
            foreach (JObject line in lines)
                if (Query("SELECT 1 FROM cloud_coupondetail WHERE storeId=@p0 AND id=@p1 AND isSold='0'", storeId, line.Value<string>("couponDetailId")).Rows.Count == 0)
                    return Fail("1", "券号" + line.Value<string>("couponNo") + "不存在或已售出");
            string id = buy.Value<string>("couponPurhId");
            foreach (JObject line in lines)
                Execute("UPDATE cloud_coupondetail SET isSold='1', custId=@p2, purchaseId=@p3, soldTime=datetime('now','localtime') WHERE storeId=@p0 AND id=@p1", storeId, line.Value<string>("couponDetailId"), buy.Value<string>("custId"), id);
            Execute("INSERT INTO cloud_coupon_purchase(id,storeId,payCode,payAmt,body,createdTime) VALUES(@p0,@p1,@p2,@p3,@p4,datetime('now','localtime'))", id, storeId, buy.Value<string>("payCode"), buy.Value<decimal?>("payAmt") ?? 0, buy.ToString(Formatting.None));
            Console.WriteLine("coupon sale {0}: {1} coupons, {2}", id, lines.Count, buy.Value<decimal?>("payAmt"));
            // The sale's payment as the till keeps it, and the buyer's coupons now valid.
            buy["posSalespay"] = new JObject
            {
                ["Id"] = Guid.NewGuid().ToString("N"), ["SalesId"] = id, ["SalesNo"] = "PCP" + DateTime.Now.ToString("yyyyMMddHHmmssfff"), ["StoreId"] = storeId, ["LineNo"] = 1,
                ["POSId"] = buy.Value<string>("posId"), ["PayId"] = buy.Value<string>("payId"), ["PayCode"] = buy.Value<string>("payCode"), ["PayName"] = buy.Value<string>("payName"),
                ["PayAmt"] = buy.Value<decimal?>("payAmt") ?? 0, ["PayTransId"] = buy.Value<string>("transPayNo"), ["PayDate"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                ["HandoverId"] = buy.Value<string>("handoverId"), ["CreatedBy"] = buy.Value<string>("createdBy"), ["CreatedTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
            };
            buy["validCoupondetailList"] = string.IsNullOrEmpty(buy.Value<string>("custId")) ? new JArray()
                : JArray.FromObject(Query(CouponDetail + " AND d.custId=@p1 AND d.isSold='1'", storeId, buy.Value<string>("custId")));
            return Ok(buy);
        }

        // 核券: a sold coupon of the store, valid while unused and in its dates, as the till reads CouponH: the coupon with its
        // items (cloud_coupon_item; type 2 pays one of them at its face value) and the numbered coupon (posCoupondetail).
        private object CheckCoupon(string storeId, string couponNo)
        {
            DataTable rows = Query(CouponDetail + " AND d.couponNo=@p1 AND d.isSold='1'", storeId, couponNo ?? "");
            if (rows.Rows.Count == 0) return Fail("1", "券号" + couponNo + "不存在或未售出");
            DataRow state = Query("SELECT d.isUsed, h.isExpired='0' AND date('now','localtime') BETWEEN h.beginDate AND h.endDate FROM cloud_coupondetail d JOIN pos_couponh h ON h.id=d.couponId WHERE d.id=@p0", rows.Rows[0]["id"]).Rows[0];
            if (state[0].ToString() == "1") return Fail("1", "券号" + couponNo + "已使用");
            if (Convert.ToInt32(state[1]) == 0) return Fail("1", "券号" + couponNo + "不在有效期内");
            JObject coupon = (JObject)JArray.FromObject(rows)[0];
            coupon["posCoupondetail"] = new JObject { ["id"] = coupon["id"], ["couponRefId"] = coupon["couponId"], ["couponNo"] = couponNo, ["isUsed"] = "0" };
            coupon["id"] = coupon["couponId"];
            coupon["couponRetialPrice"] = coupon["couponRetialPriceStr"];
            coupon["couponItems"] = JArray.FromObject(Query("SELECT itemCode, itemName, itemQty FROM cloud_coupon_item WHERE couponId=@p0", coupon["couponId"].ToString()));
            return Ok(coupon);
        }

        // A redemption (couponNos, comma-separated): every coupon must pass the check, then all are marked used by the sale.
        private object UseCoupons(string storeId, JObject used)
        {
            string[] nos = (used.Value<string>("couponNos") ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            if (nos.Length == 0) return Fail("1", "没有要核销的券");
            foreach (string no in nos)
                if (CheckCoupon(storeId, no) is JObject check && check.Value<string>("code") != "0") return check;
            foreach (string no in nos)
                Execute("UPDATE cloud_coupondetail SET isUsed='1', usedSalesId=@p2, usedTime=datetime('now','localtime') WHERE storeId=@p0 AND couponNo=@p1", storeId, no, used.Value<string>("salesId"));
            Console.WriteLine("coupons used {0}: {1}", used.Value<string>("couponNos"), used.Value<decimal?>("ttlSalesAmt"));
            return Ok("");
        }

        // The store's campaigns for platform vouchers (pos_netcouponh), the running ones when isCurrentExpired is 0;
        // the reply is the page itself, as the till parses it.
        private object NetCoupons(string storeId, string current, string couponType)
        {
            DataTable rows = Query("SELECT * FROM pos_netcouponh WHERE storeId=@p0 AND (IFNULL(@p1,'')<>'0' OR date('now','localtime') BETWEEN startDate AND endDate) AND (IFNULL(@p2,'')='' OR couponType=@p2)", storeId, current, couponType);
            return new JObject { ["total"] = rows.Rows.Count, ["records"] = JArray.FromObject(rows) };
        }
        #endregion

        #region login and registration
        private object GetToken(JObject req)
        {
            // username is the account, or "account:staffCode" for a staff login.
            string[] user = req.Value<string>("username").Split(':');
            DataTable account = Query("SELECT * FROM cloud_user WHERE mobile=@p0", user[0]);
            if (account.Rows.Count == 0) return Fail("1", "账号不存在", "27014");
            DataRow acc = account.Rows[0];
            if (acc["disabled"].ToString() == "1") return Fail("1", "账号已禁用", "101001");
            string password = req.Value<string>("password");
            // The staff of a staff login, else the store's system staff (its administrator).
            DataTable staff = Query("SELECT * FROM POS_Staff WHERE StoreId=@p0 AND IsDelete=0 AND (StaffCode=@p1 OR (@p1 IS NULL AND IsSys=1)) ORDER BY StaffCode", acc["storeId"], user.Length > 1 ? user[1] : null);
            if (user.Length > 1)
            {
                if (staff.Rows.Count == 0) return Fail("1", "账号不存在", "27014");
                if (!string.Equals(staff.Rows[0]["Password"].ToString(), password, StringComparison.OrdinalIgnoreCase)) return Fail("1", "密码错误", "27013");
            }
            // The sorting windows (WinLogin) send the account's password as its MD5.
            else if (acc["password"].ToString() != password && !string.Equals(Md5(acc["password"].ToString()), password, StringComparison.OrdinalIgnoreCase)) return Fail("1", "密码错误", "27013");
            DataRow store = Query("SELECT * FROM POS_Store WHERE Id=@p0", acc["storeId"]).Rows[0];
            string token = Guid.NewGuid().ToString("N");
            lock (tokens) tokens[token] = acc["storeId"].ToString();
            if (staff.Rows.Count > 0) lock (tokens) staffs[token] = new[] { staff.Rows[0]["Id"].ToString(), staff.Rows[0]["StaffName"].ToString() };
            JObject posStore = new JObject
            {
                ["id"] = store["Id"].ToString(),
                ["storeName"] = store["StoreName"].ToString(),
                ["storeSysCode"] = store["StoreSysCode"].ToString(),
                ["storeVersionType"] = store["StoreVersionType"].ToString(),
                ["expiretionTime"] = store["ExpiretionTime"].ToString(),
                ["parentId"] = store["ParentId"].ToString(),
                ["tradeType"] = store["TradeType"].ToString(),
                ["storeType"] = store["StoreType"].ToString(),
                ["mobileNo"] = acc["mobile"].ToString(),
                ["checkPayPlug"] = "0"
            };
            JObject data = new JObject
            {
                ["access_token"] = token,
                ["expires_in"] = 7200,
                ["token_type"] = "Bearer",
                ["storeId"] = store["Id"].ToString(),
                ["storeSysCode"] = store["StoreSysCode"].ToString(),
                ["expiretionTime"] = store["ExpiretionTime"].ToString(),
                ["storeVersionType"] = store["StoreVersionType"].ToString(),
                ["parentId"] = store["ParentId"].ToString(),
                ["serverTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                ["posStore"] = posStore.ToString(Formatting.None),
                ["apos_api_domain"] = BaseUrl,
                ["apos_exportdb"] = BaseUrl,
                ["apos_env"] = "standin",
                ["openEbizPurOrder"] = Query("SELECT paramValue FROM cloud_store_param WHERE storeId=@p0 AND paramKey='openEbizPurOrder'", store["Id"]).Rows.Cast<DataRow>().Select(r => r[0].ToString()).FirstOrDefault() ?? "0",
                // The products the store has bought (POS_BuyProduct rows), which the till keeps for the session.
                ["buyProductList"] = JArray.FromObject(Query("SELECT * FROM POS_BuyProduct")).ToString(Formatting.None),
                // The company the store belongs to (its chain's head store, or itself), which the sorting windows name, and the staff.
                ["sysCompany"] = JObject.FromObject(Row(Query("SELECT StoreSysCode compCode, StoreName compName FROM POS_Store WHERE Id=IFNULL(NULLIF(@p0,''),@p1)", store["ParentId"], store["Id"]).Rows[0])),
                ["posStaff"] = staff.Rows.Count == 0 ? null : new JObject { ["staffCode"] = staff.Rows[0]["StaffCode"].ToString(), ["staffName"] = staff.Rows[0]["StaffName"].ToString() }
            };
            return new JObject { ["code"] = "0", ["msg"] = "成功", ["data"] = data };
        }

        private object GetCode(string mobile)
        {
            if (string.IsNullOrEmpty(mobile) || mobile.Length != 11) return Fail("1", "手机号不正确");
            // No SMS goes out here: the code is kept in the data file, where the tester reads it.
            string id = Guid.NewGuid().ToString("N");
            string code = new Random().Next(100000, 999999).ToString();
            Execute("INSERT INTO cloud_smscode(id,mobile,code,createdTime) VALUES(@p0,@p1,@p2,datetime('now','localtime'))", id, mobile, code);
            Console.WriteLine("sms code for {0}: {1}", mobile, code);
            return Ok(new JObject { ["id"] = id, ["customerMobile"] = mobile, ["validSeconds"] = "300" });
        }

        private object Register(JObject req)
        {
            string mobile = req.Value<string>("mobile");
            DataTable sms = Query("SELECT * FROM cloud_smscode WHERE id=@p0 AND mobile=@p1 AND code=@p2", req.Value<string>("codeId"), mobile, req.Value<string>("code"));
            if (sms.Rows.Count == 0) return Fail("1", "验证码错误");
            if (Query("SELECT 1 FROM cloud_user WHERE mobile=@p0", mobile).Rows.Count > 0) return Fail("1", "手机号已注册");
            // The store keeps the id the till has, so the till's data and the cloud's stay one store.
            string storeId = req.Value<string>("storeId");
            if (string.IsNullOrEmpty(storeId) || Query("SELECT 1 FROM POS_Store WHERE Id=@p0", storeId).Rows.Count > 0)
                storeId = Guid.NewGuid().ToString("N");
            string sysCode = "S" + DateTime.Now.ToString("yyMMddHHmmss");
            string expire = DateTime.Now.AddMonths(1).ToString("yyyy-MM-dd"); // the one-month trial the till announces
            Execute("INSERT INTO POS_Store(Id,StoreCode,StoreName,TradeType,StoreType,StoreVersionType,StoreSysCode,ExpiretionTime,isCheckPos,ParentId,Disabled,IsDelete,IsSys,createdTime,SysUpdateTime) "
                + "VALUES(@p0,'0001',@p1,'1','1','standard',@p2,@p3,'0','',0,0,1,datetime('now','localtime'),datetime('now','localtime'))", storeId, req.Value<string>("storeName"), sysCode, expire);
            Execute("INSERT INTO cloud_user(mobile,password,storeId,disabled) VALUES(@p0,@p1,@p2,'0')", mobile, req.Value<string>("password"), storeId);
            return Ok(new JObject { ["storeSysCode"] = sysCode, ["storeName"] = req.Value<string>("storeName"), ["mobileNo"] = mobile, ["expiretionTime"] = expire, ["storeId"] = storeId, ["apos_api_domain"] = BaseUrl });
        }
        #endregion

        #region data
        private object BatchSelect(string storeId, JObject req)
        {
            JArray data = new JArray();
            List<string> own = OwnStores(storeId);
            foreach (JObject table in req["tableNames"])
            {
                // The SQL is the program's own, run as it is sent; the token gets only its own store's
                // rows and its head store's (a store by its Id, any other row by its StoreId).
                DataTable rows = Query(table.Value<string>("Value"));
                DataColumn store = rows.Columns.Cast<DataColumn>().FirstOrDefault(c => c.ColumnName.Equals(table.Value<string>("Key") == "POS_Store" ? "Id" : "StoreId", StringComparison.OrdinalIgnoreCase));
                foreach (DataRow row in rows.Select())
                    if (store != null && !own.Contains(row[store].ToString())) row.Delete();
                rows.AcceptChanges();
                data.Add(new JObject { ["tableName"] = table.Value<string>("Key"), ["list"] = JArray.FromObject(rows) });
            }
            return Ok(data);
        }

        // The rows a token uploads are its store's: their StoreId is the token's, and a row of the same key is
        // updated only in that store (a store row only as the token's store).
        private object Upload(string storeId, JObject req)
        {
            using (SQLiteConnection conn = Open())
            using (SQLiteTransaction tran = conn.BeginTransaction())
            {
                foreach (JObject part in req["allDataList"])
                {
                    string table = part.Value<string>("tableName");
                    HashSet<string> columns = new HashSet<string>(Query(string.Format("PRAGMA table_info([{0}])", table)).Rows.Cast<DataRow>().Select(r => r["name"].ToString()), StringComparer.OrdinalIgnoreCase);
                    string key = part.Value<string>("primaryKey") ?? "id";
                    string scope = table.Equals("POS_Store", StringComparison.OrdinalIgnoreCase) ? "Id" : columns.Contains("StoreId") ? "StoreId" : null;
                    foreach (JObject row in (part["dataList"] ?? new JArray()).Select(r => scope == null ? (JObject)r : With((JObject)r, new Dictionary<string, object> { [scope] = storeId })))
                    {
                        List<JProperty> props = row.Properties().Where(p => columns.Contains(p.Name) && !p.Name.Equals("SysUpdateTime", StringComparison.OrdinalIgnoreCase)).ToList();
                        // A row the cloud has is updated in the columns sent (columns the till never sends, such
                        // as a terminal's approval, stay); a new row is inserted.
                        string keyValue = (string)row.Properties().FirstOrDefault(p => p.Name.Equals(key, StringComparison.OrdinalIgnoreCase))?.Value;
                        using (SQLiteCommand cmd = conn.CreateCommand())
                        {
                            cmd.Transaction = tran;
                            cmd.CommandText = string.Format("UPDATE [{0}] SET {1}SysUpdateTime=datetime('now','localtime') WHERE [{2}]=@k{3}", table,
                                string.Concat(props.Select((p, i) => "[" + p.Name + "]=@v" + i + ",")), key, scope == null ? "" : " AND [" + scope + "]=@s");
                            cmd.Parameters.AddWithValue("@k", keyValue);
                            cmd.Parameters.AddWithValue("@s", storeId);
                            for (int i = 0; i < props.Count; i++)
                                cmd.Parameters.AddWithValue("@v" + i, props[i].Value.Type == JTokenType.Null ? null : ((JValue)props[i].Value).Value);
                            if (cmd.ExecuteNonQuery() == 0)
                            {
                                cmd.CommandText = string.Format("INSERT INTO [{0}]({1}SysUpdateTime) VALUES({2}datetime('now','localtime'))", table,
                                    string.Concat(props.Select(p => "[" + p.Name + "],")), string.Concat(props.Select((p, i) => "@v" + i + ",")));
                                cmd.ExecuteNonQuery();
                                if (table.Equals("pos_item_guqing_ledger", StringComparison.OrdinalIgnoreCase)) GuqingSold(cmd, row);
                                // A sale's point ledger row new to the cloud adds its points to its member's (积分).
                                if (table.Equals("POS_CustPointLedger", StringComparison.OrdinalIgnoreCase))
                                {
                                    cmd.CommandText = "UPDATE cloud_customer SET ttlPoints=ttlPoints+IFNULL(@v,0) WHERE storeId=@s AND id=@k";
                                    cmd.Parameters.Clear();
                                    cmd.Parameters.AddWithValue("@v", ((JValue)row.GetValue("PointValue", StringComparison.OrdinalIgnoreCase))?.Value);
                                    cmd.Parameters.AddWithValue("@s", storeId);
                                    cmd.Parameters.AddWithValue("@k", (string)row.GetValue("CustId", StringComparison.OrdinalIgnoreCase));
                                    cmd.ExecuteNonQuery();
                                }
                            }
                        }
                    }
                }
                tran.Commit();
            }
            return Ok("");
        }

        private object Export(JObject req, ref int status)
        {
            string storeId = req.Value<string>("storeId");
            if (Query("SELECT 1 FROM POS_Store WHERE Id=@p0 AND StoreSysCode=@p1", storeId, req.Value<string>("storeSysCode")).Rows.Count == 0)
            {
                status = 403;
                return Fail("403", "门店不存在");
            }
            // One table a request: a zip of <table>.header (tab-separated names) and <table>.data
            // (fields split by ~/~, each record ending in ~l~d, \N for null).
            JObject tab = (JObject)req["tableList"][0];
            string table = tab.Value<string>("tableName");
            string sql = string.Format("SELECT * FROM [{0}] WHERE StoreId=@p0", table);
            if (!string.IsNullOrEmpty(tab.Value<string>("selectBeginTime"))) sql += " AND SysUpdateTime>=@p1";
            sql += " " + tab.Value<string>("extCondition");
            DataTable rows = Query(sql, storeId, tab.Value<string>("selectBeginTime"));
            StringBuilder data = new StringBuilder();
            foreach (DataRow row in rows.Rows)
                data.Append(string.Join("~/~", row.ItemArray.Select(v => v == DBNull.Value ? "\\N" : Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture)))).Append("~l~d\n");
            MemoryStream zip = new MemoryStream();
            using (System.IO.Compression.ZipArchive archive = new System.IO.Compression.ZipArchive(zip, System.IO.Compression.ZipArchiveMode.Create, true))
            {
                foreach (KeyValuePair<string, string> file in new Dictionary<string, string> { [table + ".header"] = string.Join("\t", rows.Columns.Cast<DataColumn>().Select(c => c.ColumnName)), [table + ".data"] = data.ToString() })
                    using (StreamWriter writer = new StreamWriter(archive.CreateEntry(file.Key).Open(), new UTF8Encoding(false)))
                        writer.Write(file.Value);
            }
            return zip.ToArray();
        }

        private object DaySettle(string storeId, string from, string to, bool settle, string[] by = null)
        {
            // With no range, the day runs from the end of the last settled day (or today's start) to now.
            if (string.IsNullOrEmpty(from))
            {
                object last = Query("SELECT max(toDate) FROM cloud_dayend WHERE storeId=@p0", storeId).Rows[0][0];
                from = last == DBNull.Value ? DateTime.Today.ToString("yyyy-MM-dd HH:mm:ss") : DateTime.Parse(last.ToString()).AddSeconds(1).ToString("yyyy-MM-dd HH:mm:ss");
                to = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            }
            // The figures come from the sales the till uploaded.
            const string sales = " FROM POS_SalesH WHERE StoreId=@p0 AND IFNULL(IsDelete,0)=0 AND CreatedTime BETWEEN @p1 AND @p2";
            DataRow total = Query("SELECT IFNULL(SUM(SalesAmt),0) amt, COUNT(*) num, IFNULL(SUM(SalesAmt-IFNULL(CostAmt,0)),0) gain, IFNULL(SUM(CASE WHEN SalesAmt<0 THEN -SalesAmt ELSE 0 END),0) ret" + sales, storeId, from, to).Rows[0];
            JArray pays = JArray.FromObject(Query("SELECT PayCode payCode, PayName payName, SUM(PayAmt) payAmt, COUNT(*) payNum FROM POS_SalesPay WHERE StoreId=@p0 AND IFNULL(IsDelete,0)=0 AND CreatedTime BETWEEN @p1 AND @p2 GROUP BY PayCode, PayName", storeId, from, to));
            JObject day = new JObject
            {
                ["totalAmt"] = Convert.ToDecimal(total["amt"]),
                ["totalNum"] = Convert.ToDecimal(total["num"]),
                ["sumGainAmt"] = Convert.ToDecimal(total["gain"]),
                ["turnOver"] = Convert.ToDecimal(total["amt"]),
                ["realAmt"] = Convert.ToDecimal(total["amt"]),
                ["returnCount"] = new JObject { ["salesAmt"] = Convert.ToDecimal(total["ret"]) },
                ["paySummary"] = pays,
                ["fromDate"] = from,
                ["toDate"] = to
            };
            if (settle)
            {
                if (Query("SELECT 1 FROM cloud_dayend WHERE storeId=@p0 AND toDate>=@p1", storeId, from).Rows.Count > 0) return Fail("1", "该时间段已日结");
                Execute("INSERT INTO cloud_dayend(storeId,fromDate,toDate,totalAmt,createdTime,createdById,createdByName) VALUES(@p0,@p1,@p2,@p3,datetime('now','localtime'),@p4,@p5)", storeId, from, to, Convert.ToDecimal(total["amt"]), by[0], by[1]);
            }
            return new JObject { ["code"] = "0", ["errorCode"] = "0", ["msg"] = "成功", ["data"] = day };
        }

        // The store's day ends that overlap the range, the last first; each lists the payments of the store's sales, in
        // one order (the list's columns), summed over its own range.
        private object DayEndPage(string storeId, string from, string to, string page, string limit)
        {
            int p = Math.Max(1, int.TryParse(page, out int x) ? x : 1), l = int.TryParse(limit, out int y) && y > 0 ? y : 20;
            const string where = " FROM cloud_dayend WHERE storeId=@p0 AND fromDate<=@p2 AND toDate>=@p1";
            int total = Convert.ToInt32(Query("SELECT COUNT(*)" + where, storeId, from, to).Rows[0][0]);
            JArray records = JArray.FromObject(Query(string.Format("SELECT rowid id, storeId, fromDate startDate, toDate endDate, createdTime, createdById, createdByName{0} ORDER BY toDate DESC LIMIT {1} OFFSET {2}", where, l, (p - 1) * l), storeId, from, to));
            foreach (JObject r in records)
                r["posStoreDaydetailList"] = JArray.FromObject(Query("SELECT PayCode payCode, MAX(PayName) payName, SUM(CASE WHEN CreatedTime BETWEEN @p1 AND @p2 THEN PayAmt ELSE 0 END) payAmt "
                    + "FROM POS_SalesPay WHERE StoreId=@p0 AND IFNULL(IsDelete,0)=0 GROUP BY PayCode ORDER BY PayCode", storeId, r.Value<string>("startDate"), r.Value<string>("endDate")));
            return Ok(new JObject { ["total"] = total, ["size"] = l, ["current"] = p, ["pages"] = (total + l - 1) / l, ["records"] = records });
        }

        private object StoreInfo(string storeId)
        {
            DataTable store = Query("SELECT * FROM POS_Store WHERE Id=@p0", storeId);
            if (store.Rows.Count == 0) return Fail("1", "门店不存在");
            DataRow s = store.Rows[0];
            return Ok(new JObject
            {
                ["parentId"] = s["ParentId"].ToString(),
                ["storeVersionType"] = s["StoreVersionType"].ToString(),
                ["expiretionTime"] = s["ExpiretionTime"].ToString(),
                ["isCheckPos"] = s["isCheckPos"].ToString(),
                ["storeClearFlag"] = s["StoreClearFlag"].ToString(),
                ["th3dChannel"] = ""
            });
        }

        private object PosClient(string storeId, string clientId)
        {
            // A terminal the cloud has not seen waits for approval when the store checks its terminals.
            DataTable client = Query("SELECT * FROM POS_POSClient WHERE id=@p0 AND StoreId=@p1", clientId, storeId);
            if (client.Rows.Count == 0) return Ok(null);
            return Ok(new JObject { ["id"] = clientId, ["isActive"] = client.Rows[0]["isActive"].ToString(), ["storeId"] = storeId });
        }

        private object PosClientVersion(string storeId, JObject req)
        {
            // A terminal the cloud has not seen is added; it waits for approval when the store checks its terminals.
            string posId = req.Value<string>("posId");
            Execute("UPDATE POS_POSClient SET CurrentVersion=@p2, LastLoginTime=@p3, POSIP=@p4, POSName=IFNULL(@p5,POSName), SysUpdateTime=datetime('now','localtime') WHERE StoreId=@p0 AND POSId=@p1",
                storeId, posId, req.Value<string>("currentVersion"), req.Value<string>("lastLoginTime"), req.Value<string>("posIp"), req.Value<string>("posName"));
            if (Query("SELECT 1 FROM POS_POSClient WHERE StoreId=@p0 AND POSId=@p1", storeId, posId).Rows.Count == 0)
                Execute("INSERT INTO POS_POSClient(id,StoreId,POSId,POSIP,POSName,CurrentVersion,LastLoginTime,IsDelete,isActive,CreatedTime,SysUpdateTime) "
                    + "SELECT @p2,@p0,@p1,@p3,@p4,@p5,@p6,0,CASE WHEN isCheckPos='1' THEN 0 ELSE 1 END,datetime('now','localtime'),datetime('now','localtime') FROM POS_Store WHERE Id=@p0",
                    storeId, posId, Guid.NewGuid().ToString("N"), req.Value<string>("posIp"), req.Value<string>("posName"), req.Value<string>("currentVersion"), req.Value<string>("lastLoginTime"));
            return Ok("");
        }

        private List<string> OwnStores(string storeId) =>
            new List<string> { storeId }.Concat(Query("SELECT ParentId FROM POS_Store WHERE Id=@p0 AND IFNULL(ParentId,'')<>''", storeId).Rows.Cast<DataRow>().Select(r => r[0].ToString())).ToList();

        private object PayConfig(string storeId)
        {
            // A gateway row without an address is served here, at the stand-in's own address.
            DataTable rows = Query("SELECT * FROM wp_store_payconfig WHERE storeId=@p0 AND status='1'", storeId);
            foreach (DataRow row in rows.Rows)
                if (string.IsNullOrEmpty(row["drasariaServiceNo"].ToString())) row["drasariaServiceNo"] = BaseUrl;
            JArray list = JArray.FromObject(rows);
            return new JObject { ["code"] = "0", ["errorCode"] = "0", ["msg"] = "成功", ["data"] = new JObject { ["encryptData"] = list } };
        }

        private object Page(string table, string storeId, string page, string limit)
        {
            int p = Math.Max(1, int.TryParse(page, out int x) ? x : 1), l = int.TryParse(limit, out int y) ? y : 20;
            DataTable rows = Query(string.Format("SELECT * FROM [{0}] WHERE StoreId=@p0 LIMIT {1} OFFSET {2}", table, l, (p - 1) * l), storeId);
            return Ok(new JObject { ["records"] = JArray.FromObject(rows), ["total"] = rows.Rows.Count, ["current"] = p });
        }
        #endregion

        #region stock flows
        // A flow's lines move the cloud's stock (POS_Stock, one row a store and item, with a POS_StockLedger row):
        // a purchase receipt (CIn) saved as received (transStatus 4) adds to the receiving store; a transfer (CTrans)
        // sent (transStatus 1) takes from the sending store and waits for the receiving store, whose confirmation adds
        // what it counted; a draft (-1) moves nothing. A loss (报损) is saved, then its approval takes its lines.
        private object StockFlow(JObject req)
        {
            string id = req.Value<string>("stockFlowId"), type = req.Value<string>("orderType"), trans = req.Value<string>("transStatus");
            DataTable old = Query("SELECT transStatus, orderNo FROM cloud_stockflowh WHERE id=@p0", id);
            if (old.Rows.Count > 0 && old.Rows[0]["transStatus"].ToString() != "-1") return Fail("1", "单据已提交,不能重复保存");
            string no = old.Rows.Count > 0 ? old.Rows[0]["orderNo"].ToString() : type.ToUpper() + DateTime.Now.ToString("yyMMddHHmmssfff");
            string inStore = req.Value<string>("inStoreId"), outStore = req.Value<string>("outStoreId");
            Execute("DELETE FROM cloud_stockflowh WHERE id=@p0; DELETE FROM cloud_stockflowdetail WHERE stockFlowId=@p0", id);
            Execute("INSERT INTO cloud_stockflowh(id,orderNo,orderType,optType,transStatus,inStoreId,outStoreId,inStoreName,outStoreName,ttlQty,ttlAmt,prepayAmt,remark,createByCode,createdByTime,outByTime,vendorName) "
                + "VALUES(@p0,@p1,@p2,@p3,@p4,@p5,@p6,(SELECT StoreName FROM POS_Store WHERE Id=@p5),(SELECT StoreName FROM POS_Store WHERE Id=@p6),@p7,@p8,@p9,@p10,@p11,datetime('now','localtime'),CASE WHEN @p4='1' THEN datetime('now','localtime') END,@p12)",
                id, no, type, req.Value<string>("optType"), trans, inStore, outStore, req.Value<string>("ttlQty"), req.Value<string>("ttlAmt"), req.Value<string>("prepayAmt"), req.Value<string>("remark"), req.Value<string>("createdByCode"),
                (req["stockFlowDetails"] ?? new JArray()).Select(d => (string)d["vendorName"]).FirstOrDefault(v => !string.IsNullOrEmpty(v)));
            foreach (JObject d in req["stockFlowDetails"] ?? new JArray())
            {
                string detailId = Guid.NewGuid().ToString("N");
                decimal qty = Dec(d, "transQty"), free = Dec(d, "freeQty");
                Execute("INSERT INTO cloud_stockflowdetail(id,stockFlowId,itemId,itemCode,itemName,unitName,salesPrice,transPrice,transQty,freeQty,totalAmt,remark,sortNo) VALUES(@p0,@p1,@p2,@p3,@p4,@p5,@p6,@p7,@p8,@p9,@p10,@p11,@p12)",
                    detailId, id, d.Value<string>("itemId"), d.Value<string>("itemCode"), d.Value<string>("itemName"), d.Value<string>("unitName"), d.Value<string>("salesPrice"), d.Value<string>("transPrice"), qty, free, d.Value<string>("totalAmt"), d.Value<string>("remark"), d.Value<int?>("sortNo"));
                if (type == "CIn" && trans == "4") MoveStock(inStore, d.Value<string>("itemId"), d.Value<string>("itemCode"), qty + free, type, id, no, d.Value<string>("transPrice"));
                if (type == "CTrans" && trans == "1") MoveStock(outStore, d.Value<string>("itemId"), d.Value<string>("itemCode"), -(qty + free), type, id, no, d.Value<string>("transPrice"));
            }
            Console.WriteLine("stock flow {0} {1} status {2}: {3} -> {4}", type, no, trans, outStore, inStore);
            // The till reads the flow's number from the message, after its '-'.
            return new JObject { ["code"] = "0", ["msg"] = "保存成功-" + no, ["success"] = true, ["data"] = id };
        }

        private object FlowPage(System.Collections.Specialized.NameValueCollection q)
        {
            // The lists of receipts (进货单列表) and transfers (调货单列表), each flow with its lines.
            int p = Math.Max(1, int.TryParse(q["page"], out int x) ? x : 1), l = int.TryParse(q["limit"], out int y) && y > 0 ? y : 20;
            string where = " FROM cloud_stockflowh WHERE (inStoreId=@p0 OR outStoreId=@p0) AND transStatus<>'-1'";
            string[] filters = { "orderType", "inStoreId", "outStoreId", "orderNo", "transStatus" };
            object[] values = new object[] { q["storeIds"] }.Concat(filters.Select(f => (object)q[f])).Concat(new object[] { q["starttime"], q["endtime"] }).ToArray();
            for (int i = 0; i < filters.Length; i++)
                if (!string.IsNullOrEmpty(q[filters[i]])) where += string.Format(" AND {0}=@p{1}", filters[i], i + 1);
            if (long.TryParse(q["starttime"], out long _) && long.TryParse(q["endtime"], out long _))
                where += " AND CAST(strftime('%s', createdByTime, 'utc') AS INTEGER)*1000 BETWEEN CAST(@p6 AS INTEGER) AND CAST(@p7 AS INTEGER)";
            int total = Convert.ToInt32(Query("SELECT COUNT(*)" + where, values).Rows[0][0]);
            JArray records = JArray.FromObject(Query(string.Format("SELECT *, createByCode createdByCode{0} ORDER BY createdByTime DESC LIMIT {1} OFFSET {2}", where, l, (p - 1) * l), values));
            foreach (JObject r in records)
                r["posStockflowdetailList"] = JArray.FromObject(Query("SELECT * FROM cloud_stockflowdetail WHERE stockFlowId=@p0 ORDER BY sortNo", r.Value<string>("id")));
            return new JObject { ["code"] = "0", ["total"] = total, ["size"] = l, ["current"] = p, ["pages"] = (total + l - 1) / l, ["records"] = records };
        }

        // 盘点: a plan (盘点计划) and its sheets (盘点单) are rows of cloud_stkplan and cloud_stksheet, each as the till sent it
        // (body; a sheet with its lines) beside the columns the lists filter on. A store counts by one open plan (status 0).
        private object AddStkPlan(string storeId, JObject plan)
        {
            if (Query("SELECT 1 FROM cloud_stkplan WHERE storeId=@p0 AND stkStatus='0'", storeId).Rows.Count > 0) return Fail("1", "存在未审核的盘点计划单,不允许新增");
            Execute("INSERT INTO cloud_stkplan(id,storeId,stkNo,stkStatus,body) VALUES(@p0,@p1,@p2,'0',@p3)", plan.Value<string>("id"), storeId, plan.Value<string>("stkNo"), plan.ToString(Formatting.None));
            return Ok(plan.Value<string>("id"));
        }

        // A new sheet, or a sheet edited with all its lines, of the store's open plan.
        private object SaveStkSheet(string storeId, JObject sheet)
        {
            if (Query("SELECT 1 FROM cloud_stkplan WHERE storeId=@p0 AND id=@p1 AND stkStatus='0'", storeId, sheet.Value<string>("stkId")).Rows.Count == 0) return Fail("1", "盘点计划单不存在或已审核");
            Execute("INSERT OR REPLACE INTO cloud_stksheet(id,storeId,stkId,stkSheetNo,createdTime,body) VALUES(@p0,@p1,@p2,@p3,IFNULL((SELECT createdTime FROM cloud_stksheet WHERE id=@p0),datetime('now','localtime')),@p4)",
                sheet.Value<string>("id"), storeId, sheet.Value<string>("stkId"), sheet.Value<string>("stkSheetNo"), sheet.ToString(Formatting.None));
            return Ok(sheet.Value<string>("id"));
        }

        // 提交 (or back to 盘点中): the sheet's header status (stkSheethStatus, 1 submitted, 0 counting) as the till sends it.
        private object StkSheetStatus(string storeId, JObject req)
        {
            DataTable sheet = Query("SELECT body FROM cloud_stksheet WHERE storeId=@p0 AND id=@p1 AND stkId=@p2", storeId, req.Value<string>("stkSheethId"), req.Value<string>("stkId"));
            if (sheet.Rows.Count == 0) return Fail("1", "盘点单不存在");
            JObject s = JObject.Parse(sheet.Rows[0][0].ToString());
            s["stkSheethStatus"] = req.Value<string>("stkSheethStatus");
            Execute("UPDATE cloud_stksheet SET body=@p0 WHERE storeId=@p1 AND id=@p2", s.ToString(Formatting.None), storeId, req.Value<string>("stkSheethId"));
            return Ok(req.Value<string>("stkSheethId"));
        }

        // The store's sheets made in the range, the newest first, with their plan's number and status; by sheet number, plan number or an item counted.
        private object StkSheetPage(string storeId, System.Collections.Specialized.NameValueCollection q)
        {
            int p = Math.Max(1, int.TryParse(q["page"], out int x) ? x : 1), l = int.TryParse(q["limit"], out int y) && y > 0 ? y : 20;
            List<JObject> rows = Query("SELECT S.body, S.createdTime, P.stkNo, P.stkStatus FROM cloud_stksheet S JOIN cloud_stkplan P ON P.id=S.stkId AND P.storeId=S.storeId WHERE S.storeId=@p0 AND S.createdTime BETWEEN @p1 AND @p2"
                + " AND S.stkSheetNo LIKE '%'||IFNULL(@p3,'')||'%' AND (IFNULL(@p4,'')='' OR P.stkNo=@p4) ORDER BY S.createdTime DESC", storeId, q["starttime"], q["endtime"], q["stkSheetNo"], q["stkNo"]).Rows.Cast<DataRow>()
                .Select(r => { JObject s = JObject.Parse(r["body"].ToString()); s["stkno"] = r["stkNo"].ToString(); s["stkstatus"] = r["stkStatus"].ToString(); s["sysUpdateTime"] = r["createdTime"].ToString(); return s; })
                .Where(s => string.IsNullOrEmpty(q["itemCode"]) || s["stkSheetdetails"].Any(d => d.Value<string>("itemCode") == q["itemCode"])).ToList();
            rows.ForEach(s => s.Remove("stkSheetdetails"));
            return new JObject { ["code"] = "0", ["total"] = rows.Count, ["size"] = l, ["current"] = p, ["records"] = new JArray(rows.Skip((p - 1) * l).Take(l)) };
        }

        // A sheet's lines, each with the store's stock of the item on the cloud as its book quantity (itemqty, read as itemQty); null where the store has no such sheet.
        private object StkSheetLines(string storeId, string id)
        {
            DataTable sheet = Query("SELECT body FROM cloud_stksheet WHERE storeId=@p0 AND id=@p1", storeId, id);
            if (sheet.Rows.Count == 0) return null;
            JObject s = JObject.Parse(sheet.Rows[0][0].ToString());
            JArray lines = s["stkSheetdetails"] as JArray ?? new JArray();
            foreach (JObject d in lines)
            {
                d["stkSheetId"] = id;
                d["stkId"] = s["stkId"];
                d["stkSheetNo"] = s["stkSheetNo"];
                d["itemqty"] = StockOf(storeId, d.Value<string>("itemId")).ToString();
            }
            return Ok(lines);
        }

        // The store's stock of an item on the cloud (a 盘点 line's book quantity).
        private decimal StockOf(string storeId, string itemId) =>
            Convert.ToDecimal(Query("SELECT IFNULL(SUM(Qty),0) FROM POS_Stock WHERE StoreId=@p0 AND ItemId=@p1 AND IFNULL(IsDelete,0)=0", storeId, itemId).Rows[0][0]);

        // The items counted by the plan's sheets, each with its counts summed and the store's stock on the cloud as book quantity.
        private List<JObject> StkCounts(string storeId, string planId, string stkNo) =>
            Query("SELECT body FROM cloud_stksheet WHERE storeId=@p0 AND stkId=@p1", storeId, planId).Rows.Cast<DataRow>()
                .SelectMany(r => (JObject.Parse(r[0].ToString())["stkSheetdetails"] as JArray ?? new JArray()).Cast<JObject>()).Where(d => d.Value<string>("isDelete") != "1").GroupBy(d => d.Value<string>("itemId")).Select(g =>
                {
                    JObject d = g.First();
                    decimal book = StockOf(storeId, g.Key), count = g.Sum(x => Dec(x, "countQty")), price = Dec(d, "PurchasePrice");
                    return new JObject { ["id"] = g.Key, ["stkItemId"] = g.Key, ["stkItemCode"] = d["itemCode"], ["stkItemName"] = d["itemName"], ["cateCode"] = d["CateCode"], ["cateName"] = d["CateName"],
                        ["stkImageQty"] = book, ["stkCountQty"] = count, ["purchasePrice"] = price, ["retailPrice"] = Dec(d, "RetailPrice"), ["untaxStkCountAmount"] = count * price, ["untaxStockAmt"] = book * price,
                        ["stkId"] = planId, ["stkno"] = stkNo, ["storeId"] = storeId };
                }).ToList();

        // 盘点结果 of the store's open plan: a page of its counted items (by code or name), with the totals of all.
        private object StkResults(string storeId, System.Collections.Specialized.NameValueCollection q)
        {
            DataTable plan = Query("SELECT stkNo FROM cloud_stkplan WHERE storeId=@p0 AND id=@p1 AND stkStatus='0'", storeId, q["id"]);
            if (plan.Rows.Count == 0) return Fail("1", "盘点计划单不存在或已审核");
            int p = Math.Max(1, int.TryParse(q["page"], out int x) ? x : 1), l = int.TryParse(q["limit"], out int y) && y > 0 ? y : 20;
            string f = q["nameOrCode"] ?? "";
            List<JObject> rows = StkCounts(storeId, q["id"], plan.Rows[0][0].ToString()).Where(r => r.Value<string>("stkItemCode") == f || (r.Value<string>("stkItemName") ?? "").Contains(f)).ToList();
            decimal Sum(string n) => rows.Sum(r => r.Value<decimal>(n));
            JObject summary = new JObject { ["sumStockQty"] = Sum("stkImageQty"), ["sumCountQty"] = Sum("stkCountQty"), ["subStockQty"] = Sum("stkCountQty") - Sum("stkImageQty"), ["sumSubStockAmt"] = Sum("untaxStkCountAmount") - Sum("untaxStockAmt"),
                ["sumCountAmount"] = Sum("untaxStkCountAmount"), ["sumImageAmount"] = Sum("untaxStockAmt"), ["sumUntaxStockAmt"] = Sum("untaxStockAmt") };
            return Ok(new JObject { ["total"] = rows.Count, ["size"] = l, ["pages"] = (rows.Count + l - 1) / l, ["records"] = new JArray(rows.Skip((p - 1) * l).Take(l)), ["summary"] = summary });
        }

        // 审核: each counted item's stock becomes its count (a PD move, with its ledger row); with isLossZero the store's items not counted
        // go to zero (isGreater: only those above zero); the plan is closed.
        private object AuditStkPlan(string storeId, JObject req)
        {
            string id = req.Value<string>("id");
            DataTable plan = Query("SELECT stkNo FROM cloud_stkplan WHERE storeId=@p0 AND id=@p1 AND stkStatus='0'", storeId, id);
            if (plan.Rows.Count == 0) return Fail("1", "盘点计划单不存在或已审核");
            string no = plan.Rows[0][0].ToString();
            List<JObject> counts = StkCounts(storeId, id, no);
            foreach (JObject c in counts.Where(c => c.Value<decimal>("stkCountQty") != c.Value<decimal>("stkImageQty")))
                MoveStock(storeId, c.Value<string>("stkItemId"), c.Value<string>("stkItemCode"), c.Value<decimal>("stkCountQty") - c.Value<decimal>("stkImageQty"), "PD", id, no, c.Value<string>("purchasePrice"));
            if (req.Value<string>("isLossZero") == "1")
                foreach (DataRow s in Query("SELECT ItemId, ItemCode, Qty FROM POS_Stock WHERE StoreId=@p0 AND IFNULL(IsDelete,0)=0 AND (Qty>0 OR (@p1<>'1' AND Qty<0))", storeId, req.Value<string>("isGreater") ?? "0").Rows)
                    if (!counts.Any(c => c.Value<string>("stkItemId") == s["ItemId"].ToString())) MoveStock(storeId, s["ItemId"].ToString(), s["ItemCode"].ToString(), -Convert.ToDecimal(s["Qty"]), "PD", id, no, "0");
            Execute("UPDATE cloud_stkplan SET stkStatus='1' WHERE id=@p0", id);
            Console.WriteLine("stock take {0} of store {1} audited: {2} items", no, storeId, counts.Count);
            return Ok(id);
        }

        private object ChainStores(string outStoreId)
        {
            // The stores a transfer may go to: the chain's head store and its branches, less the sending store.
            DataTable me = Query("SELECT IFNULL(ParentId,'') FROM POS_Store WHERE Id=@p0", outStoreId);
            string head = me.Rows.Count == 0 || me.Rows[0][0].ToString() == "" ? outStoreId : me.Rows[0][0].ToString();
            DataTable stores = Query("SELECT Id id, StoreName storeName, StoreSysCode storeSysCode, ParentId parentId, StoreType storeType, StoreVersionType storeVersionType FROM POS_Store WHERE (Id=@p0 OR ParentId=@p0) AND Id<>@p1 AND IFNULL(IsDelete,0)=0", head, outStoreId);
            return Ok(new JObject { ["storeInfo"] = JArray.FromObject(stores) });
        }

        private object ChainStorePage(string headId, string name, string page, string limit)
        {
            // The store picker of 调拨: the head store and its branches, by name.
            int p = Math.Max(1, int.TryParse(page, out int x) ? x : 1), l = int.TryParse(limit, out int y) && y > 0 ? y : 20;
            const string from = " FROM POS_Store WHERE (Id=@p0 OR ParentId=@p0) AND IFNULL(IsDelete,0)=0 AND StoreName LIKE @p1";
            int total = Convert.ToInt32(Query("SELECT COUNT(*)" + from, headId, "%" + name + "%").Rows[0][0]);
            DataTable rows = Query(string.Format("SELECT Id id, StoreName storeName, IFNULL(factAddress,'') factAddress{0} ORDER BY StoreCode LIMIT {1} OFFSET {2}", from, l, (p - 1) * l), headId, "%" + name + "%");
            return new JObject { ["code"] = "0", ["total"] = total, ["size"] = l, ["current"] = p, ["pages"] = (total + l - 1) / l, ["records"] = JArray.FromObject(rows) };
        }

        private object PendingFlows(string storeId, string page, string limit)
        {
            // Transfers sent to this store and not received yet, each with its lines.
            int p = Math.Max(1, int.TryParse(page, out int x) ? x : 1), l = int.TryParse(limit, out int y) && y > 0 ? y : 20;
            const string where = " FROM cloud_stockflowh WHERE inStoreId=@p0 AND orderType='CTrans' AND transStatus='1'";
            int total = Convert.ToInt32(Query("SELECT COUNT(*)" + where, storeId).Rows[0][0]);
            JArray records = JArray.FromObject(Query(string.Format("SELECT *{0} ORDER BY createdByTime LIMIT {1} OFFSET {2}", where, l, (p - 1) * l), storeId));
            foreach (JObject r in records)
                r["posStockflowdetailList"] = JArray.FromObject(Query("SELECT * FROM cloud_stockflowdetail WHERE stockFlowId=@p0 ORDER BY sortNo", r.Value<string>("id")));
            return new JObject { ["code"] = "0", ["msg"] = "成功", ["total"] = total, ["size"] = l, ["current"] = p, ["pages"] = (total + l - 1) / l, ["records"] = records };
        }

        private object ConfirmFlow(string storeId, JObject req)
        {
            string id = req.Value<string>("stockFlowId");
            DataTable flow = Query("SELECT * FROM cloud_stockflowh WHERE id=@p0 AND inStoreId=@p1", id, storeId);
            if (flow.Rows.Count == 0) return Fail("1", "货流单不存在");
            if (flow.Rows[0]["transStatus"].ToString() != "1") return Fail("1", "货流单已确认");
            string no = flow.Rows[0]["orderNo"].ToString();
            foreach (JObject c in req["confirmedReqDetails"] ?? new JArray())
            {
                DataTable line = Query("SELECT * FROM cloud_stockflowdetail WHERE id=@p0 AND stockFlowId=@p1", c.Value<string>("detailId"), id);
                if (line.Rows.Count == 0) continue;
                decimal qty = Dec(c, "realRsvQty"), free = Dec(c, "realFreeQty");
                Execute("UPDATE cloud_stockflowdetail SET realTransQty=@p1 WHERE id=@p0", line.Rows[0]["id"], qty);
                MoveStock(storeId, line.Rows[0]["itemId"].ToString(), line.Rows[0]["itemCode"].ToString(), qty + free, "CTrans", id, no, line.Rows[0]["transPrice"].ToString());
            }
            Execute("UPDATE cloud_stockflowh SET transStatus=@p1, inByTime=datetime('now','localtime'), remark=IFNULL(NULLIF(@p2,''),remark) WHERE id=@p0", id, req.Value<string>("transStatus"), req.Value<string>("remark"));
            Console.WriteLine("stock flow {0} received by {1}", no, storeId);
            return Ok(id);
        }

        private object MyStock(JObject req)
        {
            List<string> ids = (req["itemIdList"] ?? new JArray()).Select(t => (string)t).ToList();
            if (ids.Count == 0) return Ok(new JArray());
            object[] values = new object[] { req.Value<string>("storeId") }.Concat(ids).ToArray();
            return Ok(Query(string.Format("SELECT ItemId itemId, Qty qty, GitQty gitQty FROM POS_Stock WHERE StoreId=@p0 AND ItemId IN ({0})", string.Join(",", ids.Select((v, i) => "@p" + (i + 1)))), values));
        }

        private object StockPage(string storeId, string param, string excludeZero, string page, string limit)
        {
            // The stock query: the store's stock-kept items with their stock, by code, name or pinyin.
            int p = Math.Max(1, int.TryParse(page, out int x) ? x : 1), l = int.TryParse(limit, out int y) && y > 0 ? y : 20;
            string from = " FROM POS_Item I LEFT JOIN POS_Stock S ON S.StoreId=@p0 AND S.ItemId=I.id LEFT JOIN POS_Unit U ON U.Id=I.UnitId WHERE I.StoreId=@p0 AND I.IsStock=1 AND IFNULL(I.IsDelete,0)=0"
                + (string.IsNullOrEmpty(param) ? "" : " AND (I.ItemCode LIKE @p1 OR I.ItemName LIKE @p1 OR I.PYCode LIKE @p1)") + (excludeZero == "true" ? " AND IFNULL(S.Qty,0)<>0" : "");
            int total = Convert.ToInt32(Query("SELECT COUNT(*)" + from, storeId, "%" + param + "%").Rows[0][0]);
            DataTable rows = Query(string.Format("SELECT I.id, I.StoreId storeId, I.ItemCode itemCode, I.ItemName itemName, I.Specification specification, U.UnitName unitName, I.RetailPrice retailPrice, I.PurchasePrice purchasePrice, IFNULL(S.Qty,0) qty, IFNULL(S.GitQty,0) gitQty{0} ORDER BY I.ItemCode LIMIT {1} OFFSET {2}", from, l, (p - 1) * l), storeId, "%" + param + "%");
            return new JObject { ["code"] = "0", ["current"] = p, ["size"] = l, ["total"] = total, ["pages"] = (total + l - 1) / l, ["records"] = JArray.FromObject(rows), ["summary"] = new JObject() };
        }

        // Ordering (订货): a branch orders the chain's items from its head store, which supplies them.
        private JArray CateNodes(string storeId, string parent)
        {
            JArray nodes = new JArray();
            foreach (DataRow c in Query("SELECT Id, CateCode, CateName, PId FROM POS_Category WHERE StoreId=@p0 AND IFNULL(PId,'0') IN (@p1, CASE WHEN @p1='0' THEN '' END) AND IFNULL(IsDelete,0)=0 ORDER BY SortNo", storeId, parent).Rows)
                nodes.Add(new JObject { ["id"] = c["Id"].ToString(), ["cateCode"] = c["CateCode"].ToString(), ["cateName"] = c["CateName"].ToString(), ["title"] = c["CateName"].ToString(), ["pid"] = c["PId"].ToString(), ["children"] = CateNodes(storeId, c["Id"].ToString()) });
            return nodes;
        }

        private object OrderItems(string storeId, string param, string categoryIds, string page, string limit)
        {
            int p = Math.Max(1, int.TryParse(page, out int x) ? x : 1), l = int.TryParse(limit, out int y) && y > 0 ? y : 20;
            List<string> cates = (categoryIds ?? "").Split(',').Where(c => c != "" && c != "0").ToList();
            string from = " FROM POS_Item I LEFT JOIN POS_Unit U ON U.Id=I.UnitId LEFT JOIN POS_Stock S ON S.StoreId=@p0 AND S.ItemId=I.id"
                + " LEFT JOIN POS_Stock H ON H.StoreId=(SELECT NULLIF(ParentId,'') FROM POS_Store WHERE Id=@p0) AND H.ItemId=I.id WHERE I.StoreId=@p0 AND I.IsStock=1 AND IFNULL(I.IsDelete,0)=0 AND IFNULL(I.Status,'0') IN ('0','3')"
                + (string.IsNullOrEmpty(param) ? "" : " AND (I.ItemCode LIKE @p1 OR I.ItemName LIKE @p1 OR I.PYCode LIKE @p1)")
                + (cates.Count == 0 ? "" : " AND I.CategoryId IN (" + string.Join(",", cates.Select((c, i) => "@p" + (i + 2))) + ")");
            object[] values = new object[] { storeId, "%" + param + "%" }.Concat(cates).ToArray();
            int total = Convert.ToInt32(Query("SELECT COUNT(*)" + from, values).Rows[0][0]);
            DataTable rows = Query(string.Format("SELECT I.id, I.ItemCode itemCode, I.ItemName itemName, I.ItemType itemType, I.CategoryId categoryId, U.UnitName unitName, I.PurchasePrice purchasePrice, I.RetailPrice retailPrice, I.VipPrice1 vipPrice1, I.SelfNum selfNum, I.Specification specification, "
                + "IFNULL(S.Qty,0) stockQty, IFNULL(H.Qty,0) outStockQtys, '1' minPurchNum{0} ORDER BY I.ItemCode LIMIT {1} OFFSET {2}", from, l, (p - 1) * l), values);
            return new JObject { ["code"] = "0", ["current"] = p, ["size"] = l, ["total"] = total, ["pages"] = (total + l - 1) / l, ["records"] = JArray.FromObject(rows) };
        }

        // The life-service screens' items (刷新, 商品 FrmYunSelectItem): the store's POS_Item rows with their unit and category,
        // by code, name or pinyin and by category (or its parent), a page with its paging at the top.
        private object SvItems(string storeId, string param, string categoryId, string page, string limit)
        {
            int p = Math.Max(1, int.TryParse(page, out int x) ? x : 1), l = int.TryParse(limit, out int y) && y > 0 ? y : 20;
            string from = " FROM POS_Item I LEFT JOIN POS_Unit U ON U.Id=I.UnitId AND U.StoreId=I.StoreId LEFT JOIN POS_Category C ON C.Id=I.CategoryId AND C.StoreId=I.StoreId WHERE I.StoreId=@p0 AND IFNULL(I.IsDelete,0)=0"
                + " AND (IFNULL(@p1,'')='' OR I.ItemCode LIKE '%'||@p1||'%' OR I.ItemName LIKE '%'||@p1||'%' OR I.PYCode LIKE '%'||@p1||'%') AND (IFNULL(@p2,'')='' OR I.CategoryId=@p2 OR C.PId=@p2)";
            int total = Convert.ToInt32(Query("SELECT COUNT(*)" + from, storeId, param, categoryId).Rows[0][0]);
            DataTable rows = Query(string.Format("SELECT I.*, U.UnitName unitName, C.CateName cateName, C.CateCode cateCode{0} ORDER BY I.ItemCode LIMIT {1} OFFSET {2}", from, l, (p - 1) * l), storeId, param, categoryId);
            return new JObject { ["code"] = "0", ["current"] = p, ["size"] = l, ["total"] = total, ["pages"] = (total + l - 1) / l, ["records"] = JArray.FromObject(rows) };
        }

        private object OrderGoods(JObject req)
        {
            string code = SaveOrder(req.Value<string>("storeId"), "O", req.Value<string>("remark"), req.Value<string>("createdBy"), req.Value<string>("expertSendGoodsDate"),
                ((JArray)req["items"] ?? new JArray()).Cast<JObject>().Select(i => Tuple.Create(i.Value<string>("itemCode"), i.Value<string>("ItemName"), i.Value<string>("unitName"), Dec(i, "qty"), Dec(i, "purchasePrice"), i.Value<string>("remark"))).ToList());
            return new JObject { ["code"] = "0", ["msg"] = "订货成功-" + code, ["success"] = true, ["data"] = code };
        }

        // The store orders through the trade platform (云进销存) where its parameter openEbizPurOrder is 1 (cloud_store_param).
        private object TradeItems(string storeId, string param, string cateCode, string page, string limit)
        {
            int p = Math.Max(1, int.TryParse(page, out int x) ? x : 1), l = int.TryParse(limit, out int y) && y > 0 ? y : 20;
            string from = " FROM POS_Item I LEFT JOIN POS_Unit U ON U.Id=I.UnitId LEFT JOIN POS_Category C ON C.Id=I.CategoryId"
                + " LEFT JOIN POS_Stock H ON H.StoreId=(SELECT NULLIF(ParentId,'') FROM POS_Store WHERE Id=@p0) AND H.ItemId=I.id WHERE I.StoreId=@p0 AND IFNULL(I.IsDelete,0)=0"
                + (string.IsNullOrEmpty(param) ? "" : " AND (I.ItemCode LIKE @p1 OR I.ItemName LIKE @p1 OR I.PYCode LIKE @p1)") + (string.IsNullOrEmpty(cateCode) || cateCode == "0" ? "" : " AND (C.Id=@p2 OR C.CateCode=@p2)");
            int total = Convert.ToInt32(Query("SELECT COUNT(*)" + from, storeId, "%" + param + "%", cateCode).Rows[0][0]);
            DataTable rows = Query(string.Format("SELECT I.id itemId, I.ItemCode itemCode, I.ItemName itemName, U.UnitName unitName, C.CateName cateName, I.PurchasePrice salesPrice, I.RetailPrice retailPrice, I.Specification specName, IFNULL(H.Qty,0) avalQty{0} ORDER BY I.ItemCode LIMIT {1} OFFSET {2}", from, l, (p - 1) * l), storeId, "%" + param + "%", cateCode);
            return new JObject { ["code"] = "0", ["total"] = total, ["size"] = l, ["records"] = JArray.FromObject(rows) };
        }

        private object TradeOrder(JObject req)
        {
            string code = SaveOrder(req.Value<string>("storeId"), "E", req.Value<string>("remark"), req.Value<string>("createBy"), req.Value<string>("deliverDate"),
                ((JArray)req["orderDetailList"] ?? new JArray()).Cast<JObject>().Select(i => Tuple.Create(i.Value<string>("itemCode"), i.Value<string>("itemName"), i.Value<string>("unitName"), Dec(i, "salesQty"), Dec(i, "salesPrice"), i.Value<string>("remark"))).ToList());
            return new JObject { ["code"] = "0", ["msg"] = "订货成功-" + code, ["success"] = "true" };
        }

        // An order is kept as a purchase order of the store (PurchaseType O: from the head store, E: through the trade platform).
        private string SaveOrder(string storeId, string type, string remark, string createdBy, string sendDate, List<Tuple<string, string, string, decimal, decimal, string>> lines)
        {
            string id = Guid.NewGuid().ToString("N"), code = "DH" + DateTime.Now.ToString("yyMMddHHmmssfff");
            Execute("INSERT INTO POS_PurchaseH(Id,StoreId,PurchaseCode,PurchaseType,PurchaseDate,PurchaseTTLAmt,Remark,Status,CreatedBy,CreatedTime,Define1,StoreName,IsDelete,SysUpdateTime) "
                + "VALUES(@p0,@p1,@p2,@p3,date('now','localtime'),@p4,@p5,0,@p6,datetime('now','localtime'),@p7,(SELECT StoreName FROM POS_Store WHERE Id=@p1),0,datetime('now','localtime'))",
                id, storeId, code, type, lines.Sum(i => i.Item4 * i.Item5), remark, createdBy, sendDate);
            int sort = 1;
            foreach (var i in lines)
                Execute("INSERT INTO POS_PurchaseDetail(Id,PurchaseId,StoreId,ItemId,ItemCode,ItemName,UnitName,Qty,Price,PurchasePrice,TTLAmt,SortNo,Remark,CreatedTime,IsDelete,SysUpdateTime) "
                    + "VALUES(@p0,@p1,@p2,(SELECT id FROM POS_Item WHERE StoreId=@p2 AND ItemCode=@p3),@p3,@p4,@p5,@p6,@p7,@p7,@p8,@p9,@p10,datetime('now','localtime'),0,datetime('now','localtime'))",
                    Guid.NewGuid().ToString("N"), id, storeId, i.Item1, i.Item2, i.Item3, i.Item4, i.Item5, i.Item4 * i.Item5, sort++, i.Item6);
            Console.WriteLine("order {0} ({1}) of store {2}: {3} lines", code, type, storeId, lines.Count);
            return code;
        }

        private object AddLoss(JObject req)
        {
            string id = req.Value<string>("id"), storeId = req.Value<string>("storeId");
            if (Query("SELECT 1 FROM POS_StockAdjH WHERE id=@p0", id).Rows.Count > 0) return Fail("1", "报损单已存在");
            Execute("INSERT INTO POS_StockAdjH(id,DocNo,Status,StoreId,StockAdjTypeId,StockAdjTypeCode,Remark,CreatedBy,CreatedByName,CreatedTime,StockDate,TTLLossAmt,IsDelete,SysUpdateTime) "
                + "VALUES(@p0,@p1,0,@p2,@p3,@p4,@p5,@p6,@p7,@p8,date('now','localtime'),@p9,0,datetime('now','localtime'))",
                id, req.Value<string>("docNo"), storeId, req.Value<string>("reimbTypeId"), req.Value<string>("transType"), req.Value<string>("remark"), req.Value<string>("createdBy"), req.Value<string>("createdByName"), req.Value<string>("createTime"), Dec(req, "reimbPrice"));
            foreach (JObject d in req["reimburseDetails"] ?? new JArray())
                Execute("INSERT INTO POS_StockAdjItem(id,StockAdjId,StoreId,ItemId,ItemCode,ItemName,Qty,PurchasePrice,LossAmt,CreatedTime,IsDelete,SysUpdateTime) VALUES(@p0,@p1,@p2,@p3,@p4,@p5,@p6,@p7,@p8,datetime('now','localtime'),0,datetime('now','localtime'))",
                    Guid.NewGuid().ToString("N"), id, storeId, d.Value<string>("itemId"), d.Value<string>("itemCode"), d.Value<string>("itemName"), Dec(d, "qty"), Dec(d, "price"), Dec(d, "lossAmt"));
            return Ok(id);
        }

        private object ApproveLoss(JObject req)
        {
            DataTable head = Query("SELECT * FROM POS_StockAdjH WHERE id=@p0 AND StoreId=@p1", req.Value<string>("id"), req.Value<string>("storeId"));
            if (head.Rows.Count == 0) return Fail("1", "报损单不存在");
            if (head.Rows[0]["Status"].ToString() != "0") return Fail("1", "报损单已审核");
            DataRow h = head.Rows[0];
            foreach (DataRow d in Query("SELECT * FROM POS_StockAdjItem WHERE StockAdjId=@p0", h["id"]).Rows)
                MoveStock(h["StoreId"].ToString(), d["ItemId"].ToString(), d["ItemCode"].ToString(), -Convert.ToDecimal(d["Qty"]), "GD", h["id"].ToString(), h["DocNo"].ToString(), d["PurchasePrice"].ToString());
            Execute("UPDATE POS_StockAdjH SET Status=1, AprrovedTime=datetime('now','localtime'), SysUpdateTime=datetime('now','localtime') WHERE id=@p0", h["id"]);
            Console.WriteLine("loss {0} approved", h["DocNo"]);
            return Ok(h["id"].ToString());
        }

        // A price sheet (POS_AdjustPriceH/Detail/Store) is kept unapplied (status 0) until it is put into effect (1): its new prices
        // (price 1 the type's, or all four for ALL) are written to the items of each store it applies to, which the next download takes.
        private object AddAdjust(JObject req)
        {
            string id = Guid.NewGuid().ToString("N"), storeId = req.Value<string>("storeId");
            Execute("INSERT INTO POS_AdjustPriceH(Id,StoreId,AdjPDate,AdjPNo,AdjPType,AdjRemark,AdjPStatuts,HandleBy,HandleByName,CreatedTime,IsDelete,SysUpdateTime) VALUES(@p0,@p1,@p2,@p3,@p4,@p5,'0',@p6,@p7,datetime('now','localtime'),0,datetime('now','localtime'))",
                id, storeId, req.Value<string>("adjPDate"), req.Value<string>("adjPNo"), req.Value<string>("adjPType"), req.Value<string>("adjRemark"), req.Value<string>("handleBy"), req.Value<string>("handleByName"));
            foreach (JObject s in req["adjustPriceStoreList"] ?? new JArray())
                Execute("INSERT INTO POS_AdjustPriceStore(Id,AdjPId,StoreId,ApplyStoreId,CreatedTime,IsDelete,SysUpdateTime) VALUES(@p0,@p1,@p2,@p3,datetime('now','localtime'),0,datetime('now','localtime'))", Guid.NewGuid().ToString("N"), id, storeId, s.Value<string>("applyStoreId"));
            int line = 1;
            foreach (JObject d in req["adjustPriceDetailList"] ?? new JArray())
                Execute("INSERT INTO POS_AdjustPriceDetail(Id,AdjPId,AdjPNo,StoreId,ItemId,ItemCode,ItemName,UnitName,CateName,PurchasePrice,OrgPrice1,NewPrice1,OrgPrice2,NewPrice2,OrgPrice3,NewPrice3,OrgPrice4,NewPrice4,Remark,LineNo,CreatedTime,IsDelete,SysUpdateTime) "
                    + "VALUES(@p0,@p1,@p2,@p3,@p4,@p5,@p6,@p7,@p8,@p9,@p10,@p11,@p12,@p13,@p14,@p15,@p16,@p17,@p18,@p19,datetime('now','localtime'),0,datetime('now','localtime'))",
                    Guid.NewGuid().ToString("N"), id, req.Value<string>("adjPNo"), storeId, d.Value<string>("itemId"), d.Value<string>("itemCode"), d.Value<string>("itemName"), d.Value<string>("unitName"), d.Value<string>("cateName"), Dec(d, "purchasePrice"),
                    Dec(d, "orgPrice1"), Dec(d, "newPrice1"), Dec(d, "orgPrice2"), Dec(d, "newPrice2"), Dec(d, "orgPrice3"), Dec(d, "newPrice3"), Dec(d, "orgPrice4"), Dec(d, "newPrice4"), d.Value<string>("remark"), line++);
            return Ok(id);
        }

        private object ExecuteAdjust(string storeId, string id)
        {
            DataTable head = Query("SELECT * FROM POS_AdjustPriceH WHERE Id=@p0 AND StoreId=@p1", id, storeId);
            if (head.Rows.Count == 0) return Fail("1", "调价单不存在");
            if (head.Rows[0]["AdjPStatuts"].ToString() != "0") return Fail("1", "调价单已生效");
            string type = head.Rows[0]["AdjPType"].ToString();
            string[] columns = type == "ALL" ? new[] { "RetailPrice", "PurchasePrice", "VipPrice1", "WholePrice1" } : new[] { type == "PP" ? "PurchasePrice" : type == "VIPP" ? "VipPrice1" : type == "WSP" ? "WholePrice1" : "RetailPrice" };
            string set = string.Join(", ", columns.Select((c, i) => string.Format("{0}=(SELECT NewPrice{1} FROM POS_AdjustPriceDetail WHERE Id=@p1)", c, i + 1)));
            foreach (DataRow s in Query("SELECT ApplyStoreId FROM POS_AdjustPriceStore WHERE AdjPId=@p0", id).Rows)
                foreach (DataRow d in Query("SELECT Id, ItemId FROM POS_AdjustPriceDetail WHERE AdjPId=@p0", id).Rows)
                    Execute("UPDATE POS_Item SET " + set + ", SysUpdateTime=datetime('now','localtime') WHERE id=@p0 AND StoreId=@p2", d["ItemId"], d["Id"], s["ApplyStoreId"]);
            Execute("UPDATE POS_AdjustPriceH SET AdjPStatuts='1', ApproedDate=datetime('now','localtime'), SysUpdateTime=datetime('now','localtime') WHERE Id=@p0", id);
            Console.WriteLine("price sheet {0} ({1}) in effect", head.Rows[0]["AdjPNo"], type);
            return Ok(id);
        }

        // 生产: each line's item is made (formulaType 0, combined) from its recipe (POS_Itemformula) or taken apart into it (1, split):
        // the item's stock and its components' (itemQty each) move against each other, a POS_StockLedger row a move.
        private object Produce(string storeId, JObject req)
        {
            decimal sign = req.Value<string>("formulaType") == "1" ? -1 : 1;
            string id = Guid.NewGuid().ToString("N"), no = "SC" + DateTime.Now.ToString("yyMMddHHmmssfff");
            List<JObject> lines = (req["posFormulahList"] ?? new JArray()).Cast<JObject>().ToList();
            foreach (JObject f in lines)
                if (Query("SELECT 1 FROM POS_Itemformula WHERE storeId=@p0 AND pitemId=@p1 AND IFNULL(isDelete,0)=0", storeId, f.Value<string>("itemId")).Rows.Count == 0) return Fail("1", string.Format("商品[{0}]没有配方", f.Value<string>("itemCode")));
            foreach (JObject f in lines)
            {
                decimal qty = Dec(f, "itemQty");
                MoveStock(storeId, f.Value<string>("itemId"), f.Value<string>("itemCode"), sign * qty, "FM", id, no, f.Value<string>("retailPrice"));
                foreach (DataRow c in Query("SELECT F.itemId, F.itemCode, F.itemQty, I.PurchasePrice FROM POS_Itemformula F LEFT JOIN POS_Item I ON I.id=F.itemId AND I.StoreId=F.storeId WHERE F.storeId=@p0 AND F.pitemId=@p1 AND IFNULL(F.isDelete,0)=0", storeId, f.Value<string>("itemId")).Rows)
                    MoveStock(storeId, c["itemId"].ToString(), c["itemCode"].ToString(), -sign * qty * Convert.ToDecimal(c["itemQty"]), "FM", id, no, c["PurchasePrice"].ToString());
            }
            Console.WriteLine("production {0} of store {1}: {2} lines", no, storeId, lines.Count);
            return Ok(no);
        }

        private void MoveStock(string storeId, string itemId, string itemCode, decimal qty, string transType, string transId, string transNo, string price)
        {
            // A store's stock row of an item carries the item's id, as the till keeps it.
            Execute("INSERT INTO POS_Stock(id,StoreId,ItemId,ItemCode,Qty,GitQty,IsDelete,CreatedTime) SELECT @p1,@p0,@p1,@p2,0,0,0,datetime('now','localtime') WHERE NOT EXISTS(SELECT 1 FROM POS_Stock WHERE StoreId=@p0 AND ItemId=@p1)", storeId, itemId, itemCode);
            Execute("UPDATE POS_Stock SET Qty=IFNULL(Qty,0)+@p2, SysUpdateTime=datetime('now','localtime') WHERE StoreId=@p0 AND ItemId=@p1", storeId, itemId, qty);
            Execute("INSERT INTO POS_StockLedger(Id,StoreId,Qty,GitQty,IsDelete,CreatedTime,TransId,TransNo,TransDate,TransTime,TransType,ItemId,ItemCode,ItemCostPrice,SysUpdateTime) "
                + "VALUES(@p0,@p1,@p2,0,0,datetime('now','localtime'),@p3,@p4,date('now','localtime'),time('now','localtime'),@p5,@p6,@p7,@p8,datetime('now','localtime'))",
                Guid.NewGuid().ToString("N"), storeId, qty, transId, transNo, transType, itemId, itemCode, decimal.TryParse(price, out decimal pr) ? pr : 0m);
        }

        private static decimal Dec(JObject o, string name) => decimal.TryParse((string)o[name], System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out decimal v) ? v : 0m;
        #endregion

        #region cloud orders
        // The store's uploaded sales as the cloud orders screen lists them: a page of sale heads, each with
        // its item lines and payments, filtered by receipt number and by the creation time range (ms).
        private object SalesPage(string storeId, string salesNo, string start, string end, string page, string limit)
        {
            int p = Math.Max(1, int.TryParse(page, out int x) ? x : 1), l = int.TryParse(limit, out int y) && y > 0 ? y : 20;
            string from = long.TryParse(start, out long s) ? new DateTime(1970, 1, 1).AddMilliseconds(s).ToLocalTime().ToString("yyyy-MM-dd HH:mm:ss") : "0000";
            string to = long.TryParse(end, out long e) ? new DateTime(1970, 1, 1).AddMilliseconds(e).ToLocalTime().ToString("yyyy-MM-dd HH:mm:ss") : "9999";
            const string where = " FROM POS_SalesH WHERE StoreId=@p0 AND IFNULL(IsDelete,0)=0 AND (@p1 IS NULL OR @p1='' OR SalesNo=@p1) AND CreatedTime BETWEEN @p2 AND @p3";
            int total = Convert.ToInt32(Query("SELECT COUNT(*)" + where, storeId, salesNo, from, to).Rows[0][0]);
            JArray records = new JArray();
            foreach (DataRow head in Query("SELECT *" + where + string.Format(" ORDER BY CreatedTime DESC LIMIT {0} OFFSET {1}", l, (p - 1) * l), storeId, salesNo, from, to).Rows)
            {
                JObject sale = JObject.FromObject(Row(head));
                sale["items"] = JArray.FromObject(Query("SELECT * FROM POS_SalesDetail WHERE SalesId=@p0 AND IFNULL(IsDelete,0)=0 ORDER BY LineNo", head["Id"]));
                sale["payments"] = JArray.FromObject(Query("SELECT * FROM POS_SalesPay WHERE SalesId=@p0 AND IFNULL(IsDelete,0)=0 ORDER BY LineNo", head["Id"]));
                records.Add(sale);
            }
            return Ok(new JObject { ["records"] = records, ["total"] = total, ["size"] = l, ["current"] = p, ["pages"] = (total + l - 1) / l });
        }

        // What the cloud holds beside one sale (the orders screen reads it before a return): its salesman
        // bonus lines, the member point ledger it made, and its gift-card (GWK) and coupon (YHJ) payments.
        private object SaleLedgers(string saleId) => Ok(new JObject
        {
            ["posSalesmanBonusList"] = JArray.FromObject(Query("SELECT * FROM POS_SalesMan_Bonus WHERE TransId=@p0 AND IFNULL(IsDelete,0)=0", saleId)),
            ["posCustpointledgerList"] = JArray.FromObject(Query("SELECT * FROM POS_CustPointLedger WHERE TransId=@p0 AND IFNULL(IsDelete,0)=0", saleId)),
            ["posSalesPayGWKList"] = JArray.FromObject(Query("SELECT * FROM POS_SalesPay WHERE SalesId=@p0 AND PayCode='GWK' AND IFNULL(IsDelete,0)=0", saleId)),
            ["posSalesPayYHJList"] = JArray.FromObject(Query("SELECT * FROM POS_SalesPay WHERE SalesId=@p0 AND PayCode='YHJ' AND IFNULL(IsDelete,0)=0", saleId))
        });

        // Whether a sale was put on a member's account (a charge ledger row of its receipt) and whether that was repaid.
        private object ChargeState(string storeId, string transNo)
        {
            DataTable rows = Query("SELECT RepayNo FROM pos_custchargeledger WHERE StoreId=@p0 AND TransNo=@p1 AND IFNULL(IsDelete,0)=0", storeId, transNo);
            return Ok(new JObject { ["isCharge"] = rows.Rows.Count > 0, ["isHuankuan"] = rows.Rows.Cast<DataRow>().Any(r => !string.IsNullOrEmpty(r["RepayNo"].ToString())) });
        }

        // A return of a cloud sale comes in two steps: the till sends the return (head, lines, payments, stock
        // ledger, bonus) under the original receipt, then asks for it to be carried out; the cloud then books
        // the return's rows, counts the returned quantity on the original lines and answers the booked return.
        private readonly Dictionary<string, JObject> refunds = new Dictionary<string, JObject>();

        private object SaveRefund(JObject req)
        {
            lock (refunds) refunds[req.Value<string>("salesNo")] = req;
            return Ok("");
        }

        private object ApplyRefund(string storeId, string salesNo)
        {
            JObject req;
            lock (refunds)
                if (!refunds.TryGetValue(salesNo ?? "", out req)) return Fail("1", "没有该单据的退货申请");
            JObject head = (JObject)req["posSalesh"];
            if (head == null || head.Value<string>("storeId") != storeId) return Fail("1", "没有该单据的退货申请");
            JArray lines = req["posSalesdetail"] as JArray ?? new JArray();
            foreach (JObject line in lines)
            {
                DataTable origin = Query("SELECT SalesQty, IFNULL(allReturnQty,0) done FROM POS_SalesDetail WHERE Id=@p0", line.Value<string>("returnSalesItemId"));
                if (origin.Rows.Count == 0) return Fail("1", "原单商品不存在");
                decimal qty = Math.Abs(line.Value<decimal>("salesQty"));
                if (Convert.ToDecimal(origin.Rows[0]["done"]) + qty > Math.Abs(Convert.ToDecimal(origin.Rows[0]["SalesQty"]))) return Fail("1", "退货数量超过可退数量");
            }
            JArray parts = new JArray();
            foreach (KeyValuePair<string, string> part in new Dictionary<string, string> { ["POS_SalesH"] = "posSalesh", ["POS_SalesDetail"] = "posSalesdetail", ["POS_SalesPay"] = "posSalespay", ["POS_StockLedger"] = "posStockledger", ["POS_SalesMan_Bonus"] = "posSalesmanBonus" })
            {
                JToken rows = req[part.Value];
                if (rows == null || rows.Type == JTokenType.Null) continue;
                parts.Add(new JObject { ["tableName"] = part.Key, ["dataList"] = rows is JArray ? rows : new JArray(rows) });
            }
            Upload(storeId, new JObject { ["allDataList"] = parts });
            foreach (JObject line in lines)
                Execute("UPDATE POS_SalesDetail SET allReturnQty=IFNULL(allReturnQty,0)+@p1, SysUpdateTime=datetime('now','localtime') WHERE Id=@p0", line.Value<string>("returnSalesItemId"), Math.Abs(line.Value<decimal>("salesQty")));
            lock (refunds) refunds.Remove(salesNo);
            Console.WriteLine("return {0} of {1}: {2}", head.Value<string>("salesNo"), salesNo, head.Value<decimal>("salesAmt"));
            return Ok(req);
        }

        // 调单数据 (FrmAggregateOtherYun): a page of the store's return applications that no till has taken yet, each with
        // the application as sent (its posSalesh and posSalesdetail) in refoundText, its empty fields left out as a stored
        // record has none (the reader's figures are not nullable).
        private object RefundNotices(string storeId, string page, string limit)
        {
            List<JObject> held;
            lock (refunds) held = refunds.Values.Where(r => (r["posSalesh"] as JObject)?.Value<string>("storeId") == storeId).Select(r => (JObject)r.DeepClone()).ToList();
            foreach (JObject r in held)
                foreach (JProperty empty in r.Descendants().OfType<JProperty>().Where(p => p.Value.Type == JTokenType.Null).ToList()) empty.Remove();
            return Ok(TopPage(held.Select(r => new JObject { ["salesNo"] = r.Value<string>("salesNo"), ["refoundText"] = r.ToString(Formatting.None) }), page, limit));
        }

        private static Dictionary<string, object> Row(DataRow row) =>
            row.Table.Columns.Cast<DataColumn>().ToDictionary(c => c.ColumnName, c => row[c] == DBNull.Value ? null : row[c]);
        #endregion

        #region life-service tables (FrmXxMain)
        // The store's areas and tables (pos_store_area, pos_store_table); a table's open order is its
        // preSalesId row of cloud_table_order (the order as the till sent it, with its lines), whose
        // amount the table shows. Table status: 0 free, 1 opened, 2 ordered, 5 paid and not cleared.
        private object AreaList(string storeId) =>
            Ok(Query("SELECT * FROM pos_store_area WHERE storeId=@p0 AND IFNULL(isDelete,0)=0 ORDER BY lineNo", storeId));

        private object TablePage(string storeId, string areaId, string tableName, string isDisable, string status, string page, string limit)
        {
            int p = Math.Max(1, int.TryParse(page, out int x) ? x : 1), l = int.TryParse(limit, out int y) && y > 0 ? y : 20;
            string where = "t.StoreId=@p0 AND IFNULL(t.isDelete,0)=0 AND (@p1 IS NULL OR @p1='' OR t.areaId=@p1) AND (@p2 IS NULL OR @p2='' OR t.tableName LIKE '%'||@p2||'%')"
                + " AND (@p3 IS NULL OR @p3='' OR t.isDisable=@p3) AND (@p4 IS NULL OR @p4='' OR t.status=@p4)";
            int total = Convert.ToInt32(Query("SELECT COUNT(*) FROM pos_store_table t WHERE " + where, storeId, areaId, tableName, isDisable, status).Rows[0][0]);
            // isNew: the table's open order (kept as compact JSON) has lines a customer scanned that the till has not handled.
            DataTable rows = Query(string.Format("SELECT t.*, o.salesAmt AS realSalesAmt, CASE WHEN o.status='open' AND o.body LIKE '%\"isDetailNew\":\"1\"%' THEN '1' ELSE '0' END isNew "
                + "FROM pos_store_table t LEFT JOIN cloud_table_order o ON o.id=t.preSalesId WHERE {0} ORDER BY t.lineNo LIMIT {1} OFFSET {2}", where, l, (p - 1) * l),
                storeId, areaId, tableName, isDisable, status);
            // A page reply carries its paging at the top (the caller reads total, current, pages, size, records there).
            return new JObject { ["code"] = "0", ["msg"] = "成功", ["current"] = p, ["pages"] = (total + l - 1) / l, ["size"] = l, ["total"] = total, ["records"] = JArray.FromObject(rows) };
        }

        // 新增区域 / 新增桌台: the cloud names the new row and hands it back as it keeps it.
        private object AddAreaOrTable(string storeId, string table, JObject row)
        {
            bool isTable = table == "pos_store_table";
            string code = row.Value<string>(isTable ? "tableCode" : "areaCode");
            if (Query(string.Format("SELECT 1 FROM {0} WHERE storeId=@p0 AND {1}=@p1 AND IFNULL(isDelete,0)=0", table, isTable ? "tableCode" : "areaCode"), storeId, code).Rows.Count > 0)
                return Fail("1", isTable ? "桌台编号已存在" : "区域编码已存在");
            DataTable area = Query("SELECT * FROM pos_store_area WHERE storeId=@p0 AND id=@p1", storeId, row.Value<string>("areaId"));
            if (isTable && area.Rows.Count == 0) return Fail("1", "区域不存在");
            string id = Guid.NewGuid().ToString("N");
            Dictionary<string, object> set = new Dictionary<string, object> { ["id"] = id, ["storeId"] = storeId, ["isDelete"] = 0, ["createdTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") };
            if (isTable)
            {
                set["status"] = 0;
                set["areaCode"] = area.Rows[0]["areaCode"];
                set["areaName"] = area.Rows[0]["areaName"];
            }
            Upload(storeId, new JObject { ["allDataList"] = new JArray { Part(table, new[] { With(row, set) }) } });
            return Ok(Row(Query(string.Format("SELECT * FROM {0} WHERE id=@p0", table), id).Rows[0]));
        }

        private object SaveTableOrder(string storeId, JObject order, int status)
        {
            string id = order.Value<string>("id"), tableId = order.Value<string>("tableId");
            DataTable table = Query("SELECT * FROM pos_store_table WHERE StoreId=@p0 AND id=@p1 AND IFNULL(isDelete,0)=0", storeId, tableId);
            if (table.Rows.Count == 0) return Fail("1", "桌台不存在");
            string open = table.Rows[0]["preSalesId"].ToString();
            // Opening takes a free table; an order is edited only on the table it stands on.
            if (status == 1 && table.Rows[0]["status"].ToString() != "0") return Fail("1", "桌台已开台");
            if (status == 2 && open != id) return Fail("1", "桌台订单不存在");
            if (status == 2 && (order["posPreSalesdetailList"] as JArray ?? new JArray()).Count == 0) status = 1;
            if (status != 1)
            {
                // An edit gives the order's lines and what it changes; what it leaves out (the sales number) stays.
                JObject stored = JObject.Parse(Query("SELECT body FROM cloud_table_order WHERE id=@p0", id).Rows[0]["body"].ToString());
                stored.Merge(order, new JsonMergeSettings { MergeArrayHandling = MergeArrayHandling.Replace, MergeNullValueHandling = MergeNullValueHandling.Ignore });
                order = stored;
            }
            Execute("INSERT OR REPLACE INTO cloud_table_order(id,storeId,tableId,salesNo,salesAmt,status,body,createdTime) VALUES(@p0,@p1,@p2,@p3,@p4,'open',@p5,datetime('now','localtime'))",
                id, storeId, tableId, order.Value<string>("salesNo"), order.Value<decimal?>("salesAmt") ?? 0, order.ToString(Formatting.None));
            Execute("UPDATE pos_store_table SET status=@p2, preSalesId=@p3, realPersonNum=@p4, sysUpdateTime=datetime('now','localtime') WHERE StoreId=@p0 AND id=@p1",
                storeId, tableId, status, id, order.Value<decimal?>("personNum"));
            return Ok(id);
        }

        private object TableDetail(string storeId, string tableId)
        {
            DataTable table = Query("SELECT t.*, o.body FROM pos_store_table t LEFT JOIN cloud_table_order o ON o.id=t.preSalesId WHERE t.StoreId=@p0 AND t.id=@p1", storeId, tableId);
            if (table.Rows.Count == 0) return Fail("1", "桌台不存在");
            Dictionary<string, object> head = Row(table.Rows[0]);
            head.Remove("body");
            JObject reply = JObject.FromObject(head);
            string body = table.Rows[0]["body"].ToString();
            reply["preSaleshDto"] = string.IsNullOrEmpty(body) ? null : JObject.Parse(body);
            // The screen takes an order's lines only from a list, so an order opened without lines answers an empty one.
            if (reply["preSaleshDto"] is JObject order && !(order["posPreSalesdetailList"] is JArray)) order["posPreSalesdetailList"] = new JArray();
            return Ok(reply);
        }

        // Paying a table's order makes it a sale of the store (POS_SalesH, POS_SalesDetail, POS_SalesPay,
        // each column the order names, a line with its item's IsStock, a payment a tender, ChangeFlag 0, made now, as the
        // till uploads its own sales), and leaves the table paid and not yet cleared.
        private object SettleTableOrder(string storeId, JObject pay)
        {
            DataTable order = Query("SELECT * FROM cloud_table_order WHERE storeId=@p0 AND id=@p1", storeId, pay.Value<string>("preSalesId"));
            if (order.Rows.Count == 0) return Fail("1", "订单不存在");
            if (order.Rows[0]["status"].ToString() == "paid") return Fail("1", "订单已收银");
            JObject sale = JObject.Parse(order.Rows[0]["body"].ToString());
            // Each pay line carries what it pays of the order (the change already taken off).
            decimal paid = (pay["proSalesPayList"] as JArray ?? new JArray()).Sum(x => x.Value<decimal?>("payAmt") ?? 0);
            if (paid < (sale.Value<decimal?>("salesAmt") ?? 0)) return Fail("1", "付款金额不足");
            sale["payAmt"] = paid;
            sale["changeAmt"] = pay.Value<decimal?>("changeAmt") ?? 0;
            sale["handoverId"] = pay.Value<string>("handoverId");
            sale["status"] = "1";
            string salesId = sale.Value<string>("id"), salesNo = sale.Value<string>("salesNo"), now = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            int n = 0;
            Upload(storeId, new JObject { ["allDataList"] = new JArray {
                Part("POS_SalesH", new[] { sale }),
                Part("POS_SalesDetail", (sale["posPreSalesdetailList"] as JArray ?? new JArray()).Select(line =>
                    With((JObject)line, new Dictionary<string, object> { ["SalesId"] = salesId, ["SalesNo"] = salesNo, ["StoreId"] = storeId,
                        ["IsStock"] = Query("SELECT IFNULL(MAX(IsStock),0) FROM POS_Item WHERE StoreId=@p0 AND id=@p1", storeId, line.Value<string>("itemId")).Rows[0][0] }))),
                Part("POS_SalesPay", (pay["proSalesPayList"] as JArray ?? new JArray()).Select(line =>
                    With((JObject)line, new Dictionary<string, object> { ["Id"] = Guid.NewGuid().ToString("N"), ["SalesId"] = salesId, ["SalesNo"] = salesNo, ["StoreId"] = storeId,
                        ["LineNo"] = (++n).ToString(), ["ChangeFlag"] = 0, ["POSId"] = pay.Value<string>("posId"), ["PayDate"] = now, ["CreatedTime"] = now, ["HandoverId"] = pay.Value<string>("handoverId") }))) } });
            Execute("UPDATE cloud_table_order SET status='paid', body=@p1 WHERE id=@p0", salesId, sale.ToString(Formatting.None));
            Execute("UPDATE pos_store_table SET status=5 WHERE StoreId=@p0 AND preSalesId=@p1", storeId, salesId);
            return TableDetail(storeId, sale.Value<string>("tableId"));
        }

        private object ClearTable(string storeId, string tableId)
        {
            DataTable table = Query("SELECT t.preSalesId, o.status FROM pos_store_table t LEFT JOIN cloud_table_order o ON o.id=t.preSalesId WHERE t.StoreId=@p0 AND t.id=@p1", storeId, tableId);
            if (table.Rows.Count == 0) return Fail("1", "桌台不存在");
            // An order not yet paid is dropped with the table; a paid one stays a sale.
            Execute("DELETE FROM cloud_table_order WHERE id=@p0 AND status='open'", table.Rows[0]["preSalesId"]);
            Execute("UPDATE pos_store_table SET status=0, preSalesId=NULL, realPersonNum=NULL, sysUpdateTime=datetime('now','localtime') WHERE StoreId=@p0 AND id=@p1", storeId, tableId);
            return Ok(tableId);
        }

        // One table's rows as Upload takes them (an entry of its allDataList).
        private static JObject Part(string table, IEnumerable<JObject> rows) => new JObject { ["tableName"] = table, ["dataList"] = new JArray(rows) };

        // A copy of a row the till sent, with the cloud's own columns set over it.
        private static JObject With(JObject row, Dictionary<string, object> set)
        {
            JObject copy = (JObject)row.DeepClone();
            foreach (KeyValuePair<string, object> kv in set)
            {
                copy.Properties().FirstOrDefault(p => p.Name.Equals(kv.Key, StringComparison.OrdinalIgnoreCase))?.Remove();
                copy[kv.Key] = kv.Value == null || kv.Value == DBNull.Value ? JValue.CreateNull() : JToken.FromObject(kv.Value);
            }
            return copy;
        }
        #endregion

        #region timing (计时方案) and a timed line's clock
        // A timing rule (pos_timerule) with its time slots (pos_timeruletime), its ladder (pos_timerulestage) and its member-grade
        // prices (pos_timerulegrade: a slot's by timeId, a ladder row's by stageId, the rule's own by neither); a programme
        // (pos_timeprogramme) times an item by a rule. They are the till's own tables, which an sv store's download reads;
        // an edit or deletion marks the rows it drops deleted (isDelete 1), as the download takes them.
        private static readonly string[] RuleParts = { "pos_timeruletime", "pos_timerulestage", "pos_timerulegrade" };

        // A rule's slots, ladder rows and grade prices are marked deleted (a save sends them anew).
        private void DropRuleParts(string storeId, string ruleId)
        {
            foreach (string table in RuleParts)
                Execute(string.Format("UPDATE {0} SET isDelete=1, SysUpdateTime=datetime('now','localtime') WHERE storeId=@p0 AND ruleId=@p1", table), storeId, ruleId);
        }

        // A page as the till reads it: current, pages, size, total and records at the top (no limit: all in one page).
        private static JObject TopPage(IEnumerable<JObject> rows, string page, string limit)
        {
            List<JObject> all = rows.ToList();
            int p = Math.Max(1, int.TryParse(page, out int x) ? x : 1), l = int.TryParse(limit, out int y) && y > 0 ? y : Math.Max(1, all.Count);
            return new JObject { ["code"] = "0", ["msg"] = "成功", ["current"] = p, ["pages"] = (all.Count + l - 1) / l, ["size"] = l, ["total"] = all.Count, ["records"] = new JArray(all.Skip((p - 1) * l).Take(l)) };
        }

        // A rule as the editor reads it: the rule's own grade prices in the list of its type; with its lines, its slots and
        // ladder rows, each with its grade prices.
        private JObject Rule(DataRow r, bool lines)
        {
            JObject rule = JObject.FromObject(Row(r));
            string storeId = r["storeId"].ToString(), id = r["id"].ToString();
            Func<string, List<JObject>> rows = table => JArray.FromObject(Query(string.Format("SELECT * FROM {0} WHERE storeId=@p0 AND ruleId=@p1 AND IFNULL(isDelete,0)=0 ORDER BY lineNo", table), storeId, id)).Cast<JObject>().ToList();
            List<JObject> grades = rows("pos_timerulegrade");
            Func<string, string, JArray> of = (timeId, stageId) => new JArray(grades.Where(g => (string)g["timeId"] == timeId && (string)g["stageId"] == stageId));
            rule[r["ruleType"].ToString() == "0" ? "fixedRuleGradeList" : "timeShortageGradeList"] = of(null, null);
            if (lines)
            {
                rule["timeruleTimeDtoList"] = new JArray(rows("pos_timeruletime").Select(t => With(t, new Dictionary<string, object> { ["timeRuleGradeList"] = of((string)t["id"], null) })));
                rule["timerulestageDtoList"] = new JArray(rows("pos_timerulestage").Select(s => With(s, new Dictionary<string, object> { ["timeRuleGradeList"] = of((string)s["id"], (string)s["id"]) })));
            }
            return rule;
        }

        // A row as the till sent it with the cloud's columns over it, less what it leaves empty (so an edit keeps those).
        private static JObject Kept(JObject row, Dictionary<string, object> set)
        {
            JObject copy = With(row, set);
            foreach (JProperty p in copy.Properties().Where(p => p.Value.Type == JTokenType.Null).ToList()) p.Remove();
            return copy;
        }

        // An add takes a new id and code, an edit a kept row; the code is the store's one of that name.
        private string Clash(string storeId, string table, string codeColumn, JObject row, bool edit)
        {
            if ((Query(string.Format("SELECT 1 FROM {0} WHERE storeId=@p0 AND id=@p1 AND IFNULL(isDelete,0)=0", table), storeId, row.Value<string>("id")).Rows.Count > 0) != edit)
                return edit ? "记录不存在或已删除" : "记录已存在";
            return Query(string.Format("SELECT 1 FROM {0} WHERE storeId=@p0 AND {1}=@p1 AND id<>@p2 AND IFNULL(isDelete,0)=0", table, codeColumn), storeId, row.Value<string>(codeColumn), row.Value<string>("id")).Rows.Count > 0
                ? "编号已存在" : null;
        }

        private object SaveRule(string storeId, JObject rule, bool edit)
        {
            string id = rule.Value<string>("id"), now = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), clash = Clash(storeId, "pos_timerule", "ruleCode", rule, edit);
            if (clash != null) return Fail("1", "计时规则" + clash);
            Func<JToken, string, IEnumerable<JObject>> list = (o, name) => (o[name] as JArray ?? new JArray()).Cast<JObject>();
            Dictionary<string, object> own = new Dictionary<string, object> { ["ruleId"] = id, ["isDelete"] = 0 };
            // The rule's lines are what it is sent with: the lines it had are dropped first.
            DropRuleParts(storeId, id);
            IEnumerable<JObject> grades = list(rule, "timeShortageGradeList").Concat(list(rule, "fixedRuleGradeList"))
                .Concat(list(rule, "timeruleTimeDtoList").SelectMany(t => list(t, "timeRuleGradeList").Select(g => With(g, new Dictionary<string, object> { ["timeId"] = t.Value<string>("id") }))))
                .Concat(list(rule, "timerulestageDtoList").SelectMany(s => list(s, "timeRuleGradeList").Select(g => With(g, new Dictionary<string, object> { ["stageId"] = s.Value<string>("id") }))));
            Upload(storeId, new JObject { ["allDataList"] = new JArray {
                Part("pos_timerule", new[] { Kept(rule, new Dictionary<string, object> { ["isDelete"] = 0, [edit ? "lastUpdateTime" : "createdTime"] = now }) }),
                Part("pos_timeruletime", list(rule, "timeruleTimeDtoList").Select(t => Kept(t, own))),
                Part("pos_timerulestage", list(rule, "timerulestageDtoList").Select(s => Kept(s, own))),
                Part("pos_timerulegrade", grades.Select(g => Kept(g, new Dictionary<string, object>(own) { ["id"] = g.Value<string>("id") ?? Guid.NewGuid().ToString("N") }))) } });
            return Ok(id);
        }

        // A programme times one item by a rule the store has.
        private object SaveProgramme(string storeId, JObject programme, bool edit)
        {
            string clash = Clash(storeId, "pos_timeprogramme", "programmeCode", programme, edit);
            if (clash != null) return Fail("1", "计时方案" + clash);
            if (Query("SELECT 1 FROM pos_timerule WHERE storeId=@p0 AND id=@p1 AND IFNULL(isDelete,0)=0", storeId, programme.Value<string>("ruleId")).Rows.Count == 0) return Fail("1", "计时规则不存在");
            if (Query("SELECT 1 FROM pos_timeprogramme WHERE storeId=@p0 AND itemId=@p1 AND id<>@p2 AND IFNULL(isDelete,0)=0", storeId, programme.Value<string>("itemId"), programme.Value<string>("id")).Rows.Count > 0)
                return Fail("1", "该商品已有计时方案");
            Upload(storeId, new JObject { ["allDataList"] = new JArray { Part("pos_timeprogramme", new[] { Kept(programme, new Dictionary<string, object> { ["isDelete"] = 0,
                [edit ? "lastUpdateTime" : "createdTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") }) }) } });
            return Ok(programme.Value<string>("id"));
        }

        // A rule goes with its lines; one that a programme times by stays.
        private object DeleteTiming(string storeId, string table, string id)
        {
            if (Query(string.Format("SELECT 1 FROM {0} WHERE storeId=@p0 AND id=@p1 AND IFNULL(isDelete,0)=0", table), storeId, id).Rows.Count == 0) return Fail("1", "记录不存在或已删除");
            if (table == "pos_timerule" && Query("SELECT 1 FROM pos_timeprogramme WHERE storeId=@p0 AND ruleId=@p1 AND IFNULL(isDelete,0)=0", storeId, id).Rows.Count > 0) return Fail("1", "计时规则已被计时方案使用,不允许删除");
            if (table == "pos_timerule") DropRuleParts(storeId, id);
            Execute(string.Format("UPDATE {0} SET isDelete=1, SysUpdateTime=datetime('now','localtime') WHERE storeId=@p0 AND id=@p1", table), storeId, id);
            return Ok(id);
        }

        // 批量开台: each order as addTableOrder takes it; the first table refused stops the batch (those before it stay open).
        private object BatchOpen(string storeId, JArray orders)
        {
            foreach (JObject order in orders)
                if (SaveTableOrder(storeId, order, 1) is JObject reply && reply.Value<string>("code") != "0") return reply;
            return Ok(orders.Select(o => o.Value<string>("id")));
        }

        // 重置起钟 (optType 1), 起钟 (2), 下钟 (3) of a line of a table's open order, at the cloud's time (define2 the start,
        // define3 the end, define4 the time taken). 下钟 prices the line (retailPrice, salesPrice and salesAmt; the quantity
        // stays) by its item's programme and rule, and the order's amount is its lines'. The reply is the table with the line.
        private object Clock(string storeId, JObject req)
        {
            string lineId = req.Value<string>("preSalesDetailId"), opt = req.Value<string>("optType");
            var open = Query("SELECT id, tableId, body FROM cloud_table_order WHERE storeId=@p0 AND status='open'", storeId).Rows.Cast<DataRow>()
                .Select(r => new { id = r["id"].ToString(), tableId = r["tableId"].ToString(), body = JObject.Parse(r["body"].ToString()) })
                .Select(o => new { o.id, o.tableId, o.body, line = (o.body["posPreSalesdetailList"] as JArray ?? new JArray()).Cast<JObject>().FirstOrDefault(l => l.Value<string>("id") == lineId) })
                .FirstOrDefault(o => o.line != null);
            if (open == null) return Fail("1", "未查询到此销售记录");
            JObject line = open.line;
            if (line.Value<string>("itemType") != "S") return Fail("1", "该商品不是计时商品！");
            DataRow rule = Query("SELECT r.* FROM pos_timeprogramme p JOIN pos_timerule r ON r.id=p.ruleId AND r.storeId=p.storeId AND IFNULL(r.isDelete,0)=0 WHERE p.storeId=@p0 AND p.itemId=@p1 AND IFNULL(p.isDelete,0)=0",
                storeId, line.Value<string>("itemId")).Rows.Cast<DataRow>().FirstOrDefault();
            if (rule == null) return Fail("1", "未找到相应的计时方案！");
            if (rule["ruleType"].ToString() == "0" && rule["isOpenLadder"].ToString() != "1") return Fail("1", "商品计时规则未开启阶梯计费,不允许起钟！");
            string start = line.Value<string>("define2"), now = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            if (opt == "2" ? !string.IsNullOrEmpty(start) : string.IsNullOrEmpty(start)) return Fail("1", opt == "2" ? "此商品已起钟，不允许重复起钟！" : "此商品未起钟！");
            if (!string.IsNullOrEmpty(line.Value<string>("define3"))) return Fail("1", "此商品已下钟！");
            if (opt == "1" || opt == "2") line["define2"] = now;
            else if (opt == "3")
            {
                TimeSpan span = DateTime.Parse(now) - DateTime.Parse(start);
                line["define3"] = now;
                line["define4"] = span.Hours + "小时" + span.Minutes + "分钟" + span.Seconds + "秒";
                decimal? amt = Charge(rule, (int)span.TotalMinutes);
                foreach (string f in amt == null ? new string[0] : new[] { "retailPrice", "salesPrice", "salesAmt" }) line[f] = amt;
                decimal total = open.body["posPreSalesdetailList"].Sum(l => l.Value<decimal?>("salesAmt") ?? 0);
                open.body["salesAmt"] = total;
                open.body["payAmt"] = total;
            }
            else return Fail("1", "操作类型错误");
            Execute("UPDATE cloud_table_order SET body=@p1, salesAmt=@p2 WHERE id=@p0", open.id, open.body.ToString(Formatting.None), open.body.Value<decimal?>("salesAmt") ?? 0);
            JObject reply = (JObject)TableDetail(storeId, open.tableId);
            reply["data"]["preSaleshDto"]["posPreSalesdetailList"] = new JArray(line.DeepClone());
            return reply;
        }

        // What a timed line costs for its whole minutes, as the till's own clock works it out (FrmXxMainLocal.TimedBilling.cs). A fixed
        // rule (ruleType 0): its fixed price up to its base time (zsTime), past it by its ladder (includeAll 1: the highest
        // stage passed prices every minute; 0: the minutes between the stages, each at its stage's price, on top of the fixed
        // price). A timed rule (1): each started unit of zsTime minutes at the price (that of the time slot now in, where the
        // rule has slots); below the unit, within notEnoughTime the short-time charge. Member-grade prices are not taken (the
        // stand-in's members have no grade), nor the overtime settings no screen sets (includeAll 2, overStatus). null: the
        // rule prices nothing and the line keeps its price.
        private decimal? Charge(DataRow rule, int span)
        {
            Func<object, decimal> d = v => v == DBNull.Value ? 0 : Convert.ToDecimal(v);
            Func<string, List<DataRow>> lines = table => Query(string.Format("SELECT * FROM {0} WHERE storeId=@p0 AND ruleId=@p1 AND IFNULL(isDelete,0)=0 ORDER BY lineNo", table), rule["storeId"], rule["id"]).Rows.Cast<DataRow>().ToList();
            decimal fix = d(rule["fixPrice"]), per = rule["stageUnit"].ToString() == "H" ? 60 : 1;
            if (rule["ruleType"].ToString() != "0")
            {
                int unit = Convert.ToInt32(d(rule["zsTime"]));
                TimeSpan now = new TimeSpan(DateTime.Now.Hour, DateTime.Now.Minute, 0);
                foreach (DataRow slot in lines("pos_timeruletime"))
                    if (now > DateTime.Parse(slot["startTime"].ToString()).TimeOfDay && now < DateTime.Parse(slot["endTime"].ToString()).TimeOfDay) fix = d(slot["noVipPrice"]);
                decimal rate = d(rule["notEnoughRate"]);
                return Math.Round(span == 0 ? 0 : span > unit ? span / unit * fix + (span % unit > 0 ? fix : 0)
                    : span > d(rule["notEnoughTime"]) ? fix : d(rule["notEnoughType"]) == 0 ? rate * 0.01m * fix : rate, 2);
            }
            decimal baseTime = d(rule["zsTime"]) * per, amt = 0;
            if (span == 0) return 0;
            if (span <= baseTime) return fix;
            List<DataRow> stages = lines("pos_timerulestage");
            if (rule["includeAll"].ToString() == "1")
            {
                foreach (DataRow s in Enumerable.Reverse(stages))
                {
                    if (span > d(s["stageTtlTime"]) * per) return Math.Round(d(s["stageValue"]) / per * span, 2);
                    if (s == stages[0]) return Math.Round(fix / baseTime * span, 2);
                }
                return null;
            }
            if (rule["includeAll"].ToString() != "0") return null;
            for (int i = 0; i < stages.Count; i++)
            {
                decimal t = d(stages[i]["stageTtlTime"]) * per;
                if (i == 0 && t != baseTime)
                {
                    // Between the base time and the first stage: the fixed price by the minute.
                    amt += Convert.ToInt32(Math.Min(span, t) - baseTime) * (fix / baseTime);
                    if (span <= t) break;
                }
                else if (i > 0 && span <= t) break;
                decimal? next = i + 1 < stages.Count ? d(stages[i + 1]["stageTtlTime"]) * per : (decimal?)null;
                amt += Convert.ToInt32((next == null ? span : Math.Min(span, next.Value)) - t) * (d(stages[i]["stageValue"]) / per);
                if (next == null || span <= next) break;
            }
            return fix + Math.Round(amt, 2);
        }
        #endregion

        #region reservations and advance orders (FrmAppointment, FrmAdVanceOrder)
        // A reservation (预约) or advance order (预订) is a row of cloud_advance_order: the order as the till
        // sent it (body, with its lines) and the columns the lists filter on. The cloud numbers a new order
        // and its lines; an edit replaces what the till sends; a delete marks the rows deleted.
        private object SaveAdvance(string storeId, JObject order, bool edit)
        {
            string id = order.Value<string>("id");
            if (edit)
            {
                DataTable old = Query("SELECT body, useStatus FROM cloud_advance_order WHERE storeId=@p0 AND id=@p1 AND isDelete='0'", storeId, id);
                if (old.Rows.Count == 0) return Fail("1", "预约单不存在");
                if (old.Rows[0]["useStatus"].ToString() == "1") return Fail("1", "预约单已完成");
                JObject stored = JObject.Parse(old.Rows[0]["body"].ToString());
                stored.Merge(order, new JsonMergeSettings { MergeArrayHandling = MergeArrayHandling.Replace, MergeNullValueHandling = MergeNullValueHandling.Ignore });
                order = stored;
            }
            else
            {
                id = Guid.NewGuid().ToString("N");
                int n = Convert.ToInt32(Query("SELECT COUNT(*) FROM cloud_advance_order WHERE storeId=@p0", storeId).Rows[0][0]);
                order["id"] = id;
                order["advanceNo"] = string.Format("YY{0}{1}{2:0000}", storeId, DateTime.Now.ToString("yyyyMMdd"), n + 1);
                order["createdTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                order["useStatus"] = 0;
                order["orderStatus"] = 0;
                order["isDelete"] = "0";
            }
            int line = 0;
            foreach (JObject detail in order["details"] as JArray ?? new JArray())
            {
                if (string.IsNullOrEmpty(detail.Value<string>("id"))) detail["id"] = Guid.NewGuid().ToString("N");
                detail["advanceOrderId"] = id;
                detail["sortNo"] = ++line;
                if (detail["isPresent"] == null || detail["isPresent"].Type == JTokenType.Null) detail["isPresent"] = "0";
            }
            Execute("INSERT OR REPLACE INTO cloud_advance_order(id,storeId,advanceNo,custName,custPhone,transDate,startTime,useStatus,orderStatus,isDelete,body) VALUES(@p0,@p1,@p2,@p3,@p4,@p5,@p6,@p7,@p8,'0',@p9)",
                id, storeId, order.Value<string>("advanceNo"), order.Value<string>("custName"), order.Value<string>("custPhone"), order.Value<string>("transDate"),
                order.Value<string>("startTime"), order.Value<int?>("useStatus") ?? 0, order.Value<int?>("orderStatus") ?? 0, order.ToString(Formatting.None));
            return Ok(id);
        }

        private object DeleteAdvance(string storeId, JArray ids)
        {
            int n = 0;
            using (SQLiteConnection conn = Open())
            using (SQLiteTransaction tran = conn.BeginTransaction())
            {
                foreach (JToken id in ids)
                    using (SQLiteCommand cmd = new SQLiteCommand("UPDATE cloud_advance_order SET isDelete='1' WHERE storeId=@s AND id=@i AND isDelete='0'", conn, tran))
                    {
                        cmd.Parameters.AddWithValue("@s", storeId);
                        cmd.Parameters.AddWithValue("@i", (string)id);
                        n += cmd.ExecuteNonQuery();
                    }
                if (n != ids.Count) return Fail("1", "预约单不存在");
                tran.Commit();
            }
            return Ok(n);
        }

        // The store's orders whose appointment time (or, for the advance-order list's order-time query, order
        // time) falls in the range, newest first; the search finds an order number, name or phone.
        private object AdvancePage(string storeId, DateTime? from, DateTime? to, bool byStart, string search, string useStatus, string orderStatus, string page, string limit)
        {
            int p = Math.Max(1, int.TryParse(page, out int x) ? x : 1), l = int.TryParse(limit, out int y) && y > 0 ? y : 20;
            List<JObject> rows = Query("SELECT * FROM cloud_advance_order WHERE storeId=@p0 AND isDelete='0' AND (@p1 IS NULL OR @p1='' OR advanceNo LIKE '%'||@p1||'%' OR custName LIKE '%'||@p1||'%' OR custPhone LIKE '%'||@p1||'%')"
                + " AND (@p2 IS NULL OR @p2='' OR useStatus=@p2) AND (@p3 IS NULL OR @p3='' OR orderStatus=@p3) ORDER BY transDate DESC", storeId, search, useStatus, orderStatus).Rows.Cast<DataRow>()
                .Where(r => DateTime.TryParse(r[byStart ? "startTime" : "transDate"].ToString(), out DateTime t) && (from == null || t >= from) && (to == null || t <= to))
                .Select(r => JObject.Parse(r["body"].ToString())).ToList();
            return new JObject { ["code"] = "0", ["msg"] = "成功", ["current"] = p, ["pages"] = (rows.Count + l - 1) / l, ["size"] = l, ["total"] = rows.Count, ["records"] = new JArray(rows.Skip((p - 1) * l).Take(l)) };
        }

        private object AdvanceDetailPage(string storeId, string orderId, string search)
        {
            DataTable order = Query("SELECT body FROM cloud_advance_order WHERE storeId=@p0 AND id=@p1", storeId, orderId);
            List<JToken> lines = order.Rows.Count == 0 ? new List<JToken>() : (JObject.Parse(order.Rows[0]["body"].ToString())["details"] as JArray ?? new JArray())
                .Where(d => string.IsNullOrEmpty(search) || (d.Value<string>("itemCode") ?? "").Contains(search) || (d.Value<string>("itemName") ?? "").Contains(search)).ToList();
            return new JObject { ["code"] = "0", ["msg"] = "成功", ["current"] = 1, ["pages"] = 1, ["size"] = lines.Count, ["total"] = lines.Count, ["records"] = new JArray(lines) };
        }

        // The reservation list sends its range as the till's local milliseconds since 1970; the advance-order list as days.
        private static DateTime? FromMillis(string ms) => long.TryParse(ms, out long v) ? new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddMilliseconds(v).ToLocalTime() : (DateTime?)null;

        private static DateTime? Day(string text, bool end) => DateTime.TryParse(text, out DateTime d) ? (end ? d.Date.AddDays(1).AddTicks(-1) : d.Date) : (DateTime?)null;
        #endregion

        #region pay gateway
        // The scan-pay gateway that the SQB pay way calls (pay, query, refund): the body is signed as
        // MD5(body + terminal key) in the header "Authorization: <terminal_sn> <sign>"; the key is the
        // remark4 of the store's SQB pay configuration whose remark3 is that terminal.
        private object Upay(string action, string auth, string body)
        {
            string[] parts = (auth ?? "").Split(' ');
            JObject req = JObject.Parse(body);
            DataTable config = Query("SELECT * FROM wp_store_payconfig WHERE payType='SQB' AND status='1' AND remark3=@p0", req.Value<string>("terminal_sn"));
            if (parts.Length != 2 || config.Rows.Count == 0 || parts[0] != req.Value<string>("terminal_sn"))
                return UpayFail("400", "ILLEGAL_TERMINAL", "终端不存在");
            string sign = Md5(body + config.Rows[0]["remark4"]);
            if (!string.Equals(sign, parts[1], StringComparison.OrdinalIgnoreCase)) return UpayFail("400", "ILLEGAL_SIGN", "签名错误");
            string storeId = config.Rows[0]["storeId"].ToString(), client = req.Value<string>("client_sn");
            // An order is named by the gateway's sn where the request gives one, else by the till's client_sn.
            DataTable order = string.IsNullOrEmpty(req.Value<string>("sn")) ? Query("SELECT * FROM cloud_pay_order WHERE storeId=@p0 AND clientSn=@p1", storeId, client)
                : Query("SELECT * FROM cloud_pay_order WHERE storeId=@p0 AND sn=@p1", storeId, req.Value<string>("sn"));
            if (order.Rows.Count > 0) client = order.Rows[0]["clientSn"].ToString();
            if (action == "pay")
            {
                if (order.Rows.Count > 0) return UpayFail("400", "CLIENT_SN_CONFLICT", "订单号重复");
                long amount = long.Parse(req.Value<string>("total_amount"));
                string code = req.Value<string>("dynamic_id") ?? "";
                // A payer's code is 18 digits; no payer stands behind any other.
                if (code.Length != 18 || !code.All(char.IsDigit)) return UpayBiz("PAY_FAIL", "EP01", "付款码无效", null);
                string sn = DateTime.Now.ToString("yyyyMMddHHmmss") + new Random().Next(100000, 999999);
                Execute("INSERT INTO cloud_pay_order(sn,storeId,terminalSn,clientSn,totalAmount,refundAmount,dynamicId,status,createdTime) VALUES(@p0,@p1,@p2,@p3,@p4,0,@p5,'PAID',datetime('now','localtime'))",
                    sn, storeId, req.Value<string>("terminal_sn"), client, amount, code);
                Console.WriteLine("pay {0} {1} fen by {2}", client, amount, code);
                return UpayBiz("PAY_SUCCESS", null, null, OrderData(storeId, client));
            }
            if (order.Rows.Count == 0) return UpayBiz("FAIL", "UPAY_ORDER_NOT_EXISTS", "订单不存在", null);
            if (action == "query") return UpayBiz("SUCCESS", null, null, OrderData(storeId, client));
            if (action == "refund")
            {
                long refund = long.Parse(req.Value<string>("refund_amount")), paid = Convert.ToInt64(order.Rows[0]["totalAmount"]), before = Convert.ToInt64(order.Rows[0]["refundAmount"]);
                if (refund <= 0 || before + refund > paid) return UpayBiz("REFUND_ERROR", "UPAY_REFUND_INVALID_AMOUNT", "退款金额超过可退金额", null);
                Execute("UPDATE cloud_pay_order SET refundAmount=@p2, status=@p3 WHERE storeId=@p0 AND clientSn=@p1", storeId, client, before + refund, before + refund == paid ? "REFUNDED" : "PARTIAL_REFUNDED");
                Console.WriteLine("refund {0} {1} fen", client, refund);
                return UpayBiz("REFUND_SUCCESS", null, null, OrderData(storeId, client));
            }
            return UpayFail("404", "UNKNOWN_ACTION", "stand-in has no gateway action " + action);
        }

        private JObject OrderData(string storeId, string client)
        {
            DataRow o = Query("SELECT * FROM cloud_pay_order WHERE storeId=@p0 AND clientSn=@p1", storeId, client).Rows[0];
            return new JObject
            {
                ["sn"] = o["sn"].ToString(),
                ["client_sn"] = client,
                ["trade_no"] = o["sn"].ToString(),
                ["order_status"] = o["status"].ToString(),
                ["total_amount"] = o["totalAmount"].ToString(),
                ["refund_amount"] = o["refundAmount"].ToString(),
                ["finish_time"] = o["createdTime"].ToString()
            };
        }

        private static JObject UpayBiz(string result, string error, string message, JObject data) =>
            new JObject { ["result_code"] = "200", ["biz_response"] = new JObject { ["result_code"] = result, ["error_code"] = error, ["error_message"] = message, ["data"] = data } };

        private static JObject UpayFail(string code, string error, string message) => new JObject { ["result_code"] = code, ["error_code"] = error, ["error_message"] = message };
        #endregion

        #region voucher platforms
        // The platforms' vouchers of 代金券 (FrmDJQNew through CommCouponPayBLL): prepare (query), verify/consume, cancel, for
        // douyin, meituan, meituanl (美团零售) and kuaishou, from cloud_voucher (code, platform, title, amount in yuan, state
        // 0 live / 1 used, the order it was used for). Each platform answers in its own form; a refusal is code "1" with msg.
        private object Voucher(string route, JObject req)
        {
            string[] parts = route.Split('/');
            if (parts.Length != 2 || !new[] { "douyin", "meituan", "meituanl", "kuaishou" }.Contains(parts[0])) return null;
            string platform = parts[0], action = parts[1];
            bool dyks = platform == "douyin" || platform == "kuaishou";
            if (action == "prepare")
            {
                string code = dyks ? (string.IsNullOrEmpty(req.Value<string>("code")) ? req.Value<string>("encryptedCode") : req.Value<string>("code")) : req.Value<string>("couponCode");
                DataRow v = VoucherRow(platform, code);
                if (v == null) return Fail("1", "券码不存在");
                if (v["state"].ToString() != "0") return Fail("1", "券码已使用");
                int fen = (int)Math.Round(Convert.ToDecimal(v["amount"]) * 100);
                decimal yuan = Convert.ToDecimal(v["amount"]);
                DateTime end = DateTime.Today.AddDays(30);
                long endSeconds = (long)(end.ToUniversalTime() - new DateTime(1970, 1, 1)).TotalSeconds;
                string title = v["title"].ToString(), sku = platform + "-" + yuan.ToString("0.##");
                if (platform == "meituan")
                    return Ok(new JObject { ["couponCode"] = code, ["couponEndTime"] = end.ToString("yyyy-MM-dd"), ["count"] = "1", ["dealId"] = sku, ["dealTitle"] = title,
                        ["dealValue"] = yuan, ["dealPrice"] = yuan, ["couponBuyPrice"] = yuan, ["isVoucher"] = true });
                if (platform == "meituanl")
                    return Ok(new JObject { ["receiptCode"] = code, ["dealTitle"] = title, ["receiptEndDate"] = endSeconds.ToString(), ["bizType"] = "1", ["count"] = "1",
                        ["dealMarketPrice"] = yuan.ToString("0.00"), ["dealId"] = sku, ["dealValue"] = yuan, ["dealPrice"] = yuan });
                return Ok(new JObject
                {
                    ["verify_token"] = "VT" + code,
                    ["order_id"] = "PO" + code,
                    ["certificates"] = new JArray(new JObject
                    {
                        ["expire_time"] = platform == "kuaishou" ? (JToken)(endSeconds * 1000).ToString() : endSeconds,
                        ["encrypted_code"] = code,
                        ["sku"] = new JObject { ["sku_id"] = sku, ["product_id"] = sku, ["third_sku_id"] = "", ["title"] = title, ["groupon_type"] = 2, ["market_price"] = fen },
                        ["amount"] = new JObject { ["pay_amount"] = fen }
                    })
                });
            }
            if (action == "verify" || action == "consume")
            {
                List<string> codes = dyks ? req["encryptedCodes"].Select(c => c.ToString()).ToList() : new List<string> { req.Value<string>("couponCode") };
                string order = platform == "meituan" ? req.Value<string>("eId") : req.Value<string>("orderId");
                List<DataRow> rows = codes.Select(c => VoucherRow(platform, c)).ToList();
                if (rows.Any(r => r == null)) return Fail("1", "券码不存在");
                if (rows.Any(r => r["state"].ToString() != "0")) return Fail("1", "券码已使用");
                JArray done = new JArray();
                foreach (DataRow r in rows)
                {
                    string code = r["code"].ToString(), verifyId = Guid.NewGuid().ToString("N");
                    Execute("UPDATE cloud_voucher SET state='1', orderId=@p2, verifyId=@p3, usedTime=datetime('now','localtime') WHERE platform=@p0 AND code=@p1", platform, code, order ?? "", verifyId);
                    Console.WriteLine("voucher {0} {1} used for {2}", platform, code, order);
                    done.Add(platform == "meituanl" ? new JObject { ["receiptCode"] = code, ["dealTitle"] = r["title"].ToString(), ["dealId"] = platform + "-" + Convert.ToDecimal(r["amount"]).ToString("0.##"), ["dealPrice"] = Convert.ToDecimal(r["amount"]).ToString("0.00") }
                        : new JObject { ["result"] = "0", ["code"] = code, ["origin_code"] = code, ["verify_id"] = verifyId, ["certificate_id"] = code, ["order_id"] = order });
                }
                if (platform == "douyin") return Ok(done);
                if (platform == "kuaishou") return Ok(new JObject { ["verify_results"] = done });
                if (platform == "meituanl") return Ok(new JObject { ["result"] = done });
                return Ok(new JObject { ["couponCodes"] = new JArray(codes), ["dealTitle"] = rows[0]["title"].ToString() });
            }
            if (action == "cancel" || action == "cancelCoupon")
            {
                // 抖音/快手 name the use by its verify id; 美团 by the code.
                DataRow v = dyks ? Query("SELECT * FROM cloud_voucher WHERE platform=@p0 AND verifyId=@p1", platform, req.Value<string>("verifyId") ?? "").Rows.Cast<DataRow>().FirstOrDefault()
                    : VoucherRow(platform, req.Value<string>("couponCode"));
                if (v == null || v["state"].ToString() != "1") return Fail("1", "没有可撤销的核销记录");
                Execute("UPDATE cloud_voucher SET state='0', orderId=NULL, verifyId=NULL, usedTime=NULL WHERE platform=@p0 AND code=@p1", platform, v["code"].ToString());
                Console.WriteLine("voucher {0} {1} returned", platform, v["code"]);
                if (platform == "douyin") return Ok(new JObject { ["error_code"] = "0", ["description"] = "撤销成功" });
                if (platform == "meituan") return Ok(new JObject { ["result"] = "0", ["message"] = "撤销成功" });
                if (platform == "meituanl") return Ok(new JArray(new JObject { ["receipt_code"] = v["code"].ToString(), ["deal_title"] = v["title"].ToString(), ["deal_id"] = req.Value<string>("deal_id") }));
                return Ok(null);
            }
            return null;
        }

        private DataRow VoucherRow(string platform, string code) =>
            Query("SELECT * FROM cloud_voucher WHERE platform=@p0 AND code=@p1", platform, (code ?? "").Trim()).Rows.Cast<DataRow>().FirstOrDefault();
        #endregion

        #region helpers
        private static string Token(HttpListenerRequest request)
        {
            string auth = request.Headers["Authorization"] ?? "";
            return auth.StartsWith("Bearer ") ? auth.Substring(7).Trim() : auth;
        }

        private string StoreOf(HttpListenerRequest request)
        {
            lock (tokens) return tokens.TryGetValue(Token(request), out string storeId) ? storeId : null;
        }

        private static string Md5(string text)
        {
            using (System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create())
                return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(text)).Select(b => b.ToString("x2")));
        }

        private static JObject Ok(object data) => new JObject { ["code"] = "0", ["msg"] = "成功", ["success"] = true, ["data"] = data == null ? null : JToken.FromObject(data) };

        private static JObject Fail(string code, string msg, string errorCode = null) => new JObject { ["code"] = code, ["msg"] = msg, ["errorCode"] = errorCode ?? code, ["success"] = false, ["data"] = null };

        private SQLiteConnection Open()
        {
            SQLiteConnection conn = new SQLiteConnection(connection);
            conn.Open();
            return conn;
        }

        private DataTable Query(string sql, params object[] values)
        {
            using (SQLiteConnection conn = Open())
            using (SQLiteCommand cmd = new SQLiteCommand(sql, conn))
            {
                for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@p" + i, values[i]);
                DataTable table = new DataTable();
                new SQLiteDataAdapter(cmd).Fill(table);
                return table;
            }
        }

        private void Execute(string sql, params object[] values)
        {
            using (SQLiteConnection conn = Open())
            using (SQLiteCommand cmd = new SQLiteCommand(sql, conn))
            {
                for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@p" + i, values[i]);
                cmd.ExecuteNonQuery();
            }
        }
        #endregion
    }
}
