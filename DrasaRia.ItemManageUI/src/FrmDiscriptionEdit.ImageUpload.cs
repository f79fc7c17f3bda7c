/*
 * Handles part of an item-editing form: searching items into a combo list, recording price
 * changes, filtering key input, choosing, shrinking, deleting and viewing the item picture,
 * looking up a typed barcode online, managing extra barcodes and generating new item codes. Much
 * of the behavior branches on ItemMaster.ObjectState, so New and Modify records get different
 * defaults and logging. Combo rows live in ItemCommealList and extra barcodes in
 * ItemMultiCodeList. Add must run before ChioseBind so that items already present are not added
 * twice, and MultiBind must run after every change to ItemMultiCodeList to refresh the grid and
 * count. Picture state is shared through ImgPath, imgFile and CondenseFile, and a freshly chosen
 * ImgPath is preferred over CondenseFile for zooming.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TControl;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using DrasaRia.SysManageUI;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.API;

using DrasaRia.TData;
using DrasaRia.TLog;
using DrasaRia.Sockets;

namespace DrasaRia.ItemManageUI
{
    public partial class FrmDiscriptionEdit : BaseForm
    {
        #region 搜索
        /// <summary>
        /// Looks up the typed code and appends matching items to the combo list. Several hits go
        /// through a chooser dialog, one hit is added directly, and no hit shows a message and
        /// clears the box. Every path that gets past the empty check ends with the code box
        /// cleared.
        /// </summary>
        public void search()
        {
            if (string.IsNullOrEmpty(txtChooineCode.Text.Trim()))
                return;
            // Item type "G" and the other fixed arguments are passed as they stand; a page size of
            // 100000 with page 1 asks for up to 100000 matches in one call.
            ResultModel<List<ItemMaster>> listItem = ItemBLL.getInstance().GetItemResultMoudle(txtChooineCode.Text, "G", "No", "", "", "", 100000, 1);
            if (listItem.Data == null || listItem.Data.Count <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("没有搜索到该商品:" + txtChooineCode.Text + "或该商品是组合商品或已停售");
                txtChooineCode.Text = "";
                txtChooineCode.Focus();
                return;
            }
            // With several matches the chooser returns the picked items, and they are only added
            // when the dialog ends with OK and the selection is non-empty.
            if (listItem != null && listItem.Data.Count > 1)
            {
                FrmChooseItem frm = new FrmChooseItem("G", txtChooineCode.Text);
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.ShowDialog();
                if (frm.DialogResult == DialogResult.OK)
                {
                    List<ItemMaster> dataList = frm.ReturnItemList;
                    if (dataList != null && dataList.Count > 0)
                    {
                        // Add drops picked items that are already in the combo list and resets
                        // those rows' quantity to 1, so ChioseBind only creates rows for new
                        // items.
                        Add(dataList, ItemCommealList);
                        ChioseBind(dataList);
                    }
                }
            }
            if (listItem != null && listItem.Data.Count == 1)
            {
                Add(listItem.Data, ItemCommealList);
                ChioseBind(listItem.Data);
            }
            txtChooineCode.Text = "";
     
        }
        #endregion
        #region 意议权限
        /// <summary>
        /// Writes change records only when editing an existing item. For each field, the trimmed
        /// box text is compared with the stored old value as text, so "10" against "10.00" counts
        /// as a change.
        /// </summary>
        public void Log()
        {
            if (ItemMaster.ObjectState == DataState.Modify)
            {
                if (string.Compare(txtPurchasePrice.Text.Trim(), OldPurchasePrice) != 0)
                {
                    // Purchase, retail and member prices each get both a ChangeItemLog entry and a
                    // business log line; the deduction parameter below only gets the business log
                    // line.
                    ChangeItemLog(ItemMaster, txtPurchasePrice.Text.Trim(), OldPurchasePrice, "ItemPurchasePrice");
                    TLog.Log.SaveLogByBusiness(string.Format("商品资料:操作人员：{0},把商品{1}原进货参考价{2}修改成{3}", base.StaffName, txtCode.Text.Trim(), OldPurchasePrice, txtPurchasePrice.Text.Trim()));
                }
                if (string.Compare(txtRetailPrice.Text.Trim(), OldRetailPrice) != 0)
                {
                    ChangeItemLog(ItemMaster, txtRetailPrice.Text.Trim(), OldRetailPrice, "ItemRetailPrice");
                    TLog.Log.SaveLogByBusiness(string.Format("商品资料:操作人员：{0},把商品{1}原销售价{2}修改成{3}", base.StaffName, txtCode.Text.Trim(), OldRetailPrice, txtRetailPrice.Text.Trim()));
                }
                if (string.Compare(txtVipPrice1.Text.Trim(), OldVipPrice) != 0)
                {
                    ChangeItemLog(ItemMaster, txtVipPrice1.Text.Trim(), OldVipPrice, "ItemVipPrice");
                    TLog.Log.SaveLogByBusiness(string.Format("商品资料:操作人员：{0},把商品{1}原会员价{2}修改成{3}", base.StaffName, txtCode.Text.Trim(), OldVipPrice, txtVipPrice1.Text.Trim()));
                }
                if (string.Compare(txtDeductValue.Text.Trim(), OldDeductValue) != 0)
                {
                    TLog.Log.SaveLogByBusiness(string.Format("商品资料:操作人员：{0},把商品{1}原提成参数{2}修改成{3}", base.StaffName, txtCode.Text.Trim(), OldDeductValue, txtDeductValue.Text.Trim()));
                }
            }
        }
        #endregion
        #region 部份文本控件的事件
        /// <summary>
        /// Lets through digits, letters, backspace (8), '-', the characters from '@' to '{', and
        /// the Ctrl+C (3) and Ctrl+V (22) control codes; every other key is swallowed by setting
        /// Handled.
        /// </summary>
        private void txtCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || (e.KeyChar >= 'A' && e.KeyChar <= 'Z') ||
             (e.KeyChar >= 'a' && e.KeyChar <= 'z') || e.KeyChar == (char)8 || e.KeyChar == '-'
             || (e.KeyChar >= '@' && e.KeyChar <= '{') || e.KeyChar == (char)(3) || e.KeyChar == (char)(22))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// On leaving the retail price box, a new item always copies the retail price into the
        /// member and wholesale prices, while an edited item only does so when the auto-fill box is
        /// ticked. The gross margin label is refreshed afterwards.
        /// </summary>
        private void txtRetailPrice_Validating(object sender, CancelEventArgs e)
        {
            if (ItemMaster.ObjectState == DataState.New)
            {
                txtVipPrice1.Text = txtRetailPrice.Text;
                txtWholePrice1.Text = txtRetailPrice.Text;
            }
            else if (ItemMaster.ObjectState == DataState.Modify)
            {
                if (chkisAutoFillPrice.Checked)
                {
                    txtVipPrice1.Text = txtRetailPrice.Text;
                    txtWholePrice1.Text = txtRetailPrice.Text;
                }
            }
            // The margin needs a positive retail price to divide by and a non-empty purchase
            // price; otherwise the label keeps its previous text.
            if (!string.IsNullOrEmpty(txtRetailPrice.Text.Trim()) && DataParse.GetDecimal(txtRetailPrice.Text.Trim()) > 0 && !string.IsNullOrEmpty(txtPurchasePrice.Text.Trim()))
            {
                // Margin is (retail - purchase) / retail, rounded to three places and scaled to
                // percent. Retail 10 and purchase 7.5 give 0.25 and show "25.00%"; retail 3 and
                // purchase 2 give 0.333 and show "33.300%".
                decimal result = (DataParse.GetDecimal(txtRetailPrice.Text.Trim()) - DataParse.GetDecimal(txtPurchasePrice.Text.Trim())) / DataParse.GetDecimal(txtRetailPrice.Text.Trim());
                result = Math.Round(result, 3) * 100;
                lblRateText.Text = result + "%";
            }
        }
        #endregion
        #region 按键事件



      


        /// <summary>
        /// Fills the copy record from the given item with fixed defaults for a multi-package goods
        /// record: a fresh string id, the current store and staff, a pinyin initials code from the
        /// name, and the retail price reused as member price. The system vendor and brand are used
        /// when they exist; if either lookup returns null, VendorId or BrandId is left unchanged.
        /// </summary>
        private void AddPackaging(ItemCopyMaster itemCopyMaster, ItemMaster item)
        {
            VendorMaster itemVendor = new VendorMaster();
            BrandsMaster itemBrands = new BrandsMaster();
            itemVendor = VendorBLL.getInstance().GetSystemVendor();
            itemBrands = BrandsBLL.getInstance().GetSysVendor();
            ItemCopyMaster.Id = Utils.GuidToStringID();
            ItemCopyMaster.ItemCode = item.ItemCode;
            ItemCopyMaster.ItemName = item.ItemName;
            ItemCopyMaster.StoreId = StoreId;
            ItemCopyMaster.PYCode = Utils.GetFirstPinyin(item.ItemName);
            ItemCopyMaster.Status = "0";
            ItemCopyMaster.IsSys = 0;
            ItemCopyMaster.ItemType = "G";
            ItemCopyMaster.FullName = item.ItemName;
            ItemCopyMaster.PurchasePrice = item.PurchasePrice;
            ItemCopyMaster.RetailPrice = item.RetailPrice;
            ItemCopyMaster.IsMultiPackage = 1;
            itemCopyMaster.IsStock = 0;
            ItemCopyMaster.VipPrice1 = item.RetailPrice;
            ItemCopyMaster.DeductType = "N";
            if (itemVendor != null)
            {
                ItemCopyMaster.VendorId = itemVendor.Id;
            }
            if (itemBrands != null)
            {
                ItemCopyMaster.BrandId = itemBrands.Id;
            }
            ItemCopyMaster.UnitId = item.UnitId;
            ItemCopyMaster.CreatedBy = StaffId;
            ItemCopyMaster.Specification = "0";
            ItemCopyMaster.MeasureFlag = "P";
            ItemCopyMaster.IsPoint = "N";
            ItemCopyMaster.IsDiscount = "N";
            ItemCopyMaster.CreatedTime = SysConfig.CurrentDateTimeString;
        }

        #region 商品图片操作
        /// <summary>
        /// UploadImage already previews the chosen picture; LoadAsync then reloads the box from the
        /// returned path without blocking the UI.
        /// </summary>
        private void btnChooice_Click(object sender, EventArgs e)
        {
            ImgPath = UploadImage();
            if (!string.IsNullOrEmpty(ImgPath))
            {
                ptbImage.LoadAsync(ImgPath);
            }
        }
        /// <summary>
        /// Deletes the file at CondenseFile, shows the no-picture placeholder and sets ImageStatus
        /// to 1. Clearing ImgPath makes the zoom button fall back to CondenseFile.
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e)
        {
            IsExisImage(CondenseFile);
            ImageStatus = 1;
            ImgPath = null;
        }

        /// <summary>
        /// 上传图片
        /// </summary>
        public string UploadImage()
        {
            // Returns the chosen file path, or null when the dialog is cancelled or an outer error
            // occurs. If the chosen file cannot be read as an image, a message is shown and
            // imgFile keeps whatever it held before, which is then returned.
            try
            {
                uploadImageDialog = new OpenFileDialog();
                uploadImageDialog.Filter = "Files|*.jpg;*.jpeg;*.png";//上传文件的类型
                if (uploadImageDialog.ShowDialog() == DialogResult.OK)//打开文件浏览器并判断是否选择了相应的文件
                {
                    try
                    {
                        ImgPath = uploadImageDialog.FileName;
                        int n1 = ImgPath.LastIndexOf(@"\");
                        // fileName keeps only the part after the last backslash, so
                        // "C:\pics\a.jpg" gives "a.jpg".
                        fileName = ImgPath.Substring(n1 + 1);
                        Image OriginalImage = System.Drawing.Image.FromFile(ImgPath);
                        // Image.FromFile keeps the file locked while the image lives. The pixels
                        // are therefore copied into a new Bitmap and the original is disposed,
                        // which lets the file be moved or deleted afterwards.
                        Image ScaleImage = new Bitmap(OriginalImage);
                        OriginalImage.Dispose();
                        ptbImage.Image = ScaleImage;
                        ptbImage.SizeMode = PictureBoxSizeMode.StretchImage;
                        imgFile = ImgPath;
                      
                    }
                    catch
                    {
                        DrasaRiaMessageBox.ShowMsg("您选择的图片不能被读取或文件类型不对！");
                    }
                }
                else
                {
                    imgFile = null;
                }
                return imgFile;

            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Renders sFile onto a fixed dWidth by dHeight canvas filled with WhiteSmoke and saves it
        /// to dFile, using flag as the JPEG quality (1-100). A source larger than the box is scaled
        /// to fit while keeping its aspect ratio; a smaller one is drawn at natural size. Either
        /// way the drawing is centred, so a saved file is exactly dWidth by dHeight. Returns false
        /// on failure.
        /// </summary>
        public bool GetPicThumbnail(string sFile, string dFile, int dHeight, int dWidth, int flag)
        {
            try
            {
                System.Drawing.Image iSource = System.Drawing.Image.FromFile(sFile);
                ImageFormat tFormat = iSource.RawFormat;
                int drawWidth = 0;
                int drawHeight = 0;
                Size targetSize = new Size(iSource.Width, iSource.Height);
                if (targetSize.Height > dHeight || targetSize.Width > dWidth)
                {
                    // Cross-multiplying compares aspect ratios without division. An 800x600 source
                    // in a 200x200 box has 800*200 > 600*200, so width is the limit and it is
                    // drawn as 200x150 at offset (0, 25).
                    if (targetSize.Width * dHeight > targetSize.Height * dWidth)
                    {
                        drawWidth = dWidth;
                        drawHeight = dWidth * targetSize.Height / targetSize.Width;
                    }
                    else
                    {
                        // Otherwise height is the limit: 300x600 in a 200x200 box is drawn as
                        // 100x200 at offset (50, 0).
                        drawHeight = dHeight;
                        drawWidth = targetSize.Width * dHeight / targetSize.Height;
                    }
                }
                else
                {
                    // A source that already fits is not enlarged; 120x80 in a 200x200 box is drawn
                    // at (40, 60) with a background border around it.
                    drawWidth = targetSize.Width;
                    drawHeight = targetSize.Height;
                }

                Bitmap thumbnail = new Bitmap(dWidth, dHeight);
                Graphics g = Graphics.FromImage(thumbnail);
                g.Clear(Color.WhiteSmoke);
                g.CompositingQuality = CompositingQuality.HighQuality;
                g.SmoothingMode = SmoothingMode.HighQuality;
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.DrawImage(iSource, new Rectangle((dWidth - drawWidth) / 2, (dHeight - drawHeight) / 2, drawWidth, drawHeight), 0, 0, iSource.Width, iSource.Height, GraphicsUnit.Pixel);
                g.Dispose();

                //以下代码为保存图片时，设置压缩质量
                EncoderParameters ep = new EncoderParameters();
                // The quality value goes to the encoder as a single Encoder.Quality parameter,
                // which applies when the JPEG encoder is used.
                long[] qy = new long[1];
                qy[0] = flag;//设置压缩的比例1-100
                EncoderParameter eParam = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, qy);
                ep.Param[0] = eParam;
                try
                {
                    // Searches the installed encoders for one described as "JPEG". When none is
                    // found, the thumbnail is saved in the source's own format without the quality
                    // setting.
                    ImageCodecInfo[] arrayICI = ImageCodecInfo.GetImageEncoders();
                    ImageCodecInfo jpegICIinfo = null;
                    for (int x = 0; x < arrayICI.Length; x++)
                    {
                        if (arrayICI[x].FormatDescription.Equals("JPEG"))
                        {
                            jpegICIinfo = arrayICI[x];
                            break;
                        }
                    }
                    if (jpegICIinfo != null)
                    {
                        thumbnail.Save(dFile, jpegICIinfo, ep);
                    }
                    else
                    {
                        thumbnail.Save(dFile, tFormat);
                    }
                    return true;
                }
                catch
                {
                    // A failing save returns false without logging. Failures earlier, while
                    // loading or drawing, reach the outer handler, which logs them with the item
                    // code from the form.
                    return false;
                }
                finally
                {
                    // Releases the source and the canvas whether or not the save worked.
                    iSource.Dispose();
                    thumbnail.Dispose();
                }
            }
            catch (System.Exception ex)
            {
                TLog.Log.SaveLogByError(string.Format("商品资料:图片压缩失败,图片编号：{0}，错误：{1}", this.txtCode.Text, ex.ToString()));
                return false;
            }
        }

        /// <summary>
        /// Creates the folder when it is missing; Directory.CreateDirectory also creates any
        /// missing parent folders.
        /// </summary>
        public void IsExists(string path)
        {
            if (!Directory.Exists(path))//不存在时创建文件夹
            {
                Directory.CreateDirectory(path);//创建指定的路径的文件夹
            }
        }
        /// <summary>
        /// Deletes the file if present and puts the placeholder picture in the box. Any exception,
        /// such as a file still in use, is swallowed, and an exception during the delete also skips
        /// setting the placeholder.
        /// </summary>
        public void IsExisImage(string path)
        {
            try
            {
                if (File.Exists(path))//文件存在时删除原文件
                {
                    File.Delete(path);
                }
                
                this.ptbImage.Image = null;
                this.ptbImage.Image = Utils.GetItemNoPicture();
                this.ptbImage.SizeMode = PictureBoxSizeMode.StretchImage;
            }
            catch
            {
            }
        }
        /// <summary>
        /// 显示大图
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnImageAction_Click(object sender, EventArgs e)
        {
            // A newly chosen picture is shown from its own path; otherwise the zoom view opens
            // CondenseFile.
            if (ImgPath != null)
            {
                FrmImageZoom frmImgs = new FrmImageZoom(ImgPath);
                frmImgs.StartPosition = FormStartPosition.CenterScreen;
                frmImgs.ShowDialog();
                return;
            }
            FrmImageZoom frm = new FrmImageZoom(CondenseFile);
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.ShowDialog();
        }
        #endregion
        /// <summary>
        /// 读取图片
        /// </summary>
        /// <param name="imagepath"></param>
        /// <returns></returns>
        public byte[] GetPictureData(string imagepath)
        {
            // Reads the whole file into a byte array sized from the stream length; FileMode.Open
            // throws when the file does not exist.
            FileStream fs = new FileStream(imagepath, FileMode.Open);

            byte[] bytedata = new byte[fs.Length];

            fs.Read(bytedata, 0, bytedata.Length);

            fs.Close();

            return bytedata;
        }
        /// <summary>
        /// 转换图片
        /// </summary>
        /// <param name="streamByte"></param>
        /// <returns></returns>
        public Image ReturnPhoto(byte[] streamByte)
        {
            try
            {
                // The stream is left open because GDI+ needs the source stream to stay open for
                // the lifetime of an image created from it. Null is returned for bytes that are
                // not a readable image.
                MemoryStream ms = new MemoryStream(streamByte);

                return Image.FromStream(ms);
            }
            catch (Exception)
            {
                return null;
            }
        }
        #endregion

        private void FrmDiscriptionEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter moves focus to the next tab stop, descending into containers and wrapping from
            // the last control to the first.
            if (e.KeyChar == (char)Keys.Enter)
            {
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
        }

        private void txtCode_KeyDown(object sender, KeyEventArgs e)
        {
            // The cloud lookup runs only for Enter on a new or missing item, with chb checked, a
            // non-empty code and the network online.
            if (e.KeyCode == Keys.Enter)
            {
                if (ItemMaster == null || ItemMaster.ObjectState == DataState.New)
                {
                    if (chb.Checked)
                    {
                        if (string.IsNullOrEmpty(txtCode.Text.Trim()))
                        {
                            return;
                        }

                        if (!SysConfig.IsNetworkOnline)
                        {
                            return;
                        }

                        // find is handed to FrmWaiting together with the waiting text. A non-empty
                        // Message left on that form afterwards is shown to the user.
                        EventHandler<EventArgs> ObjTag1 = delegate(object objYun, EventArgs args)
                        {
                            find();
                        };
                        FrmWaiting frmItem = new FrmWaiting(ObjTag1, 60, "正在查询云库商品，请稍后...", true, true);
                        frmItem.StartPosition = FormStartPosition.CenterScreen;
                        frmItem.ShowDialog(this);
                        if (!string.IsNullOrEmpty(frmItem.Message))
                        {
                            DrasaRiaMessageBox.ShowMsg(frmItem.Message);
                        }

                        // When Existence is false, focus moves to the name box.
                        if (!Existence)
                        {
                            txtItemName.Focus();
                        }
                    }
                }
            }
        }

        public void find()
        {
            // Queries the barcode API with the typed code and fills the name, specification and
            // unit text from the result. Nothing changes when the result carries no data, and a
            // null unit name becomes an empty string.
            ResultModel<BarCodeMaster> resultMaster = HttpPostBLL.GetAPIBarCode(txtCode.Text.Trim(), SysConfig.GetInstance().StoreSysCodeIsNull);
            if (resultMaster.Data != null && resultMaster.Data.data != null)
            {
                txtItemName.Text = resultMaster.Data.data.ItemName;
                txtSpecification.Text = resultMaster.Data.data.Specification;
                cmbUnitId.Text = resultMaster.Data.data.UnitName != null ? resultMaster.Data.data.UnitName : string.Empty;
            }
        }

        private void FrmDiscriptionEdit_Shown(object sender, EventArgs e)
        {
            this.txtCode.Focus();
            // Tool tip delays are in milliseconds: the tip appears after 10 ms, stays for up to
            // 200000 ms, and waits 400 ms between tips.
            toolTip1.InitialDelay = 10;
            toolTip1.AutoPopDelay = 200000;
            toolTip1.ReshowDelay = 400;
            toolTip1.ShowAlways = true;
            toolTip1.IsBalloon = true;
            toolTip1.SetToolTip(txtCode, "条码计重商品长度必须5位\r\n并以0开头编码");
            // The fourth measure option and its status label are hidden when StoreSysCodeIsNull is
            // set or no API user id is available.
            if (SysConfig.GetInstance().StoreSysCodeIsNull || string.IsNullOrEmpty(APICommonData.GetInstance().userId))
            {
                rbnMeasureFlag4.Visible = false;
                lblstates.Visible = false;
            }
            //厨房打印
            if (SysConfig.GetInstance().G_BaseParamConfig.BaseKitCook != null && !string.IsNullOrEmpty(SysConfig.GetInstance().G_BaseParamConfig.BaseKitCook) && string.Compare(SysConfig.GetInstance().G_BaseParamConfig.BaseKitCook, "1", true) == 0)
            {
                // Kitchen printing controls appear only when BaseKitCook equals "1", compared
                // ignoring case.
                label34.Visible = true;
                txtkitchen.Visible = true;
                btnAddkitchen.Visible = true;

            }

            // The print checkbox mirrors the IsPrintItem setting; any value other than "1" leaves
            // it unticked.
            if (SysConfig.GetInstance().SysINIData.IsPrintItem == "1")
            {
                chkPrintItem.Checked = true;
            }
            else
            {
                chkPrintItem.Checked = false;
            }
        }

        /// <summary>
        /// Recomputes the margin label with the same formula as the retail price handler, so
        /// editing either price keeps it current.
        /// </summary>
        private void txtPurchasePrice_Validating(object sender, CancelEventArgs e)
        {
            if (!string.IsNullOrEmpty(txtRetailPrice.Text.Trim()) && DataParse.GetDecimal(txtRetailPrice.Text.Trim()) > 0 && !string.IsNullOrEmpty(txtPurchasePrice.Text.Trim()))
            {
                decimal result = (DataParse.GetDecimal(txtRetailPrice.Text.Trim()) - DataParse.GetDecimal(txtPurchasePrice.Text.Trim())) / DataParse.GetDecimal(txtRetailPrice.Text.Trim());
                result = Math.Round(result, 3) * 100;
                lblRateText.Text = result + "%";
            }
        }


        private void btnAdd_Click(object sender, EventArgs e)
        {
            // A new extra barcode is rejected with a message when it exists in the item table or
            // the multi-code table, or when it equals this item's own code ignoring case.
            // Duplicates of codes in listCopy or in the pending ItemMultiCodeList are dropped
            // silently by clearing the box.
            string strBarcode = txtBarcode.Text.Trim();
            if (string.IsNullOrEmpty(strBarcode))
                return;
            var result = ItemBLL.getInstance().GetResultMoudleS(strBarcode, 10000, 1);

            List<ItemMultiCodeMaster> Multi = ItemMultiCodeBLL.GetInstance().GetItemMultiCode(strBarcode);
            if ((result != null && result.Data.Count > 0) || (Multi != null && Multi.Count > 0))
            {
                DrasaRiaMessageBox.ShowMsg("商品条码已存在");
                return;
            }
            else if (string.Compare(strBarcode, txtCode.Text.Trim().ToUpper(), true) == 0)
            {
                DrasaRiaMessageBox.ShowMsg("商品条码已存在");
                return;
            }

            if (listCopy != null && listCopy.Count > 0 && listCopy.FindAll(p => p.ItemCode.ToUpper() == strBarcode).Count > 0)
            {
                txtBarcode.Text = string.Empty;
                this.txtBarcode.Focus();
                return;
            }
            if (ItemMultiCodeList.FindAll(p => p.OtherCode.ToUpper() == strBarcode).Count > 0)
            {
                txtBarcode.Text = string.Empty;
                this.txtBarcode.Focus();
                return;
            }

            // A new entry is marked New and appended; MultiBind then refreshes the grid and the
            // count.
            ItemMultiCodeMaster ItemMultiCode = new ItemMultiCodeMaster();
            ItemMultiCode.ObjectState = DataState.New;
            ItemMultiCode.OtherCode = strBarcode;
            ItemMultiCodeList.Add(ItemMultiCode);
            MultiBind();
            txtBarcode.Text = string.Empty;
            this.txtBarcode.Focus();
        }

        /// <summary>
        /// Binds only entries not marked Deleted, giving the binding source and the grid two
        /// separately filtered lists in the same order. dgvCodes_CellClick relies on that order,
        /// because it indexes the binding source's list with the grid's row index. The count label
        /// shows the grid's row count.
        /// </summary>
        public void MultiBind()
        {
            if (ItemMultiCodeList != null)
            {
                itemMultiCodeMasterBindingSource.DataSource = ItemMultiCodeList.FindAll(p => p.ObjectState != DataState.Deleted);
                dgvCodes.DataSource = ItemMultiCodeList.FindAll(p => p.ObjectState != DataState.Deleted);
                lblNumber.Text = dgvCodes.Rows.Count.ToString();

            }
        }

        private void dgvCodes_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex != -1)
            {
                // Only clicks in the column bound to Operation1 act; header clicks (row -1) are
                // ignored.
                if (string.Compare(dgvCodes.Columns[e.ColumnIndex].DataPropertyName, "Operation1", true) == 0)
                {
                    List<ItemMultiCodeMaster> list = (List<ItemMultiCodeMaster>)itemMultiCodeMasterBindingSource.DataSource;
                    if (list != null)
                    {
                        ItemMultiCodeMaster multiCode = list[e.RowIndex];
                        // An entry added in this session is simply removed from ItemMultiCodeList.
                        // An existing entry stays in the list marked Deleted, so it disappears
                        // from the grid while still being tracked.
                        if (multiCode != null && multiCode.ObjectState == DataState.New)
                        {
                            ItemMultiCodeList.Remove(multiCode);
                            multiCode.ObjectState = DataState.Modify;
                        }
                        else
                        {
                            multiCode.ObjectState = DataState.Deleted;
                        }
                        MultiBind();
                    }
                }
            }
        }

        /// <summary>
        /// Applies the same key filter as the item code box.
        /// </summary>
        private void txtBarcode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || (e.KeyChar >= 'A' && e.KeyChar <= 'Z') ||
             (e.KeyChar >= 'a' && e.KeyChar <= 'z') || e.KeyChar == (char)8 || e.KeyChar == '-'
             || (e.KeyChar >= '@' && e.KeyChar <= '{') || e.KeyChar == (char)(3) || e.KeyChar == (char)(22))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Switching measure mode on a new item regenerates the item code through GenerateItemCode;
        /// edited items keep their code.
        /// </summary>
        private void rbnMeasureFlag2_CheckedChanged(object sender, EventArgs e)
        {
            if (ItemMaster.ObjectState == DataState.New)
            {
                txtCode.Text = GenerateItemCode();
            }
        }

        /// <summary>
        /// Same as the option above, for the third measure mode.
        /// </summary>
        private void rbnMeasureFlag3_CheckedChanged(object sender, EventArgs e)
        {
            if (ItemMaster.ObjectState == DataState.New)
            {
                txtCode.Text = GenerateItemCode();
            }
        }

        /// <summary>
        /// Walks listItem backwards so that RemoveAt does not shift entries not yet visited. When
        /// an item's code matches a combo row, ignoring case, that row's quantity on the form's
        /// ItemCommealList is set to 1 and the item is removed from listItem. Afterwards listItem
        /// holds only items not yet in the combo list, and the caller's list has been changed in
        /// place.
        /// </summary>
        public void Add(List<ItemMaster> listItem, List<ItemCommealMaster> ItemCommealList)
        {
            for (int i = listItem.Count - 1; i >= 0; i--)
            {
                ItemMaster item = listItem[i];
                for (int j = 0; j < ItemCommealList.Count; j++)
                {
                    ItemCommealMaster itme = ItemCommealList[j];
                    if (string.Compare(item.ItemCode, itme.ItemCode, true) == 0)
                    {
                        this.ItemCommealList[j].ItemQty = 1;

                        listItem.RemoveAt(i);
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Appends one New combo row per item with quantity 1, copying code, name, retail price,
        /// unit name and id, then calls Bind. A null list adds nothing but still rebinds.
        /// </summary>
        public void ChioseBind(List<ItemMaster> listItem)
        {
            for (int i = 0; listItem != null && i < listItem.Count; i++)
            {
                ItemMaster item = listItem[i];
                ItemCommealMaster itemCom = new ItemCommealMaster();
                itemCom.ObjectState = DataState.New;
                itemCom.ItemCode = item.ItemCode;
                itemCom.ItemName = item.ItemName;
                itemCom.RetailPrice = item.RetailPrice;
                itemCom.ItemQty = 1;
                itemCom.UnitName = item.UnitName;
                itemCom.ItemId = item.Id;
                ItemCommealList.Add(itemCom);
            }
            Bind();
        }

        /// <summary>
        /// Selects the whole price when the box is clicked while focused, so typing replaces it;
        /// the other price boxes below use the same pattern.
        /// </summary>
        private void txtPurchasePrice_MouseUp(object sender, MouseEventArgs e)
        {
            if (txtPurchasePrice.Focused)
                txtPurchasePrice.SelectAll();
        }

        private void txtRetailPrice_MouseUp(object sender, MouseEventArgs e)
        {
            if (txtRetailPrice.Focused)
                txtRetailPrice.SelectAll();
        }

        private void txtVipPrice1_MouseUp(object sender, MouseEventArgs e)
        {
            if (txtVipPrice1.Focused)
                txtVipPrice1.SelectAll();
        }

        private void txtWholePrice1_MouseUp(object sender, MouseEventArgs e)
        {
            if (txtWholePrice1.Focused)
                txtWholePrice1.SelectAll();
        }

        private void txtVipPrice2_MouseUp(object sender, MouseEventArgs e)
        {
        }

        private void txtVipPrice3_MouseUp(object sender, MouseEventArgs e)
        {
        }

        private void txtVipPrice4_MouseUp(object sender, MouseEventArgs e)
        {
        }

        private void txtVipPrice5_MouseUp(object sender, MouseEventArgs e)
        {
        }

        private void txtWholePrice2_MouseUp(object sender, MouseEventArgs e)
        {
        }

        private void txtWholePrice3_MouseUp(object sender, MouseEventArgs e)
        {
        }

        private void txtWholePrice4_MouseUp(object sender, MouseEventArgs e)
        {
        }

        private void txtWholePrice5_MouseUp(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// 更新主机缓存
        /// </summary>
        private void MainPosPushItem()
        {
            // Pushes item data to the host cache only for retail stores running as the main POS
            // client.
            if (SysConfig.GetInstance().G_StoreInfo.StoreVersion == StoreVersionInfo.Retail && SysConfig.GetInstance().MainPOSClient)
            {
                SocketDownloadCommon.RealPushItem();
            }
        }

        /// <summary>
        /// 更新至云端
        /// </summary>
        public void MianPushItem()
        {
            // Uploads these tables, which cover items, combos, images, extra codes, stock ledger,
            // categories, brands and units, through DataSwap.
            List<string> tableNameList = new List<string>() { "POS_Item", "POS_ItemCommeal", "POS_ItemImage", "POS_ItemMultiCode", "POS_StockLedger", "POS_Category", "POS_Brand", "POS_Unit" };
            DataSwap.GetInstance().UploadCustData(tableNameList);
        }

        #region 生成商品编码
        /// <summary>
        /// Builds the next item code of length ItemCodeLength from the item-code settings.
        /// ItemCodePrefix selects the prefix: "self" uses ItemCodePrefixVal, "cate" uses up to two
        /// characters of the selected category's local code, and any other value is used as a
        /// DateTime format for the current time. In each mode the highest existing code with that
        /// prefix is read. When its numeric tail is at least ItemCodeStartNum, the tail plus
        /// ItemCodeStep gives the next code; otherwise numbering restarts at ItemCodeStartNum. The
        /// number is zero-padded to fill the length after the prefix.
        /// </summary>
        private string GetLocalCodeNoWeight()
        {

            string IsUsedSetting = SysConfig.GetInstance().G_ItemCodeConfig.IsUsedSetting;
            string ItemCodeLength = SysConfig.GetInstance().G_ItemCodeConfig.ItemCodeLength;
            string ItemCodeStep = SysConfig.GetInstance().G_ItemCodeConfig.ItemCodeStep;
            string ItemCodeStartNum = SysConfig.GetInstance().G_ItemCodeConfig.ItemCodeStartNum;
            string ItemCodePrefix = SysConfig.GetInstance().G_ItemCodeConfig.ItemCodePrefix;
            string ItemCodePrefixVal = SysConfig.GetInstance().G_ItemCodeConfig.ItemCodePrefixVal;

            string ItemCode = "";
            string maxItemCode = "";

            if (ItemCodePrefix == "self")
            {
                int length = DataParse.GetInt(ItemCodeLength);

                int prelength = ItemCodePrefixVal.Length;
                // With length 8, prefix "AB", start "1" and step "1", no existing code gives
                // "AB000001". A highest code of "AB000041" has tail 41, which becomes 42, giving
                // "AB000042".
                int remlength = length - prelength;

                maxItemCode = ItemCommealBLL.GetInstance().GetLocalByMaxCode(StoreId, ItemCodeLength, ItemCodePrefixVal);
                if (maxItemCode == "" || maxItemCode == null)
                {
                    ItemCode = ItemCodeStartNum;
                    ItemCode = ItemCode.PadLeft(remlength, '0');
                    ItemCode = ItemCodePrefixVal + ItemCode;
                }
                else
                {
                    Int64 lngItemCode = 0;
                    // With an empty prefix, the whole highest code is taken as the number and
                    // stepped, without the start-number check.
                    if (ItemCodePrefixVal == "")
                    {
                        lngItemCode = DataParse.GetInt64(maxItemCode) + DataParse.GetInt64(ItemCodeStep);
                        ItemCode = lngItemCode.ToString().PadLeft(remlength, '0');
                        ItemCode = ItemCodePrefixVal + ItemCode;
                    }
                    else
                    {
                        #region 以商品编码为准
                        // A highest code whose tail is below the start number, such as tail 5 with
                        // start "100", restarts at "100" padded to the remaining width.
                        if (DataParse.GetInt64(maxItemCode.Substring(ItemCodePrefixVal.Length)) >= DataParse.GetInt64(ItemCodeStartNum))
                        {
                            lngItemCode = DataParse.GetInt64(maxItemCode.Substring(ItemCodePrefixVal.Length)) + DataParse.GetInt64(ItemCodeStep);
                            ItemCode = lngItemCode.ToString().PadLeft(remlength, '0');
                            ItemCode = ItemCodePrefixVal + ItemCode;
                        }
                        else
                        {
                            ItemCode = ItemCodeStartNum;
                            ItemCode = ItemCode.PadLeft(remlength, '0');
                            ItemCode = ItemCodePrefixVal + ItemCode;
                        }
                        #endregion
                    }
                }
                return ItemCode;
            }
            else if (ItemCodePrefix == "cate")
            {
                string cmbStr = Convert.ToString(cmbCategoryId.SelectedValue);
                string preStr = "";
                if (!string.IsNullOrEmpty(cmbStr))
                {
                    preStr = CategoryBLL.getInstance().GetLocalCateCode(cmbStr);
                }
                // Category prefixes are cut to their first two characters, so a category code
                // "0312" gives the prefix "03".
                if (preStr.Length > 2)
                {
                    preStr = preStr.Substring(0, 2);
                }
                // If no category is selected or no local category code is found, generation stops
                // with a message and an empty result.
                if (string.IsNullOrEmpty(preStr))
                {
                    DrasaRiaMessageBox.ShowMsg("本地没有找到该分类!");
                    return "";
                }
                maxItemCode = ItemCommealBLL.GetInstance().GetLocalByMaxCode(StoreId, ItemCodeLength, preStr);
                int length = DataParse.GetInt(ItemCodeLength);

                int prelength2 = preStr.Length;
                int remlength2 = length - prelength2;
                if (maxItemCode == "" || maxItemCode == null)
                {
                    ItemCode = ItemCodeStartNum;
                    ItemCode = ItemCode.PadLeft(remlength2, '0');
                    ItemCode = preStr + ItemCode;
                }
                else
                {
                    Int64 lngItemCode = 0;
                    #region 以商品编码为准

                    if (DataParse.GetInt64(maxItemCode.Substring(preStr.Length)) >= DataParse.GetInt64(ItemCodeStartNum))
                    {
                        lngItemCode = DataParse.GetInt64(maxItemCode.Substring(preStr.Length));
                        Int64 Codeint = DataParse.GetInt64(ItemCodeStartNum);
                        if (lngItemCode >= Codeint)
                        {
                            lngItemCode = lngItemCode + DataParse.GetInt64(ItemCodeStep);
                            ItemCode = lngItemCode.ToString().PadLeft(remlength2, '0');
                        }
                        else
                        {
                            ItemCode = Codeint.ToString().PadLeft(remlength2, '0');
                        }
                        ItemCode = preStr + ItemCode;
                    }
                    else
                    {
                        ItemCode = ItemCodeStartNum;
                        ItemCode = ItemCode.PadLeft(remlength2, '0');
                        ItemCode = preStr + ItemCode;
                    }
                    #endregion
                }
                return ItemCode;
            }
            else
            {
                int length = DataParse.GetInt(ItemCodeLength);
                // Any other ItemCodePrefix is a date-time format string; a format such as "yyMM"
                // produces a four-character prefix taken from the current month.
                string preStr = DateTime.Now.ToString(ItemCodePrefix);
                int prelength = preStr.Length;
                int remlength = length - prelength;

                maxItemCode = ItemCommealBLL.GetInstance().GetLocalByMaxCode(StoreId, ItemCodeLength, preStr);
                if (maxItemCode == "" || maxItemCode == null)
                {
                    ItemCode = ItemCodeStartNum;
                    ItemCode = ItemCode.PadLeft(remlength, '0');
                    ItemCode = preStr + ItemCode;
                }
                else
                {
                    Int64 lngItemCode = 0;
                    // When the format yields an empty string, the whole highest code is stepped,
                    // as in the "self" mode.
                    if (preStr == "")
                    {
                        lngItemCode = DataParse.GetInt64(maxItemCode) + DataParse.GetInt64(ItemCodeStep);
                        ItemCode = lngItemCode.ToString().PadLeft(remlength, '0');
                        ItemCode = preStr + ItemCode;
                    }
                    else
                    {
                        #region 以商品编码为准
                        if (DataParse.GetInt64(maxItemCode.Substring(preStr.Length)) >= DataParse.GetInt64(ItemCodeStartNum))
                        {
                            lngItemCode = DataParse.GetInt64(maxItemCode.Substring(preStr.Length)) + DataParse.GetInt64(ItemCodeStep);
                            ItemCode = lngItemCode.ToString().PadLeft(remlength, '0');
                            ItemCode = preStr + ItemCode;
                        }
                        else
                        {
                            ItemCode = ItemCodeStartNum;
                            ItemCode = ItemCode.PadLeft(remlength, '0');
                            ItemCode = preStr + ItemCode;
                        }
                        #endregion
                    }
                }
                return ItemCode;
            }
        }
        #endregion
    }
}
