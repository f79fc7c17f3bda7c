/*
 * Lets the user choose which fields a product-related screen shows, and saves the choice under
 * IsColumnDisplay in the DeveloperSetting section of the INI file. The setting is one string of
 * segments in the form "type:field,field,...;", one segment per screen type, and the formType
 * given to the constructor picks the segment this form edits. On construction, SetIsColumnDisplay
 * reads the string and GetColumnDisplayStr fills in default segments for missing types. LoadColumn
 * then turns the candidate field names for formType into checkboxes and ticks the stored ones.
 * btnOK_Click rebuilds the string, replacing or appending only the formType segment, writes it to
 * the INI file and to SysConfig, and closes the form.
 */
using DrasaRia.Common;
using DrasaRia.TData;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 字段设置
    /// </summary>
    public partial class FrmColumnDisplay : BaseForm
    {
        //字段显示类型
        int formType;
        //窗口名称
        string formName = string.Empty;
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="name"></param>
        /// <param name="selectValue"></param>
        public FrmColumnDisplay(string name,int selectValue)
        {
            InitializeComponent();
            formName = name;
            formType = selectValue;
            // LoadData runs after both fields are set because SetIsColumnDisplay and LoadColumn
            // compare stored segment types against formType.
            LoadData();
        }
        /// <summary>
        /// 载入数据
        /// </summary>
        private void LoadData()
        {
            lblFormName.Text = formName;
            flowLayoutPanel1.Controls.Clear();
            SetIsColumnDisplay();

        }
        /// <summary>
        /// 按ESC取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmIncomeOut_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Esc goes through btnCancel, so both paths close the form the same way.
                btnCancel.PerformClick();
            }
        }
        /// <summary>
        /// 窗口显示后
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmColumnDisplay_Shown(object sender, EventArgs e)
        {
            string ossPath = "";
            //顶部背景图
            ossPath = Utils.GetFilePath("icon/SalesPic/confirm_head_blue.png");
            //按钮图片
            ossPath = Utils.GetFilePath("icon/SalesPic/main_button_blue.png");
            // Tints the title strip panel2 with the color GetColor returns.
            panel2.BackColor = GetColor();

            // The button image is applied only when Utils.GetFilePath returns a non-empty path;
            // otherwise btnOK keeps its designer look.
            if (!string.IsNullOrEmpty(ossPath))
            {
                btnOK.FlatAppearance.BorderSize = 0;
                btnOK.BackgroundImageLayout = ImageLayout.Stretch;
                btnOK.BackgroundImage = Image.FromFile(ossPath);

            }
        }
        /// <summary>
        /// 取消按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// 画线
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmColumnDisplay_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // The designer sets FormBorderStyle.None, so a 1-pixel #bbbbbb line is drawn on
                // all four edges of the client area.
                ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle,
                ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,
                ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,
                ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,
                ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid);
            }
            catch (Exception)
            {

              
            }
           
        }
        /// <summary>
        /// 保存按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            //读取配置
            string IsColumnDisplay = INIFile.GetInstance().IniReadValue("DeveloperSetting", INIType.IsColumnDisplay.ToString());
            // With no stored value, this default supplies the segments for every type other than
            // formType, and those segments are copied unchanged into the saved string.
            if (IsColumnDisplay == "")
            {
                IsColumnDisplay = "0:规格,颜色,尺码,单位,零售价,进货价,货号,批发价,产地,;1:在途库存,预留库存,规格,颜色,尺码,单位,货号,款号,商品条码,零售价,;2:商品条码,商品名称,进货数量,赠送数量,进货价,销售价,货号,规格,单位,库存,会员价,;3:商品条码,商品名称,货号,进价,销售价,单位,库存,出货数量,备注,;4:商品条码,商品名称,货号,类别,规格,单位,销售价,会员价,特价,商品类型,供应商名称,生产日期,有效天数,;5:商品条码,商品名称,规格,批次号,原价,导购员,折扣,售价,数量,单位,小计,货号,备注,监管码,;6:货号,单位,规格,颜色,尺码;7:序号,条码,已退数量,可退数量,原价,描述,批次号,货号,款号,导购员,备注,退货备注,起钟时间,下钟时间,;8:颜色,尺码,规格,口味,加料,单位,;";
            }
            // Collects the ticked field names, each followed by a comma; for example, ticking 商品条码
            // and 数量 gives "商品条码,数量,".
            string IsColumnDisplayStr = "";
            int state = 0;
            foreach (Control control in flowLayoutPanel1.Controls)
            {
                if (control is CheckBox)
                {
                    // The locked cart columns are disabled only after being ticked, so they stay
                    // Checked and are always written back.
                    if (((CheckBox)control).Checked)
                    {
                        IsColumnDisplayStr += ((CheckBox)control).Text + ",";
                    }
                }
            }

            string IsColumnDisplayStr2 = "";
            string[] sArraySplit = IsColumnDisplay.Split(';');
            // The loop stops before the last element because a well-formed string ends with ';',
            // which leaves an empty final split element; each processed segment must contain a ':'
            // so that sArraySplit2[1] exists.
            for (int i = 0; i < sArraySplit.Length - 1; i++)
            {
                string[] sArraySplit2 = sArraySplit[i].Split(':');
                // The formType segment gets the new field list and sets state; every other segment
                // is copied as it is. Example: "0:规格,;5:商品条码,;" with formType 5 and 商品条码, 数量
                // ticked becomes "0:规格,;5:商品条码,数量,;".
                if (DataParse.GetInt(sArraySplit2[0]) == formType)
                {
                    IsColumnDisplayStr2 += formType + ":" + IsColumnDisplayStr + ";";
                    state = 1;
                }
                else
                {
                    IsColumnDisplayStr2 += sArraySplit2[0] + ":" + sArraySplit2[1] + ";";
                }
            }

            // If no segment had formType, a new one is appended: with formType 6, 规格 and 货号
            // ticked, "0:规格,;5:商品条码,;" becomes "0:规格,;5:商品条码,;6:规格,货号,;". IsColumnDisplay cannot
            // be empty here because the default replaced an empty read.
            if (IsColumnDisplay != "" && state == 0)
            {
                IsColumnDisplayStr = IsColumnDisplayStr2 + formType + ":" + IsColumnDisplayStr + ";";
            }
            else
            {
                IsColumnDisplayStr = IsColumnDisplayStr2;
            }

            //保存配置
            INIFile.GetInstance().IniWriteValue("DeveloperSetting", INIType.IsColumnDisplay, IsColumnDisplayStr);
            // Keeps SysConfig's loaded INI data in step with the file just written.
            SysConfig.GetInstance().SysINIData.IsCloumnDisplay = IsColumnDisplayStr;
            DrasaRiaMessageBox.ShowMsg("保存成功!");
            // The business log records the staff code of the logged-in operator.
            TLog.Log.SaveLogByBusiness(string.Format("操作人员:{0}", SysConfig.GetInstance().G_LoginStaff.StaffCode));
            this.Close();


        }
        /// <summary>
        /// 根据配置值
        /// </summary>
        private void SetIsColumnDisplay()
        {
            string IsColumnDisplay = INIFile.GetInstance().IniReadValue("DeveloperSetting", INIType.IsColumnDisplay.ToString());
            //默认设置
            if (IsColumnDisplay == "")
            {
                // This default differs from the one btnOK_Click uses: it has no segments 6 or 7,
                // so segment 6 comes from GetColumnDisplayStr and type 7 gets no segment at all.
                IsColumnDisplay = "0:规格,单位,零售价,货号,批发价,;1:在途库存,预留库存,规格,颜色,尺码,单位,货号,款号,商品条码,零售价,;2:商品条码,商品名称,进货数量,赠送数量,进货价,销售价,货号,规格,单位,库存,会员价,;3:商品条码,商品名称,货号,进价,销售价,单位,库存,出货数量,备注,规格,;4:商品条码,商品名称,类别,单位,销售价,;5:商品条码,商品名称,规格,批次号,原价,导购员,折扣,售价,数量,单位,小计,货号,备注,监管码,;8:颜色,尺码,规格,口味,加料,单位,;";
            }
            string type = "";
            string[] sArraySplit = IsColumnDisplay.Split(';');
            string[] not2 = null; ;
            // The lookup below works on this completed string, but btnOK_Click rereads the file,
            // so defaults added here are not saved from it.
            IsColumnDisplay = GetColumnDisplayStr(IsColumnDisplay, sArraySplit);

            string[] sArraySplit2;

            string[] not = IsColumnDisplay.Split(';');

            // Scans segments until one's type equals formType, leaving type and not2 set from that
            // segment. If none matches, they keep the last non-empty segment and LoadColumn's type
            // check leaves every box unticked; for example, formType 7 with the built-in defaults
            // ends on segment 6.
            for (int i = 0; i < not.Length - 1; i++)
            {
                string[] sArraySplit3 = not[i].Split(':');
                // Each segment needs a ':' so that sArraySplit3[1] exists; segments with an empty
                // type are skipped.
                if (sArraySplit3[0] != "")
                {

                    type = sArraySplit3[0].ToString();

                    // The stored list ends in a comma, so its last element is empty and matches no
                    // checkbox.
                    sArraySplit2 = sArraySplit3[1].ToString().Split(',');

                    not2 = sArraySplit2;

                    if (DataParse.GetInt(type) == formType)
                    {
                        break;
                    }
                }

            }

            // Each formType has its own candidate list, and only names in that list become
            // checkboxes, so a stored name outside the list is dropped on the next save. A
            // formType outside 0 to 8 reaches no branch, which leaves the panel empty.
            if (formType == 0)
            {
                //商品字段名---商品选择
                string[] nodelist = null;
                // Eyeglasses trade adds 款号 to the product selection fields.
                if (SysConfig.GetInstance().TradeType == Common.TradeTypeEnum.EyeGlasses)
                {
                    nodelist = new string[] { "规格", "颜色", "尺码", "单位", "零售价", "进货价", "货号", "批发价", "产地", "库存", "会员价", "款号" };
                }
                else
                {
                    nodelist = new string[] { "规格", "颜色", "尺码", "单位", "零售价", "进货价", "货号", "批发价", "产地", "库存", "会员价" };
                }

                LoadColumn(nodelist, not2, type);
            }
            else if (formType == 1)
            {
                string[] nodelist = new string[] { "在途库存", "预留库存", "规格", "颜色", "尺码", "单位", "货号", "款号", "商品条码", "零售价" };
                LoadColumn(nodelist, not2, type);
            }
            else if (formType == 2)
            {
                //商品字段名---商品进货
                string[] nodelist = new string[] { "商品条码", "商品名称", "进货数量", "赠送数量", "进货价", "销售价", "货号", "规格", "单位", "库存", "会员价", "生产日期", "有效天数" };
                LoadColumn(nodelist, not2, type);
            }

            else if (formType == 3)
            {
                //商品字段名---商品出货
                string[] nodelist = new string[] { "商品条码", "商品名称", "货号", "进价", "销售价", "单位", "库存", "出货数量", "备注", "规格" };
                LoadColumn(nodelist, not2, type);
            }
            else if (formType == 4)
            {
                //商品字段名---商品录入查询
                string[] nodelist = null;
                if (SysConfig.GetInstance().TradeType == Common.TradeTypeEnum.EyeGlasses)
                {
                    nodelist = new string[] { "商品条码", "商品名称", "货号", "类别", "规格", "单位", "销售价", "会员价", "特价", "商品类型", "供应商名称", "生产日期", "有效天数", "款号" };
                }
                else
                {
                    nodelist = new string[] { "商品条码", "商品名称", "货号", "类别", "规格", "单位", "销售价", "会员价", "特价", "商品类型", "供应商名称", "生产日期", "有效天数" };
                }
                LoadColumn(nodelist, not2, type);
            }
            else if (formType == 5)
            {
                //商品字段名---购物车
                string[] nodelist = new string[] { "商品条码", "商品名称", "规格", "批次号", "原价", "导购员", "折扣", "售价", "数量", "单位", "小计", "货号", "备注", "监管码" };
                LoadColumn(nodelist, not2, type);
            }
            else if (formType == 6)
            {
                //商品字段名---商品盘点
                string[] nodelist = new string[] { "规格", "颜色", "尺码", "单位", "货号" };
                LoadColumn(nodelist, not2, type);
            }
            else if (formType == 7)
            {
                //商品字段名---小票补打/小票退货
                string[] nodelist = null;
                // Restaurant trade replaces 条码 and 款号 with 起钟时间 and 下钟时间.
                if (SysConfig.GetInstance().TradeType == Common.TradeTypeEnum.Restaurant)
                {
                    nodelist = new string[] { "序号", "已退数量", "可退数量", "原价", "描述", "批次号", "货号", "导购员", "备注", "退货备注", "起钟时间", "下钟时间" };
                }
                else
                {
                    nodelist = new string[] { "序号", "条码", "已退数量", "可退数量", "原价", "描述", "批次号", "货号", "款号", "导购员", "备注", "退货备注" };
                }
                LoadColumn(nodelist, not2, type);
            }
            else if (formType == 8)
            {
                //商品字段名--模板设置

                string[] nodelist = null;
                nodelist = new string[] { "颜色", "尺码", "规格", "口味", "加料", "单位" };
                LoadColumn(nodelist, not2, type);
            }

        }
        /// <summary>
        /// 加载列表
        /// </summary>
        /// <param name="nodelist"></param>
        /// <param name="sArray2"></param>
        /// <param name="type"></param>
        private void LoadColumn(string[] nodelist, string[] sArray2, string type)
        {
            flowLayoutPanel1.Controls.Clear();
            CheckBox[] a = new CheckBox[nodelist.Length];
            for (int i = 0; i < nodelist.Length; i++)
            {
                a[i] = new CheckBox();
                a[i].Text = nodelist[i];
                // A box is ticked only when a parsed list exists and its segment type matches
                // formType; otherwise every box starts unticked.
                if (sArray2 != null)
                {
                    if (DataParse.GetInt(type) == formType)
                    {
                        for (int k = 0; k < sArray2.Length; k++)
                        {
                            if (a[i].Text == sArray2[k])
                            {
                                a[i].Checked = true;
                                // In the cart (formType 5), the six core columns are locked once
                                // ticked, so the user cannot hide them; they stay editable if the
                                // stored list does not contain them.
                                if (formType == 5) //购物车
                                {
                                    if (a[i].Text == "商品条码" || a[i].Text == "商品名称" || a[i].Text == "售价" || a[i].Text == "数量" || a[i].Text == "单位" || a[i].Text == "小计")
                                    {
                                        a[i].Enabled = false;
                                    }
                                }
                            }
                        }
                    }
                }

                flowLayoutPanel1.Controls.Add(a[i]);

            }
        }
        /// <summary>
        /// 补充处理配置数据
        /// </summary>
        /// <param name="IsColumnDisplay"></param>
        /// <param name="sArraySplit"></param>
        /// <returns></returns>
        private string GetColumnDisplayStr(string IsColumnDisplay, string[] sArraySplit)
        {
            // Only the first character of each segment is compared with "0" to "7", so segment
            // types are expected to be single digits.
            string[] StrArraySelect = new string[] { "0", "1", "2", "3", "4", "5", "6", "7" };

            for (int i = 0; i < StrArraySelect.Length; i++)
            {
                bool t = false;
                for (int j = 0; j < sArraySplit.Length; j++)
                {
                    if (StrArraySelect[i] == (!string.IsNullOrEmpty(sArraySplit[j]) ? sArraySplit[j][0].ToString() : ""))
                    {
                        t = true;
                        break;
                    }
                }
                // A missing type gets its default segment appended after the existing ones; the
                // input must end with ';' for the new segment to stay separate.
                if (!t)
                {
                    //商品字段名---商品选择
                    if (StrArraySelect[i] == "0")
                    {
                        IsColumnDisplay += "0:规格,颜色,尺码,单位,零售价,进货价,货号,批发价,产地,库存,会员价,;";

                    }
                    else if (StrArraySelect[i] == "1")
                    {
                        //在途商品字段
                        IsColumnDisplay += "1:在途库存,预留库存,规格,颜色,尺码,单位,货号,款号,商品条码,零售价,;";
                    }
                    else if (StrArraySelect[i] == "2")
                    {
                        //商品字段名---商品进货
                        IsColumnDisplay += "2:商品条码,商品名称,进货数量,赠送数量,进货价,销售价,货号,规格,单位,库存,会员价,生产日期,有效天数,;";

                    }

                    else if (StrArraySelect[i] == "3")
                    {
                        //商品字段名---商品出货
                        IsColumnDisplay += "3:商品条码,商品名称,货号,进价,销售价,单位,库存,出货数量,备注,;";

                    }
                    else if (StrArraySelect[i] == "4")
                    {
                        //商品字段名---商品录入查询
                        IsColumnDisplay += "4:商品条码,商品名称,货号,类别,规格,单位,销售价,会员价,特价,商品类型,供应商名称,生产日期,有效天数,;";

                    }
                    else if (StrArraySelect[i] == "5")
                    {
                        //商品字段名---购物车
                        IsColumnDisplay += "5:商品条码,商品名称,规格,批次号,原价,导购员,折扣,售价,数量,单位,小计,货号,备注,监管码,;";

                    }
                    else if (StrArraySelect[i] == "6")
                    {
                        //商品字段名---商品盘点
                        if (SysConfig.GetInstance().TradeType == Common.TradeTypeEnum.EyeGlasses)
                        {
                            // Eyeglasses trade also shows 颜色 and 尺码 by default for stocktaking.
                            IsColumnDisplay += "6:规格,颜色,尺码,单位,货号;";
                        }
                        else
                        {
                            IsColumnDisplay += "6:规格,单位,货号;";
                        }

                    }
                }
            }
            // No branch adds a default for types 7 or 8, so a string without them is returned
            // without those segments.
            return IsColumnDisplay;
        }
    }
}
