/*
 * Lets the user rename the five custom item label templates: the constructor fills one text box
 * per template from the loaded settings, and saving writes each trimmed name to the "POSTwo"
 * section of the INI file and copies it into those settings.
 */
using DrasaRia.Common;
using System;
using System.Windows.Forms;

namespace DrasaRia.SysManageUI
{
    /// <summary>
    /// 模板名称变更: the display names of the five custom item label templates (L99 to L99_4).
    /// </summary>
    public partial class FrmTagLabelChangeName : BaseForm
    {
        public FrmTagLabelChangeName()
        {
            InitializeComponent();
            SysINITwo iniData = SysConfig.GetInstance().SysINITwoData;
            txtCustomName.Text = iniData.ItemLabelCustomName;
            txtCustom1Name.Text = iniData.ItemLabelCustom1Name;
            txtCustom2Name.Text = iniData.ItemLabelCustom2Name;
            txtCustom3Name.Text = iniData.ItemLabelCustom3Name;
            txtCustom4Name.Text = iniData.ItemLabelCustom4Name;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SysINITwo iniData = SysConfig.GetInstance().SysINITwoData;
            // Each name is both written to the INI file and assigned to SysINITwoData, so code
            // reading the loaded settings sees the change immediately.
            iniData.ItemLabelCustomName = SaveName(INITwoType.ItemLabelCustomName, txtCustomName.Text, "自定义");
            iniData.ItemLabelCustom1Name = SaveName(INITwoType.ItemLabelCustom1Name, txtCustom1Name.Text, "自定义1");
            iniData.ItemLabelCustom2Name = SaveName(INITwoType.ItemLabelCustom2Name, txtCustom2Name.Text, "自定义2");
            iniData.ItemLabelCustom3Name = SaveName(INITwoType.ItemLabelCustom3Name, txtCustom3Name.Text, "自定义3");
            iniData.ItemLabelCustom4Name = SaveName(INITwoType.ItemLabelCustom4Name, txtCustom4Name.Text, "自定义4");
            // OK tells the caller that names were saved, while Cancel means none were.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// A blank name is stored empty and shown as its default, as the INI reader does.
        /// </summary>
        private static string SaveName(INITwoType key, string name, string defaultName)
        {
            // Trim turns a name of only spaces into an empty string, so "  " is written as "" and
            // returned as defaultName.
            string value = name.Trim();
            INIFileTwo.GetInstance().IniWriteValue("POSTwo", key, value);
            return string.IsNullOrEmpty(value) ? defaultName : value;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
