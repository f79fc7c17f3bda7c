/*
 * Lets the user mark four corners on one still snapshot of the shared camera frame and saves them
 * as crop coordinates. Load copies the current frame into the picture box once and never refreshes
 * it. Clicks append points to lstPoint, up to four. Paint redraws the marks from that list, and
 * Reset empties it. Save writes the points in click order to the POS section of the INI file and
 * to the in-memory SysINIData.
 */
using DrasaRia.AiManage;
using DrasaRia.Common;
using OpenCvSharp.Extensions;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DrasaRia.SysManageUI
{
    /// <summary>
    /// 秤体校准：在摄像头画面上依次点出秤盘的四个角，保存为AI识别的裁剪坐标(AiOne..FourCoordinate，"x,y")
    /// </summary>
    public partial class FrmJiaoZhun : BaseForm
    {
        /// <summary>
        /// Shared by the click, paint, reset and save handlers. It holds 0 to 4 points in
        /// picture-box client pixels, in click order.
        /// </summary>
        private readonly List<Point> lstPoint = new List<Point>();

        public FrmJiaoZhun()
        {
            InitializeComponent();
        }

        private void FrmJiaoZhun_Load(object sender, EventArgs e)
        {
            CapVideo capVideo = SysConfig.GetInstance().capVideo;
            if (capVideo == null || capVideo.frame == null)
            {
                lblTip.Text = "未获取到摄像头画面,请检查摄像头是否开启.";
                btnSave.Enabled = false;
                return;
            }
            // With SizeMode Normal the bitmap is drawn unscaled at the top-left, so a click at
            // (120,80) inside it is frame pixel (120,80).
            picVideo.Image = BitmapConverter.ToBitmap(capVideo.frame);
        }

        private void picVideo_MouseClick(object sender, MouseEventArgs e)
        {
            // A fifth click is ignored until Reset. Clicks are also ignored when Load found no
            // frame, because Image stays null.
            if (picVideo.Image == null || lstPoint.Count >= 4)
            {
                return;
            }
            lstPoint.Add(e.Location);
            picVideo.Invalidate();
        }

        private void picVideo_Paint(object sender, PaintEventArgs e)
        {
            using (Pen pen = new Pen(Color.Red, 2))
            {
                foreach (Point p in lstPoint)
                {
                    e.Graphics.DrawEllipse(pen, p.X - 4, p.Y - 4, 8, 8);
                }
                // The outline is drawn only once all four corners exist, and the polygon closes
                // the fourth point back to the first.
                if (lstPoint.Count == 4)
                {
                    e.Graphics.DrawPolygon(pen, lstPoint.ToArray());
                }
            }
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            lstPoint.Clear();
            picVideo.Invalidate();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (lstPoint.Count < 4)
            {
                DrasaRiaMessageBox.ShowMsg("请在画面上依次点出秤盘的四个角.", this.Text);
                return;
            }
            string[] values = new string[4];
            INIType[] keys = { INIType.AiOneCoordinate, INIType.AiTwoCoordinate, INIType.AiThreeCoordinate, INIType.AiFourCoordinate };
            // Point i goes to key i; for example, a third click at (300,410) becomes
            // AiThreeCoordinate = "300,410".
            for (int i = 0; i < 4; i++)
            {
                values[i] = lstPoint[i].X + "," + lstPoint[i].Y;
                INIFile.GetInstance().IniWriteValue("POS", keys[i], values[i]);
            }
            SysConfig.GetInstance().SysINIData.AiOneCoordinate = values[0];
            SysConfig.GetInstance().SysINIData.AiTwoCoordinate = values[1];
            SysConfig.GetInstance().SysINIData.AiThreeCoordinate = values[2];
            SysConfig.GetInstance().SysINIData.AiFourCoordinate = values[3];
            DrasaRiaMessageBox.ShowMsg("秤体校准保存成功,重启后生效.", this.Text);
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
