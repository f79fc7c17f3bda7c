using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DrasaRia.TControl
{
    /// <summary>
    /// 分页条：DrawControl(总数) 刷新“共 N 条 第 x/y 页”和翻页按钮；翻页或改每页条数时更新 PageIndex/PageSize
    /// 并触发 OnPageChanged，由窗体按新的 PageIndex、PageSize 重新查询。
    /// </summary>
    public class PagerControl : UserControl
    {
        private int pageIndex = 1;
        private int pageSize = 20;
        private readonly FlowLayoutPanel flow;
        private readonly Label lblTotal;
        private readonly Label lblPage;
        public Button linkFirst;
        public Button linkPrevious;
        public Button linkNext;
        public Button linkLast;
        public TextBox txtPageSize;

        public event EventHandler OnPageChanged;

        public PagerControl()
        {
            flow = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.RightToLeft, WrapContents = false, Padding = new Padding(0, 4, 4, 0) };
            lblTotal = NewLabel();
            lblPage = NewLabel();
            linkFirst = NewButton("首页");
            linkPrevious = NewButton("上一页");
            linkNext = NewButton("下一页");
            linkLast = NewButton("尾页");
            txtPageSize = new TextBox { Width = 40, Text = pageSize.ToString(), TextAlign = HorizontalAlignment.Center, Margin = new Padding(3, 6, 3, 0) };
            linkFirst.Click += (s, e) => GoTo(1);
            linkPrevious.Click += (s, e) => GoTo(pageIndex - 1);
            linkNext.Click += (s, e) => GoTo(pageIndex + 1);
            linkLast.Click += (s, e) => GoTo(PageCount);
            txtPageSize.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) ApplyPageSize(); };
            txtPageSize.Leave += (s, e) => ApplyPageSize();
            Label lblEach = NewLabel();
            lblEach.Text = "每页";
            Label lblUnit = NewLabel();
            lblUnit.Text = "条";
            flow.Controls.AddRange(new Control[] { lblUnit, txtPageSize, lblEach, linkLast, linkNext, linkPrevious, linkFirst, lblPage, lblTotal });
            Controls.Add(flow);
            Size = new Size(892, 40);
            DrawControl(0);
        }

        private static Label NewLabel()
        {
            return new Label { AutoSize = true, Margin = new Padding(6, 9, 6, 0) };
        }

        private static Button NewButton(string text)
        {
            return new Button { Text = text, AutoSize = true, FlatStyle = FlatStyle.Flat, Height = 28, Margin = new Padding(3, 3, 3, 0), Cursor = Cursors.Hand };
        }

        /// <summary>当前页（从 1 开始）。</summary>
        [DefaultValue(1)]
        public int PageIndex { get { return pageIndex; } set { pageIndex = Math.Max(1, value); } }

        /// <summary>每页条数。</summary>
        [DefaultValue(20)]
        public int PageSize
        {
            get { return pageSize; }
            set
            {
                pageSize = Math.Max(1, value);
                txtPageSize.Text = pageSize.ToString();
            }
        }

        /// <summary>总条数。</summary>
        [DefaultValue(0)]
        public int RecordCount { get; set; }

        [Browsable(false)]
        public int PageCount { get { return Math.Max(1, (RecordCount + pageSize - 1) / pageSize); } }

        /// <summary>按总条数刷新分页信息与按钮状态。</summary>
        public void DrawControl(int count)
        {
            RecordCount = Math.Max(0, count);
            if (pageIndex > PageCount) pageIndex = PageCount;
            lblTotal.Text = string.Format("共 {0} 条", RecordCount);
            lblPage.Text = string.Format("第 {0}/{1} 页", pageIndex, PageCount);
            linkFirst.Enabled = linkPrevious.Enabled = pageIndex > 1;
            linkNext.Enabled = linkLast.Enabled = pageIndex < PageCount;
        }

        private void GoTo(int index)
        {
            index = Math.Max(1, Math.Min(index, PageCount));
            if (index == pageIndex) return;
            pageIndex = index;
            RaisePageChanged();
        }

        private void ApplyPageSize()
        {
            int size;
            if (!int.TryParse(txtPageSize.Text.Trim(), out size) || size <= 0)
            {
                txtPageSize.Text = pageSize.ToString();
                return;
            }
            if (size == pageSize) return;
            pageSize = size;
            pageIndex = 1;
            RaisePageChanged();
        }

        private void RaisePageChanged()
        {
            DrawControl(RecordCount);
            OnPageChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
