/*
 * Shows one camera snapshot in a borderless 480×340 window and draws a red outline for each food
 * box in the list it is given. The constructor builds the controls, decodes the stream into the
 * picture box background, records how much the image is shrunk or stretched to fit the box, and
 * then stores the list. Each later paint of the picture box divides every box's pixel coordinates
 * by those ratios, so the outlines line up with the stretched picture.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DrasaRia.API;
using DrasaRia.TLog;

namespace DrasaRia.AiManage
{
    /// <summary>
    ///食品类，团餐类用到
    /// </summary>
    public class BaseImage : Form
    {
        /// <summary>
        /// 图片控件
        /// </summary>
        private System.Windows.Forms.PictureBox picImage;

        /// <summary>
        /// 构造函数
        /// </summary>
        public BaseImage(System.IO.Stream memStream, List<Foods> lsFoodsKLP, bool asyncCall = false)
        {
            // This must come first, because picImage is created here and its 479×338 size is what
            // the zoom ratios are measured against.
            InitializeComponent();
            LoadCameraImage(memStream, true);
            lsFoodsKL = lsFoodsKLP;
        }

        /// <summary>
        /// 加载摄像头获取的流对象
        /// </summary>
        /// <param name="memStream"></param>
        /// <param name="asyncCall"></param>
        private void LoadCameraImage(System.IO.Stream memStream, bool asyncCall = false)
        {
            #region 设置背景
            Image cameraImage = Image.FromStream(memStream);
            picImage.BackgroundImage = cameraImage;
            #endregion

            #region 计算缩放比例参数
            // The ratios map camera pixels onto the stretched picture box; for example, a
            // 1920×1080 image gives 1920/479 ≈ 4.01 and 1080/338 ≈ 3.20.
            widthZoomRatio = cameraImage.Width / (double)picImage.Width;
            heightZoomRatio = cameraImage.Height / (double)picImage.Height;
            #endregion
        }

        /// <summary>
        /// 绘制框框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picImage_Paint(object sender, PaintEventArgs e)
        {
            // A null list or any other drawing failure is logged and that paint is skipped, so the
            // form does not crash.
            try
            {
                // Every paint (the first, a resize, an uncover) draws the boxes of the list the
                // caller handed over; the list is left as it is.
                if (this.lsFoodsKL.Count > 0)
                {
                    for (int i = 0; i < lsFoodsKL.Count; i++)
                    {
                        Graphics g = e.Graphics;
                        int x = lsFoodsKL[i].X;
                        // A box at X=960 in a 1920-wide image lands at (int)(960/4.01) = 239; the
                        // cast truncates rather than rounds.
                        x = (int)(x / widthZoomRatio);
                        int y = lsFoodsKL[i].Y;
                        y = (int)(y / heightZoomRatio);
                        int width = lsFoodsKL[i].Width;
                        // Width and height use the same ratios as the corner, so each outline
                        // keeps the box's shape in the displayed image.
                        width = (int)(width / widthZoomRatio);
                        int height = lsFoodsKL[i].Height;
                        height = (int)(height / heightZoomRatio);
                        Pen p = new Pen(Color.Red, 5);
                        g.DrawRectangle(p, x, y, width, height);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.SaveLogByError("团餐识别结果画矩形:" + ex.Message);
            }
        }

        /// <summary>
        /// 食品类集合
        /// </summary>
        public List<Foods> lsFoodsKL = new List<Foods>();

        /// <summary>
        /// 宽度缩放比例，由于显示图片时，也会对图片大小进行缩放
        /// </summary>
        public double widthZoomRatio = 0;

        /// <summary>
        /// 高度缩放比例
        /// </summary>
        public double heightZoomRatio = 0;

        /// <summary>
        /// 必需的设计器变量
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源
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
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.picImage = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).BeginInit();
            this.SuspendLayout();
            // 
            // picImage
            // 
            this.picImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picImage.Location = new System.Drawing.Point(1, 1);
            this.picImage.Name = "picImage";
            this.picImage.Size = new System.Drawing.Size(479, 338);
            this.picImage.TabIndex = 0;
            this.picImage.TabStop = false;
            this.picImage.Paint += new System.Windows.Forms.PaintEventHandler(this.picImage_Paint);
            // 
            // BaseImage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 340);
            this.Controls.Add(this.picImage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "BaseImage";
            this.Text = "BaseImage";
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).EndInit();
            this.ResumeLayout(false);
        }

        private delegate void LoadFunc();
    }
}
