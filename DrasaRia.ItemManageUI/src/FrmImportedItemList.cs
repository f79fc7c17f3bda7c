/*
 * Runs a modal dialog that imports item records from an Excel sheet into the local database, and
 * offers a template download and a pinyin-code refresh. The import button needs the rules checkbox
 * ticked. It then clears the staging tables and reads the sheet into excelTable through
 * GetExcelData. If the sheet is accepted, it bulk-inserts the rows into a temporary table and
 * writes duplicate barcodes to a desktop file. ExportIn then runs the final import behind a
 * waiting dialog. After a successful import, pending data is uploaded to the cloud only when a
 * store code is configured and the network is reachable.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.Sockets;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.TLog;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace DrasaRia.ItemManageUI
{
    public class FrmImportedItemList : BaseForm
    {
        /// <summary>
        /// Filled by GetExcelData and read by tBtnExport_Click; it holds the rows of the most
        /// recently read sheet.
        /// </summary>
        private DataTable excelTable;
        private IContainer components;
        private TButton tBtnCancle;
        private GroupBox groupBox1;
        private Label label1;
        private TButton tBtnExport;
        private TButton tBtnDownLoad;
        private TButton btnUpPYCode;
        private CheckBox ckbOk;
        private List<string> OutPutcolumns = new List<string>
        {
            "序号",
            "ItemCode",
            "ItemName",
            "CateName",
            "Specification",
            "UnitName",
            "PurchasePrice",
            "RetailPrice",
            "VipPrice1",
            "WholePrice1",
            "ItemType",
            "IsPoint",
            "PointValue",
            "ItemStatus",
            "SelfNum",
            "BrandName",
            "VendorName",
            "MeasureFlagName"
        };

        public FrmImportedItemList()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Returns true only when the reader reports no error message and the table has at least
        /// one row; each failure path shows a message before returning false.
        /// </summary>
        public bool GetExcelData()
        {
            string errorMsg = "";
            // Exceptions from the reader are swallowed, so a failed read is caught only by the
            // error-message and empty-table checks below.
            try
            {
                this.excelTable = ExcelRenderXLSX.ExcelImport(out errorMsg);
            }
            catch
            {
            }
            if (!string.IsNullOrEmpty(errorMsg))
            {
                DrasaRiaMessageBox.ShowMsg(errorMsg, "提示");
                return false;
            }
            if (this.excelTable == null || this.excelTable.Rows.Count <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("无数据导入", "提示");
                return false;
            }
            // Renamed before the table is handed to BulkInsert in tBtnExport_Click.
            this.excelTable.TableName = "pos_tempitem";
            if (this.excelTable.Rows.Count > 0)
            {
                return true;
            }
            DrasaRiaMessageBox.ShowMsg("无数据导入", "提示");
            return false;
        }

        /// <summary>
        /// Import flow: checkbox gate, staging cleanup, sheet read, confirm, size cap, bulk insert,
        /// duplicate export, final import, then an optional cloud upload.
        /// </summary>
        private void tBtnExport_Click(object sender, EventArgs e)
        {
            if (!ckbOk.Checked)
            {
                DrasaRiaMessageBox.ShowMsg("请先勾选阅读规则后再导入商品资料");
                return;
            }
            var dbname = "sqlite";
            // The staging tables are cleared before the sheet is read, so this cleanup also
            // happens when the read fails or the user declines the confirmation.
            ItemImportBLL.getInstance().DelTempAndItem(SysConfig.GetInstance().StoreSysCodeIsNull);
            ItemImportBLL.getInstance().DelTempAndStock();
            if (GetExcelData())
            {
                if (DrasaRiaMessageBox.ShowConfirmMsg("是否导入商品", "提示", null) == DialogResult.No)
                {
                    return;
                }
                string importMsg = "";
                string duplicateFilePath = "";
                // The cap counts existing items plus new rows. For example, 85,000 + 6,000 =
                // 91,000 is rejected, while 84,000 + 6,000 = 90,000 is allowed because the test is
                // strictly greater.
                if (ItemImportBLL.getInstance().SelectItemCount() + excelTable.Rows.Count > 90000)
                {
                    DrasaRiaMessageBox.ShowMsg("导入商品不允许大于9W条", "提示");
                    return;
                }
                // A returned count of zero or less is treated as a failed insert and produces the
                // failure message below.
                if (ItemImportBLL.getInstance().BulkInsert(excelTable, dbname) > 0)
                {
                    // Runs right after the insert so the duplicate query and the final import see
                    // the cleaned temp table.
                    ItemImportBLL.getInstance().DelTempItemByNull();
                    DataTable tempItemExists = ItemImportBLL.getInstance().GetTempItemExists();
                    // A non-null result means duplicate barcodes were found. They are written to a
                    // file first, then deleted from the temp table, and only then imported, so the
                    // duplicates are never part of the import.
                    if (tempItemExists != null)
                    {
                        // Starts as the desktop folder; ExportExcelEx may replace it through ref,
                        // and the path is shown only if it is non-empty afterwards.
                        duplicateFilePath = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                        if (!ExcelRenderXLSX.ExportExcelEx(tempItemExists, ExportColumns(), "商品条码重复列表", ref duplicateFilePath))
                        {
                            DrasaRiaMessageBox.ShowMsg("导出重复商品资料失败", "提示");
                            // A failed duplicate export abandons the import without running
                            // ExportIn.
                            return;
                        }
                        if (!string.IsNullOrEmpty(duplicateFilePath))
                        {
                            DrasaRiaMessageBox.ShowMsg("重复的商品条码保存在桌面上：" + duplicateFilePath);
                        }
                        ItemImportBLL.getInstance().DelTempItemExists();
                        ExportIn(ref importMsg);
                    }
                    else
                    {
                        ExportIn(ref importMsg);
                    }
                }
                else
                {
                    importMsg = "数据导入失败,请检查后再试";
                }
                if (!string.IsNullOrEmpty(importMsg))
                {
                    DrasaRiaMessageBox.ShowMsg(importMsg);
                    // Success is recognised by the word in the message that ExportIn sets when
                    // ExecuteData returns true.
                    if (importMsg.Contains("成功"))
                    {
                        if (!SysConfig.GetInstance().StoreSysCodeIsNull)
                        {
                            // If the network check fails, the handler returns before setting
                            // DialogResult, so the form stays open even though the import
                            // succeeded.
                            if (!BaseForm.GetNetStateIsOk(false))
                            {
                                return;
                            }
                            // The upload dialog appears only when there is at least one pending
                            // record to send.
                            if (BLLMaster.GetWaitingAllDataCount(SysConfig.GetInstance().G_StoreInfo.StoreVersionType, false) > 0)
                            {
                                FrmWaiting frmWaiting = new FrmWaiting(delegate (object objYun, EventArgs args)
                                {
                                    DataSwap.GetInstance().AutoUploadloadData(true, SysConfig.GetInstance().G_StoreInfo, SysConfig.GetInstance().MainPOSClient, false);
                                }, 250, "正在上传数据至云端，请稍后...", false, true);
                                frmWaiting.StartPosition = FormStartPosition.CenterScreen;
                                frmWaiting.ShowDialog(this);
                                if (!string.IsNullOrEmpty(frmWaiting.Message))
                                {
                                    // On an upload error the socket server is closed before the
                                    // message is shown.
                                    SocketServe.Close();
                                    DrasaRiaMessageBox.ShowMsg(frmWaiting.Message);
                                }
                            }
                        }
                        // Setting DialogResult on a modal form closes it and reports OK to the
                        // caller.
                        base.DialogResult = DialogResult.OK;
                    }
                }
            }
        }

        /// <summary>
        /// Runs ExecuteData inside a waiting dialog and reports the outcome through message, which
        /// always ends as one of the two fixed strings set below.
        /// </summary>
        private void ExportIn(ref string message)
        {
            bool result = false;
            FrmWaiting frmWaiting = new FrmWaiting(delegate (object obj, EventArgs args)
            {
                // The result is captured by the closure so it can be read after ShowDialog
                // returns; the import time is passed as a "yyyy-MM-dd HH:mm:ss" string.
                result = ItemImportBLL.getInstance().ExecuteData(base.StoreId, SysConfig.CurrentDateTime.ToString("yyyy-MM-dd HH:mm:ss"), "sqlite");
            }, 180, "正在导入数据，请稍后...", false, true);
            frmWaiting.StartPosition = FormStartPosition.CenterScreen;
            frmWaiting.ShowDialog(this);
            if (!string.IsNullOrEmpty(frmWaiting.Message))
            {
                message = frmWaiting.Message;
            }
            if (result)
            {
                message = "数据导入成功";
                // Flags the item data as changed so other parts of the program can react to the
                // new items.
                SysConfig.GetInstance().ItemChange = true;
            }
            else
            {
                message = "数据导入临时表失败,请检查后再试";
            }
        }

        /// <summary>
        /// Maps the column names of the duplicate-barcode table to the Chinese headers used in the
        /// exported duplicate file.
        /// </summary>
        private Dictionary<string, string> ExportColumns()
        {
            return new Dictionary<string, string>
            {
                {
                    "LineNo",
                    "序号"
                },
                {
                    "ItemCode",
                    "商品条码"
                },
                {
                    "ItemName",
                    "商品名称"
                },
                {
                    "SelfNum",
                    "商品货号"
                },
                {
                    "CateName",
                    "类别"
                },
                {
                    "Specification",
                    "规格"
                },
                {
                    "UnitName",
                    "单位"
                },
                {
                    "PurchasePrice",
                    "进货价"
                },
                {
                    "RetailPrice",
                    "销售价"
                },
                {"VipPrice1","会员价"},
                {"WholePrice1","批发价"},
                {"ItemType","商品类型"},
                {"IsPoint","是否积分"},
                {"PointValue","积分值"},
                {"ItemStatus","商品状态"},
                { "MeasureFlagName","计价方式"}
            };
        }

        /// <summary>
        /// Two confirmations about keeping the template's text and headers intact come before the
        /// save dialog. The bundled template is then copied to the chosen path.
        /// </summary>
        private void tBtnDownLoad_Click(object sender, EventArgs e)
        {
            if (DrasaRiaMessageBox.ShowConfirmMsg("模板中除演示数据外，说明文字和表格列头\r\n不允许删除、不允许移动，\r\n否则无法导入数据", "提示", null) == DialogResult.No)
            {
                return;
            }
            if (DrasaRiaMessageBox.ShowConfirmMsg("警告：模板中除演示数据外，说明文字和表格列头\r\n不允许删除、不允许移动，\r\n否则无法导入数据", "再次警告", null) == DialogResult.No)
            {
                return;
            }
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "Excel文件(*.xls, xlsx) | *.xls; *.xlsx";
            saveFileDialog.FileName = "商品导入模板";
            if (saveFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            string fileName = saveFileDialog.FileName;
            if (string.IsNullOrEmpty(fileName))
            {
                return;
            }
            try
            {
                // The template is read from a PTemplate folder under the application's startup
                // directory.
                string templatePath = Application.StartupPath + "\\PTemplate\\ItemTemplate.xls";
                if (File.Exists(templatePath))
                {
                    // The third argument lets the copy overwrite an existing file at the chosen
                    // path.
                    File.Copy(templatePath, fileName, true);
                    if (DrasaRiaMessageBox.ShowConfirmMsg("下载成功，是否打开文件？", "提示", null) == DialogResult.Yes)
                    {
                        try
                        {
                            // Opens the copied file with its associated application; if that
                            // throws, the user is told to check that Office is installed.
                            Process.Start(fileName);
                        }
                        catch
                        {
                            DrasaRiaMessageBox.ShowMsg("打开失败,请检查是否安装Office软件", "提示");
                        }
                    }
                }
                else
                {
                    DrasaRiaMessageBox.ShowMsg("模板文件下载失败");
                    // A missing template is logged with its full path, while the user sees only a
                    // short failure message.
                    Log.SaveLogByError(string.Format("模板文件不存在,路径信息:{0}", templatePath));
                }
            }
            catch (Exception ex)
            {
                DrasaRiaMessageBox.ShowMsg("下载模板失败", "提示");
                Log.SaveLogByError(string.Format("下载模板失败，失败信息:{0}", ex.Message));
            }
        }

        private void tBtnCancle_Click(object sender, EventArgs e)
        {
            // The close button also returns OK, so the caller gets the same DialogResult as after
            // a successful import.
            base.DialogResult = DialogResult.OK;
            base.Close();
        }

        /// <summary>
        /// Picks "sqlite" only for the Sqlite database type and "mysql" for every other type, then
        /// runs UpNoPyCodeTable behind a waiting dialog.
        /// </summary>
        private void btnUpPYCode_Click(object sender, EventArgs e)
        {
            string dbname = "";
            if (SQLHelper.DBType == DBSQLType.Sqlite)
            {
                dbname = "sqlite";
            }
            else
            {
                dbname = "mysql";
            }
            FrmWaiting frmWaiting = new FrmWaiting(delegate (object obj, EventArgs args)
            {
                ItemImportBLL.getInstance().UpNoPyCodeTable(dbname);
            }, 600, "正在更新拼音码,请稍后...", false, true)
            {
                StartPosition = FormStartPosition.CenterParent
            };
            frmWaiting.ShowDialog(this);
            string message = frmWaiting.Message;
            // A non-empty message from the waiting dialog is treated as an error and shown through
            // the standard MessageBox instead of the success message.
            if (!string.IsNullOrEmpty(message))
            {
                MessageBox.Show(message);
                return;
            }
            DrasaRiaMessageBox.ShowMsg("更新拼音码成功");
        }

        /// <summary>
        /// Disposes the designer component container before the base form cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout; the rules text in label1 and the window icon are loaded from the
        /// form's resources, and the form stays on top of other windows.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DrasaRia.ItemManageUI.FrmImportedItemList));
            this.tBtnCancle = new DrasaRia.TControl.TButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnUpPYCode = new DrasaRia.TControl.TButton();
            this.tBtnExport = new DrasaRia.TControl.TButton();
            this.tBtnDownLoad = new DrasaRia.TControl.TButton();
            this.ckbOk = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tBtnCancle
            // 
            this.tBtnCancle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tBtnCancle.Font = new System.Drawing.Font("宋体", 9F);
            this.tBtnCancle.FunctionName = null;
            this.tBtnCancle.Location = new System.Drawing.Point(501, 215);
            this.tBtnCancle.Name = "tBtnCancle";
            this.tBtnCancle.Size = new System.Drawing.Size(57, 30);
            this.tBtnCancle.TabIndex = 5;
            this.tBtnCancle.Text = "关闭";
            this.tBtnCancle.UseVisualStyleBackColor = true;
            this.tBtnCancle.Click += new System.EventHandler(this.tBtnCancle_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Font = new System.Drawing.Font("宋体", 10F);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(548, 193);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "说明";
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Font = new System.Drawing.Font("宋体", 10F);
            this.label1.Location = new System.Drawing.Point(3, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(542, 171);
            this.label1.TabIndex = 9;
            this.label1.Text = resources.GetString("label1.Text");
            // 
            // btnUpPYCode
            // 
            this.btnUpPYCode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUpPYCode.Font = new System.Drawing.Font("宋体", 9F);
            this.btnUpPYCode.FunctionName = null;
            this.btnUpPYCode.Location = new System.Drawing.Point(414, 215);
            this.btnUpPYCode.Name = "btnUpPYCode";
            this.btnUpPYCode.Size = new System.Drawing.Size(81, 30);
            this.btnUpPYCode.TabIndex = 10;
            this.btnUpPYCode.Text = "更新拼音码";
            this.btnUpPYCode.UseVisualStyleBackColor = true;
            this.btnUpPYCode.Click += new System.EventHandler(this.btnUpPYCode_Click);
            // 
            // tBtnExport
            // 
            this.tBtnExport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tBtnExport.Font = new System.Drawing.Font("宋体", 9F);
            this.tBtnExport.FunctionName = null;
            this.tBtnExport.Location = new System.Drawing.Point(333, 215);
            this.tBtnExport.Name = "tBtnExport";
            this.tBtnExport.Size = new System.Drawing.Size(75, 30);
            this.tBtnExport.TabIndex = 8;
            this.tBtnExport.Text = "批量导入";
            this.tBtnExport.UseVisualStyleBackColor = true;
            this.tBtnExport.Click += new System.EventHandler(this.tBtnExport_Click);
            // 
            // tBtnDownLoad
            // 
            this.tBtnDownLoad.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tBtnDownLoad.Font = new System.Drawing.Font("宋体", 9F);
            this.tBtnDownLoad.FunctionName = null;
            this.tBtnDownLoad.Location = new System.Drawing.Point(18, 215);
            this.tBtnDownLoad.Name = "tBtnDownLoad";
            this.tBtnDownLoad.Size = new System.Drawing.Size(70, 30);
            this.tBtnDownLoad.TabIndex = 7;
            this.tBtnDownLoad.Text = "下载模板";
            this.tBtnDownLoad.UseVisualStyleBackColor = true;
            this.tBtnDownLoad.Click += new System.EventHandler(this.tBtnDownLoad_Click);
            // 
            // ckbOk
            // 
            this.ckbOk.AutoSize = true;
            this.ckbOk.Font = new System.Drawing.Font("宋体", 10F);
            this.ckbOk.ForeColor = System.Drawing.Color.Red;
            this.ckbOk.Location = new System.Drawing.Point(147, 221);
            this.ckbOk.Name = "ckbOk";
            this.ckbOk.Size = new System.Drawing.Size(180, 18);
            this.ckbOk.TabIndex = 11;
            this.ckbOk.Text = "勾选表示已经阅读完规则";
            this.ckbOk.UseVisualStyleBackColor = true;
            // 
            // FrmImportedItemList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(565, 258);
            this.Controls.Add(this.ckbOk);
            this.Controls.Add(this.tBtnDownLoad);
            this.Controls.Add(this.btnUpPYCode);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.tBtnExport);
            this.Controls.Add(this.tBtnCancle);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmImportedItemList";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "商品导入";
            this.TopMost = true;
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
