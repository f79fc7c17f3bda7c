/*
 * Drives the POS's More menu, settings window, printer, label and key screens, staff list and item
 * sales report the way a cashier would: each test builds the form, usually shows it, and calls its
 * private handlers through reflection. The constructor loads the store, base parameters, colour
 * and login staff onto the shared SysConfig singleton, and the screens read them from there. Any
 * test that changes that singleton or an INI value saves the old value first and puts it back in a
 * finally block. A WinForms Timer polls Application.OpenForms every 100 ms and dismisses message
 * boxes, so a handler that opens a modal box returns instead of waiting for a click.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.MainMenu;
using DrasaRia.ReportUI;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManageUI;
using DrasaRia.TData;
using Xunit;

namespace DrasaRia.Tests
{
    /// <summary>The More menu (更多), the settings window and the back-office screens, as they run under Mono.</summary>
    [Collection("Pos")]
    public class MoreMenuJobTests
    {
        /// <summary>
        /// By the time this runs, the "Pos" collection fixture has copied the data files and
        /// prepared the databases that these lookups read.
        /// </summary>
        public MoreMenuJobTests(PosFixture pos)
        {
            // What the login and FrmMain set before the menu opens: the store, the base parameters, the colour, the staff.
            SysConfig.GetInstance().G_StoreInfo = StoreBLL.GetInstance().GetSysStore();
            // The base parameters come from whatever SysINIData the singleton holds at this point.
            SysConfig.GetInstance().G_BaseParamConfig = CommonParamBLL.GetInstance().GetModel(SysConfig.GetInstance().SysINIData).baseParamConfig;
            SysConfig.GetInstance().ColorStr = "86,152,87";
            // Staff 1001 is the login staff unless a test replaces it; the staff-list test also
            // looks this code up as the built-in account.
            SysConfig.GetInstance().G_LoginStaff = StaffBLL.GetInstance().GetModelByStaffCode("1001");
        }

        /// <summary>
        /// Reads a non-public instance field by name. GetField returns null for an unknown name, so
        /// a misspelt name fails with NullReferenceException, and a wrong T fails the cast. Private
        /// fields declared on a base class are not found, because GetField does not search base
        /// types for private members.
        /// </summary>
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        /// <summary>
        /// Thirty captions are expected, and the test checks both that the count matches and that
        /// each caption's Tag parses to the listed Authorize value.
        /// </summary>
        [Fact]
        public void EveryMoreMenuTileRunsTheEntryItsCaptionNames()
        {
            // FrmOtherFunNew.BoxClick switches on the tile's Tag; the caption is the name of that case.
            var expected = new Dictionary<string, BaseForm.Authorize>
            {
                { "订单管理", BaseForm.Authorize.AllBillsManage }, { "现金收支", BaseForm.Authorize.InComeExpenditure },
                { "预约管理", BaseForm.Authorize.AdvanceManage }, { "礼券销售", BaseForm.Authorize.CouponSalesManage },
                { "充值卡充值", BaseForm.Authorize.PreCard }, { "促销管理", BaseForm.Authorize.IsPromotion },
                { "库存查询", BaseForm.Authorize.StockQuery }, { "盘点", BaseForm.Authorize.StockTake },
                { "进货", BaseForm.Authorize.PurchaseGoods }, { "调拨", BaseForm.Authorize.TransferCargo },
                { "订货", BaseForm.Authorize.OrderGoods }, { "报损", BaseForm.Authorize.BadDebt },
                { "货流通知", BaseForm.Authorize.GoodsDispose }, { "标签打印", BaseForm.Authorize.LabelPrinting },
                { "预包装", BaseForm.Authorize.Prepackaging }, { "条码传秤", BaseForm.Authorize.BarCode },
                { "商品管理", BaseForm.Authorize.EditItems }, { "生产", BaseForm.Authorize.Production },
                { "参数设置", BaseForm.Authorize.ParamSet }, { "数据传输", BaseForm.Authorize.DataSwap },
                { "数据清理", BaseForm.Authorize.DataClear }, { "商品调价", BaseForm.Authorize.ModifyPrice },
                { "快捷键设置", BaseForm.Authorize.Shortcut }, { "练习模式", BaseForm.Authorize.POSPractice },
                { "厨打设置", BaseForm.Authorize.CookPrint }, { "智能识别", BaseForm.Authorize.IntellectSetting },
                { "核券", BaseForm.Authorize.consume }, { "AI检测", BaseForm.Authorize.AIDetection },
                { "视频监控", BaseForm.Authorize.VideoMonitor }, { "查余额", BaseForm.Authorize.QueryCard },
            };
            using (var menu = new FrmOtherFunNew())
            {
                // Tiles may sit inside panels, so the whole control tree is searched; only labels
                // whose name starts with lbl_ count as captions.
                List<Label> captions = AllControls(menu).OfType<Label>().Where(l => l.Name.StartsWith("lbl_")).ToList();
                // A tile added to or removed from the menu without a matching dictionary entry
                // fails here, before any Tag is compared.
                Assert.Equal(expected.Count, captions.Count);
                foreach (Label caption in captions)
                {
                    // Substring(4) drops "lbl_", so lbl_X pairs with pic_X. Single fails unless
                    // exactly one such picture box exists anywhere in the tree.
                    var tile = (PictureBox)menu.Controls.Find("pic_" + caption.Name.Substring(4), true).Single();
                    // Caption and picture carry the same Tag, so a click on either reaches the
                    // same case.
                    Assert.Equal(tile.Tag, caption.Tag);
                    // A caption missing from the dictionary throws KeyNotFoundException, and a
                    // non-numeric Tag throws FormatException. Both fail the test.
                    Assert.Equal(expected[caption.Text], (BaseForm.Authorize)int.Parse(caption.Tag.ToString()));
                }
            }
        }

        /// <summary>
        /// Yields depth-first, each control before its children. Because it is lazy, it recurses
        /// only as deep as the controls are nested.
        /// </summary>
        private static IEnumerable<Control> AllControls(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control child in AllControls(c)) yield return child;
            }
        }

        [Fact]
        public void SettingsWindowHostsItsPagesInTheRightPane()
        {
            // Show raises Load, which already puts one basic page into the right pane.
            using (var settings = new FrmParamUI())
            {
                // Load opens the basic page (LoadFrmUI); the basic entry opens a page the same way.
                settings.Show();
                // The handler is called with a null sender, so it must not depend on it.
                typeof(FrmParamUI).GetMethod("btnBasicSetting_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(settings, new object[] { null, EventArgs.Empty });
                Control pane = Field<SplitContainer>(settings, "splitContainer1").Panel2;
                // Two embedded basic pages are expected: one from Load and one from the click.
                // TopLevel false means each is hosted inside the pane, not opened as its own
                // window.
                Assert.Equal(2, pane.Controls.OfType<FrmBasicSettingUI>().Count(f => !f.TopLevel));
                Assert.All(pane.Controls.OfType<Form>(), f => Assert.True(f.Visible));
                settings.Close();
            }
        }

        /// <summary>
        /// In WinForms, checking a RadioButton clears the other radio buttons in the same
        /// container. The two choices therefore hold together only if they sit in separate
        /// containers.
        /// </summary>
        [Fact]
        public void KitchenPrinterTakesItsBeepAndAutoCutChoicesApart()
        {
            using (var form = new FrmAddCookPrint("K"))
            {
                form.Show();
                // 蜂鸣器 不响, then 自动切纸 不切: the second choice leaves the first as it was.
                RadioButton beepNo = Field<RadioButton>(form, "rdbBeepEnableNo"), cutNo = Field<RadioButton>(form, "rdbAutoCutNo");
                // Beep "no" is checked first, so the next line can show whether checking the cut
                // choice cleared it.
                beepNo.Checked = true;
                cutNo.Checked = true;
                Assert.True(beepNo.Checked);
                Assert.True(cutNo.Checked);
                form.Close();
            }
        }

        [Fact]
        public void BasicSettingsTakeABillDayAndQuantityOfTen()
        {
            using (var basic = new FrmBasicSettingUI())
            {
                // After a typed 1, the 0 of 10 goes into 单据天数 and 单据数量.
                foreach (string box in new[] { "txtBillDay", "txtBillQty" })
                {
                    // The KeyPress handler sees the text as it was before the key, here "1".
                    // Letting '0' through makes the value 10.
                    Field<TextBox>(basic, box).Text = "1";
                    var key = new KeyPressEventArgs('0');
                    // Called directly with a null sender, so the handler has to judge the key from
                    // the text box field.
                    typeof(FrmBasicSettingUI).GetMethod(box + "_KeyPress", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(basic, new object[] { null, key });
                    // Handled false means the key goes into the box; true would drop it. The box
                    // name labels any failure.
                    Assert.False(key.Handled, box);
                }
            }
        }

        [Fact]
        public void BasicCheckoutSaveRefusedForWantOfTheSettingsRightWritesNothing()
        {
            // The login staff and the INI value are saved first so the finally block can restore
            // them.
            var admin = SysConfig.GetInstance().G_LoginStaff;
            string saved = INIFile.GetInstance().IniReadValue("POS", INIType.DisOrderPay.ToString());
            try
            {
                // A staff without 系统设置 turns 单按钮结算 on, saves, and declines to ask an administrator.
                SysConfig.GetInstance().G_LoginStaff = new DrasaRia.SysManage.Entity.StaffMaster { Id = "9001", StaffCode = "9001", StaffName = "测试员" };
                // Starting from "0" means any write of the checked box would show up as a changed
                // value.
                INIFile.GetInstance().IniWriteValue("POS", INIType.DisOrderPay, "0");
                using (var basic = new FrmBasicSettingUI())
                using (var timer = new Timer { Interval = 100 })
                {
                    // Answers No to the confirm box, declining to ask an administrator, and closes
                    // plain message boxes. Setting DialogResult on a modally shown form closes it.
                    timer.Tick += (s, e) => Application.OpenForms.OfType<DrasaRia.TControl.FrmMsgBox>().ToList().ForEach(box =>
                    {
                        if (box is DrasaRia.TControl.FrmConfirmMsgBox) box.DialogResult = DialogResult.No; else box.Close();
                    });
                    // The timer starts before the handler, which blocks inside a modal box. The
                    // timer ticks through the message loop that the modal box runs.
                    timer.Start();
                    Field<CheckBox>(basic, "ckbDisOrderPay").Checked = true;
                    typeof(FrmBasicSettingUI).GetMethod("btnSaveBase_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(basic, new object[] { null, EventArgs.Empty });
                }
                // "0" is still there, so the refused save wrote nothing.
                Assert.Equal("0", INIFile.GetInstance().IniReadValue("POS", INIType.DisOrderPay.ToString()));
            }
            finally
            {
                SysConfig.GetInstance().G_LoginStaff = admin;
                INIFile.GetInstance().IniWriteValue("POS", INIType.DisOrderPay, saved);
            }
        }

        [Fact]
        public void PrinterGlobalSaveFromTheSalesTemplateKeepsTheTakeoutCopyCount()
        {
            SysConfig cfg = SysConfig.GetInstance();
            cfg.SysINIData = INIFile.GetInstance().GetSysINIData();   // as the login reads them
            cfg.SysINITwoData = INIFileTwo.GetInstance().GetSysINITwoData();
            // This config is written back through SavePrinterSetting at the end, along with the
            // singleton's copy.
            var before = CommonParamBLL.GetInstance().GetModel(cfg.SysINIData).printerConfig;
            cfg.G_PrintSettingConfig = CommonParamBLL.GetInstance().GetModel(cfg.SysINIData).printerConfig;
            string saved = INIFile.GetInstance().IniReadValue("POS", INIType.WMPrintNum.ToString());
            try
            {
                // 小票设置 (FrmParamUI opens it with 0): 外卖 saved with 3 copies, then 保存全局设置 with 销售 chosen.
                INIFile.GetInstance().IniWriteValue("POS", INIType.WMPrintNum, "3");
                // The INI file and the in-memory SysINIData both get 3, so the takeout count
                // agrees in both places before the save.
                cfg.SysINIData.WMPrintNum = "3";
                // 0 is the value FrmParamUI passes, and it selects the sales template.
                using (var printer = new FrmPrinterSetting(0))
                using (var timer = new Timer { Interval = 100 })
                {
                    timer.Tick += (s, e) => Application.OpenForms.OfType<DrasaRia.TControl.FrmMsgBox>().ToList().ForEach(box => box.Close());
                    timer.Start();
                    printer.Show();
                    // A sales count of 1 differs from the takeout 3, so the assertion can tell
                    // whether one overwrote the other.
                    Field<TextBox>(printer, "textSalesCpys").Text = "1";
                    typeof(FrmPrinterSetting).GetMethod("btnSaveGlobalSetting_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(printer, new object[] { null, EventArgs.Empty });
                    printer.Close();
                }
                // The takeout count must still be 3 after the global save from the sales template.
                Assert.Equal("3", INIFile.GetInstance().IniReadValue("POS", INIType.WMPrintNum.ToString()));
            }
            finally
            {
                // The INI value, SysINIData, stored printer settings and the singleton's config
                // are all restored, in case the save changed any of them.
                INIFile.GetInstance().IniWriteValue("POS", INIType.WMPrintNum, saved);
                cfg.SysINIData.WMPrintNum = saved;
                PrinterSettingBLL.GetInstance().SavePrinterSetting(before);
                cfg.G_PrintSettingConfig = before;
            }
        }

        [Fact]
        public void PrinterTestPageWithTheDefaultChineseFooterPrints()
        {
            SysConfig cfg = SysConfig.GetInstance();
            cfg.SysINIData = INIFile.GetInstance().GetSysINIData();   // as the login reads them
            cfg.SysINITwoData = INIFileTwo.GetInstance().GetSysINITwoData();
            var before = cfg.G_PrintSettingConfig;
            try
            {
                // 打印测试页 of the sales template S0 (footer 谢谢惠顾,欢迎再次光临!), one copy as 交班设置 may set.
                cfg.G_PrintSettingConfig = CommonParamBLL.GetInstance().GetModel(cfg.SysINIData).printerConfig;
                // One copy, as the existing comment gives for 交班设置.
                cfg.G_PrintSettingConfig.PrintHOTickerNum = 1;
                DrasaRia.Device.Printer.PTemplateManager.GetInstance().InitTemplate(new[] { "S0", "H0", "C0", "B0" });   // as the login loads them
                using (var printer = new FrmPrinterSetting(0))
                using (var timer = new Timer { Interval = 100 })
                {
                    timer.Tick += (s, e) => Application.OpenForms.OfType<DrasaRia.TControl.FrmMsgBox>().ToList().ForEach(box => box.Close());
                    timer.Start();
                    printer.Show();
                    // Record.Exception returns null only if the handler ran through. Reflection
                    // wraps a thrown exception in TargetInvocationException, which still counts as
                    // a failure.
                    Assert.Null(Record.Exception(() => typeof(FrmPrinterSetting).GetMethod("btnTestPrint_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(printer, new object[] { null, EventArgs.Empty })));
                    printer.Close();
                }
            }
            finally
            {
                // Only the printer config is put back; SysINIData and SysINITwoData keep the
                // values just read from file.
                cfg.G_PrintSettingConfig = before;
            }
        }

        [Fact]
        public void LabelPrintingKeepsTheClickedPrintTypeAndChecksTheCopyCountOfEveryChosenRow()
        {
            SysConfig.GetInstance().SysINIData = INIFile.GetInstance().GetSysINIData();   // as the login reads them
            SysConfig.GetInstance().SysINITwoData = INIFileTwo.GetInstance().GetSysINITwoData();
            string saved = INIFile.GetInstance().IniReadValue("POS", INIType.Print_LabelOrTag.ToString());
            try
            {
                using (var labels = new FrmPrintItem())
                using (var timer = new Timer { Interval = 100 })
                {
                    // Closes at most one message box per 100 ms tick.
                    timer.Tick += (s, e) => Application.OpenForms.OfType<DrasaRia.TControl.FrmMsgBox>().FirstOrDefault()?.Close();
                    timer.Start();
                    labels.Show();
                    // 标签 clicked while it is the chosen type stays chosen, and so saved.
                    var label = Field<RadioButton>(labels, "rdoLabel");
                    // PerformClick on the radio button that is already checked must not uncheck
                    // it.
                    label.PerformClick();
                    Assert.True(label.Checked);
                    // The label choice is stored in the INI as the text "true".
                    Assert.Equal("true", INIFile.GetInstance().IniReadValue("POS", INIType.Print_LabelOrTag.ToString()));

                    // More rows chosen than the item list shows: the last one's copy count 0 is refused too.
                    int listed = Field<DataGridView>(labels, "dataGridView1").Rows.Count;
                    // listed + 1 items are chosen, with ids 90000, 90001 and so on. The last
                    // chosen row's index therefore equals listed, one past the last row of the
                    // item list.
                    labels.SelectBind(Enumerable.Range(0, listed + 1).Select(i => new ItemMaster { Id = "9000" + i, ItemCode = "9000" + i, ItemName = "测试" + i, PrintCount = 1 }).ToList());
                    var chosen = Field<DataGridView>(labels, "dgvSelectItem");
                    // DataGridViewCellValidatingEventArgs has no public constructor, so the
                    // non-public one is called with the column index, the row index and the
                    // formatted value "0".
                    var edit = (DataGridViewCellValidatingEventArgs)Activator.CreateInstance(typeof(DataGridViewCellValidatingEventArgs), BindingFlags.Instance | BindingFlags.NonPublic,
                        null, new object[] { chosen.Columns["PrintCount"].Index, listed, "0" }, null);
                    typeof(FrmPrintItem).GetMethod("dgvSelectItem_CellValidating", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(labels, new object[] { chosen, edit });
                    // Cancel true means a copy count of 0 was refused for that last row, so the
                    // cell stays in edit.
                    Assert.True(edit.Cancel);
                    labels.Close();
                }
            }
            finally
            {
                INIFile.GetInstance().IniWriteValue("POS", INIType.Print_LabelOrTag, saved);
            }
        }

        [Fact]
        public void LabelTemplateRestoreThatReachesNoTemplateServerKeepsTheTemplate()
        {
            // 标签设计2's 还原, confirmed; no template server answers here.
            string path = Utility.GetReportTemplatePath() + "还原测试.grf";
            // CreateDirectory does nothing if the folder already exists.
            System.IO.Directory.CreateDirectory(Utility.GetReportTemplatePath());
            // WriteAllText replaces any copy left by an earlier run, and "edited" marks the
            // content that must survive.
            System.IO.File.WriteAllText(path, "edited");
            var shown = new List<string>();
            using (var design = new FrmTagLabelSetting())
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) => Application.OpenForms.OfType<DrasaRia.TControl.FrmMsgBox>().ToList().ForEach(box =>
                {
                    // Each message's text is taken from its lblContent label before the box is
                    // answered.
                    shown.Add(box.Controls.Find("lblContent", true)[0].Text);
                    // Yes confirms the restore; plain message boxes are closed.
                    if (box is DrasaRia.TControl.FrmConfirmMsgBox) box.DialogResult = DialogResult.Yes; else box.Close();
                });
                timer.Start();
                // Sets the private FileNames so the restore targets the test file.
                typeof(FrmTagLabelSetting).GetField("FileNames", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(design, "还原测试.grf");
                typeof(FrmTagLabelSetting).GetMethod("btnReduction_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(design, new object[] { null, EventArgs.Empty });
            }
            // Only the last message is checked, and it must start with the failure text.
            Assert.StartsWith("模板还原失败", shown.Last());
            // The file still holds "edited", so the failed restore left the template untouched.
            Assert.Equal("edited", System.IO.File.ReadAllText(path));
            System.IO.File.Delete(path);
        }

        [Fact]
        public void AnotherStaffCannotChangeTheBuiltInAccountsCardOrDrawerPassword()
        {
            var admin = SysConfig.GetInstance().G_LoginStaff;
            var opened = new List<string>();
            try
            {
                // The acting staff is 9001, which is not the built-in account 1001.
                SysConfig.GetInstance().G_LoginStaff = new DrasaRia.SysManage.Entity.StaffMaster { Id = "9001", StaffCode = "9001", StaffName = "测试员" };
                using (var staff = new FrmStaffList())
                using (var timer = new Timer { Interval = 100 })
                {
                    // Each window that opens is noted and closed, as the cashier closes it.
                    timer.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f is DrasaRia.TControl.FrmMsgBox || f is FrmStaffEditIcPass || f is FrmStaffQXPass).ToList()
                        .ForEach(f => { opened.Add(f.GetType().Name); f.Close(); });
                    // Each matching window is recorded by type name and closed on the next tick.
                    // The assertion then shows which windows opened, in order.
                    timer.Start();
                    staff.Show();
                    var grid = Field<DataGridView>(staff, "tDgvStaff");
                    // Finds 1001's row in the list behind the grid's binding source. FindIndex
                    // returns -1 if that staff is missing.
                    int row = ((List<DrasaRia.SysManage.Entity.StaffMaster>)Field<BindingSource>(staff, "bsStaff").DataSource).FindIndex(p => p.StaffCode == "1001");
                    // Clicks the card password cell, then the drawer password cell, of that row.
                    foreach (string cell in new[] { "icPass", "qxPass" })
                        typeof(FrmStaffList).GetMethod("tDgvStaff_CellClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(staff, new object[] { grid, new DataGridViewCellEventArgs(grid.Columns[cell].Index, row) });
                    staff.Close();
                }
            }
            finally
            {
                // The login staff is restored before the assertion runs, so a failure cannot leave
                // 9001 logged in.
                SysConfig.GetInstance().G_LoginStaff = admin;
            }
            // Both are refused with the message; neither password window opens.
            Assert.Equal(new[] { "FrmMsgBox", "FrmMsgBox" }, opened);
        }

        [Fact]
        public void KeyScreenRecordsACtrlKeyUnderTheValueTheTillLooksUp()
        {
            using (var keys = new FrmShortKeyNew())
            {
                // Any key box works for this check, so the first text box in pnl1 is used.
                TextBox box = Field<Panel>(keys, "pnl1").Controls.OfType<TextBox>().First();
                keys.ActiveControl = box;
                // FrmMain_KeyDown looks a binding up as "17" (Ctrl) followed by the key code.
                keys.tbox_KeyDown(box, new KeyEventArgs(Keys.Control | Keys.K));
                // The box shows the readable form of the combination.
                Assert.Equal("Ctrl+K", box.Text);
                // The name is "17" followed by the key code: Keys.K is 75, giving "1775".
                Assert.Equal("1775", box.Name);
            }
        }

        // 快捷键 on a till with no keys saved: a key changed in its box, then 重置 shows the factory key again; the change
        // was made on the defaults themselves, so 重置 showed the changed key.
        [Fact]
        public void KeyScreenResetAfterAnEditShowsTheFactoryKey()
        {
            var cfg = SysConfig.GetInstance();
            string saved = cfg.SysINIData.SetCustomKeys;
            var loaded = cfg.lstCustomKeys;
            // Null SetCustomKeys stands for a till with no keys saved.
            cfg.SysINIData.SetCustomKeys = null;
            try
            {
                using (var keys = new FrmShortKeyNew())
                {
                    // What the screen's Shown runs.
                    keys.oriCustomKeysBind();
                    keys.getSetCustomKeys();
                    keys.CustomNewKeysBind();
                    keys.CustomKeysValueBind(keys.lstNewCustomKeys);
                    // The single box tagged "NoCode", whose factory key the assertion expects to
                    // be F2.
                    TextBox box = Field<Panel>(keys, "pnl1").Controls.OfType<TextBox>().Single(p => (string)p.Tag == "NoCode");
                    keys.ActiveControl = box;
                    keys.tbox_KeyDown(box, new KeyEventArgs(Keys.Control | Keys.K));
                    // tbox_KeyDating is called the way a leaving box triggers it, so the Ctrl+K
                    // change is committed into the list.
                    keys.tbox_KeyDating(box, new System.ComponentModel.CancelEventArgs());
                    keys.CustomKeysValueBind(keys.lstOrgCustomKeys); // 重置
                    // F2 coming back shows the edit reached lstNewCustomKeys only, leaving
                    // lstOrgCustomKeys as first loaded.
                    Assert.Equal("F2", box.Text);
                }
            }
            finally
            {
                // Both the saved key string and the loaded key list are restored.
                cfg.SysINIData.SetCustomKeys = saved;
                cfg.lstCustomKeys = loaded;
            }
        }

        [Fact]
        public void ItemSalesReportGridShowsTheRowsOfTheQuery()
        {
            // Both times are taken when the test runs, so the sale falls within today.
            string day = DateTime.Now.ToString("yyyy-MM-dd"), now = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            var item = new ItemMaster { Id = Utils.GuidToStringID(), ItemCode = "MM0001", ItemName = "MM", FullName = "MM", PYCode = "MM", StoreId = "1", Status = "0", RetailPrice = 6m, PurchasePrice = 2m, ItemType = "N", CreatedTime = now };
            // Ticks in SalesNo keeps the sale number distinct on each run.
            var head = new SalesHMaster { Id = Utils.GuidToStringID(), SalesNo = "MM" + DateTime.Now.Ticks, StoreId = "1", SalesDate = day, SalesTime = now, CreatedTime = now, SalesAmt = 12m, RetailAmt = 12m, SalesQty = 2m, SalesType = "1" };
            var line = new SalesDetailMaster { id = Utils.GuidToStringID(), SalesId = head.Id, SalesNo = head.SalesNo, ItemId = item.Id, ItemCode = item.ItemCode, ItemName = item.ItemName, StoreId = "1", SalesQty = 2m, SalesPrice = 6m, SalesAmt = 12m, CostPrice = 2m, SalesDate = day, CreatedTime = now };
            // The item, sale head and sale line are inserted in one transaction, so the report
            // sees all three rows or none.
            SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(new List<DBSQLCommand> { ItemBLL.getInstance().Add(item), SalesHBLL.GetInstance().Add(head), SalesDetailBLL.GetInstance().Add(line) });
            using (var report = new FrmItemSaleList())
            {
                report.Show();
                Field<Control>(report, "txtNameOrCode").Text = "MM0001";   // the user's search for the item
                // LoadData runs the query with the search text set above.
                report.LoadData();
                var grid = Field<DataGridView>(report, "dgvSalesDetailList");
                // Reading the cells is what the grid does when it paints them.
                DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().Single(r => "MM0001".Equals(r.Cells["itemCodeDataGridViewTextBoxColumn"].Value));
                // Two units were sold, as inserted on the sale line.
                Assert.Equal(2m, Convert.ToDecimal(row.Cells["SalesQty"].Value));
                // Reads every cell's Value; a column whose value cannot be produced throws here
                // rather than when the grid is painted.
                Assert.All(grid.Rows.Cast<DataGridViewRow>().SelectMany(r => r.Cells.Cast<DataGridViewCell>()), c => Assert.Null(Record.Exception(() => c.Value)));
                report.Close();
            }
        }
    }
}
