/*
 * Drives the label-layout editor's property panel for the selected print element and the switch
 * between tag and label modes. Clicking a UCTicketLabel makes it the shared curSelectTicketLabel.
 * The click handler then loads that element's TicketContent into the panel, showing only the
 * controls that fit the element's name and the active mode. Leave, change and selection handlers
 * write edits back into the same TicketContent (and in most cases into the matching entry of
 * curSelectTicket.Content), then call drawTagLabelTicketLabel or drawTagLabelControl to repaint.
 * The two radio-button handlers swap curSelectTicket, curSelectTicketType and the combo data
 * sources, work out the page size, and rebuild the canvas.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.TData;
using DrasaRia.TControl;
using DrasaRia.Device.Printer;

namespace DrasaRia.SysManageUI
{
    public partial class FrmTagLabelSetting : Form
    {
        #region 设置标签、小票、容器库进行编辑
        /// <summary>
        /// Loads the clicked element into the editor panel. isLock stays true while controls are
        /// filled, so the font-size and alignment handlers return without redrawing until the last
        /// line clears it. Each group of controls is first hidden and then shown again only by the
        /// branches whose name or mode test matches. So a later branch can override an earlier one
        /// for the same element.
        /// </summary>
        private void UCTicketLabel_Click(object sender, EventArgs e)
        {
            isLock = true;
            // The direct cast throws if sender is some other control type, so the null test below
            // only catches a null sender.
            curSelectTicketLabel = (UCTicketLabel)sender;
            if (curSelectTicketLabel == null)
            {
                DrasaRiaMessageBox.ShowMsg("标签数据异常");
                TLog.Log.SaveLogByError("UCTicketLabel_Click,标签数据异常");
                return;
            }
            #region 设置可以配置标签属性
            // The label's DataSourceContent is the TicketContent that the edit handlers below
            // write to. A null here ends the method with no panel changes.
            TicketContent MyTicketContent = (TicketContent)curSelectTicketLabel.DataSourceContent;
            if (MyTicketContent == null)
            {
                return;
            }
            //查找对应的配置，避免值丢失，重新赋值
            for (int m = 0; m < curSelectTicket.Content.Count; m++)
            {
                // The first entry in the ticket's Content list whose Name matches supplies the
                // title flag, Remark and Content. This makes the ticket list the source for these
                // three values whenever an element is selected. If no entry matches, the label
                // keeps its own values.
                if (curSelectTicket.Content[m].Name == MyTicketContent.Name)
                {
                    MyTicketContent.IsPrintTitleName = curSelectTicket.Content[m].IsPrintTitleName;
                    MyTicketContent.Remark = curSelectTicket.Content[m].Remark;
                    MyTicketContent.Content = curSelectTicket.Content[m].Content;
                    break;
                }
            }
            this.comBindPro.Visible = false;
            this.lblCustomTitle.Visible = false;
            this.lblGdShow.Visible = false;
            this.txtCustomValue.Visible = false;
            this.chkContentConfig.Visible = false;
            this.comHsizeAmplify.Visible = false;
            this.comVsizeAmplify.Visible = false;
            this.lblHsizeAmplify.Visible = false;
            this.lblVsizeAmplify.Visible = false;

            // The handler is detached first and reattached only in branches where the title box is
            // editable. This keeps at most one subscription across repeated clicks and stops a
            // Leave firing for a non-editable element.
            this.txtContentValue.Leave -= txtContentValue_Leave;
            this.txtContentValue.Visible = false;
            this.lblContentValue.Visible = false;
            this.chkIsPrintTitleName.Visible = false;
            // The bold handler is detached while Checked is set from IsBold, so loading a value
            // does not run chkFontBold_CheckedChanged. IsBold 1 gives checked; any other value
            // gives unchecked.
            this.chkFontBold.CheckedChanged -= new System.EventHandler(this.chkFontBold_CheckedChanged);
            this.chkFontBold.Checked = (MyTicketContent.IsBold == 1 ? true : false);
            this.chkFontBold.CheckedChanged += new System.EventHandler(this.chkFontBold_CheckedChanged);

            // In label mode every element gets an editable title. In tag mode only the promotion
            // start/end dates and USERDEFINED1 to USERDEFINED5 do, matched by exact name.
            if (rbLabel.Checked || (rbTag.Checked && (MyTicketContent.Name == "PromStartDate" || MyTicketContent.Name == "PromEndDate"
             || MyTicketContent.Name == "USERDEFINED1" || MyTicketContent.Name == "USERDEFINED2"
             || MyTicketContent.Name == "USERDEFINED3" || MyTicketContent.Name == "USERDEFINED4"
             || MyTicketContent.Name == "USERDEFINED5")))
            {
                this.txtContentValue.Visible = true;
                this.lblContentValue.Visible = true;
                this.txtContentValue.Text = MyTicketContent.Remark;
                this.txtContentValue.Leave += txtContentValue_Leave;

                this.chkIsPrintTitleName.Visible = true;
                this.chkIsPrintTitleName.Checked = (MyTicketContent.IsPrintTitleName == 1 ? true : false);
            }
            // Any name containing WHOLEPRICE1 gets an editable title in every mode. The -= before
            // += keeps a single Leave subscription even when the branch at 60 already attached
            // one.
            if (MyTicketContent.Name.Contains("WHOLEPRICE1"))
            {
                this.txtContentValue.Visible = true;
                this.lblContentValue.Visible = true;
                this.txtContentValue.Text = MyTicketContent.Remark;
                this.txtContentValue.Leave -= txtContentValue_Leave;
                this.txtContentValue.Leave += txtContentValue_Leave;

                this.chkIsPrintTitleName.Visible = true;
                this.chkIsPrintTitleName.Checked = (MyTicketContent.IsPrintTitleName == 1 ? true : false);
            }
            // In pre-package mode the name test is a substring match. For example, PRICE also
            // matches WHOLEPRICE1, and TOTAL matches any name containing it.
            if (rbPrePackage.Checked)
            {
                if (MyTicketContent.Name.Contains("COMMODITYNAME") || MyTicketContent.Name.Contains("ITEMREMARK") || MyTicketContent.Name.Contains("PRINTTIME")
                || MyTicketContent.Name.Contains("EXPIREDDATE") || MyTicketContent.Name.Contains("PRICE") || MyTicketContent.Name.Contains("WEIGHT")
                || MyTicketContent.Name.Contains("TOTAL") || MyTicketContent.Name.Contains("PRODUCTDATE") || MyTicketContent.Name.Contains("PRODUCTTIME")
                || MyTicketContent.Name.Contains("SHOPNAME") || MyTicketContent.Name.Contains("PLACEORIGIN") || MyTicketContent.Name.Contains("VENDORNAME")
                || MyTicketContent.Name.Contains("ITEMREMARK") || MyTicketContent.Name.Contains("USERDEFINED1") || MyTicketContent.Name.Contains("USERDEFINED2")
                || MyTicketContent.Name.Contains("USERDEFINED3") || MyTicketContent.Name.Contains("USERDEFINED4") || MyTicketContent.Name.Contains("USERDEFINED5")
                || MyTicketContent.Name.Contains("POSID") || MyTicketContent.Name.Contains("CUSTCODE") || MyTicketContent.Name.Contains("CUSTNAME") || MyTicketContent.Name.Contains("CUSTPHONE"))
                {
                    this.txtContentValue.Visible = true;
                    this.lblContentValue.Visible = true;
                    this.txtContentValue.Text = MyTicketContent.Remark;
                    this.txtContentValue.Leave -= txtContentValue_Leave;
                    this.txtContentValue.Leave += txtContentValue_Leave;

                    this.chkIsPrintTitleName.Visible = true;
                    this.chkIsPrintTitleName.Checked = (MyTicketContent.IsPrintTitleName == 1 ? true : false);

                    // The horizontal and vertical magnification combos appear only when the
                    // print-command combo is visible and its selected value is the string "2".
                    // Otherwise they are hidden.
                    if (comPrintZhilin.Visible && comPrintZhilin.SelectedValue != null && comPrintZhilin.SelectedValue.ToString() == "2")
                    {
                        this.comHsizeAmplify.Visible = true;
                        this.comVsizeAmplify.Visible = true;
                        this.lblHsizeAmplify.Visible = true;
                        this.lblVsizeAmplify.Visible = true;
                        // The combo is selected by the string form of the stored factor. For
                        // example, YkHSize 2 selects the item whose value is "2".
                        this.comHsizeAmplify.SelectedValue = Convert.ToString(MyTicketContent.YkHSize);//横向放大倍数
                        this.comVsizeAmplify.SelectedValue = Convert.ToString(MyTicketContent.YkVSize);//纵向放大倍数
                    }
                    else
                    {
                        this.comHsizeAmplify.Visible = false;
                        this.comVsizeAmplify.Visible = false;
                        this.lblHsizeAmplify.Visible = false;
                        this.lblVsizeAmplify.Visible = false;
                    }
                }
            }
            // Names that contain DEFINE but not USER take the custom-content editor instead of the
            // title box. Such an element either binds to a mapped property or holds literal text.
            if (MyTicketContent.Name.Contains("DEFINE") && !MyTicketContent.Name.Contains("USER"))
            {
                txtCustomValue.Text = string.Empty;
                this.comBindPro.Visible = true;
                this.lblCustomTitle.Visible = true;
                this.lblGdShow.Visible = true;
                this.txtCustomValue.Visible = true;
                this.chkContentConfig.Visible = true;
                //自定义名称类型需自己编辑标题
                this.txtContentValue.Visible = false;
                this.lblContentValue.Visible = false;
                this.chkIsPrintTitleName.Visible = false;

                if (comPrintZhilin.Visible && comPrintZhilin.SelectedValue != null && comPrintZhilin.SelectedValue.ToString() == "2")
                {
                    this.comHsizeAmplify.Visible = true;
                    this.comVsizeAmplify.Visible = true;
                    this.lblHsizeAmplify.Visible = true;
                    this.lblVsizeAmplify.Visible = true;
                    this.comHsizeAmplify.SelectedValue = Convert.ToString(MyTicketContent.YkHSize);//横向放大倍数
                    this.comVsizeAmplify.SelectedValue = Convert.ToString(MyTicketContent.YkVSize);//纵向放大倍数
                }
                else
                {
                    this.comHsizeAmplify.Visible = false;
                    this.comVsizeAmplify.Visible = false;
                    this.lblHsizeAmplify.Visible = false;
                    this.lblVsizeAmplify.Visible = false;
                }
                //自定义的
                if (MyTicketContent.Name == "USERDEFINED1" || MyTicketContent.Name == "USERDEFINED2"
                 || MyTicketContent.Name == "USERDEFINED3" || MyTicketContent.Name == "USERDEFINED4"
                 || MyTicketContent.Name == "USERDEFINED5")
                {
                    this.txtContentValue.Visible = true;
                    this.lblContentValue.Visible = true;
                    this.txtContentValue.Text = MyTicketContent.Remark;
                    this.txtContentValue.Leave += txtContentValue_Leave;
                    this.chkIsPrintTitleName.Visible = true;
                    this.chkIsPrintTitleName.Checked = (MyTicketContent.IsPrintTitleName == 1 ? true : false);
                }
                
                //重新初始化一遍
                if (this.comBindPro.Items.Count > 0)
                {
                    this.comBindPro.Items.Clear();
                }
                // The mode checkbox is reset with its handler detached, so this reset does not
                // toggle control visibility. The handler is reattached so the assignment at 197
                // does fire it.
                chkContentConfig.CheckedChanged -= ChkContentConfig_CheckedChanged;
                this.chkContentConfig.Checked = false;
                chkContentConfig.CheckedChanged += ChkContentConfig_CheckedChanged;

                // Only the Key of the pair is added. It goes first, ahead of the keys of the tag
                // self-define mapping.
                this.comBindPro.Items.Add((new KeyValuePair<string, string>("", "请选择")).Key);
                foreach (KeyValuePair<string, string> item in SysConfig.GetInstance().G_LabelConfig.DictTagMapSeflDefine)
                {
                    this.comBindPro.Items.Add(item.Key);
                }
                // Content uses a '#' marker for bound values. Text containing '#' is a bound
                // mapping key shown in the combo with every '#' removed: "#Foo" shows as "Foo".
                // Any other text is literal and goes in the text box with the checkbox ticked. The
                // combo and text-box handlers are detached while these values are filled, so
                // loading does not write Content back or redraw.
                if (!string.IsNullOrEmpty(MyTicketContent.Content))//值显示
                {
                    this.txtCustomValue.Leave -= txtCustomValue_Leave;
                    this.comBindPro.SelectedIndexChanged -= comBindPro_SelectedIndexChanged;
                    if (MyTicketContent.Content.Contains("#"))
                    {
                        this.txtCustomValue.Visible = false;
                        this.lblGdShow.Visible = false;
                        this.comBindPro.Visible = true;
                        this.lblCustomTitle.Visible = true;
                        comBindPro.Text = MyTicketContent.Content.Replace("#", "");
                        this.chkContentConfig.Checked = false;
                    }
                    else
                    {
                        this.txtCustomValue.Visible = true;
                        this.lblGdShow.Visible = true;
                        this.comBindPro.Visible = false;
                        this.lblCustomTitle.Visible = false;
                        txtCustomValue.Text = MyTicketContent.Content.Trim();
                        // Setting Checked to true here fires ChkContentConfig_CheckedChanged. That
                        // handler sets the same visibility as the lines just above.
                        this.chkContentConfig.Checked = true;
                    }

                    this.txtCustomValue.Leave += txtCustomValue_Leave;
                    this.comBindPro.SelectedIndexChanged += comBindPro_SelectedIndexChanged;
                }
            }
            #endregion
            #region 设置二维码配置属性
            // The QR box is cleared before the name test, so a previous element's source text
            // never carries over. Only names containing QRCODE show it, with SrcContent trimmed.
            this.txtQRCode.Text = string.Empty;
            if (MyTicketContent.Name.Contains("QRCODE"))
            {
                this.lblQRCode.Visible = true;
                this.txtQRCode.Visible = true;
                if (!string.IsNullOrEmpty(MyTicketContent.SrcContent))
                {
                    this.txtQRCode.Text = MyTicketContent.SrcContent.Trim();
                }
                this.txtQRCode.Leave += txtQRCodeValue_Leave;
            }
            else
            {
                this.lblQRCode.Visible = false;
                this.txtQRCode.Visible = false;
                this.txtQRCode.Text = string.Empty;
                this.txtQRCode.Leave -= txtQRCodeValue_Leave;
            }
            #endregion
            // The selected label is raised over any overlapping labels, so it stays clickable and
            // visible while it is moved.
            curSelectTicketLabel.BringToFront();
            //重新设置其他行标签颜色，标题值置空
            foreach (KeyValuePair<string, UCTicketLabel> item in curUCSelectTicketLabelList)
            {
                if (curSelectTicketLabel.Name != item.Key)
                {
                    item.Value.SetNormalMode();
                }
                else//目前选择的
                {
                    item.Value.SetClickMode();
                }
            }
            //当前某字体设置
            cbBoxFontSize.SelectedValue = (int)curSelectTicketLabel.Font.Size;
            // Shifting right by one maps alignment values 1, 2 and 4 to 0, 1 and 2. These are the
            // alignment codes the align combo uses, as the comment in
            // cbBoxAlignMode_SelectionChangeCommitted describes.
            cbBoxAlignMode.SelectedValue = ((int)curSelectTicketLabel.TextAlign) >> 1;
            // Position and size are capped at each trackbar's Maximum before assignment, so an
            // element placed beyond the bar's range shows the bar at its end. The text boxes below
            // still show the real values.
            tBarX.Value = curSelectTicketLabel.Location.X > tBarX.Maximum ? tBarX.Maximum : curSelectTicketLabel.Location.X;
            tBarY.Value = curSelectTicketLabel.Location.Y > tBarY.Maximum ? tBarY.Maximum : curSelectTicketLabel.Location.Y;
            tBarWidth.Value = curSelectTicketLabel.WidthPercent > tBarWidth.Maximum ? tBarWidth.Maximum : curSelectTicketLabel.WidthPercent;
            tBarHeight.Value = curSelectTicketLabel.HeightPercent > tBarHeight.Maximum ? tBarHeight.Maximum : curSelectTicketLabel.HeightPercent;
            //textBox
            textTagLabelX.Text = curSelectTicketLabel.Location.X.ToString();
            textTagLabelY.Text = curSelectTicketLabel.Location.Y.ToString();
            textTagLabelWidth.Text = curSelectTicketLabel.WidthPercent.ToString();
            textTagLabelHeight.Text = curSelectTicketLabel.HeightPercent.ToString();
            //字体是否可以修改
            if (curSelectTicketLabel.IsEditFontSize == 1)
            {
                cbBoxFontSize.Enabled = true;
            }
            else
            {
                cbBoxFontSize.Enabled = false;
            }
            if (curSelectTicketLabel.IsEditTextAlign == 1)
            {
                cbBoxAlignMode.Enabled = true;
            }
            else
            {
                cbBoxAlignMode.Enabled = false;
            }
            //LOGO、条码单独设定（长宽不可编辑）
            if (curSelectTicketLabel.Name == "TOPLOGO" || curSelectTicketLabel.Name == "BOTTOMLOGO")
            {
                textTagLabelHeight.Enabled = false;
                textTagLabelWidth.Enabled = false;
                tBarHeight.Enabled = false;
                //标题、粗体不可用
                chkFontBold.Enabled = false;
                txtContentValue.Enabled = false;
                chkIsPrintTitleName.Enabled = false;
            }
            else
            {
                chkFontBold.Enabled = true;
                txtContentValue.Enabled = true;
                chkIsPrintTitleName.Enabled = true;
                //长宽是否可编辑
                textTagLabelHeight.Enabled = true;
                textTagLabelWidth.Enabled = true;
                tBarHeight.Enabled = true;
                if (curSelectTicketLabel.IsEditWidth == 1)
                {
                    textTagLabelWidth.Enabled = true;
                    textTagLabelHeight.Enabled = true;
                }
                else
                {
                    textTagLabelWidth.Enabled = false;
                    textTagLabelHeight.Enabled = false;
                }
            }
            //自动换行是否可编辑
            if (curSelectTicketLabel.IsEditWrap == 1)
            {
                chkBoxIsWrap.Visible = true;
                if (MyTicketContent.Name.Contains("BARCODE"))
                {
                    chkBoxIsWrap.Text = "是否旋转90度";
                }
                else
                {
                    chkBoxIsWrap.Text = "过长自动换行";
                }
            }
            else
            {
                chkBoxIsWrap.Visible = false;
            }
            //自动换行是否选中
            if (curSelectTicketLabel.IsWrap == 1)
            {
                chkBoxIsWrap.Checked = true;
            }
            else
            {
                chkBoxIsWrap.Checked = false;
            }
            // Clearing the lock here lets the font-size and alignment handlers act on user changes
            // again.
            isLock = false;
        }

        /// <summary>
        /// Binds a custom element to the chosen mapping key by storing "#" plus the key in Content
        /// and clearing the literal-text box. For example, choosing Foo stores "#Foo". An empty key
        /// leaves Content unchanged and skips the redraw.
        /// </summary>
        private void comBindPro_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (curSelectTicketLabel == null)
            {
                return;
            }
            TicketContent MyTicketContent = (TicketContent)curSelectTicketLabel.DataSourceContent;
            if (MyTicketContent != null)
            {
                string Key = comBindPro.Text;
                if (!string.IsNullOrEmpty(Key))
                {
                    MyTicketContent.Content = "#" + Key;
                    txtCustomValue.Text = string.Empty;
                    drawTagLabelTicketLabel(curSelectTicketType, curSelectTicket);
                }
            }
        }

        /// <summary>
        /// Commits the edited title when the box loses focus. An empty title only shows a message,
        /// leaving Remark unchanged and skipping the redraw. Otherwise Remark is written to the
        /// label's content and to the first same-named entry in the ticket list, so the next
        /// click's reload at 34 keeps it.
        /// </summary>
        private void txtContentValue_Leave(object sender, EventArgs e)
        {
            if (curSelectTicketLabel == null)
            {
                return;
            }
            TicketContent MyTicketContent = (TicketContent)curSelectTicketLabel.DataSourceContent;
            if (MyTicketContent != null)
            {
                if (string.IsNullOrEmpty(txtContentValue.Text))
                {
                    DrasaRiaMessageBox.ShowMsg("标题不能为空");
                    return;
                }
                MyTicketContent.Remark = txtContentValue.Text;
                //查找对应的配置，避免值丢失，重新赋值
                for (int m = 0; m < curSelectTicket.Content.Count; m++)
                {
                    if (curSelectTicket.Content[m].Name == MyTicketContent.Name)
                    {
                        curSelectTicket.Content[m].Remark = MyTicketContent.Remark;
                        break;
                    }
                }
                drawTagLabelTicketLabel(curSelectTicketType, curSelectTicket);
            }
        }

        /// <summary>
        /// Commits literal custom text, trimmed, as the element's Content, replacing any '#'
        /// binding. The first same-named ticket entry is updated only when its Content differs. The
        /// canvas is redrawn either way.
        /// </summary>
        private void txtCustomValue_Leave(object sender, EventArgs e)
        {
            if (curSelectTicketLabel == null)
            {
                return;
            }
            TicketContent MyTicketContent = (TicketContent)curSelectTicketLabel.DataSourceContent;
            if (MyTicketContent != null)
            {
                MyTicketContent.Content = txtCustomValue.Text.Trim();
                comBindPro.SelectedText = string.Empty;
                //查找对应的配置，避免值丢失，重新赋值
                List<TicketContent> FindItem = curSelectTicket.Content.FindAll(p => p.Name == MyTicketContent.Name);
                if (FindItem != null && FindItem.Count > 0 && FindItem[0].Content != MyTicketContent.Content)
                {
                    FindItem[0].Content = MyTicketContent.Content;
                }
                drawTagLabelTicketLabel(curSelectTicketType, curSelectTicket);
            }
        }

        /// <summary>
        /// Stores the trimmed QR source text on the label's content and redraws.
        /// </summary>
        private void txtQRCodeValue_Leave(object sender, EventArgs e)
        {
            if (curSelectTicketLabel == null)
            {
                return;
            }
            TicketContent MyTicketContent = (TicketContent)curSelectTicketLabel.DataSourceContent;
            if (MyTicketContent != null)
            {
                MyTicketContent.SrcContent = txtQRCode.Text.Trim();
                drawTagLabelTicketLabel(curSelectTicketType, curSelectTicket);
            }
        }


        /// <summary>
        /// Switches the custom editor between its two inputs. Ticked shows the literal-text box,
        /// and unticked shows the mapping-key combo. Content is not changed until one of those
        /// inputs commits.
        /// </summary>
        private void ChkContentConfig_CheckedChanged(object sender, EventArgs e)
        {
            //设置是否显示文本被编辑
            bool isEditTrue = chkContentConfig.Checked;
            txtCustomValue.Visible = isEditTrue;
            lblGdShow.Visible = isEditTrue;
            comBindPro.Visible = !isEditTrue;
            lblCustomTitle.Visible = !isEditTrue;
        }
        /// <summary>
        /// Records bold as 1 or 0 on the element's content. No redraw is triggered here.
        /// </summary>
        private void chkFontBold_CheckedChanged(object sender, EventArgs e)
        {
            if (curSelectTicketLabel == null)
            {
                return;
            }
            TicketContent MyTicketContent = (TicketContent)curSelectTicketLabel.DataSourceContent;
            if (MyTicketContent != null)
            {
                MyTicketContent.IsBold = (chkFontBold.Checked ? 1 : 0);
            }
        }

        #region 针对选中标签，设置字体大小/对齐
        /// <summary>
        /// Applies a user-chosen font size. The current ticket type and ticket are handed to
        /// PrintSetting before the size is set, then the whole canvas is redrawn.
        /// </summary>
        private void cbBoxFontSize_SelectionChangeCommitted(object sender, EventArgs e)
        {
            //配置后容器中的控件尺寸设置必须触发重绘，故调用重绘功能
            if (isLock)
            {
                return;
            }
            //避免空引用
            if (curSelectTicketLabel == null)
            {
                return;
            }
            ComboBox comboBox = (ComboBox)sender;
            // The unboxing cast requires the combo's SelectedValue to be a boxed int.
            int FontSize = (int)comboBox.SelectedValue;
            PrintSetting.SetCurSelectTicket(curSelectTicketType, curSelectTicket);
            PrintSetting.SetSameLineFontSize(curSelectTicketLabel, FontSize);
            drawTagLabelControl(curSelectTicketType, true);
        }

        /// <summary>
        /// Applies a user-chosen alignment the same way as the font size: ticket context first,
        /// then alignment, then a full redraw.
        /// </summary>
        private void cbBoxAlignMode_SelectionChangeCommitted(object sender, EventArgs e)
        {
            //配置后容器中的控件尺寸设置必须触发重绘，故调用重绘功能
            if (isLock)
            {
                return;
            }
            //避免空引用
            if (curSelectTicketLabel == null)
            {
                return;
            }
            ComboBox comboBox = (ComboBox)sender;
            int AlignMode = (int)comboBox.SelectedValue;//如果是”左/右“，值分别编程1/2，内容对齐枚举0/1/2
            PrintSetting.SetCurSelectTicket(curSelectTicketType, curSelectTicket);
            PrintSetting.SetTextAlign(curSelectTicketLabel, AlignMode);
            drawTagLabelControl(curSelectTicketType, true);
        }
        #endregion
        #endregion

        /// <summary>
        /// Switches the editor to warehouse-tag mode. The lines before the Checked test run whether
        /// this button is being checked or unchecked. Only checking it rebuilds the canvas.
        /// </summary>
        private void rbTag_CheckedChanged(object sender, EventArgs e)
        {
            this.btnTagLabelChangeName.Visible = false;
            this.BtnResetPrePackage.Visible = false;
            this.btnImportPrint.Visible = false;
            this.label20.Visible = false;
            this.cbBoxLabelCompatibleMode.Checked = SysConfig.GetInstance().G_LabelConfig.TagLabelCompatibleMode;
            SetColumnDisplay();
            SetIsPrintType();
            if (((RadioButton)sender).Checked)
            {
                //绑定下拉框和条码类型
                curCtrlButtonDict = tagCtrlButtonDict;
                // The canvas is cleared and the template and barcode combos are rebound to the tag
                // lists. The shared current-ticket fields then point at the tag ticket, so the
                // edit handlers above act on it.
                fLayoutPanelTagLabel.Controls.Clear();
                cbBoxDefaultTemplate.DataSource = listDictTagTemplate;
                cbBoxBarcodeType.DataSource = listDictTagBarcodeType;
                curSelectTicketType = PRINTDOCTYPE.WAREHOUSE_TAG;
                curSelectTicket = tagTicket;
                //标签打印区域大小
                int height = 75;
                int width = 40;
                Dictionary<string, DrasaRia.SysManage.Entity.PrintTemplateMaster> dictTagTemp = PTemplateManager.GetInstance().dictTagTemplate;//标签模板分辨
                // The SHOPNAME entry's page size is taken for the whole tag; without tag templates
                // the size is 0 and falls back to the INI value below.
                bool hasTemp = dictTagTemp != null && dictTagTemp.ContainsKey("SHOPNAME");
                width = hasTemp ? DataParse.GetInt(dictTagTemp["SHOPNAME"].PageWidth) : 0;
                height = hasTemp ? DataParse.GetInt(dictTagTemp["SHOPNAME"].PageHeight) : 0;

                // A 0 size is filled from the INI entry for the current template (T1 uses the 2
                // entries, T2 the 3 entries, T99 the 4 entries, and anything else the 1 entries).
                // When that entry is empty, the size falls back to the label config default. For
                // example, with no SHOPNAME template, template T2 and an empty TagLabelHeight3,
                // the height becomes G_LabelConfig.TagLabelHeight.
                if (curTagTemplate == "T1")
                {
                    height = height == 0 ? (string.IsNullOrEmpty(SysConfig.GetInstance().SysINIData.TagLabelHeight2) ? (int)SysConfig.GetInstance().G_LabelConfig.TagLabelHeight : DataParse.GetInt(SysConfig.GetInstance().SysINIData.TagLabelHeight2)) : height;
                    width = width == 0 ? (string.IsNullOrEmpty(SysConfig.GetInstance().SysINIData.TagLabelWidth2) ? (int)SysConfig.GetInstance().G_LabelConfig.TagLabelWidth : DataParse.GetInt(SysConfig.GetInstance().SysINIData.TagLabelWidth2)) : width;
                }
                else if (curTagTemplate == "T2")
                {
                    height = height == 0 ? (string.IsNullOrEmpty(SysConfig.GetInstance().SysINIData.TagLabelHeight3) ? (int)SysConfig.GetInstance().G_LabelConfig.TagLabelHeight : DataParse.GetInt(SysConfig.GetInstance().SysINIData.TagLabelHeight3)) : height;
                    width = width == 0 ? (string.IsNullOrEmpty(SysConfig.GetInstance().SysINIData.TagLabelWidth3) ? (int)SysConfig.GetInstance().G_LabelConfig.TagLabelWidth : DataParse.GetInt(SysConfig.GetInstance().SysINIData.TagLabelWidth3)) : width;
                }
                else if (curTagTemplate == "T99")
                {
                    height = height == 0 ? (string.IsNullOrEmpty(SysConfig.GetInstance().SysINIData.TagLabelHeight4) ? (int)SysConfig.GetInstance().G_LabelConfig.TagLabelHeight : DataParse.GetInt(SysConfig.GetInstance().SysINIData.TagLabelHeight4)) : height;
                    width = width == 0 ? (string.IsNullOrEmpty(SysConfig.GetInstance().SysINIData.TagLabelWidth4) ? (int)SysConfig.GetInstance().G_LabelConfig.TagLabelWidth : DataParse.GetInt(SysConfig.GetInstance().SysINIData.TagLabelWidth4)) : width;
                }
                else
                {
                    height = height == 0 ? (string.IsNullOrEmpty(SysConfig.GetInstance().SysINIData.TagLabelHeight1) ? (int)SysConfig.GetInstance().G_LabelConfig.TagLabelHeight : DataParse.GetInt(SysConfig.GetInstance().SysINIData.TagLabelHeight1)) : height;
                    width = width == 0 ? (string.IsNullOrEmpty(SysConfig.GetInstance().SysINIData.TagLabelWidth1) ? (int)SysConfig.GetInstance().G_LabelConfig.TagLabelWidth : DataParse.GetInt(SysConfig.GetInstance().SysINIData.TagLabelWidth1)) : width;
                }
                // Each assignment expression stores the page size in the field and shows it in the
                // text box. Both happen before the canvas is rebuilt.
                textPageHeight.Text = Convert.ToString(this.pageHeight = height);
                textPageWidth.Text = Convert.ToString(this.pageWidth = width);
                buildTagLabelCanvas();
                cbBoxDefaultTemplate.SelectedValue = this.curTagTemplate;
                // If the configured barcode value matches no item in the bound list, SelectedValue
                // reads back as null. CODE_128A is then selected instead.
                cbBoxBarcodeType.SelectedValue = (BARCODETYPE)SysConfig.GetInstance().G_LabelConfig.TagBarcodeType;
                if (cbBoxBarcodeType.SelectedValue == null)
                {
                    cbBoxBarcodeType.SelectedValue = BARCODETYPE.CODE_128A;
                }
                chkBoxShowBarcodeLabel.Checked = SysConfig.GetInstance().G_LabelConfig.ShowTagBarcodeLabel;
                if (TsCbBoxMap.Items.Count > 0)
                {
                    TsCbBoxMap.Items.Clear();
                }
                #region 公共设置
                // Tag mode starts with the title box and print-title checkbox hidden and empty.
                // The map combo is refilled from the tag self-define mapping keys.
                txtContentValue.Visible = false;
                this.lblContentValue.Visible = false;
                txtContentValue.Text = string.Empty;
                chkIsPrintTitleName.Visible = false;
                foreach (KeyValuePair<string, string> item in SysConfig.GetInstance().G_LabelConfig.DictTagMapSeflDefine)
                {
                    TsCbBoxMap.Items.Add(item.Key);
                }
                #endregion
            }
        }

        /// <summary>
        /// Switches the editor to warehouse-label mode. The print-command, rotate-180 and
        /// compatibility settings load before the Checked test, so they run on both checking and
        /// unchecking.
        /// </summary>
        private void rbLabel_CheckedChanged(object sender, EventArgs e)
        {
            this.btnTagLabelChangeName.Visible = true;
            this.BtnResetPrePackage.Visible = false;
            this.btnImportPrint.Visible = false;
            this.label20.Visible = false;
            this.cbBoxLabelCompatibleMode.Checked = SysConfig.GetInstance().G_LabelConfig.LabelCompatibleMode;
            comPrintZhilin.SelectedValue = SysConfig.GetInstance().SysINIData.PrintZhiLing;
            chkYKMYJRotate180.Checked = (SysConfig.GetInstance().SysINIData.YKMYJRotate180 == "1" ? true : false);
            SetColumnDisplay();
            SetIsPrintType();
            if (((RadioButton)sender).Checked)
            {
                //绑定下拉框和条码类型
                curCtrlButtonDict = labelCtrlButtonDict;
                fLayoutPanelTagLabel.Controls.Clear();
                cbBoxDefaultTemplate.DataSource = listDictLabelTemplate;
                cbBoxBarcodeType.DataSource = listDictLabelBarcodeType;
                curSelectTicketType = PRINTDOCTYPE.WAREHOUSE_LABEL;
                curSelectTicket = labelTicket;

                //标签打印区域大小
                int height = 30;
                int width = 40;
                Dictionary<string, DrasaRia.SysManage.Entity.PrintTemplateMaster> dictTagTemp = PTemplateManager.GetInstance().dictLabelTemplate;//标签模板分辨
                // With no label templates loaded the handler stops here. The canvas, page size and
                // combo selections then keep their previous state.
                if (dictTagTemp == null || dictTagTemp.Count == 0)
                {
                    return;
                }
                width = DataParse.GetInt(dictTagTemp["SHOPNAME"].PageWidth);
                height = DataParse.GetInt(dictTagTemp["SHOPNAME"].PageHeight);

                // A 0 size from the SHOPNAME template is filled from the custom INI entry for L99
                // or L99_1 to L99_4, or from ItemLabelWidth1 and ItemLabelHeight1 for any other
                // template. An empty entry falls back to the item-label config default. For
                // example, for template L99_2 with an ItemLabelCustomWidth2 that parses to 60, the
                // width becomes 60.
                if (curLabelTemplate == "L99")
                {
                    width = width == 0 ? (string.IsNullOrEmpty(SysConfig.GetInstance().SysINIData.ItemLabelCustomWidth) ? (int)SysConfig.GetInstance().G_LabelConfig.ItemLabelWidth : DataParse.GetInt(SysConfig.GetInstance().SysINIData.ItemLabelCustomWidth)) : width;
                    height = height == 0 ? (string.IsNullOrEmpty(SysConfig.GetInstance().SysINIData.ItemLabelCustomHeight) ? (int)SysConfig.GetInstance().G_LabelConfig.ItemLabelHeight : DataParse.GetInt(SysConfig.GetInstance().SysINIData.ItemLabelCustomHeight)) : height;
                }
                else if (curLabelTemplate == "L99_1")
                {
                    width = width == 0 ? (string.IsNullOrEmpty(SysConfig.GetInstance().SysINIData.ItemLabelCustomWidth1) ? (int)SysConfig.GetInstance().G_LabelConfig.ItemLabelWidth : DataParse.GetInt(SysConfig.GetInstance().SysINIData.ItemLabelCustomWidth1)) : width;
                    height = height == 0 ? (string.IsNullOrEmpty(SysConfig.GetInstance().SysINIData.ItemLabelCustomHeight1) ? (int)SysConfig.GetInstance().G_LabelConfig.ItemLabelHeight : DataParse.GetInt(SysConfig.GetInstance().SysINIData.ItemLabelCustomHeight1)) : height;
                }
                else if (curLabelTemplate == "L99_2")
                {
                    width = width == 0 ? (string.IsNullOrEmpty(SysConfig.GetInstance().SysINIData.ItemLabelCustomWidth2) ? (int)SysConfig.GetInstance().G_LabelConfig.ItemLabelWidth : DataParse.GetInt(SysConfig.GetInstance().SysINIData.ItemLabelCustomWidth2)) : width;
                    height = height == 0 ? (string.IsNullOrEmpty(SysConfig.GetInstance().SysINIData.ItemLabelCustomHeight2) ? (int)SysConfig.GetInstance().G_LabelConfig.ItemLabelHeight : DataParse.GetInt(SysConfig.GetInstance().SysINIData.ItemLabelCustomHeight2)) : height;
                }
                else if (curLabelTemplate == "L99_3")
                {
                    width = width == 0 ? (string.IsNullOrEmpty(SysConfig.GetInstance().SysINIData.ItemLabelCustomWidth3) ? (int)SysConfig.GetInstance().G_LabelConfig.ItemLabelWidth : DataParse.GetInt(SysConfig.GetInstance().SysINIData.ItemLabelCustomWidth3)) : width;
                    height = height == 0 ? (string.IsNullOrEmpty(SysConfig.GetInstance().SysINIData.ItemLabelCustomHeight3) ? (int)SysConfig.GetInstance().G_LabelConfig.ItemLabelHeight : DataParse.GetInt(SysConfig.GetInstance().SysINIData.ItemLabelCustomHeight3)) : height;
                }
                else if (curLabelTemplate == "L99_4")
                {
                    width = width == 0 ? (string.IsNullOrEmpty(SysConfig.GetInstance().SysINIData.ItemLabelCustomWidth4) ? (int)SysConfig.GetInstance().G_LabelConfig.ItemLabelWidth : DataParse.GetInt(SysConfig.GetInstance().SysINIData.ItemLabelCustomWidth4)) : width;
                    height = height == 0 ? (string.IsNullOrEmpty(SysConfig.GetInstance().SysINIData.ItemLabelCustomHeight4) ? (int)SysConfig.GetInstance().G_LabelConfig.ItemLabelHeight : DataParse.GetInt(SysConfig.GetInstance().SysINIData.ItemLabelCustomHeight4)) : height;
                }
                else
                {
                    width = width == 0 ? (string.IsNullOrEmpty(SysConfig.GetInstance().SysINIData.ItemLabelWidth1) ? (int)SysConfig.GetInstance().G_LabelConfig.ItemLabelWidth : DataParse.GetInt(SysConfig.GetInstance().SysINIData.ItemLabelWidth1)) : width;
                    height = height == 0 ? (string.IsNullOrEmpty(SysConfig.GetInstance().SysINIData.ItemLabelHeight1) ? (int)SysConfig.GetInstance().G_LabelConfig.ItemLabelHeight : DataParse.GetInt(SysConfig.GetInstance().SysINIData.ItemLabelHeight1)) : height;
                }
                textPageHeight.Text = Convert.ToString(this.pageHeight = height);
                textPageWidth.Text = Convert.ToString(this.pageWidth = width);
                buildTagLabelCanvas();
                cbBoxDefaultTemplate.SelectedValue = this.curLabelTemplate;
                // Same fallback as tag mode: a configured barcode type missing from the label list
                // leaves SelectedValue null, and CODE_128A is used.
                cbBoxBarcodeType.SelectedValue = (BARCODETYPE)SysConfig.GetInstance().G_LabelConfig.LabelBarcodeType;
                if (cbBoxBarcodeType.SelectedValue == null)
                {
                    cbBoxBarcodeType.SelectedValue = BARCODETYPE.CODE_128A;
                }
                chkBoxShowBarcodeLabel.Checked = SysConfig.GetInstance().G_LabelConfig.ShowLabelBarcodeLabel;
                if (TsCbBoxMap.Items.Count > 0)
                {
                    TsCbBoxMap.Items.Clear();
                }
                #region 公共设置
                // Label mode starts with the title box and print-title checkbox visible but empty
                // and the wrap checkbox hidden. The map combo is refilled from the label
                // self-define mapping keys.
                txtContentValue.Visible = true;
                this.lblContentValue.Visible = true;
                txtContentValue.Text = string.Empty;
                chkIsPrintTitleName.Visible = true;
                chkBoxIsWrap.Visible = false;
                foreach (KeyValuePair<string, string> item in SysConfig.GetInstance().G_LabelConfig.DictLabelMapSelfDefine)
                {
                    TsCbBoxMap.Items.Add(item.Key);
                }
                #endregion

            }
        }
    }
}
