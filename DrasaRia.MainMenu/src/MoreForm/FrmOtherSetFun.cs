/*
 * Lets the user set which system-menu functions are shown or hidden, and stores that choice as a
 * JSON list of id/order entries in configuration. When the form is shown, ShowFunInitialize loads
 * the saved list into lstSetShowFuntn, sets each selector from it and wires SelectOnClick. funcVie
 * then unchecks and strips the selectors that the store's trade type excludes. Selector clicks and
 * the all/none buttons edit that one shared list in place, and saving writes it, plus a "999999"
 * entry, to the INI file and SysConfig. Because every method shares that list, ShowFunInitialize
 * has to run before any click, and funcVie has to run after any bulk select.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.MainMenu.CommonFile;
using Newtonsoft.Json;
using DrasaRia.TControl;

namespace DrasaRia.MainMenu.MoreForm
{
    /// <summary>
    /// Every selector row sits in tbpcentre, and each method that walks the rows depends on the
    /// Panel-then-UCLFSelector nesting built in InitializeComponent.
    /// </summary>
    public class FrmOtherSetFun : DrasaRia.BaseForm
    {
        public FrmOtherSetFun()
        {
            InitializeComponent();
            // The list starts empty, so nothing sees null before Shown replaces it with the loaded
            // list.
            this.lstSetShowFuntn = new List<DrasaRia.MainMenu.CommonFile.SetShowFunction>();
        }

        /// <summary>
        /// Every method here reads and changes this one instance, so a caller reading it after OK
        /// sees the edits plus the "999999" entry added on save.
        /// </summary>
        public List<DrasaRia.MainMenu.CommonFile.SetShowFunction> lstSetShowFuntn { get; set; }

        /// <summary>
        /// FormBorderStyle is None, so this paints the only visible frame: a 1-pixel #bbbbbb line
        /// on all four sides.
        /// </summary>
        private void FrmOtherSetFun_Paint(object sender, PaintEventArgs e)
        {
            // Any exception while drawing the frame is swallowed, so painting carries on without
            // the border.
            try
            {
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
        /// Shown runs after Load, when the selectors exist. ShowFunInitialize has to fill the list
        /// and the check states before funcVie can disable ids and remove them from that list.
        /// </summary>
        private void FrmOtherSetFun_Shown(object sender, EventArgs e)
        {
            ShowFunInitialize();
            funcVie();
        }
        private void FrmOtherSetFun_Load(object sender, EventArgs e)
        {
            lblTitle.ForeColor = System.Drawing.Color.White;
            // These replace the title colours set in InitializeComponent, so the designer values
            // never show at run time.
            lblTitle.BackColor = GetColor();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The live list is passed, so the entry appended by saveSetShowFunction stays in
            // lstSetShowFuntn after saving.
            this.saveSetShowFunction(lstSetShowFuntn);
            DrasaRiaMessageBox.ShowMsg("配置保存成功,重启系统菜单才生效");
            // When the form was opened with ShowDialog, setting DialogResult closes it and returns
            // OK to the caller.
            this.DialogResult = DialogResult.OK;
        }
        private void btnSelect_Click(object sender, EventArgs e)
        {
            this.AllSelected();
            // AllSelected also checks the selectors funcVie disables for this trade type. Running
            // funcVie again unchecks them and drops ids 47 and 48 from the list.
            funcVie();
        }

        private void btnNoSelect_Click(object sender, EventArgs e)
        {
            // No funcVie call follows, because unchecking everything already leaves ids 47 and 48
            // out of the list.
            this.NoSelected();
        }

        private void btncancel_Click(object sender, EventArgs e)
        {
            // Closing without saving leaves the INI file and SysConfig untouched, though
            // lstSetShowFuntn still holds the edits.
            this.Close();
        }
        /// <summary>
        /// Replaces lstSetShowFuntn with what it returns. A null or empty stored string gives an
        /// empty list, not null.
        /// </summary>
        public List<SetShowFunction> getSetShowFunction()
        {
            // saveSetShowFunction also writes this field, so a save made earlier in the same run
            // is read back here without rereading the file.
            string ShowFunction = SysConfig.GetInstance().SysINIData.SetShowFunction;
            var lstIni = new List<DrasaRia.MainMenu.CommonFile.SetShowFunction>();
            if (ShowFunction != null && !String.IsNullOrEmpty(ShowFunction))
            {
                var jf = new JsonFile<List<DrasaRia.MainMenu.CommonFile.SetShowFunction>>();
                // The stored JSON includes the "999999" entry, so that entry is loaded back into
                // the list. No selector has that Tag, so it never checks one.
                lstIni = jf.GetInstanceByStr(ShowFunction);
            }
            lstSetShowFuntn = lstIni;
            return lstIni;
        }

        /// <summary>
        /// Each UCLFSelector's Tag is its function id. A selector is checked when its id appears in
        /// the saved list. With no saved entries, every selector is checked.
        /// </summary>
        public void ShowFunInitialize()
        {
            // This local hides the field, but getSetShowFunction also stores the same list in the
            // field, so both names refer to one list.
            List<SetShowFunction> lstSetShowFuntn = this.getSetShowFunction();
            TableLayoutControlCollection controls = this.tbpcentre.Controls;
            // An empty stored list is treated the same as nothing saved, so the else branch
            // selects every function.
            if (lstSetShowFuntn != null && lstSetShowFuntn.Count > 0)
            {
                // Every child of tbpcentre is cast to Panel, so adding a non-Panel row there
                // throws InvalidCastException.
                foreach (Panel panel in controls)
                {
                    foreach (Control item in panel.Controls)
                    {
                        if (item is UCLFSelector)
                        {
                            UCLFSelector ucLFSelector = (UCLFSelector)item;
                            // Each call adds another Click handler, and with two handlers one
                            // click would run SelectOnClick twice. Shown is the only caller here.
                            ucLFSelector.Click += new EventHandler(SelectOnClick);
                            // Tag must be set on every selector, because ToString is called on it.
                            // Ids are compared as exact strings.
                            List<SetShowFunction> lst11 = lstSetShowFuntn.FindAll(p => p.ShowId == ucLFSelector.Tag.ToString());
                            if (lst11 != null && lst11.Count > 0)
                            {
                                ucLFSelector.Checked = true;
                            }
                            else
                            {
                                ucLFSelector.Checked = false;
                            }
                        }
                    }
                }
            }
            else
            {
                foreach (Panel panel in controls)
                {
                    foreach (Control item in panel.Controls)
                    {
                        if (item is UCLFSelector)
                        {
                            UCLFSelector ucLFSelector = (UCLFSelector)item;
                            ucLFSelector.Click += new EventHandler(SelectOnClick);
                            ucLFSelector.Checked = true;
                        }
                    }
                }


                // AllSelected rebuilds the list with every selector numbered in order, so saving
                // straight away stores every id instead of an empty list.
                this.AllSelected();
            }
        }
        /// <summary>
        /// Keeps the list in step with one selector. A checked selector appends an entry. An
        /// unchecked one removes the first entry with that id.
        /// </summary>
        public void SelectOnClick(object sender, EventArgs e)
        {
            // The branch taken follows the selector's Checked value at the moment Click is raised.
            UCLFSelector ucLFSelector = (UCLFSelector)sender;
            string showId = ucLFSelector.Tag.ToString();
            if (ucLFSelector.Checked)
            {
                int showNo = 1;
                if (this.lstSetShowFuntn != null && lstSetShowFuntn.Count > 0)
                {
                    // The new entry gets one more than the highest ShowNo. For example, existing
                    // 1, 2, 5 gives 6, and an empty list gives 1.
                    showNo = (this.lstSetShowFuntn.OrderBy(a => a.ShowNo).ToList().Last()).ShowNo + 1;
                }
                SetShowFunction setShowFunction = new SetShowFunction();
                setShowFunction.ShowId = showId;
                setShowFunction.ShowNo = showNo;
                // The list is not checked for this id first, so it can hold the id twice. Each
                // uncheck then removes only one copy.
                this.lstSetShowFuntn.Add(setShowFunction);
            }
            else
            {
                // If no entry has this id, Find returns null and Remove(null) leaves the list
                // unchanged.
                this.lstSetShowFuntn.Remove(this.lstSetShowFuntn.Find(p => p.ShowId == showId));
            }

        }

        /// <summary>
        /// Changes the list passed in by adding the "999999" entry. Writes the JSON to the POS
        /// section of the INI file and also updates the in-memory SysConfig copy.
        /// </summary>
        public void saveSetShowFunction(List<SetShowFunction> lstInShowFun)
        {
            var lstTempIni = lstInShowFun;

            var funLogIni = new SetShowFunction();
            // Selector entries start at ShowNo 1, so ShowNo 0 sorts this entry first in the saved
            // JSON.
            funLogIni.ShowNo = 0;
            funLogIni.ShowId = "999999";
            // Remove is given a fresh instance, so it finds a stored "999999" entry only if
            // SetShowFunction compares by value.
            lstTempIni.Remove(funLogIni);
            lstTempIni.Add(funLogIni);

            // OrderBy is stable, so entries with equal ShowNo keep their list order.
            string strJson = JsonConvert.SerializeObject(lstTempIni.OrderBy(a => a.ShowNo).ToList());
            INIFile.GetInstance().IniWriteValue("POS", INIType.SetShowFunction, strJson);
            // Updating SysConfig as well means reopening this form later in the same run shows
            // what was just saved.
            SysConfig.GetInstance().SysINIData.SetShowFunction = strJson;


        }
        /// <summary>
        /// Unchecks every selector and leaves the list empty.
        /// </summary>
        public void NoSelected()
        {
            TableLayoutControlCollection controls = this.tbpcentre.Controls;
            foreach (Panel panel in controls)
            {
                foreach (Control item in panel.Controls)
                {
                    if (item is UCLFSelector)
                    {
                        UCLFSelector ucLFSelector = (UCLFSelector)item;
                        ucLFSelector.Checked = false;
                        // Clear runs once per selector, and later calls on the already empty list
                        // do nothing. With no selectors at all, the list is left as it was.
                        lstSetShowFuntn.Clear();
                    }
                }
            }
        }

        /// <summary>
        /// 全部选中
        /// </summary>
        public void AllSelected()
        {
            TableLayoutControlCollection controls = this.tbpcentre.Controls;
            // Clearing first restarts numbering at 1. Selectors are then numbered in panel and
            // control-collection order: 1, 2, 3 and so on.
            lstSetShowFuntn.Clear();
            // Panels come in the order their Controls.Add calls ran, which is not row order. pnl8
            // comes first, so Tags "13", "25" and "27" get ShowNo 1, 2 and 3, and the 27 selectors
            // end at ShowNo 27.
            foreach (Panel panel in controls)
            {
                foreach (Control item in panel.Controls)
                {
                    if (item is UCLFSelector)
                    {
                        UCLFSelector ucLFSelector = (UCLFSelector)item;
                        // Disabled selectors are checked and added too. btnSelect_Click runs
                        // funcVie afterwards to take ids 47 and 48 back out.
                        ucLFSelector.Checked = true;
                        int showNo = 1;
                        if (lstSetShowFuntn != null && lstSetShowFuntn.Count > 0)
                        {
                            // Each new entry already holds the highest number, so this equals the
                            // list's count plus one.
                            showNo = (lstSetShowFuntn.OrderBy(a => a.ShowNo).ToList().Last()).ShowNo + 1;
                        }
                        SetShowFunction setShowFunction = new SetShowFunction();
                        setShowFunction.ShowId = ucLFSelector.Tag.ToString();
                        setShowFunction.ShowNo = showNo;
                        lstSetShowFuntn.Add(setShowFunction);

                    }
                }
            }
        }

        /// <summary>
        /// Trade type "fs" or "1" (case-insensitive) keeps id 47 available. Any other value
        /// disables and unchecks uclfSelector22 (Tag "47"), shows lbl1 and removes id 47 from the
        /// list. Trade type "sv" does the same for uclfSelector14 (Tag "48") and lbl2.
        /// </summary>
        public void funcVie()
        {
            // The comparisons ignore case, so "FS" and "Sv" also match, and a null TradeType
            // matches none of the three. For "sv", both branches act on the list, so 47 and 48 are
            // both removed. For "fs", neither is.
            if (string.Compare(SysConfig.GetInstance().G_StoreInfo.TradeType, "fs", true) == 0 || string.Compare(SysConfig.GetInstance().G_StoreInfo.TradeType, "1", true) == 0)
            {
                lbl1.Visible = false;
            }
            else
            {
                lbl1.Visible = true;
                uclfSelector22.Checked = false;
                uclfSelector22.Enabled = false;
                // The selector is disabled here as well as unchecked, so the user cannot click it
                // to add id 47 back.
                if (lstSetShowFuntn != null && lstSetShowFuntn.Count > 0)
                {
                    // Find returns null when id 47 is absent, and Remove(null) is then a no-op.
                    lstSetShowFuntn.Remove(lstSetShowFuntn.Find(p => p.ShowId == "47"));
                }
            }
            if (string.Compare(SysConfig.GetInstance().G_StoreInfo.TradeType, "sv", true) == 0)
            {
                lbl2.Visible = true;
                uclfSelector14.Enabled = false;
                uclfSelector14.Checked = false;
                if (lstSetShowFuntn != null && lstSetShowFuntn.Count > 0)
                {
                    lstSetShowFuntn.Remove(lstSetShowFuntn.Find(p => p.ShowId == "48"));
                }
            }
            else
            {
                lbl2.Visible = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each UCLFSelector's Tag is the function id stored in the list, so changing a Tag changes
        /// which saved entry that selector reads and writes. The Tags on the labels are not read
        /// anywhere in this class.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmOtherSetFun));
            this.tbpHome = new System.Windows.Forms.TableLayoutPanel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.tbpcentre = new System.Windows.Forms.TableLayoutPanel();
            this.pnl8 = new System.Windows.Forms.Panel();
            this.uclfSelector25 = new DrasaRia.TControl.UCLFSelector();
            this.uclfSelector26 = new DrasaRia.TControl.UCLFSelector();
            this.lblText13 = new System.Windows.Forms.Label();
            this.uclfSelector27 = new DrasaRia.TControl.UCLFSelector();
            this.lblText25 = new System.Windows.Forms.Label();
            this.pictureBox8 = new System.Windows.Forms.PictureBox();
            this.lblText27 = new System.Windows.Forms.Label();
            this.pnl1 = new System.Windows.Forms.Panel();
            this.uclfSelector3 = new DrasaRia.TControl.UCLFSelector();
            this.uclfSelector2 = new DrasaRia.TControl.UCLFSelector();
            this.lblText38 = new System.Windows.Forms.Label();
            this.uclfSelector1 = new DrasaRia.TControl.UCLFSelector();
            this.lblText40 = new System.Windows.Forms.Label();
            this.p = new System.Windows.Forms.PictureBox();
            this.lblText8 = new System.Windows.Forms.Label();
            this.pnl2 = new System.Windows.Forms.Panel();
            this.uclfSelector4 = new DrasaRia.TControl.UCLFSelector();
            this.uclfSelector5 = new DrasaRia.TControl.UCLFSelector();
            this.lblText42 = new System.Windows.Forms.Label();
            this.uclfSelector6 = new DrasaRia.TControl.UCLFSelector();
            this.lblText9 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblText19 = new System.Windows.Forms.Label();
            this.pnl3 = new System.Windows.Forms.Panel();
            this.uclfSelector7 = new DrasaRia.TControl.UCLFSelector();
            this.uclfSelector8 = new DrasaRia.TControl.UCLFSelector();
            this.lblText17 = new System.Windows.Forms.Label();
            this.uclfSelector9 = new DrasaRia.TControl.UCLFSelector();
            this.lblText16 = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.lblText46 = new System.Windows.Forms.Label();
            this.pnl4 = new System.Windows.Forms.Panel();
            this.uclfSelector10 = new DrasaRia.TControl.UCLFSelector();
            this.uclfSelector11 = new DrasaRia.TControl.UCLFSelector();
            this.lblText30 = new System.Windows.Forms.Label();
            this.uclfSelector12 = new DrasaRia.TControl.UCLFSelector();
            this.lblText20 = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.lblText18 = new System.Windows.Forms.Label();
            this.pnl5 = new System.Windows.Forms.Panel();
            this.lbl2 = new System.Windows.Forms.Label();
            this.uclfSelector13 = new DrasaRia.TControl.UCLFSelector();
            this.uclfSelector14 = new DrasaRia.TControl.UCLFSelector();
            this.lblText36 = new System.Windows.Forms.Label();
            this.uclfSelector15 = new DrasaRia.TControl.UCLFSelector();
            this.label13 = new System.Windows.Forms.Label();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.lblText43 = new System.Windows.Forms.Label();
            this.pnl6 = new System.Windows.Forms.Panel();
            this.uclfSelector16 = new DrasaRia.TControl.UCLFSelector();
            this.uclfSelector17 = new DrasaRia.TControl.UCLFSelector();
            this.lblText28 = new System.Windows.Forms.Label();
            this.uclfSelector18 = new DrasaRia.TControl.UCLFSelector();
            this.label16 = new System.Windows.Forms.Label();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.lblText15 = new System.Windows.Forms.Label();
            this.pnl9 = new System.Windows.Forms.Panel();
            this.uclfSelector19 = new DrasaRia.TControl.UCLFSelector();
            this.uclfSelector20 = new DrasaRia.TControl.UCLFSelector();
            this.lblText45 = new System.Windows.Forms.Label();
            this.uclfSelector21 = new DrasaRia.TControl.UCLFSelector();
            this.lblText41 = new System.Windows.Forms.Label();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.lblText29 = new System.Windows.Forms.Label();
            this.pnl7 = new System.Windows.Forms.Panel();
            this.lbl1 = new System.Windows.Forms.Label();
            this.uclfSelector22 = new DrasaRia.TControl.UCLFSelector();
            this.uclfSelector23 = new DrasaRia.TControl.UCLFSelector();
            this.lblText47 = new System.Windows.Forms.Label();
            this.uclfSelector24 = new DrasaRia.TControl.UCLFSelector();
            this.lblText44 = new System.Windows.Forms.Label();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.lblText1006 = new System.Windows.Forms.Label();
            this.pnlFun = new System.Windows.Forms.Panel();
            this.btnNoSelect = new DrasaRia.TControl.TButton();
            this.btnSelect = new DrasaRia.TControl.TButton();
            this.btncancel = new DrasaRia.TControl.TButton();
            this.btnOK = new DrasaRia.TControl.TButton();
            this.tbpHome.SuspendLayout();
            this.tbpcentre.SuspendLayout();
            this.pnl8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).BeginInit();
            this.pnl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.p)).BeginInit();
            this.pnl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pnl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.pnl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.pnl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.pnl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            this.pnl9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            this.pnl7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
            this.pnlFun.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbpHome
            // 
            this.tbpHome.ColumnCount = 1;
            this.tbpHome.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbpHome.Controls.Add(this.lblTitle, 0, 0);
            this.tbpHome.Controls.Add(this.tbpcentre, 0, 1);
            this.tbpHome.Controls.Add(this.pnlFun, 0, 2);
            this.tbpHome.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbpHome.Location = new System.Drawing.Point(0, 0);
            this.tbpHome.Margin = new System.Windows.Forms.Padding(1);
            this.tbpHome.Name = "tbpHome";
            this.tbpHome.RowCount = 3;
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tbpHome.Size = new System.Drawing.Size(946, 614);
            this.tbpHome.TabIndex = 0;
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.FromArgb(60, 108, 196);
            this.lblTitle.Font = new System.Drawing.Font("宋体", 20F, System.Drawing.FontStyle.Bold);
            this.lblTitle.ForeColor = System.Drawing.Color.Black;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(946, 50);
            this.lblTitle.TabIndex = 21;
            this.lblTitle.Text = "勾选系统菜单功能隐藏";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tbpcentre
            // 
            this.tbpcentre.BackColor = System.Drawing.Color.White;
            this.tbpcentre.ColumnCount = 1;
            this.tbpcentre.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbpcentre.Controls.Add(this.pnl8, 0, 7);
            this.tbpcentre.Controls.Add(this.pnl1, 0, 0);
            this.tbpcentre.Controls.Add(this.pnl2, 0, 1);
            this.tbpcentre.Controls.Add(this.pnl3, 0, 2);
            this.tbpcentre.Controls.Add(this.pnl4, 0, 3);
            this.tbpcentre.Controls.Add(this.pnl5, 0, 4);
            this.tbpcentre.Controls.Add(this.pnl6, 0, 5);
            this.tbpcentre.Controls.Add(this.pnl9, 0, 8);
            this.tbpcentre.Controls.Add(this.pnl7, 0, 6);
            this.tbpcentre.Location = new System.Drawing.Point(0, 50);
            this.tbpcentre.Margin = new System.Windows.Forms.Padding(0);
            this.tbpcentre.Name = "tbpcentre";
            this.tbpcentre.RowCount = 9;
            this.tbpcentre.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 57F));
            this.tbpcentre.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 57F));
            this.tbpcentre.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 57F));
            this.tbpcentre.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 57F));
            this.tbpcentre.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 57F));
            this.tbpcentre.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 57F));
            this.tbpcentre.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 57F));
            this.tbpcentre.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 57F));
            this.tbpcentre.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 57F));
            this.tbpcentre.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tbpcentre.Size = new System.Drawing.Size(946, 514);
            this.tbpcentre.TabIndex = 22;
            // 
            // pnl8
            // 
            this.pnl8.Controls.Add(this.uclfSelector25);
            this.pnl8.Controls.Add(this.uclfSelector26);
            this.pnl8.Controls.Add(this.lblText13);
            this.pnl8.Controls.Add(this.uclfSelector27);
            this.pnl8.Controls.Add(this.lblText25);
            this.pnl8.Controls.Add(this.pictureBox8);
            this.pnl8.Controls.Add(this.lblText27);
            this.pnl8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl8.Location = new System.Drawing.Point(0, 399);
            this.pnl8.Margin = new System.Windows.Forms.Padding(0);
            this.pnl8.Name = "pnl8";
            this.pnl8.Size = new System.Drawing.Size(946, 57);
            this.pnl8.TabIndex = 8;
            // 
            // uclfSelector25
            // 
            this.uclfSelector25.BackColor = System.Drawing.Color.Transparent;
            this.uclfSelector25.Checked = false;
            this.uclfSelector25.FalseColor = System.Drawing.Color.FromArgb(189, 189, 189);
            this.uclfSelector25.FalseTextColr = System.Drawing.Color.White;
            this.uclfSelector25.Location = new System.Drawing.Point(737, 14);
            this.uclfSelector25.Name = "uclfSelector25";
            this.uclfSelector25.SelectType = default(DrasaRia.TControl.SelectType);
            this.uclfSelector25.Size = new System.Drawing.Size(83, 31);
            this.uclfSelector25.TabIndex = 9;
            this.uclfSelector25.Tag = "13";
            this.uclfSelector25.Texts = new string[] { "显示", "隐藏" };
            this.uclfSelector25.TrueColor = System.Drawing.Color.FromArgb(255, 77, 59);
            this.uclfSelector25.TrueTextColr = System.Drawing.Color.White;
            // 
            // uclfSelector26
            // 
            this.uclfSelector26.BackColor = System.Drawing.Color.Transparent;
            this.uclfSelector26.Checked = false;
            this.uclfSelector26.FalseColor = System.Drawing.Color.FromArgb(189, 189, 189);
            this.uclfSelector26.FalseTextColr = System.Drawing.Color.White;
            this.uclfSelector26.Location = new System.Drawing.Point(399, 14);
            this.uclfSelector26.Name = "uclfSelector26";
            this.uclfSelector26.SelectType = default(DrasaRia.TControl.SelectType);
            this.uclfSelector26.Size = new System.Drawing.Size(83, 31);
            this.uclfSelector26.TabIndex = 8;
            this.uclfSelector26.Tag = "25";
            this.uclfSelector26.Texts = new string[] { "显示", "隐藏" };
            this.uclfSelector26.TrueColor = System.Drawing.Color.FromArgb(255, 77, 59);
            this.uclfSelector26.TrueTextColr = System.Drawing.Color.White;
            // 
            // lblText13
            // 
            this.lblText13.AutoSize = true;
            this.lblText13.Font = new System.Drawing.Font("宋体", 12F);
            this.lblText13.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblText13.Location = new System.Drawing.Point(837, 21);
            this.lblText13.Name = "lblText13";
            this.lblText13.Size = new System.Drawing.Size(72, 16);
            this.lblText13.TabIndex = 6;
            this.lblText13.Text = "清除数据";
            // 
            // uclfSelector27
            // 
            this.uclfSelector27.BackColor = System.Drawing.Color.Transparent;
            this.uclfSelector27.Checked = false;
            this.uclfSelector27.FalseColor = System.Drawing.Color.FromArgb(189, 189, 189);
            this.uclfSelector27.FalseTextColr = System.Drawing.Color.White;
            this.uclfSelector27.Location = new System.Drawing.Point(21, 14);
            this.uclfSelector27.Name = "uclfSelector27";
            this.uclfSelector27.SelectType = default(DrasaRia.TControl.SelectType);
            this.uclfSelector27.Size = new System.Drawing.Size(83, 31);
            this.uclfSelector27.TabIndex = 5;
            this.uclfSelector27.Tag = "27";
            this.uclfSelector27.Texts = new string[] { "显示", "隐藏" };
            this.uclfSelector27.TrueColor = System.Drawing.Color.FromArgb(255, 77, 59);
            this.uclfSelector27.TrueTextColr = System.Drawing.Color.White;
            // 
            // lblText25
            // 
            this.lblText25.AutoSize = true;
            this.lblText25.Font = new System.Drawing.Font("宋体", 12F);
            this.lblText25.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblText25.Location = new System.Drawing.Point(512, 21);
            this.lblText25.Name = "lblText25";
            this.lblText25.Size = new System.Drawing.Size(72, 16);
            this.lblText25.TabIndex = 3;
            this.lblText25.Text = "数据传输";
            // 
            // pictureBox8
            // 
            this.pictureBox8.BackColor = System.Drawing.Color.FromArgb(209, 209, 209);
            this.pictureBox8.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pictureBox8.Location = new System.Drawing.Point(0, 56);
            this.pictureBox8.Name = "pictureBox8";
            this.pictureBox8.Size = new System.Drawing.Size(946, 1);
            this.pictureBox8.TabIndex = 2;
            this.pictureBox8.TabStop = false;
            // 
            // lblText27
            // 
            this.lblText27.AutoSize = true;
            this.lblText27.Font = new System.Drawing.Font("宋体", 12F);
            this.lblText27.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblText27.Location = new System.Drawing.Point(148, 21);
            this.lblText27.Name = "lblText27";
            this.lblText27.Size = new System.Drawing.Size(72, 16);
            this.lblText27.TabIndex = 0;
            this.lblText27.Text = "数据备份";
            // 
            // pnl1
            // 
            this.pnl1.Controls.Add(this.uclfSelector3);
            this.pnl1.Controls.Add(this.uclfSelector2);
            this.pnl1.Controls.Add(this.lblText38);
            this.pnl1.Controls.Add(this.uclfSelector1);
            this.pnl1.Controls.Add(this.lblText40);
            this.pnl1.Controls.Add(this.p);
            this.pnl1.Controls.Add(this.lblText8);
            this.pnl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl1.Location = new System.Drawing.Point(0, 0);
            this.pnl1.Margin = new System.Windows.Forms.Padding(0);
            this.pnl1.Name = "pnl1";
            this.pnl1.Size = new System.Drawing.Size(946, 57);
            this.pnl1.TabIndex = 0;
            // 
            // uclfSelector3
            // 
            this.uclfSelector3.BackColor = System.Drawing.Color.Transparent;
            this.uclfSelector3.Checked = false;
            this.uclfSelector3.FalseColor = System.Drawing.Color.FromArgb(189, 189, 189);
            this.uclfSelector3.FalseTextColr = System.Drawing.Color.White;
            this.uclfSelector3.Location = new System.Drawing.Point(737, 14);
            this.uclfSelector3.Name = "uclfSelector3";
            this.uclfSelector3.SelectType = default(DrasaRia.TControl.SelectType);
            this.uclfSelector3.Size = new System.Drawing.Size(83, 31);
            this.uclfSelector3.TabIndex = 9;
            this.uclfSelector3.Tag = "38";
            this.uclfSelector3.Texts = new string[] { "显示", "隐藏" };
            this.uclfSelector3.TrueColor = System.Drawing.Color.FromArgb(255, 77, 59);
            this.uclfSelector3.TrueTextColr = System.Drawing.Color.White;
            // 
            // uclfSelector2
            // 
            this.uclfSelector2.BackColor = System.Drawing.Color.Transparent;
            this.uclfSelector2.Checked = false;
            this.uclfSelector2.FalseColor = System.Drawing.Color.FromArgb(189, 189, 189);
            this.uclfSelector2.FalseTextColr = System.Drawing.Color.White;
            this.uclfSelector2.Location = new System.Drawing.Point(399, 14);
            this.uclfSelector2.Name = "uclfSelector2";
            this.uclfSelector2.SelectType = default(DrasaRia.TControl.SelectType);
            this.uclfSelector2.Size = new System.Drawing.Size(83, 31);
            this.uclfSelector2.TabIndex = 8;
            this.uclfSelector2.Tag = "40";
            this.uclfSelector2.Texts = new string[] { "显示", "隐藏" };
            this.uclfSelector2.TrueColor = System.Drawing.Color.FromArgb(255, 77, 59);
            this.uclfSelector2.TrueTextColr = System.Drawing.Color.White;
            // 
            // lblText38
            // 
            this.lblText38.AutoSize = true;
            this.lblText38.Font = new System.Drawing.Font("宋体", 12F);
            this.lblText38.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblText38.Location = new System.Drawing.Point(837, 21);
            this.lblText38.Name = "lblText38";
            this.lblText38.Size = new System.Drawing.Size(56, 16);
            this.lblText38.TabIndex = 6;
            this.lblText38.Text = "收支项";
            // 
            // uclfSelector1
            // 
            this.uclfSelector1.BackColor = System.Drawing.Color.Transparent;
            this.uclfSelector1.Checked = false;
            this.uclfSelector1.FalseColor = System.Drawing.Color.FromArgb(189, 189, 189);
            this.uclfSelector1.FalseTextColr = System.Drawing.Color.White;
            this.uclfSelector1.Location = new System.Drawing.Point(21, 14);
            this.uclfSelector1.Name = "uclfSelector1";
            this.uclfSelector1.SelectType = default(DrasaRia.TControl.SelectType);
            this.uclfSelector1.Size = new System.Drawing.Size(83, 31);
            this.uclfSelector1.TabIndex = 5;
            this.uclfSelector1.Tag = "8";
            this.uclfSelector1.Texts = new string[] { "显示", "隐藏" };
            this.uclfSelector1.TrueColor = System.Drawing.Color.FromArgb(255, 77, 59);
            this.uclfSelector1.TrueTextColr = System.Drawing.Color.White;
            // 
            // lblText40
            // 
            this.lblText40.AutoSize = true;
            this.lblText40.Font = new System.Drawing.Font("宋体", 12F);
            this.lblText40.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblText40.Location = new System.Drawing.Point(512, 21);
            this.lblText40.Name = "lblText40";
            this.lblText40.Size = new System.Drawing.Size(72, 16);
            this.lblText40.TabIndex = 3;
            this.lblText40.Tag = "40";
            this.lblText40.Text = "所有单据";
            // 
            // p
            // 
            this.p.BackColor = System.Drawing.Color.FromArgb(209, 209, 209);
            this.p.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.p.Location = new System.Drawing.Point(0, 56);
            this.p.Name = "p";
            this.p.Size = new System.Drawing.Size(946, 1);
            this.p.TabIndex = 2;
            this.p.TabStop = false;
            // 
            // lblText8
            // 
            this.lblText8.AutoSize = true;
            this.lblText8.Font = new System.Drawing.Font("宋体", 12F);
            this.lblText8.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblText8.Location = new System.Drawing.Point(148, 21);
            this.lblText8.Name = "lblText8";
            this.lblText8.Size = new System.Drawing.Size(72, 16);
            this.lblText8.TabIndex = 0;
            this.lblText8.Tag = "8";
            this.lblText8.Text = "库存查询";
            // 
            // pnl2
            // 
            this.pnl2.Controls.Add(this.uclfSelector4);
            this.pnl2.Controls.Add(this.uclfSelector5);
            this.pnl2.Controls.Add(this.lblText42);
            this.pnl2.Controls.Add(this.uclfSelector6);
            this.pnl2.Controls.Add(this.lblText9);
            this.pnl2.Controls.Add(this.pictureBox1);
            this.pnl2.Controls.Add(this.lblText19);
            this.pnl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl2.Location = new System.Drawing.Point(0, 57);
            this.pnl2.Margin = new System.Windows.Forms.Padding(0);
            this.pnl2.Name = "pnl2";
            this.pnl2.Size = new System.Drawing.Size(946, 57);
            this.pnl2.TabIndex = 1;
            // 
            // uclfSelector4
            // 
            this.uclfSelector4.BackColor = System.Drawing.Color.Transparent;
            this.uclfSelector4.Checked = false;
            this.uclfSelector4.FalseColor = System.Drawing.Color.FromArgb(189, 189, 189);
            this.uclfSelector4.FalseTextColr = System.Drawing.Color.White;
            this.uclfSelector4.Location = new System.Drawing.Point(737, 14);
            this.uclfSelector4.Name = "uclfSelector4";
            this.uclfSelector4.SelectType = default(DrasaRia.TControl.SelectType);
            this.uclfSelector4.Size = new System.Drawing.Size(83, 31);
            this.uclfSelector4.TabIndex = 9;
            this.uclfSelector4.Tag = "42";
            this.uclfSelector4.Texts = new string[] { "显示", "隐藏" };
            this.uclfSelector4.TrueColor = System.Drawing.Color.FromArgb(255, 77, 59);
            this.uclfSelector4.TrueTextColr = System.Drawing.Color.White;
            // 
            // uclfSelector5
            // 
            this.uclfSelector5.BackColor = System.Drawing.Color.Transparent;
            this.uclfSelector5.Checked = false;
            this.uclfSelector5.FalseColor = System.Drawing.Color.FromArgb(189, 189, 189);
            this.uclfSelector5.FalseTextColr = System.Drawing.Color.White;
            this.uclfSelector5.Location = new System.Drawing.Point(399, 14);
            this.uclfSelector5.Name = "uclfSelector5";
            this.uclfSelector5.SelectType = default(DrasaRia.TControl.SelectType);
            this.uclfSelector5.Size = new System.Drawing.Size(83, 31);
            this.uclfSelector5.TabIndex = 8;
            this.uclfSelector5.Tag = "9";
            this.uclfSelector5.Texts = new string[] { "显示", "隐藏" };
            this.uclfSelector5.TrueColor = System.Drawing.Color.FromArgb(255, 77, 59);
            this.uclfSelector5.TrueTextColr = System.Drawing.Color.White;
            // 
            // lblText42
            // 
            this.lblText42.AutoSize = true;
            this.lblText42.Font = new System.Drawing.Font("宋体", 12F);
            this.lblText42.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblText42.Location = new System.Drawing.Point(837, 21);
            this.lblText42.Name = "lblText42";
            this.lblText42.Size = new System.Drawing.Size(72, 16);
            this.lblText42.TabIndex = 6;
            this.lblText42.Text = "礼券销售";
            // 
            // uclfSelector6
            // 
            this.uclfSelector6.BackColor = System.Drawing.Color.Transparent;
            this.uclfSelector6.Checked = false;
            this.uclfSelector6.FalseColor = System.Drawing.Color.FromArgb(189, 189, 189);
            this.uclfSelector6.FalseTextColr = System.Drawing.Color.White;
            this.uclfSelector6.Location = new System.Drawing.Point(21, 14);
            this.uclfSelector6.Name = "uclfSelector6";
            this.uclfSelector6.SelectType = default(DrasaRia.TControl.SelectType);
            this.uclfSelector6.Size = new System.Drawing.Size(83, 31);
            this.uclfSelector6.TabIndex = 5;
            this.uclfSelector6.Tag = "19";
            this.uclfSelector6.Texts = new string[] { "显示", "隐藏" };
            this.uclfSelector6.TrueColor = System.Drawing.Color.FromArgb(255, 77, 59);
            this.uclfSelector6.TrueTextColr = System.Drawing.Color.White;
            // 
            // lblText9
            // 
            this.lblText9.AutoSize = true;
            this.lblText9.Font = new System.Drawing.Font("宋体", 12F);
            this.lblText9.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblText9.Location = new System.Drawing.Point(512, 21);
            this.lblText9.Name = "lblText9";
            this.lblText9.Size = new System.Drawing.Size(56, 16);
            this.lblText9.TabIndex = 3;
            this.lblText9.Text = "开钱箱";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.FromArgb(209, 209, 209);
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pictureBox1.Location = new System.Drawing.Point(0, 56);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(946, 1);
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            // 
            // lblText19
            // 
            this.lblText19.AutoSize = true;
            this.lblText19.Font = new System.Drawing.Font("宋体", 12F);
            this.lblText19.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblText19.Location = new System.Drawing.Point(148, 21);
            this.lblText19.Name = "lblText19";
            this.lblText19.Size = new System.Drawing.Size(40, 16);
            this.lblText19.TabIndex = 0;
            this.lblText19.Text = "盘点";
            // 
            // pnl3
            // 
            this.pnl3.Controls.Add(this.uclfSelector7);
            this.pnl3.Controls.Add(this.uclfSelector8);
            this.pnl3.Controls.Add(this.lblText17);
            this.pnl3.Controls.Add(this.uclfSelector9);
            this.pnl3.Controls.Add(this.lblText16);
            this.pnl3.Controls.Add(this.pictureBox2);
            this.pnl3.Controls.Add(this.lblText46);
            this.pnl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl3.Location = new System.Drawing.Point(0, 114);
            this.pnl3.Margin = new System.Windows.Forms.Padding(0);
            this.pnl3.Name = "pnl3";
            this.pnl3.Size = new System.Drawing.Size(946, 57);
            this.pnl3.TabIndex = 2;
            // 
            // uclfSelector7
            // 
            this.uclfSelector7.BackColor = System.Drawing.Color.Transparent;
            this.uclfSelector7.Checked = false;
            this.uclfSelector7.FalseColor = System.Drawing.Color.FromArgb(189, 189, 189);
            this.uclfSelector7.FalseTextColr = System.Drawing.Color.White;
            this.uclfSelector7.Location = new System.Drawing.Point(737, 14);
            this.uclfSelector7.Name = "uclfSelector7";
            this.uclfSelector7.SelectType = default(DrasaRia.TControl.SelectType);
            this.uclfSelector7.Size = new System.Drawing.Size(83, 31);
            this.uclfSelector7.TabIndex = 9;
            this.uclfSelector7.Tag = "17";
            this.uclfSelector7.Texts = new string[] { "显示", "隐藏" };
            this.uclfSelector7.TrueColor = System.Drawing.Color.FromArgb(255, 77, 59);
            this.uclfSelector7.TrueTextColr = System.Drawing.Color.White;
            // 
            // uclfSelector8
            // 
            this.uclfSelector8.BackColor = System.Drawing.Color.Transparent;
            this.uclfSelector8.Checked = false;
            this.uclfSelector8.FalseColor = System.Drawing.Color.FromArgb(189, 189, 189);
            this.uclfSelector8.FalseTextColr = System.Drawing.Color.White;
            this.uclfSelector8.Location = new System.Drawing.Point(399, 14);
            this.uclfSelector8.Name = "uclfSelector8";
            this.uclfSelector8.SelectType = default(DrasaRia.TControl.SelectType);
            this.uclfSelector8.Size = new System.Drawing.Size(83, 31);
            this.uclfSelector8.TabIndex = 8;
            this.uclfSelector8.Tag = "16";
            this.uclfSelector8.Texts = new string[] { "显示", "隐藏" };
            this.uclfSelector8.TrueColor = System.Drawing.Color.FromArgb(255, 77, 59);
            this.uclfSelector8.TrueTextColr = System.Drawing.Color.White;
            // 
            // lblText17
            // 
            this.lblText17.AutoSize = true;
            this.lblText17.Font = new System.Drawing.Font("宋体", 12F);
            this.lblText17.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblText17.Location = new System.Drawing.Point(837, 21);
            this.lblText17.Name = "lblText17";
            this.lblText17.Size = new System.Drawing.Size(40, 16);
            this.lblText17.TabIndex = 6;
            this.lblText17.Text = "进货";
            // 
            // uclfSelector9
            // 
            this.uclfSelector9.BackColor = System.Drawing.Color.Transparent;
            this.uclfSelector9.Checked = false;
            this.uclfSelector9.FalseColor = System.Drawing.Color.FromArgb(189, 189, 189);
            this.uclfSelector9.FalseTextColr = System.Drawing.Color.White;
            this.uclfSelector9.Location = new System.Drawing.Point(21, 14);
            this.uclfSelector9.Name = "uclfSelector9";
            this.uclfSelector9.SelectType = default(DrasaRia.TControl.SelectType);
            this.uclfSelector9.Size = new System.Drawing.Size(83, 31);
            this.uclfSelector9.TabIndex = 5;
            this.uclfSelector9.Tag = "46";
            this.uclfSelector9.Texts = new string[] { "显示", "隐藏" };
            this.uclfSelector9.TrueColor = System.Drawing.Color.FromArgb(255, 77, 59);
            this.uclfSelector9.TrueTextColr = System.Drawing.Color.White;
            // 
            // lblText16
            // 
            this.lblText16.AutoSize = true;
            this.lblText16.Font = new System.Drawing.Font("宋体", 12F);
            this.lblText16.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblText16.Location = new System.Drawing.Point(512, 21);
            this.lblText16.Name = "lblText16";
            this.lblText16.Size = new System.Drawing.Size(72, 16);
            this.lblText16.TabIndex = 3;
            this.lblText16.Text = "订货申请";
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.FromArgb(209, 209, 209);
            this.pictureBox2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pictureBox2.Location = new System.Drawing.Point(0, 56);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(946, 1);
            this.pictureBox2.TabIndex = 2;
            this.pictureBox2.TabStop = false;
            // 
            // lblText46
            // 
            this.lblText46.AutoSize = true;
            this.lblText46.Font = new System.Drawing.Font("宋体", 12F);
            this.lblText46.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblText46.Location = new System.Drawing.Point(148, 21);
            this.lblText46.Name = "lblText46";
            this.lblText46.Size = new System.Drawing.Size(56, 16);
            this.lblText46.TabIndex = 0;
            this.lblText46.Tag = "46";
            this.lblText46.Text = "预包装";
            // 
            // pnl4
            // 
            this.pnl4.Controls.Add(this.uclfSelector10);
            this.pnl4.Controls.Add(this.uclfSelector11);
            this.pnl4.Controls.Add(this.lblText30);
            this.pnl4.Controls.Add(this.uclfSelector12);
            this.pnl4.Controls.Add(this.lblText20);
            this.pnl4.Controls.Add(this.pictureBox3);
            this.pnl4.Controls.Add(this.lblText18);
            this.pnl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl4.Location = new System.Drawing.Point(0, 171);
            this.pnl4.Margin = new System.Windows.Forms.Padding(0);
            this.pnl4.Name = "pnl4";
            this.pnl4.Size = new System.Drawing.Size(946, 57);
            this.pnl4.TabIndex = 3;
            // 
            // uclfSelector10
            // 
            this.uclfSelector10.BackColor = System.Drawing.Color.Transparent;
            this.uclfSelector10.Checked = false;
            this.uclfSelector10.FalseColor = System.Drawing.Color.FromArgb(189, 189, 189);
            this.uclfSelector10.FalseTextColr = System.Drawing.Color.White;
            this.uclfSelector10.Location = new System.Drawing.Point(737, 14);
            this.uclfSelector10.Name = "uclfSelector10";
            this.uclfSelector10.SelectType = default(DrasaRia.TControl.SelectType);
            this.uclfSelector10.Size = new System.Drawing.Size(83, 31);
            this.uclfSelector10.TabIndex = 9;
            this.uclfSelector10.Tag = "30";
            this.uclfSelector10.Texts = new string[] { "显示", "隐藏" };
            this.uclfSelector10.TrueColor = System.Drawing.Color.FromArgb(255, 77, 59);
            this.uclfSelector10.TrueTextColr = System.Drawing.Color.White;
            // 
            // uclfSelector11
            // 
            this.uclfSelector11.BackColor = System.Drawing.Color.Transparent;
            this.uclfSelector11.Checked = false;
            this.uclfSelector11.FalseColor = System.Drawing.Color.FromArgb(189, 189, 189);
            this.uclfSelector11.FalseTextColr = System.Drawing.Color.White;
            this.uclfSelector11.Location = new System.Drawing.Point(399, 14);
            this.uclfSelector11.Name = "uclfSelector11";
            this.uclfSelector11.SelectType = default(DrasaRia.TControl.SelectType);
            this.uclfSelector11.Size = new System.Drawing.Size(83, 31);
            this.uclfSelector11.TabIndex = 8;
            this.uclfSelector11.Tag = "20";
            this.uclfSelector11.Texts = new string[] { "显示", "隐藏" };
            this.uclfSelector11.TrueColor = System.Drawing.Color.FromArgb(255, 77, 59);
            this.uclfSelector11.TrueTextColr = System.Drawing.Color.White;
            // 
            // lblText30
            // 
            this.lblText30.AutoSize = true;
            this.lblText30.Font = new System.Drawing.Font("宋体", 12F);
            this.lblText30.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblText30.Location = new System.Drawing.Point(837, 21);
            this.lblText30.Name = "lblText30";
            this.lblText30.Size = new System.Drawing.Size(72, 16);
            this.lblText30.TabIndex = 6;
            this.lblText30.Text = "物流通知";
            // 
            // uclfSelector12
            // 
            this.uclfSelector12.BackColor = System.Drawing.Color.Transparent;
            this.uclfSelector12.Checked = false;
            this.uclfSelector12.FalseColor = System.Drawing.Color.FromArgb(189, 189, 189);
            this.uclfSelector12.FalseTextColr = System.Drawing.Color.White;
            this.uclfSelector12.Location = new System.Drawing.Point(21, 14);
            this.uclfSelector12.Name = "uclfSelector12";
            this.uclfSelector12.SelectType = default(DrasaRia.TControl.SelectType);
            this.uclfSelector12.Size = new System.Drawing.Size(83, 31);
            this.uclfSelector12.TabIndex = 5;
            this.uclfSelector12.Tag = "18";
            this.uclfSelector12.Texts = new string[] { "显示", "隐藏" };
            this.uclfSelector12.TrueColor = System.Drawing.Color.FromArgb(255, 77, 59);
            this.uclfSelector12.TrueTextColr = System.Drawing.Color.White;
            // 
            // lblText20
            // 
            this.lblText20.AutoSize = true;
            this.lblText20.Font = new System.Drawing.Font("宋体", 12F);
            this.lblText20.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblText20.Location = new System.Drawing.Point(512, 21);
            this.lblText20.Name = "lblText20";
            this.lblText20.Size = new System.Drawing.Size(40, 16);
            this.lblText20.TabIndex = 3;
            this.lblText20.Text = "报损";
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = System.Drawing.Color.FromArgb(209, 209, 209);
            this.pictureBox3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pictureBox3.Location = new System.Drawing.Point(0, 56);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(946, 1);
            this.pictureBox3.TabIndex = 2;
            this.pictureBox3.TabStop = false;
            // 
            // lblText18
            // 
            this.lblText18.AutoSize = true;
            this.lblText18.Font = new System.Drawing.Font("宋体", 12F);
            this.lblText18.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblText18.Location = new System.Drawing.Point(148, 21);
            this.lblText18.Name = "lblText18";
            this.lblText18.Size = new System.Drawing.Size(40, 16);
            this.lblText18.TabIndex = 0;
            this.lblText18.Text = "调货";
            // 
            // pnl5
            // 
            this.pnl5.Controls.Add(this.lbl2);
            this.pnl5.Controls.Add(this.uclfSelector13);
            this.pnl5.Controls.Add(this.uclfSelector14);
            this.pnl5.Controls.Add(this.lblText36);
            this.pnl5.Controls.Add(this.uclfSelector15);
            this.pnl5.Controls.Add(this.label13);
            this.pnl5.Controls.Add(this.pictureBox4);
            this.pnl5.Controls.Add(this.lblText43);
            this.pnl5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl5.Location = new System.Drawing.Point(0, 228);
            this.pnl5.Margin = new System.Windows.Forms.Padding(0);
            this.pnl5.Name = "pnl5";
            this.pnl5.Size = new System.Drawing.Size(946, 57);
            this.pnl5.TabIndex = 4;
            // 
            // lbl2
            // 
            this.lbl2.AutoSize = true;
            this.lbl2.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.lbl2.Location = new System.Drawing.Point(509, 39);
            this.lbl2.Name = "lbl2";
            this.lbl2.Size = new System.Drawing.Size(113, 12);
            this.lbl2.TabIndex = 11;
            this.lbl2.Text = "(当前版本无该功能)";
            this.lbl2.Visible = false;
            // 
            // uclfSelector13
            // 
            this.uclfSelector13.BackColor = System.Drawing.Color.Transparent;
            this.uclfSelector13.Checked = false;
            this.uclfSelector13.FalseColor = System.Drawing.Color.FromArgb(189, 189, 189);
            this.uclfSelector13.FalseTextColr = System.Drawing.Color.White;
            this.uclfSelector13.Location = new System.Drawing.Point(737, 14);
            this.uclfSelector13.Name = "uclfSelector13";
            this.uclfSelector13.SelectType = default(DrasaRia.TControl.SelectType);
            this.uclfSelector13.Size = new System.Drawing.Size(83, 31);
            this.uclfSelector13.TabIndex = 9;
            this.uclfSelector13.Tag = "36";
            this.uclfSelector13.Texts = new string[] { "显示", "隐藏" };
            this.uclfSelector13.TrueColor = System.Drawing.Color.FromArgb(255, 77, 59);
            this.uclfSelector13.TrueTextColr = System.Drawing.Color.White;
            // 
            // uclfSelector14
            // 
            this.uclfSelector14.BackColor = System.Drawing.Color.Transparent;
            this.uclfSelector14.Checked = false;
            this.uclfSelector14.FalseColor = System.Drawing.Color.FromArgb(189, 189, 189);
            this.uclfSelector14.FalseTextColr = System.Drawing.Color.White;
            this.uclfSelector14.Location = new System.Drawing.Point(399, 14);
            this.uclfSelector14.Name = "uclfSelector14";
            this.uclfSelector14.SelectType = default(DrasaRia.TControl.SelectType);
            this.uclfSelector14.Size = new System.Drawing.Size(83, 31);
            this.uclfSelector14.TabIndex = 8;
            this.uclfSelector14.Tag = "48";
            this.uclfSelector14.Texts = new string[] { "显示", "隐藏" };
            this.uclfSelector14.TrueColor = System.Drawing.Color.FromArgb(255, 77, 59);
            this.uclfSelector14.TrueTextColr = System.Drawing.Color.White;
            // 
            // lblText36
            // 
            this.lblText36.AutoSize = true;
            this.lblText36.Font = new System.Drawing.Font("宋体", 12F);
            this.lblText36.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblText36.Location = new System.Drawing.Point(837, 21);
            this.lblText36.Name = "lblText36";
            this.lblText36.Size = new System.Drawing.Size(72, 16);
            this.lblText36.TabIndex = 6;
            this.lblText36.Text = "参数设置";
            // 
            // uclfSelector15
            // 
            this.uclfSelector15.BackColor = System.Drawing.Color.Transparent;
            this.uclfSelector15.Checked = false;
            this.uclfSelector15.FalseColor = System.Drawing.Color.FromArgb(189, 189, 189);
            this.uclfSelector15.FalseTextColr = System.Drawing.Color.White;
            this.uclfSelector15.Location = new System.Drawing.Point(21, 14);
            this.uclfSelector15.Name = "uclfSelector15";
            this.uclfSelector15.SelectType = default(DrasaRia.TControl.SelectType);
            this.uclfSelector15.Size = new System.Drawing.Size(83, 31);
            this.uclfSelector15.TabIndex = 5;
            this.uclfSelector15.Tag = "43";
            this.uclfSelector15.Texts = new string[] { "显示", "隐藏" };
            this.uclfSelector15.TrueColor = System.Drawing.Color.FromArgb(255, 77, 59);
            this.uclfSelector15.TrueTextColr = System.Drawing.Color.White;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("宋体", 12F);
            this.label13.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label13.Location = new System.Drawing.Point(512, 21);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(72, 16);
            this.label13.TabIndex = 3;
            this.label13.Text = "收银练习";
            // 
            // pictureBox4
            // 
            this.pictureBox4.BackColor = System.Drawing.Color.FromArgb(209, 209, 209);
            this.pictureBox4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pictureBox4.Location = new System.Drawing.Point(0, 56);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(946, 1);
            this.pictureBox4.TabIndex = 2;
            this.pictureBox4.TabStop = false;
            // 
            // lblText43
            // 
            this.lblText43.AutoSize = true;
            this.lblText43.Font = new System.Drawing.Font("宋体", 12F);
            this.lblText43.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblText43.Location = new System.Drawing.Point(148, 21);
            this.lblText43.Name = "lblText43";
            this.lblText43.Size = new System.Drawing.Size(40, 16);
            this.lblText43.TabIndex = 0;
            this.lblText43.Text = "预约";
            // 
            // pnl6
            // 
            this.pnl6.Controls.Add(this.uclfSelector16);
            this.pnl6.Controls.Add(this.uclfSelector17);
            this.pnl6.Controls.Add(this.lblText28);
            this.pnl6.Controls.Add(this.uclfSelector18);
            this.pnl6.Controls.Add(this.label16);
            this.pnl6.Controls.Add(this.pictureBox5);
            this.pnl6.Controls.Add(this.lblText15);
            this.pnl6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl6.Location = new System.Drawing.Point(0, 285);
            this.pnl6.Margin = new System.Windows.Forms.Padding(0);
            this.pnl6.Name = "pnl6";
            this.pnl6.Size = new System.Drawing.Size(946, 57);
            this.pnl6.TabIndex = 5;
            // 
            // uclfSelector16
            // 
            this.uclfSelector16.BackColor = System.Drawing.Color.Transparent;
            this.uclfSelector16.Checked = false;
            this.uclfSelector16.FalseColor = System.Drawing.Color.FromArgb(189, 189, 189);
            this.uclfSelector16.FalseTextColr = System.Drawing.Color.White;
            this.uclfSelector16.Location = new System.Drawing.Point(737, 14);
            this.uclfSelector16.Name = "uclfSelector16";
            this.uclfSelector16.SelectType = default(DrasaRia.TControl.SelectType);
            this.uclfSelector16.Size = new System.Drawing.Size(83, 31);
            this.uclfSelector16.TabIndex = 9;
            this.uclfSelector16.Tag = "28";
            this.uclfSelector16.Texts = new string[] { "显示", "隐藏" };
            this.uclfSelector16.TrueColor = System.Drawing.Color.FromArgb(255, 77, 59);
            this.uclfSelector16.TrueTextColr = System.Drawing.Color.White;
            // 
            // uclfSelector17
            // 
            this.uclfSelector17.BackColor = System.Drawing.Color.Transparent;
            this.uclfSelector17.Checked = false;
            this.uclfSelector17.FalseColor = System.Drawing.Color.FromArgb(189, 189, 189);
            this.uclfSelector17.FalseTextColr = System.Drawing.Color.White;
            this.uclfSelector17.Location = new System.Drawing.Point(399, 14);
            this.uclfSelector17.Name = "uclfSelector17";
            this.uclfSelector17.SelectType = default(DrasaRia.TControl.SelectType);
            this.uclfSelector17.Size = new System.Drawing.Size(83, 31);
            this.uclfSelector17.TabIndex = 8;
            this.uclfSelector17.Tag = "26";
            this.uclfSelector17.Texts = new string[] { "显示", "隐藏" };
            this.uclfSelector17.TrueColor = System.Drawing.Color.FromArgb(255, 77, 59);
            this.uclfSelector17.TrueTextColr = System.Drawing.Color.White;
            // 
            // lblText28
            // 
            this.lblText28.AutoSize = true;
            this.lblText28.Font = new System.Drawing.Font("宋体", 12F);
            this.lblText28.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblText28.Location = new System.Drawing.Point(837, 21);
            this.lblText28.Name = "lblText28";
            this.lblText28.Size = new System.Drawing.Size(72, 16);
            this.lblText28.TabIndex = 6;
            this.lblText28.Text = "标签打印";
            // 
            // uclfSelector18
            // 
            this.uclfSelector18.BackColor = System.Drawing.Color.Transparent;
            this.uclfSelector18.Checked = false;
            this.uclfSelector18.FalseColor = System.Drawing.Color.FromArgb(189, 189, 189);
            this.uclfSelector18.FalseTextColr = System.Drawing.Color.White;
            this.uclfSelector18.Location = new System.Drawing.Point(21, 14);
            this.uclfSelector18.Name = "uclfSelector18";
            this.uclfSelector18.SelectType = default(DrasaRia.TControl.SelectType);
            this.uclfSelector18.Size = new System.Drawing.Size(83, 31);
            this.uclfSelector18.TabIndex = 5;
            this.uclfSelector18.Tag = "15";
            this.uclfSelector18.Texts = new string[] { "显示", "隐藏" };
            this.uclfSelector18.TrueColor = System.Drawing.Color.FromArgb(255, 77, 59);
            this.uclfSelector18.TrueTextColr = System.Drawing.Color.White;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("宋体", 12F);
            this.label16.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label16.Location = new System.Drawing.Point(512, 21);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(72, 16);
            this.label16.TabIndex = 3;
            this.label16.Text = "条码传称";
            // 
            // pictureBox5
            // 
            this.pictureBox5.BackColor = System.Drawing.Color.FromArgb(209, 209, 209);
            this.pictureBox5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pictureBox5.Location = new System.Drawing.Point(0, 56);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(946, 1);
            this.pictureBox5.TabIndex = 2;
            this.pictureBox5.TabStop = false;
            // 
            // lblText15
            // 
            this.lblText15.AutoSize = true;
            this.lblText15.Font = new System.Drawing.Font("宋体", 12F);
            this.lblText15.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblText15.Location = new System.Drawing.Point(148, 21);
            this.lblText15.Name = "lblText15";
            this.lblText15.Size = new System.Drawing.Size(72, 16);
            this.lblText15.TabIndex = 0;
            this.lblText15.Text = "商品资料";
            // 
            // pnl9
            // 
            this.pnl9.Controls.Add(this.uclfSelector19);
            this.pnl9.Controls.Add(this.uclfSelector20);
            this.pnl9.Controls.Add(this.lblText45);
            this.pnl9.Controls.Add(this.uclfSelector21);
            this.pnl9.Controls.Add(this.lblText41);
            this.pnl9.Controls.Add(this.pictureBox6);
            this.pnl9.Controls.Add(this.lblText29);
            this.pnl9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl9.Location = new System.Drawing.Point(0, 456);
            this.pnl9.Margin = new System.Windows.Forms.Padding(0);
            this.pnl9.Name = "pnl9";
            this.pnl9.Size = new System.Drawing.Size(946, 58);
            this.pnl9.TabIndex = 6;
            // 
            // uclfSelector19
            // 
            this.uclfSelector19.BackColor = System.Drawing.Color.Transparent;
            this.uclfSelector19.Checked = false;
            this.uclfSelector19.FalseColor = System.Drawing.Color.FromArgb(189, 189, 189);
            this.uclfSelector19.FalseTextColr = System.Drawing.Color.White;
            this.uclfSelector19.Location = new System.Drawing.Point(737, 14);
            this.uclfSelector19.Name = "uclfSelector19";
            this.uclfSelector19.SelectType = default(DrasaRia.TControl.SelectType);
            this.uclfSelector19.Size = new System.Drawing.Size(83, 31);
            this.uclfSelector19.TabIndex = 9;
            this.uclfSelector19.Tag = "45";
            this.uclfSelector19.Texts = new string[] { "显示", "隐藏" };
            this.uclfSelector19.TrueColor = System.Drawing.Color.FromArgb(255, 77, 59);
            this.uclfSelector19.TrueTextColr = System.Drawing.Color.White;
            // 
            // uclfSelector20
            // 
            this.uclfSelector20.BackColor = System.Drawing.Color.Transparent;
            this.uclfSelector20.Checked = false;
            this.uclfSelector20.FalseColor = System.Drawing.Color.FromArgb(189, 189, 189);
            this.uclfSelector20.FalseTextColr = System.Drawing.Color.White;
            this.uclfSelector20.Location = new System.Drawing.Point(399, 14);
            this.uclfSelector20.Name = "uclfSelector20";
            this.uclfSelector20.SelectType = default(DrasaRia.TControl.SelectType);
            this.uclfSelector20.Size = new System.Drawing.Size(83, 31);
            this.uclfSelector20.TabIndex = 8;
            this.uclfSelector20.Tag = "41";
            this.uclfSelector20.Texts = new string[] { "显示", "隐藏" };
            this.uclfSelector20.TrueColor = System.Drawing.Color.FromArgb(255, 77, 59);
            this.uclfSelector20.TrueTextColr = System.Drawing.Color.White;
            // 
            // lblText45
            // 
            this.lblText45.AutoSize = true;
            this.lblText45.Font = new System.Drawing.Font("宋体", 12F);
            this.lblText45.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblText45.Location = new System.Drawing.Point(837, 21);
            this.lblText45.Name = "lblText45";
            this.lblText45.Size = new System.Drawing.Size(56, 16);
            this.lblText45.TabIndex = 6;
            this.lblText45.Text = "预付卡";
            // 
            // uclfSelector21
            // 
            this.uclfSelector21.BackColor = System.Drawing.Color.Transparent;
            this.uclfSelector21.Checked = false;
            this.uclfSelector21.FalseColor = System.Drawing.Color.FromArgb(189, 189, 189);
            this.uclfSelector21.FalseTextColr = System.Drawing.Color.White;
            this.uclfSelector21.Location = new System.Drawing.Point(21, 14);
            this.uclfSelector21.Name = "uclfSelector21";
            this.uclfSelector21.SelectType = default(DrasaRia.TControl.SelectType);
            this.uclfSelector21.Size = new System.Drawing.Size(83, 31);
            this.uclfSelector21.TabIndex = 5;
            this.uclfSelector21.Tag = "29";
            this.uclfSelector21.Texts = new string[] { "显示", "隐藏" };
            this.uclfSelector21.TrueColor = System.Drawing.Color.FromArgb(255, 77, 59);
            this.uclfSelector21.TrueTextColr = System.Drawing.Color.White;
            // 
            // lblText41
            // 
            this.lblText41.AutoSize = true;
            this.lblText41.Font = new System.Drawing.Font("宋体", 12F);
            this.lblText41.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblText41.Location = new System.Drawing.Point(512, 21);
            this.lblText41.Name = "lblText41";
            this.lblText41.Size = new System.Drawing.Size(56, 16);
            this.lblText41.TabIndex = 3;
            this.lblText41.Text = "调价单";
            // 
            // pictureBox6
            // 
            this.pictureBox6.BackColor = System.Drawing.Color.FromArgb(209, 209, 209);
            this.pictureBox6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pictureBox6.Location = new System.Drawing.Point(0, 57);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(946, 1);
            this.pictureBox6.TabIndex = 2;
            this.pictureBox6.TabStop = false;
            // 
            // lblText29
            // 
            this.lblText29.AutoSize = true;
            this.lblText29.Font = new System.Drawing.Font("宋体", 12F);
            this.lblText29.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblText29.Location = new System.Drawing.Point(148, 21);
            this.lblText29.Name = "lblText29";
            this.lblText29.Size = new System.Drawing.Size(56, 16);
            this.lblText29.TabIndex = 0;
            this.lblText29.Text = "快捷键";
            // 
            // pnl7
            // 
            this.pnl7.Controls.Add(this.lbl1);
            this.pnl7.Controls.Add(this.uclfSelector22);
            this.pnl7.Controls.Add(this.uclfSelector23);
            this.pnl7.Controls.Add(this.lblText47);
            this.pnl7.Controls.Add(this.uclfSelector24);
            this.pnl7.Controls.Add(this.lblText44);
            this.pnl7.Controls.Add(this.pictureBox7);
            this.pnl7.Controls.Add(this.lblText1006);
            this.pnl7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl7.Location = new System.Drawing.Point(0, 342);
            this.pnl7.Margin = new System.Windows.Forms.Padding(0);
            this.pnl7.Name = "pnl7";
            this.pnl7.Size = new System.Drawing.Size(946, 57);
            this.pnl7.TabIndex = 7;
            // 
            // lbl1
            // 
            this.lbl1.AutoSize = true;
            this.lbl1.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.lbl1.Location = new System.Drawing.Point(831, 39);
            this.lbl1.Name = "lbl1";
            this.lbl1.Size = new System.Drawing.Size(113, 12);
            this.lbl1.TabIndex = 10;
            this.lbl1.Text = "(当前版本无该功能)";
            this.lbl1.Visible = false;
            // 
            // uclfSelector22
            // 
            this.uclfSelector22.BackColor = System.Drawing.Color.Transparent;
            this.uclfSelector22.Checked = false;
            this.uclfSelector22.FalseColor = System.Drawing.Color.FromArgb(189, 189, 189);
            this.uclfSelector22.FalseTextColr = System.Drawing.Color.White;
            this.uclfSelector22.Location = new System.Drawing.Point(737, 14);
            this.uclfSelector22.Name = "uclfSelector22";
            this.uclfSelector22.SelectType = default(DrasaRia.TControl.SelectType);
            this.uclfSelector22.Size = new System.Drawing.Size(83, 31);
            this.uclfSelector22.TabIndex = 9;
            this.uclfSelector22.Tag = "47";
            this.uclfSelector22.Texts = new string[] { "显示", "隐藏" };
            this.uclfSelector22.TrueColor = System.Drawing.Color.FromArgb(255, 77, 59);
            this.uclfSelector22.TrueTextColr = System.Drawing.Color.White;
            // 
            // uclfSelector23
            // 
            this.uclfSelector23.BackColor = System.Drawing.Color.Transparent;
            this.uclfSelector23.Checked = false;
            this.uclfSelector23.FalseColor = System.Drawing.Color.FromArgb(189, 189, 189);
            this.uclfSelector23.FalseTextColr = System.Drawing.Color.White;
            this.uclfSelector23.Location = new System.Drawing.Point(399, 14);
            this.uclfSelector23.Name = "uclfSelector23";
            this.uclfSelector23.SelectType = default(DrasaRia.TControl.SelectType);
            this.uclfSelector23.Size = new System.Drawing.Size(83, 31);
            this.uclfSelector23.TabIndex = 8;
            this.uclfSelector23.Tag = "44";
            this.uclfSelector23.Texts = new string[] { "显示", "隐藏" };
            this.uclfSelector23.TrueColor = System.Drawing.Color.FromArgb(255, 77, 59);
            this.uclfSelector23.TrueTextColr = System.Drawing.Color.White;
            // 
            // lblText47
            // 
            this.lblText47.AutoSize = true;
            this.lblText47.Font = new System.Drawing.Font("宋体", 12F);
            this.lblText47.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblText47.Location = new System.Drawing.Point(837, 21);
            this.lblText47.Name = "lblText47";
            this.lblText47.Size = new System.Drawing.Size(72, 16);
            this.lblText47.TabIndex = 6;
            this.lblText47.Text = "智能设置";
            // 
            // uclfSelector24
            // 
            this.uclfSelector24.BackColor = System.Drawing.Color.Transparent;
            this.uclfSelector24.Checked = false;
            this.uclfSelector24.FalseColor = System.Drawing.Color.FromArgb(189, 189, 189);
            this.uclfSelector24.FalseTextColr = System.Drawing.Color.White;
            this.uclfSelector24.Location = new System.Drawing.Point(21, 14);
            this.uclfSelector24.Name = "uclfSelector24";
            this.uclfSelector24.SelectType = default(DrasaRia.TControl.SelectType);
            this.uclfSelector24.Size = new System.Drawing.Size(83, 31);
            this.uclfSelector24.TabIndex = 5;
            this.uclfSelector24.Tag = "1006";
            this.uclfSelector24.Texts = new string[] { "显示", "隐藏" };
            this.uclfSelector24.TrueColor = System.Drawing.Color.FromArgb(255, 77, 59);
            this.uclfSelector24.TrueTextColr = System.Drawing.Color.White;
            // 
            // lblText44
            // 
            this.lblText44.AutoSize = true;
            this.lblText44.Font = new System.Drawing.Font("宋体", 12F);
            this.lblText44.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblText44.Location = new System.Drawing.Point(512, 21);
            this.lblText44.Name = "lblText44";
            this.lblText44.Size = new System.Drawing.Size(72, 16);
            this.lblText44.TabIndex = 3;
            this.lblText44.Text = "商品制作";
            // 
            // pictureBox7
            // 
            this.pictureBox7.BackColor = System.Drawing.Color.FromArgb(209, 209, 209);
            this.pictureBox7.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pictureBox7.Location = new System.Drawing.Point(0, 56);
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.Size = new System.Drawing.Size(946, 1);
            this.pictureBox7.TabIndex = 2;
            this.pictureBox7.TabStop = false;
            // 
            // lblText1006
            // 
            this.lblText1006.AutoSize = true;
            this.lblText1006.Font = new System.Drawing.Font("宋体", 12F);
            this.lblText1006.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblText1006.Location = new System.Drawing.Point(148, 21);
            this.lblText1006.Name = "lblText1006";
            this.lblText1006.Size = new System.Drawing.Size(72, 16);
            this.lblText1006.TabIndex = 0;
            this.lblText1006.Text = "促销计划";
            // 
            // pnlFun
            // 
            this.pnlFun.Controls.Add(this.btnNoSelect);
            this.pnlFun.Controls.Add(this.btnSelect);
            this.pnlFun.Controls.Add(this.btncancel);
            this.pnlFun.Controls.Add(this.btnOK);
            this.pnlFun.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFun.Location = new System.Drawing.Point(0, 564);
            this.pnlFun.Margin = new System.Windows.Forms.Padding(0);
            this.pnlFun.Name = "pnlFun";
            this.pnlFun.Size = new System.Drawing.Size(946, 50);
            this.pnlFun.TabIndex = 23;
            // 
            // btnNoSelect
            // 
            this.btnNoSelect.BackColor = System.Drawing.Color.FromArgb(0, 153, 203);
            this.btnNoSelect.FlatAppearance.BorderSize = 0;
            this.btnNoSelect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNoSelect.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnNoSelect.ForeColor = System.Drawing.Color.White;
            this.btnNoSelect.FunctionName = null;
            this.btnNoSelect.Location = new System.Drawing.Point(320, 1);
            this.btnNoSelect.Name = "btnNoSelect";
            this.btnNoSelect.Size = new System.Drawing.Size(120, 50);
            this.btnNoSelect.TabIndex = 5;
            this.btnNoSelect.Tag = "1";
            this.btnNoSelect.Text = "全部隐藏";
            this.btnNoSelect.UseVisualStyleBackColor = false;
            this.btnNoSelect.Click += new System.EventHandler(this.btnNoSelect_Click);
            // 
            // btnSelect
            // 
            this.btnSelect.BackColor = System.Drawing.Color.FromArgb(0, 153, 203);
            this.btnSelect.FlatAppearance.BorderSize = 0;
            this.btnSelect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelect.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSelect.ForeColor = System.Drawing.Color.White;
            this.btnSelect.FunctionName = null;
            this.btnSelect.Location = new System.Drawing.Point(154, 1);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(120, 50);
            this.btnSelect.TabIndex = 4;
            this.btnSelect.Tag = "1";
            this.btnSelect.Text = "全部显示";
            this.btnSelect.UseVisualStyleBackColor = false;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // btncancel
            // 
            this.btncancel.BackColor = System.Drawing.Color.FromArgb(0, 153, 203);
            this.btncancel.FlatAppearance.BorderSize = 0;
            this.btncancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btncancel.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btncancel.ForeColor = System.Drawing.Color.White;
            this.btncancel.FunctionName = null;
            this.btncancel.Location = new System.Drawing.Point(652, 1);
            this.btncancel.Name = "btncancel";
            this.btncancel.Size = new System.Drawing.Size(120, 50);
            this.btncancel.TabIndex = 3;
            this.btncancel.Tag = "1";
            this.btncancel.Text = "取消";
            this.btncancel.UseVisualStyleBackColor = false;
            this.btncancel.Click += new System.EventHandler(this.btncancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.FromArgb(0, 153, 203);
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.FunctionName = null;
            this.btnOK.Location = new System.Drawing.Point(486, 1);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(120, 50);
            this.btnOK.TabIndex = 2;
            this.btnOK.Tag = "1";
            this.btnOK.Text = "保存";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // FrmOtherSetFun
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(946, 614);
            this.Controls.Add(this.tbpHome);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmOtherSetFun";
            this.Text = "FrmOtherSetFun";
            this.Load += new System.EventHandler(this.FrmOtherSetFun_Load);
            this.Shown += new System.EventHandler(this.FrmOtherSetFun_Shown);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FrmOtherSetFun_Paint);
            this.tbpHome.ResumeLayout(false);
            this.tbpcentre.ResumeLayout(false);
            this.pnl8.ResumeLayout(false);
            this.pnl8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).EndInit();
            this.pnl1.ResumeLayout(false);
            this.pnl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.p)).EndInit();
            this.pnl2.ResumeLayout(false);
            this.pnl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pnl3.ResumeLayout(false);
            this.pnl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.pnl4.ResumeLayout(false);
            this.pnl4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.pnl5.ResumeLayout(false);
            this.pnl5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.pnl6.ResumeLayout(false);
            this.pnl6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            this.pnl9.ResumeLayout(false);
            this.pnl9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            this.pnl7.ResumeLayout(false);
            this.pnl7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
            this.pnlFun.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tbpHome;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.TableLayoutPanel tbpcentre;
        private System.Windows.Forms.Panel pnl1;
        private System.Windows.Forms.Label lblText40;
        private System.Windows.Forms.PictureBox p;
        private System.Windows.Forms.Label lblText8;
        private DrasaRia.TControl.UCLFSelector uclfSelector1;
        private System.Windows.Forms.Label lblText38;
        private DrasaRia.TControl.UCLFSelector uclfSelector3;
        private DrasaRia.TControl.UCLFSelector uclfSelector2;
        private System.Windows.Forms.Panel pnl8;
        private DrasaRia.TControl.UCLFSelector uclfSelector25;
        private DrasaRia.TControl.UCLFSelector uclfSelector26;
        private System.Windows.Forms.Label lblText13;
        private DrasaRia.TControl.UCLFSelector uclfSelector27;
        private System.Windows.Forms.Label lblText25;
        private System.Windows.Forms.PictureBox pictureBox8;
        private System.Windows.Forms.Label lblText27;
        private System.Windows.Forms.Panel pnl2;
        private DrasaRia.TControl.UCLFSelector uclfSelector4;
        private DrasaRia.TControl.UCLFSelector uclfSelector5;
        private System.Windows.Forms.Label lblText42;
        private DrasaRia.TControl.UCLFSelector uclfSelector6;
        private System.Windows.Forms.Label lblText9;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblText19;
        private System.Windows.Forms.Panel pnl3;
        private DrasaRia.TControl.UCLFSelector uclfSelector7;
        private DrasaRia.TControl.UCLFSelector uclfSelector8;
        private System.Windows.Forms.Label lblText17;
        private DrasaRia.TControl.UCLFSelector uclfSelector9;
        private System.Windows.Forms.Label lblText16;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label lblText46;
        private System.Windows.Forms.Panel pnl4;
        private DrasaRia.TControl.UCLFSelector uclfSelector10;
        private DrasaRia.TControl.UCLFSelector uclfSelector11;
        private System.Windows.Forms.Label lblText30;
        private DrasaRia.TControl.UCLFSelector uclfSelector12;
        private System.Windows.Forms.Label lblText20;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Label lblText18;
        private System.Windows.Forms.Panel pnl5;
        private DrasaRia.TControl.UCLFSelector uclfSelector13;
        private DrasaRia.TControl.UCLFSelector uclfSelector14;
        private System.Windows.Forms.Label lblText36;
        private DrasaRia.TControl.UCLFSelector uclfSelector15;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.Label lblText43;
        private System.Windows.Forms.Panel pnl6;
        private DrasaRia.TControl.UCLFSelector uclfSelector16;
        private DrasaRia.TControl.UCLFSelector uclfSelector17;
        private System.Windows.Forms.Label lblText28;
        private DrasaRia.TControl.UCLFSelector uclfSelector18;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.Label lblText15;
        private System.Windows.Forms.Panel pnl9;
        private DrasaRia.TControl.UCLFSelector uclfSelector19;
        private DrasaRia.TControl.UCLFSelector uclfSelector20;
        private System.Windows.Forms.Label lblText45;
        private DrasaRia.TControl.UCLFSelector uclfSelector21;
        private System.Windows.Forms.Label lblText41;
        private System.Windows.Forms.PictureBox pictureBox6;
        private System.Windows.Forms.Label lblText29;
        private System.Windows.Forms.Panel pnl7;
        /// <summary>
        /// funcVie refers to uclfSelector22 and uclfSelector14 by name, so their Tags "47" and "48"
        /// have to match the ids it removes.
        /// </summary>
        private DrasaRia.TControl.UCLFSelector uclfSelector22;
        private DrasaRia.TControl.UCLFSelector uclfSelector23;
        private System.Windows.Forms.Label lblText47;
        private DrasaRia.TControl.UCLFSelector uclfSelector24;
        private System.Windows.Forms.Label lblText44;
        private System.Windows.Forms.PictureBox pictureBox7;
        private System.Windows.Forms.Label lblText1006;
        private System.Windows.Forms.Panel pnlFun;
        private DrasaRia.TControl.TButton btncancel;
        private DrasaRia.TControl.TButton btnOK;
        private DrasaRia.TControl.TButton btnNoSelect;
        private DrasaRia.TControl.TButton btnSelect;
        /// <summary>
        /// lbl1 and lbl2 start hidden, and funcVie shows them beside the selectors it disables.
        /// </summary>
        private System.Windows.Forms.Label lbl1;
        private System.Windows.Forms.Label lbl2;
    }
}
