/*
 * Full-screen window that shows either the local order query or the cloud order query inside
 * palShowFrm, with two title tabs switching between them. Each tab click builds a new child form
 * and passes it whichever main window constructed this one. ShowChild then disposes the previous
 * child, recolours the tabs and docks the new form into the panel. On load the cloud tab opens
 * first only when it is visible, the store trade type is "sv" (ignoring case) and the sv trade is
 * not set to run locally; otherwise the local tab opens. Closing the shown child also closes this
 * window.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DrasaRia.Common;

namespace DrasaRia.MainMenu.MoreForm
{
    /// <summary>
    /// 全部订单: hosts the local order query (FrmAggregateOther) and the cloud order query
    /// (FrmAggregateOtherYun) in one full-screen window, one of them at a time.
    /// </summary>
    public partial class FrmOrder : DrasaRia.BaseForm
    {
        /// <summary>
        /// Each constructor sets at most one of these two; the tab handlers check frmMain first and
        /// fall back to a child built without a main window.
        /// </summary>
        private FrmMain frmMain;
        private FrmGridMain frmGridMain;
        /// <summary>
        /// The child currently docked in palShowFrm; it is replaced and disposed on each tab
        /// switch.
        /// </summary>
        private Form frmChild;

        public FrmOrder()
        {
            InitializeComponent();
            pnlTitle.BackColor = GetColor();
            // A store without a system code runs stand-alone and has no cloud orders.
            panel3.Visible = !SysConfig.GetInstance().StoreSysCodeIsNull;
        }

        public FrmOrder(FrmMain _frmMain) : this()
        {
            frmMain = _frmMain;
        }

        public FrmOrder(FrmGridMain _frmGridMain) : this()
        {
            frmGridMain = _frmGridMain;
        }

        private void FrmOrder_Load(object sender, EventArgs e)
        {
            if (panel3.Visible && string.Compare(SysConfig.GetInstance().G_StoreInfo.TradeType, "sv", true) == 0 && !CommonParam.GetInstance().TradeSVIsLocal)
            {
                panel3_Click(null, null);
            }
            else
            {
                panel2_Click(null, null);
            }
        }

        /// <summary>
        /// 本地订单
        /// </summary>
        public void panel2_Click(object sender, EventArgs e)
        {
            if (IsDisposed) return;
            FrmAggregateOther frm;
            if (frmMain != null)
            {
                frm = new FrmAggregateOther(frmMain);
            }
            else if (frmGridMain != null)
            {
                frm = new FrmAggregateOther(frmGridMain);
            }
            else
            {
                frm = new FrmAggregateOther("1");
            }
            frm.Father = this;
            ShowChild(frm, panel2, panel3);
        }

        /// <summary>
        /// 云端订单
        /// </summary>
        public void panel3_Click(object sender, EventArgs e)
        {
            if (IsDisposed) return;
            FrmAggregateOtherYun frm;
            if (frmMain != null)
            {
                frm = new FrmAggregateOtherYun(frmMain, "1");
            }
            else if (frmGridMain != null)
            {
                frm = new FrmAggregateOtherYun(frmGridMain);
            }
            else
            {
                frm = new FrmAggregateOtherYun();
            }
            frm.Father = this;
            ShowChild(frm, panel3, panel2);
        }

        private void ShowChild(Form frm, Panel selected, Panel other)
        {
            if (frmChild != null && !frmChild.IsDisposed)
            {
                frmChild.Dispose();
            }
            frmChild = frm;
            // The selected tab turns white with the title colour as its text, and the other goes
            // back to transparent with white text.
            selected.BackColor = Color.White;
            selected.ForeColor = pnlTitle.BackColor;
            other.BackColor = Color.Transparent;
            other.ForeColor = Color.White;
            palShowFrm.Controls.Clear();
            frm.ShowInTaskbar = false;
            // A form must stop being top-level before it can be parented into a panel; WinForms
            // refuses to add a top-level control.
            frm.TopLevel = false;
            frm.FormBorderStyle = FormBorderStyle.None;
            frm.Dock = DockStyle.Fill;
            frm.Parent = palShowFrm;
            // The window goes with its list (返回Esc closes the list).
            frm.FormClosed += (s, e) => Close();
            frm.Show();
        }

        private void picClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
