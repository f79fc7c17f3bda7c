/*
 * Label used as one item of a ticket template on a design panel. It carries the item's layout
 * values and edit flags as plain auto-properties; only X and Y are tied to the control's Location.
 * OldFont is captured once at construction and is the base for SetNormalMode and SetClickMode,
 * which toggle between a regular and a bold-italic style with a border to show selection.
 * PrintSetting matches a label to its template entry by the control's Name, so the Name must equal
 * the entry's Name for edits to land.
 */
using DrasaRia.Common;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DrasaRia.SysManageUI
{
    public class UCTicketLabel : Label
    {
        public Font OldFont { get; set; }//旧字体
        public float CanvasWidth { get; set; }//整张票据宽
        public TICKETCONTENTTYPE ShowType { get; set; }//显示类型，不用改动
        public int ItemNo { get; set; }//标签序号
        public int LineNo { get; set; }//行号
        public string Remark { get; set; }//备注
        public string SrcContent { get; set; }//源内容，后期可编辑
        public int FixedMode { get; set; }//是否固定，不可编辑
        public int IsLineHead { get; set; }//是否行首
        public int IsEditContent { get; set; }//是否可以编辑内容
        public string Content { get; set; }//内容
        public int IsEditFontSize { get; set; }//是否可以编辑字体大小
        public int FontSize { get; set; }//字体大小
        public int IsEditTextAlign { get; set; }//是否可以编辑文字对齐方式
        public int IsEditWidth { get; set; }//是否可以编辑宽度
        public int WidthPercent { get; set; }//宽度百分比
        public int HeightPercent { get; set; }//高度百分比

        public int LineSpan { get; set; }//上下间距
        public int IsEditWrap { get; set; }//是否可以编辑换行
        public int IsWrap { get; set; }//是否强行换行
        public int IsEditPrint { get; set; }//是否可以编辑打印
        public int IsPrint { get; set; }//是否打印
        public int IsEditXY { get; set; }//是否可以编辑XY坐标
        public int YkHSize { get; set; }//水平间距
        public int YkVSize { get; set; }//垂直间距
        /// <summary>
        /// Location is a value-type Point, so each setter builds a new Point and keeps the other
        /// coordinate. For example, with Location (10,20), setting X to 30 gives (30,20).
        /// </summary>
        public int X { get { return this.Location.X; } set { this.Location = new Point(value, this.Location.Y); } }//当前位置X
        public int Y { get { return this.Location.Y; } set { this.Location = new Point(this.Location.X, value); } }//当前位置Y
        public int IsPrintTitleName { get; set; }//是否打印品项标题
        public UCTicketLabel()
        {
            InitializeComponent();
            // Captured after InitializeComponent; the mode methods always rebuild from this font,
            // so repeated clicks never stack styles.
            OldFont = this.Font;
        }

        private void UCTicketLabel_MouseUp(object sender, MouseEventArgs e)
        {
        }

        private void UCTicketLabel_MouseMove(object sender, MouseEventArgs e)
        {
        }

        private void UCTicketLabel_MouseDown(object sender, MouseEventArgs e)
        {
        }

        public void SetNormalMode()
        {
            isClicked = false;
            // Creates a new Font each call, keeping OldFont's name and size but with a regular
            // style.
            this.Font = new Font(OldFont.Name, OldFont.Size, FontStyle.Regular);
            this.BorderStyle = BorderStyle.None;
        }

        public void SetClickMode()
        {
            isClicked = true;
            // Bold plus italic and a single border mark the selected label; SetNormalMode undoes
            // all three.
            this.Font = new Font(OldFont.Name, OldFont.Size, FontStyle.Bold | FontStyle.Italic);
            this.BorderStyle = BorderStyle.FixedSingle;
        }

        /// <summary>
        /// 是否变灰
        /// </summary>
        /// <param name="status"></param>
        public void SetGrayMode(bool status)
        {
            // true shows the label in black and false in gray.
            if (status)
            {
                this.ForeColor = Color.Black;
            }
            else
            {
                this.ForeColor = Color.Gray;
            }
        }

        private Point getPointToForm(Point p)
        {
            Point pf = this.PointToClient(this.PointToScreen(p));
            return pf;
        }

        private bool isClicked { get; set; }//是否被点击

        public object DataSourceContent { get; set; }//数据源内容，一般情况下不用，如果存在JSON数组时用

        private System.ComponentModel.IContainer components = null;
        private Label label1;

        /// <summary>
        /// Disposes the components container only when disposing is true and the container exists,
        /// then defers to the base Label.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Configures label1 inside a SuspendLayout/ResumeLayout pair so that layout is not
        /// recalculated after each property is set.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(0, 0);
            this.label1.Margin = new Padding(0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(100, 23);
            this.label1.TabIndex = 0;
            this.label1.Text = "label1";
            this.ResumeLayout(false);
        }
    }
}
