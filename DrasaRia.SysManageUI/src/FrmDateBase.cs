/*
 * Edits the automatic-backup settings kept by SqliteDBInitIni. Load copies the stored values into
 * the controls, Browse fills the path box, and Save builds a new settings object from the
 * controls, writes it back and closes with OK.
 */
using System;
using System.Windows.Forms;

namespace DrasaRia.SysManageUI
{
    /// <summary>
    /// 数据库设置: 自动备份的设置, 存于 SqliteDBInitIni.
    /// </summary>
    public partial class FrmDateBase : BaseForm
    {
        public FrmDateBase()
        {
            InitializeComponent();
        }

        private void FrmDateBase_Load(object sender, EventArgs e)
        {
            SqliteDBInitIniData data = SqliteDBInitIni.GetInstance().GetSqliteDBInitIniData();
            chkOpenAutoBackup.Checked = data.OpenAutoBackup;
            // Assigning a value outside Minimum..Maximum to a NumericUpDown throws, so the stored
            // value is clamped first. For example, a stored 0 becomes 1 and 400 becomes 365.
            numBackDay.Value = Math.Max(numBackDay.Minimum, Math.Min(numBackDay.Maximum, data.BackDay));
            // An empty or unparseable BackTime falls back to midnight. The time is added to today
            // because the picker needs a full DateTime, so "08:30" becomes today at 08:30.
            dtpBackTime.Value = DateTime.Today.Add(TimeSpan.TryParse(data.BackTime, out TimeSpan time) ? time : TimeSpan.Zero);
            txtBackPath.Text = data.BackPath;
            chkSetupJob.Checked = data.SetupJob;
        }

        private void btnBackPath_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog fd = new FolderBrowserDialog())
            {
                fd.Description = "请选择文件夹";
                if (fd.ShowDialog() == DialogResult.OK)
                {
                    txtBackPath.Text = fd.SelectedPath;
                }
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The time is written as "HH:mm", the same text Load parses back. The path is trimmed
            // before it is saved.
            SqliteDBInitIni.GetInstance().SaveSqliteDBInitIniData(new SqliteDBInitIniData
            {
                OpenAutoBackup = chkOpenAutoBackup.Checked,
                BackDay = (int)numBackDay.Value,
                BackTime = dtpBackTime.Value.ToString("HH:mm"),
                BackPath = txtBackPath.Text.Trim(),
                SetupJob = chkSetupJob.Checked
            });
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
