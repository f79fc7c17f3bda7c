/*
 * A borderless dialog that asks whether the connected barcode scale is a new or an old model
 * before a barcode download. The constructor takes a string code. The Shown handler uses that code
 * to set the radio buttons, and the radio handlers use it to decide when to ask for confirmation.
 * A download click saves the choice as an integer under the POS section of the INI file and closes
 * the dialog with OK. A cancel click sets the choice to None and closes with Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.TControl;
namespace DrasaRia
{
    public partial class FrmBarTldDown : BaseForm
    {
        /// <summary>
        /// Set only by the two button handlers. After a cancel it is None, and it keeps its default
        /// if the dialog closes some other way.
        /// </summary>
        public NewAndOldType NewAndOld { get; set; }
        /// <summary>
        /// The code "2" means old. The Shown handler treats null, empty, "0" and "1" as new and any
        /// other value as old. The radio handlers only ever store "1" or "2".
        /// </summary>
        public string nNewOrOld { get; set; }
        public FrmBarTldDown(string nNewOld)
        {
            InitializeComponent();
            nNewOrOld = nNewOld;

        }

        private void FrmOrderSheetShown(object sender, EventArgs e)
        {
            string strPath = Utils.GetFilePath("icon/SalesPic/handover_button1.png");
            if (!string.IsNullOrEmpty(strPath))
            {
                this.btnCancel.FlatAppearance.BorderSize = 0;
                this.btnCancel.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnCancel.BackgroundImage = Image.FromFile(strPath);
            }
            strPath = Utils.GetFilePath("icon/SalesPic/handover_button3.png");
            if (!string.IsNullOrEmpty(strPath))
            {
                this.btnDown.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnDown.BackgroundImage = Image.FromFile(strPath);
            }
            // Skin 2 and skin 3 have their own title colours. Every other skin value falls back to
            // the last colour.
            if (SysConfig.GetInstance().Skin == 2)
            {
                panelTitle.BackColor = System.Drawing.ColorTranslator.FromHtml("#99562b");
            }
            else if(SysConfig.GetInstance().Skin == 3)
            {
                panelTitle.BackColor = System.Drawing.ColorTranslator.FromHtml("#00a3f5");
            }
            else
            {
                panelTitle.BackColor = System.Drawing.ColorTranslator.FromHtml("#569857");
            }
            // The handlers are detached so that setting Checked here does not open a confirmation
            // dialog. They are reattached at the end.
            rbNew.CheckedChanged -= new EventHandler(RbNewCheckedChanged);
            rbOld.CheckedChanged -= new EventHandler(RbOldCheckedChanged);
            if (string.IsNullOrEmpty(nNewOrOld) || nNewOrOld == "0" || nNewOrOld == "1")
            {
                this.rbNew.Checked = true;
                this.rbOld.Checked = false;
            }
            else
            {
                this.rbNew.Checked = false;
                this.rbOld.Checked = true;
            }
            rbNew.CheckedChanged += new EventHandler(RbNewCheckedChanged);
            rbOld.CheckedChanged += new EventHandler(RbOldCheckedChanged);

        }

        private void btnExportClick(object sender, EventArgs e)
        {
            // The saved value is the enum's integer, which is why the enum is cast before
            // ToString.
            NewAndOld = rbNew.Checked ? NewAndOldType.New : NewAndOldType.Old;
            INIFile.GetInstance().IniWriteValue("POS", INIType.NewAndOld, ((int)NewAndOld).ToString());
            DialogResult = DialogResult.OK;
        }
        private void btnCancdelClick(object sender, EventArgs e)
        {
            NewAndOld = NewAndOldType.None;
            DialogResult = DialogResult.Cancel;
        }

        private void panelTitle_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(Handle, 0xa1, 0x02, 0);
        }

        /// <summary>
        /// Asks for confirmation only when the stored code is "2". Yes stores "1" and keeps New
        /// selected. No stores "2" and puts the selection back to Old. The handlers are detached
        /// meanwhile so that these Checked changes do not call either handler again.
        /// </summary>
        private void RbNewCheckedChanged(object sender, EventArgs e)
        {
            rbNew.CheckedChanged -= new EventHandler(RbNewCheckedChanged);
            rbOld.CheckedChanged -= new EventHandler(RbOldCheckedChanged);
            if (nNewOrOld == "2")
            {
                if (Common.DrasaRiaMessageBox.ShowConfirmMsg("确定当前秤体是新秤？", "新旧秤体选择提示") == DialogResult.Yes)
                {
                    nNewOrOld = "1";
                    this.rbNew.Checked = true;
                    this.rbOld.Checked = false;
                }
                else
                {
                    nNewOrOld = "2";
                    this.rbNew.Checked = false;
                    this.rbOld.Checked = true;
                }
            }
            rbNew.CheckedChanged += new EventHandler(RbNewCheckedChanged);
            rbOld.CheckedChanged += new EventHandler(RbOldCheckedChanged);
        }

        /// <summary>
        /// Asks whenever the stored code is not "2", including null, "0" and "1". For example, with
        /// a starting code of "0", answering No stores "1" and puts the selection back to New,
        /// while Yes stores "2".
        /// </summary>
        private void RbOldCheckedChanged(object sender, EventArgs e)
        {
            rbNew.CheckedChanged -= new EventHandler(RbNewCheckedChanged);
            rbOld.CheckedChanged -= new EventHandler(RbOldCheckedChanged);
            if (nNewOrOld != "2")
            {
                if (Common.DrasaRiaMessageBox.ShowConfirmMsg("确定当前秤体是旧秤？", "新旧秤体选择提示") == DialogResult.Yes)
                {
                    nNewOrOld = "2";
                    this.rbNew.Checked = false;
                    this.rbOld.Checked = true;
                }
                else
                {
                    nNewOrOld = "1";
                    this.rbNew.Checked = true;
                    this.rbOld.Checked = false;
                }
            }
            rbNew.CheckedChanged += new EventHandler(RbNewCheckedChanged);
            rbOld.CheckedChanged += new EventHandler(RbOldCheckedChanged);
        }
    }
}
