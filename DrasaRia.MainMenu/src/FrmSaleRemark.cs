/*
 * Shows a remark dialog for one sale item or, when built with fullOrder true, for the whole order,
 * and returns the typed text through Remark and any scanned card through IdentityObj. Load reads
 * the title colour, the quick-mode flag and a comma-separated preset list from config into
 * LstRemark. Shown then calls LoadSalesRemark, which builds tableCenter as preset buttons: either
 * all presets in a six-column grid, or ten at a time with paging and F1–F10 keys when quick mode
 * is on. Clicking a preset toggles its text plus ";" in txtRemark. Changing the mode switch saves
 * it to the INI file and closes the form; the new mode only applies when the dialog is opened
 * again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.Device;
using DrasaRia.TControl;
using DrasaRia.TData;

namespace DrasaRia.MainMenu
{
    public partial class FrmSaleRemark : Form
    {
        /// <summary>
        /// 快捷备注集合
        /// </summary>
        List<SalesRemark> LstRemark { get; set; } = new List<SalesRemark>();
        //第几页
        int nPageIndex = 1;
        //每一页显示数量
        int nPageSize = 10;
        //总页数
        int nPageTtlSize { get; set; } = 1;

        /// <summary>
        /// 证件阅读备注
        /// </summary>
        public string IdentityRemark { get; set; }
        /// <summary>
        /// 实名阅读赋值
        /// </summary>
        public IdentityCard IdentityObj { get; set; }
        /// <summary>
        /// 是否是整单备注
        /// </summary>
        bool FullOrder { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }
        /// <summary>
        /// 切换备注显示模式
        /// </summary>
        bool RemarkSwitch { get; set; }

        /// <summary>
        /// FullOrder must be set here, before Load runs, because Load and LoadSalesRemark both
        /// branch on it for limits, titles, sizes and the identity row.
        /// </summary>
        public FrmSaleRemark(bool fullOrder = false)
        {
            InitializeComponent();
            FullOrder = fullOrder;
            // Load and Shown are wired here rather than in the designer; Load fills LstRemark and
            // Shown builds buttons from it, so that order must hold.
            Load += FrmSaleRemarkLoad;
            Shown += FrmSaleRemarkShown;
            if (FullOrder)
            {
                this.Size = new System.Drawing.Size(906, 592);
            }
        }

        void FrmSaleRemarkLoad(object sender, EventArgs e)
        {
            // Hides the 50px identity row by default; it is reopened only for a full-order remark
            // when identity reading is enabled.
            tableBody.RowStyles[0].Height = 0;
            this.BackColor = Color.White;
            string[] strs = SysConfig.GetInstance().ColorStr.Split(',');
            // ColorStr is read as "r,g,b"; a sum of zero, such as "0,0,0", marks the black theme,
            // which swaps the title colour for dark grey 66,66,66.
            SysConfig.GetInstance().isBlack = DataParse.GetInt(strs[0]) + DataParse.GetInt(strs[1]) + DataParse.GetInt(strs[2]) == 0 ? true : false;
            Color bColor = SysConfig.GetInstance().isBlack ? Color.FromArgb(66, 66, 66) : Color.FromArgb(DataParse.GetInt(strs[0]), DataParse.GetInt(strs[1]), DataParse.GetInt(strs[2]));
            PanelTitle.BackColor = bColor;

            //获取备注快捷模式
            string value = INIFile.GetInstance().IniReadValue("POS", INIType.RemarkSwitch.ToString());

            // A missing or empty key and "0" mean normal mode; any other stored value turns quick
            // (paged) mode on.
            RemarkSwitch = string.IsNullOrEmpty(value) ? false : (value.Equals("0") ? false : true);

            // The handler is detached while Checked is set from config so that loading the stored
            // state does not trigger the confirm dialog in BtnSwitchChanged.
            BtnSwitch.CheckedChanged -= BtnSwitchChanged;
            BtnSwitch.Checked = RemarkSwitch;
            BtnSwitch.CheckedChanged += BtnSwitchChanged;

            string remark = SysConfig.GetInstance().G_BaseParamConfig.BaseSleRemark ?? "";
            // Overrides the designer's limit of 200: 48 typed characters for an item remark, 198
            // for a whole-order remark.
            txtRemark.MaxLength = 48;
            if (FullOrder)
            {
                txtRemark.MaxLength = 198;
                lblTitle.Text = "整单备注";
                remark = SysConfig.GetInstance().G_BaseParamConfig.BaseTtlRemark ?? "";
                if (SysConfig.GetInstance().SysINIData.OpenIdentity)
                {
                    tableBody.RowStyles[0].Height = 50;

                    UCIdentitys.GetIdentityCard = GetIdentityCard;
                    // Removing before adding keeps a single subscription if this code runs more
                    // than once on the same control.
                    UCIdentitys.ReadIdentity -= ReadIdentity;
                    UCIdentitys.ReadIdentity += ReadIdentity;
                }
            }
            if (!string.IsNullOrEmpty(remark))
            {
                // Full-width commas are normalised so both separators split, e.g. "加冰，少糖,,去辣"
                // gives three presets with LineNo 1, 2, 3.
                remark = remark.Replace("，", ",");
                List<string> remarkArr = remark.Split(',').ToList();
                // Empty entries are dropped before numbering, so LineNo stays gap-free; BindRemark
                // relies on that to cut pages by LineNo range.
                remarkArr.RemoveAll(p => string.IsNullOrEmpty(p));
                int i = 1;
                remarkArr.ForEach(p =>
                {
                    LstRemark.Add(new SalesRemark { LineNo = i, Remark = p });
                    i++;
                });
            }
        }
        void ReadIdentity()
        {
            UCIdentitys.BtnReadIdentityClick(null, null);
        }
        /// <summary>
        /// 委托  返回证件返回
        /// </summary>
        /// <param name="obj"></param>
        void GetIdentityCard(IdentityCard obj)
        {
            // IdentityRemark is set only when a card came back, but IdentityObj is overwritten
            // even with null, so a failed read clears the card and keeps the earlier text.
            if (obj != null)
            {
                IdentityRemark = string.Format("姓名:{0},性别:{1},身份证号:{2}", obj.Name, obj.Sex, obj.Number);
            }
            this.IdentityObj = obj;
        }
        void FrmSaleRemarkShown(object sender, EventArgs e)
        {
            txtRemark.Font = new Font("宋体", 20);
            // Buttons are built here, after Load has filled LstRemark, and focus then goes to the
            // text box for typing.
            LoadSalesRemark();
            txtRemark.Focus();
        }
        void BtnRemarkClick(object sender, EventArgs e)
        {
            Button tbt = (Button)sender;
            // Tag holds the full preset text; the button caption may be shortened to eight
            // characters.
            string remark = tbt.Tag + "";
            if (!string.IsNullOrEmpty(remark))
            {


                string reaText = txtRemark.Text ?? "";
                // At 50 or more characters the click can only remove this preset; adding is
                // refused, the button is reset to grey and a message is shown.
                if (reaText.Length >= 50)
                {
                    if (reaText.Contains(remark))
                    {
                        // Removal deletes every "preset;" occurrence and greys the button again,
                        // undoing the ";"-suffixed append below.
                        txtRemark.Text = txtRemark.Text.Replace(string.Format("{0};", remark), "");
                        tbt.BackColor = Color.FromArgb(241, 241, 241);
                        tbt.ForeColor = Color.Black;
                        BtnOk.Focus();
                    }
                    else
                    {
                        tbt.BackColor = Color.FromArgb(241, 241, 241);
                        tbt.ForeColor = Color.Black;
                        BtnOk.Focus();
                        DrasaRiaMessageBox.ShowMsg("备注长度最多50!");
                    }
                    return;
                }
                if (reaText.Contains(remark))
                {
                    txtRemark.Text = txtRemark.Text.Replace(string.Format("{0};", remark), "");
                    tbt.BackColor = Color.FromArgb(241, 241, 241);
                    tbt.ForeColor = Color.Black;
                    BtnOk.Focus();
                }
                else
                {
                    string newRemark = txtRemark.Text + remark;
                    // The 50-character cap is enforced here in code, since MaxLength limits only
                    // typed input. For example, 45 existing characters plus a 6-character preset
                    // makes 51, which is cut to 49 characters plus ";" for exactly 50. The button
                    // is left grey.
                    if (newRemark.Length >= 50)
                    {
                        if (string.IsNullOrEmpty(reaText))
                        {
                            txtRemark.Text = remark.Substring(0, 49) + ";";
                        }
                        else
                        {
                            txtRemark.Text = newRemark.Substring(0, 49) + ";";
                        }
                        tbt.BackColor = Color.FromArgb(241, 241, 241);
                        tbt.ForeColor = Color.Black;
                        BtnOk.Focus();
                    }
                    else
                    {
                        // Blue background with white text marks a preset that is currently added.
                        tbt.BackColor = Color.FromArgb(0, 153, 204);
                        tbt.ForeColor = Color.White;
                        txtRemark.Text = newRemark + ";";
                    }
                }
            }
            BtnOk.Focus();
        }

        void BtnOkClick(object sender, EventArgs e)
        {
            Remark = txtRemark.Text ?? "";
            //整单备注 获取实名登记
            var idNum = UCIdentitys.txtIdentity.Text ?? "";
            // If an ID number was typed by hand without a card read, a card carrying only that
            // number is built so callers still get IdentityObj.
            if (!string.IsNullOrEmpty(idNum) && IdentityObj == null)
            {
                IdentityObj = new IdentityCard()
                {
                    Name = "",
                    Number = idNum,
                    Sex = "",
                };
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        void BtnCancelClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();

        }

        void FrmSaleRemarkeyDown(object sender, KeyEventArgs e)
        {
            // On a modal form, setting DialogResult closes it, so Esc cancels without calling
            // Close.
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
            }
            // Ctrl+Enter confirms like F12; a plain Enter stays in the multiline text box.
            if (e.Control && e.KeyCode == Keys.Return)
            {
                BtnOkClick(null, null);
            }

            // Paging and F-key shortcuts apply only in quick mode and only after LoadSalesRemark
            // has created tableCenter, which it skips when there are no presets.
            if (RemarkSwitch && tableCenter != null)
            {
                //切换page
                if (e.KeyCode == Keys.Left)
                {
                    BtnLeftClick(null, null);

                }
                if (e.KeyCode == Keys.Right)
                {
                    BtnRightClick(null, null);
                }
                //通过代码寻找F1-F10键 进行备注
                var ctls = tableCenter.Controls.Find(((Keys)e.KeyValue).ToString(), false);
                if (ctls != null && ctls.Count() > 0)
                {
                    (ctls[0] as TButton).PerformClick();
                    BtnOk.Focus();
                }
            }
            // F11 reads an ID card, but only for whole-order remarks with identity reading
            // enabled, matching the row opened in Load.
            if (e.KeyCode == Keys.F11 && FullOrder)
            {
                if (SysConfig.GetInstance().SysINIData.OpenIdentity)
                {
                    if (UCIdentitys != null)
                    {
                        ReadIdentity();
                    }
                }
            }
            if (e.KeyCode == Keys.F12)
            {
                BtnOkClick(null, null);
            }
        }
        /// <summary>
        /// 切换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void BtnSwitchChanged(object sender, EventArgs e)
        {
            BtnSwitch.CheckedChanged -= BtnSwitchChanged;
            bool nValue = BtnSwitch.Checked;
            DialogResult dr = DrasaRiaMessageBox.ShowConfirmMsg("是否切换备注显示模式?重新打开后生效!", "显示模式切换");
            if (dr == DialogResult.Yes)
            {
                RemarkSwitch = nValue;
                // The new mode is stored as "1" or "0", which Load reads back next time; closing
                // is needed because the buttons are built only once, in Shown.
                INIFile.GetInstance().IniWriteValue("POS", INIType.RemarkSwitch, BtnSwitch.Checked ? "1" : "0");
                Close();
            }
            else
            {

                BtnSwitch.Checked = RemarkSwitch;
                BtnSwitch.CheckedChanged += BtnSwitchChanged;
            }
        }
        /// <summary>
        /// 加载快捷备注
        /// </summary>
        void LoadSalesRemark()
        {
            // With no presets nothing is built and tableCenter stays null.
            if (LstRemark != null && LstRemark.Count > 0)
            {
                //每一个button的宽度
                int btnWidth = 133;
                // Buttons are 5px narrower than their columns (133 vs 128, or 144 vs 139),
                // matching the 5px left margin each button gets.
                int BtnWidth = 128;
                if (FullOrder)
                {
                    btnWidth = 144;
                    BtnWidth = 139;
                }
                int PwCount = 6;
                tableCenter = new TablePanelEx();
                tableCenter.Margin = new Padding(10, 5, 0, 0);
                tableCenter.Dock = DockStyle.Left;
                tableCenter.ColumnCount = PwCount;
                // Six columns plus 15px for the scrollbar, e.g. 6 × 133 + 15 = 813, or 879 for a
                // whole-order remark.
                tableCenter.Width = PwCount * btnWidth + 15;
                for (int i = 0; i < PwCount; i++)
                {
                    tableCenter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, btnWidth));
                }
                tableCenter.AutoScroll = true;

                CommonFormSet.SetScrollBar(tableCenter.Handle, 0, 0);

                // Added without a cell, so it takes the next free cell: row 1 of tableBody, under
                // the identity row.
                tableBody.Controls.Add(tableCenter);

                if (!RemarkSwitch)//直接加载所有的快捷备注
                {

                    tableLayoutNav.Visible = false;

                    int leftN = 475;
                    if (FullOrder)
                    {
                        leftN = 545;
                    }
                    // With the navigation strip hidden, a wider left margin moves the mode switch
                    // into the space the strip used.
                    BtnSwitch.Margin = new Padding(leftN, 10, 0, 0);
                    // One extra row beyond what is needed, e.g. 13 presets gives ceil(13 / 6) + 1
                    // = 4 rows of 50px.
                    decimal rowCount = Math.Ceiling((LstRemark.Count / (decimal)PwCount)) + 1;
                    tableCenter.RowCount = (int)rowCount;
                    for (int i = 0; i < rowCount; i++)
                    {
                        tableCenter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50));
                    }

                    int lineNo = 1;

                    LstRemark.ForEach(p =>
                    {

                        TButton btn = new TButton();
                        btn.Name = "btn" + lineNo;
                        btn.Text = p.Remark;
                        // Captions are cut to eight characters; the full text stays in Tag for
                        // BtnRemarkClick.
                        if (p.Remark.Length > 8)
                        {
                            btn.Text = p.Remark.Substring(0, 8);
                        }
                        btn.Tag = p.Remark;
                        btn.FlatStyle = FlatStyle.Flat;
                        btn.FlatAppearance.BorderSize = 0;
                        btn.BackColor = Color.FromArgb(241, 241, 241);
                        btn.ForeColor = Color.Black;
                        btn.Font = new System.Drawing.Font("宋体", 10F);
                        btn.Size = new System.Drawing.Size(BtnWidth, 40);
                        btn.Click += BtnRemarkClick;
                        btn.Dock = DockStyle.Fill;
                        btn.Margin = new Padding(5, 5, 0, 5);

                        tableCenter.Controls.Add(btn);
                        lineNo++;
                    });
                }
                else
                {
                    int BtnSwitchC = 165;
                    if (FullOrder)
                    {
                        BtnSwitchC = 235;
                    }
                    BtnSwitch.Margin = new Padding(BtnSwitchC, 10, 0, 0);
                    // Quick mode uses 3 rows × 6 columns; the ten reusable buttons fill the first
                    // ten cells in creation order.
                    tableCenter.RowCount = 3;
                    for (int i = 0; i < 3; i++)
                    {
                        tableCenter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50));
                    }
                    //初始化填充
                    for (int y = 0; y < 10; y++)
                    {
                        TButton btn = new TButton();
                        btn.FlatStyle = FlatStyle.Flat;
                        btn.FlatAppearance.BorderSize = 0;
                        btn.BackColor = Color.FromArgb(241, 241, 241);
                        btn.ForeColor = Color.Black;
                        btn.Font = new System.Drawing.Font("宋体", 10F);
                        btn.Size = new System.Drawing.Size(BtnWidth, 40);

                        btn.Dock = DockStyle.Fill;
                        btn.Margin = new Padding(5, 5, 0, 5);
                        tableCenter.Controls.Add(btn);
                    }
                    // Page count rounds up, e.g. 23 presets at 10 per page gives 3 pages.
                    nPageTtlSize = (int)Math.Ceiling((LstRemark.Count * 1.0) / nPageSize);
                    BindRemark(nPageIndex);
                }
            }
        }
        /// <summary>
        /// 翻页请求
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void BtnRightClick(object sender, EventArgs e)
        {
            // Moves forward only while below the last page, so the right arrow does nothing on the
            // final page.
            if (nPageIndex < nPageTtlSize && (nPageIndex + 1) <= nPageTtlSize)
            {
                nPageIndex++;
                BindRemark(nPageIndex);
            }
        }

        void BtnLeftClick(object sender, EventArgs e)
        {
            // Moves back only above page 1.
            if (nPageIndex > 1 && (nPageIndex - 1) >= 1)
            {
                nPageIndex--;
                BindRemark(nPageIndex);
            }
        }
        /// <summary>
        /// The parameter hides the field of the same name; callers pass the field after changing
        /// it.
        /// </summary>
        void BindRemark(int nPageIndex)
        {
            lblPage.Text = string.Format("{0}/{1}", nPageIndex, nPageTtlSize);
            // Page p covers LineNo (p − 1) × 10 + 1 through p × 10, e.g. page 3 of 23 presets
            // takes LineNo 21–30 and finds three.
            var childs = LstRemark.FindAll(p => p.LineNo >= ((nPageIndex - 1) * nPageSize + 1)
                                                            && p.LineNo <= (nPageIndex * nPageSize));
            int cnt = 0;
            if (childs != null && childs.Count > 0)
            {
                cnt = childs.Count;
                for (int i = 0; i < childs.Count; i++)
                {
                    var child = childs[i];
                    // Indexing tableCenter.Controls relies on it holding only the ten buttons, in
                    // the order they were added.
                    var btn = tableCenter.Controls[i] as TButton;
                    btn.Name = "F" + (i + 1);
                    btn.Text = child.Remark;
                    if (child.Remark.Length > 8)
                    {
                        btn.Text = child.Remark.Substring(0, 8);
                    }
                    btn.Text = btn.Text + "\r\n" + btn.Name;
                    btn.Tag = child.Remark;
                    // Keys.F1 is 112, so slot i gets 111 + (i + 1): slot 0 gets F1 and slot 9 gets
                    // F10.
                    btn.KeyCode = (Keys)(111 + (i + 1));
                    btn.Visible = true;

                    // Colours are reset on every page change, so a preset already in the text is
                    // not shown highlighted after paging.
                    btn.BackColor = Color.FromArgb(241, 241, 241);
                    btn.ForeColor = Color.Black;

                    // Remove-then-add keeps exactly one Click handler however often a slot is
                    // rebound.
                    btn.Click -= BtnRemarkClick;
                    btn.Click += BtnRemarkClick;
                }
            }
            // Slots beyond the page's items are hidden, with their key and click cleared, e.g.
            // three items leave slots 4–10 hidden.
            for (int i = cnt; i < nPageSize; i++)
            {
                tableCenter.Controls[i].Visible = false;
                var btn = tableCenter.Controls[i] as TButton;
                btn.KeyCode = Keys.None;
                btn.Click -= BtnRemarkClick;
            }
        }

        /// <summary>
        /// 快捷备注
        /// </summary>
        internal class SalesRemark
        {
            /// <summary>
            /// 1-based position in the preset list as numbered in Load; paging selects by this
            /// value.
            /// </summary>
            public int LineNo { get; set; }
            public string ShortcutName { get; set; }
            public string Remark { get; set; }
        }
    }
}
