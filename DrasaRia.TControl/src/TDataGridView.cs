using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace DrasaRia.TControl
{
    /// <summary>
    /// 双缓冲表格：数值单元格在列未设格式时按 CustomFormats（如 "N2"）显示；
    /// CustomGridColumns 不为空时只对其中列名的列应用 CustomFormats（如数量列按数量小数位显示）。
    /// </summary>
    public class TDataGridView : DataGridView
    {
        private string customFormats = "N2";
        private List<string> customGridColumns;

        public TDataGridView()
        {
            DoubleBuffered = true;
        }

        /// <summary>数值单元格的显示格式；前导的多个 N 合并为一个。</summary>
        [DefaultValue("N2")]
        public string CustomFormats
        {
            get { return customFormats; }
            set
            {
                string v = (value ?? string.Empty).TrimStart('N');
                customFormats = "N" + v;
                Invalidate();
            }
        }

        /// <summary>应用 CustomFormats 的列名；为 null 时应用于全部数值列。</summary>
        [DefaultValue(null)]
        public List<string> CustomGridColumns
        {
            get { return customGridColumns; }
            set { customGridColumns = value; Invalidate(); }
        }

        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            base.OnCellFormatting(e);
            if (e.FormattingApplied || e.Value == null || e.CellStyle == null || !string.IsNullOrEmpty(e.CellStyle.Format)) return;
            if (customGridColumns != null && e.ColumnIndex >= 0 && !customGridColumns.Contains(Columns[e.ColumnIndex].Name)) return;
            if (e.Value is decimal || e.Value is double || e.Value is float)
            {
                e.Value = ((IFormattable)e.Value).ToString(customFormats, null);
                e.FormattingApplied = true;
            }
        }
    }

    /// <summary>
    /// 双缓冲表格（订单、异常单等列表用）。
    /// </summary>
    public class DataGridViewx : DataGridView
    {
        public DataGridViewx()
        {
            DoubleBuffered = true;
        }
    }
}
