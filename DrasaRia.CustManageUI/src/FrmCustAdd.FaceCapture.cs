/*
 * Adds behaviour to the customer-add form: uploading a head picture, filtering input in the
 * stored-amount box, switching panels, keyboard shortcuts, and capturing a member's face from a
 * camera. Face capture starts in btnAcquisition_Click. It validates the card code and name,
 * restarts the camera through CloseDiv and CameraConn, and looks up the person id, which is the
 * store system code, then "_", then the card code. From that lookup it either adds a face to an
 * existing person (isAddFace true) or creates a new person. StartFace sets isOpenFace and starts
 * TcustFace. The camera frame handler stores one frame as base64 in faceImgBaset64, but only while
 * that field is empty. The timer passes the frame to CreateCustFace or AddCustFace, which either
 * stop capture or clear the field so that the next frame is taken.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using DrasaRia.Common;
using DrasaRia.CustManage;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.CustFaceVerifyBLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.API;
using DrasaRia.ItemManage.Entity;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.DAL;
using DrasaRia.SysManage.Entity;
using System.Drawing;
using DrasaRia.TData;
using DrasaRia.TControl;
using DrasaRia.TLog;
using Newtonsoft.Json.Linq;

namespace DrasaRia.CustManageUI
{
    public partial class FrmCustAdd
    {
        private void picHead_Click(object sender, EventArgs e)
        {
            try
            {
                // The head-picture feature runs only when store info exists and has a non-empty
                // StoreSysCode; otherwise the user gets the cloud-only message.
                if (SysConfig.GetInstance().G_StoreInfo != null && !string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.StoreSysCode))
                {
                    string strLogTitle = "上传头像";

                    using (FrmCustAddHead frm = new FrmCustAddHead(this.uuid, strLogTitle))
                    {
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowInTaskbar = false;
                        frm.Activate();
                        // ShowDialog blocks until the picker closes, so DialogResult and the
                        // returned file values are final when read below.
                        frm.ShowDialog();
                        if (frm.DialogResult == DialogResult.OK)
                        {
                            this.fileName = frm.ReturnFile;
                            this.fileImgName = frm.ReturnFileName;
                            // The upload needs both the full path and the file name. The preview
                            // below depends only on the file existing, so it can appear even when
                            // the upload was skipped or reported an error.
                            if (!string.IsNullOrEmpty(this.fileName) && !string.IsNullOrEmpty(this.fileImgName))
                            {
                                UploadCustHeadImg(this.fileName, this.fileImgName);
                            }

                            if (System.IO.File.Exists(this.fileName))
                            {
                                // The picture from GetCustHeadPicture is passed through
                                // ImageThumbnail with 120, 160 and 85 before it is shown stretched
                                // in the picture box.
                                var heaadImg = CommonTool.CommonImage.ImageThumbnail(DrasaRia.Common.Utils.GetCustHeadPicture(this.fileName), 120, 160, 85);
                                this.picHead.Image = heaadImg;
                                this.picHead.SizeMode = PictureBoxSizeMode.StretchImage;
                            }
                        }
                        else
                        {
                            return;
                        }
                    }
                }
                else
                {
                    DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("只有云版本才支持此功能.");
                }
            }
            #region catch
            catch
            {
                throw;
            }
            #endregion
        }

        /// <summary>
        /// Builds an upload request with the store id as seller, the file name, the file content as
        /// base64 and biz type "cust". It runs PosUploadImg inside a modal waiting form and then
        /// checks the result in three layers: the waiting form's message, the result's IsSuccess,
        /// and the API code. Only code "0" with a non-empty result sets custHeadPath from the
        /// parsed reply.
        /// </summary>
        private void UploadCustHeadImg(string filePath, string fileName)
        {
            ResultModel<CustReturnData> rmUploadImg = new ResultModel<CustReturnData>();
            CustUloadImg csm = new CustUloadImg();
            csm.sellerId = base.StoreId;
            csm.fileName = fileName;
            csm.file = ImageUploading.ImgToBase64String(filePath);
            csm.bizType = "cust";

            // The delegate writes the captured local rmUploadImg, so the value assigned inside the
            // waiting form can be read here after ShowDialog returns.
            FrmWaiting mt = new FrmWaiting(delegate
            {
                rmUploadImg = CustomerBLL.GetInstance().PosUploadImg(csm);

            }, 30, "正在上传图片信息,请稍后...", false, true);
            mt.StartPosition = FormStartPosition.CenterScreen;
            mt.ShowDialog(this);

            // A non-empty Message from the waiting form counts as a failure of the call itself. It
            // is logged and shown, and the method returns before rmUploadImg, which may still be
            // the empty initial model, is inspected.
            if (!string.IsNullOrEmpty(mt.Message))
            {
                Log.SaveLogByBusiness(mt.Message);
                DrasaRiaMessageBox.ShowMsg(mt.Message, "提示");
                mt.Dispose();
                mt = null;
                GC.Collect();
                GC.WaitForPendingFinalizers();
                return;
            }

            mt.Dispose();
            mt = null;
            GC.Collect();
            GC.WaitForPendingFinalizers();
            Thread.Sleep(50);

            // When IsSuccess is false, the server's ErrorMessage is preferred and the generic
            // upload-failed text is used only when that message is empty.
            if (!rmUploadImg.IsSuccess)
            {
                if (!string.IsNullOrEmpty(rmUploadImg.ErrorMessage))
                {
                    DrasaRiaMessageBox.ShowMsg(rmUploadImg.ErrorMessage);
                    return;
                }
                else
                {
                    DrasaRiaMessageBox.ShowMsg("上传图片失败", "提示");
                    return;
                }
            }

            // IsSuccess is already known to be true at this point, so the branch depends on the
            // API code: "0" parses data into ApiReturnCustHeadImg, and any other code shows
            // Data.msg.
            if (rmUploadImg.IsSuccess && rmUploadImg.Data.code.Equals("0"))
            {
                ApiReturnCustHeadImg json = new ApiReturnCustHeadImg(); //转换泛型对象
                json = new JsonFile<ApiReturnCustHeadImg>().GetInstanceByStr(rmUploadImg.Data.data);
                this.custHeadPath = json.result;
                // An empty result leaves custHeadPath empty and is only written to the error log
                // with the member uuid; the user sees no message.
                if (string.IsNullOrEmpty(this.custHeadPath))
                {
                    Log.SaveLogByError("会员id:" + this.uuid + ",API图片返回为空.");
                    return;
                }
            }
            else
            {
                DrasaRiaMessageBox.ShowMsg(rmUploadImg.Data.msg, "提示");
                return;
            }
        }

        /// <summary>
        /// Filters keystrokes for the stored amount by looking at the current text, not at the
        /// caret position or selection. A leading '.' is blocked, as is a second '.'. Once the text
        /// has 8 or more characters, only backspace (char 8) gets through.
        /// </summary>
        private void txtSZAmt_KeyPress(object sender, KeyPressEventArgs e)
        {
            string strValue = txtSZAmt.Text.Trim();

            if (string.IsNullOrEmpty(strValue) && e.KeyChar == '.')
            {
                e.Handled = true;
            }
            else if (!string.IsNullOrEmpty(strValue) && e.KeyChar == '.' && strValue.Contains("."))
            {
                e.Handled = true;
            }
            else if (!string.IsNullOrEmpty(strValue) && strValue.Length >= 8 && e.KeyChar != 8)
            {
                e.Handled = true;
                return;
            }
            // With a dot present, any key except backspace is blocked once more than two digits
            // follow the last dot. For "12.34" the tail "34" has length 2, so one more key is
            // accepted; for "12.345" the tail has length 3 and further keys are blocked.
            if (strValue.Contains(".") && (e.KeyChar != 8))
            {
                string strPer = strValue.Substring(strValue.LastIndexOf('.') + 1);

                if (strPer != null && strPer.Length > 2)
                {
                    e.Handled = true;
                }
            }
            else
            {
                // Without a dot in the text, only digits, backspace or '.' pass; the earlier
                // branches have already rejected a leading or duplicate '.'.
                if ((e.KeyChar < '0' || e.KeyChar > '9'))
                {
                    if (e.KeyChar != 8 && e.KeyChar != '.')
                    {
                        e.Handled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Unchecking hides the amount and resets it to "0", so a hidden box never keeps a
        /// previously typed amount.
        /// </summary>
        private void chkSZOk_CheckedChanged(object sender, EventArgs e)
        {
            if (chkSZOk.Checked == true)
            {
                lblSZAmt.Visible = true;
                txtSZAmt.Visible = true;
            }
            else
            {
                lblSZAmt.Visible = false;
                txtSZAmt.Visible = false;
                txtSZAmt.Text = "0";
            }
        }

        /// <summary>
        /// This applies only when editing an existing customer (custMaster not null). If the
        /// logged-in staff has ProhibitCustGrade set and GetStaffRule does not grant the right, the
        /// combo reverts to the stored grade name. FindString matches by prefix and returns -1 when
        /// nothing matches, which clears the selection.
        /// </summary>
        private void comboGrade_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (custMaster != null && SysConfig.GetInstance().G_LoginStaff.ProhibitCustGrade &&
                !GetStaffRule(Authorize.ProhibitCustGrade, StaffCode))
            {
                comboGrade.SelectedIndex = comboGrade.FindString(custMaster.gradeName);
                DrasaRiaMessageBox.ShowMsg("该账号禁止编辑会员等级!", "提示");
                return;
            }
        }

        private void btnMore_Click(object sender, EventArgs e)
        {
            // Shows the "more" panel and hides the end-date picker and its button, then swaps the
            // highlight colours so btnMore looks active.
            btnEndTimeSelect.Visible = false;
            palEndDateSelect.Visible = false;
            palMore.Visible = true;
            btnMore.BackColor = ColorTranslator.FromHtml("#0099cb");
            btnMore.ForeColor = Color.White;
            btnInfo.BackColor = ColorTranslator.FromHtml("#EFEFEF");
            btnInfo.ForeColor = Color.Black;
        }

        private void btnInfo_Click(object sender, EventArgs e)
        {
            // Clicking btnCloseDIv first stops the camera and restores the live-video box before
            // the info panel is shown and focus returns to the card code.
            btnCloseDIv.PerformClick();
            txtCustCode.Focus();
            btnEndTimeSelect.Visible = true;
            palEndDateSelect.Visible = false;
            palMore.Visible = false;
            btnInfo.BackColor = ColorTranslator.FromHtml("#0099cb");
            btnInfo.ForeColor = Color.White;
            btnMore.BackColor = ColorTranslator.FromHtml("#EFEFEF");
            btnMore.ForeColor = Color.Black;
        }

        private void btnAcquisition_Click(object sender, EventArgs e)
        {
            // The card code and name must pass VerifyCust first, because both are needed to build
            // the person id and person name for the face service.
            if (!VerifyCust())
            {
                return;
            }
            // The camera is stopped before reconnecting, so a source that is already running is
            // shut down before CameraConn attaches a new one.
            CloseDiv();//关闭设备
            CameraConn();//链接摄像头
            label2.Text = string.Empty;

            videCustFace.Visible = true;
            ptbAiImage.Visible = false;

            string strMemberCode = txtCustCode.Text.Trim();
            //1、尝试获取人脸信息
            returnPersonBaseInfoMaster objReturnPerson = CustFaceBLL.GetPersonBaseInfo(SysConfig.GetInstance().G_StoreInfo.StoreSysCode + "_" + strMemberCode);

            // A person counts as existing only when the lookup returns at least one face id. More
            // than four face ids refuses capture and resets capture state. One to four switches to
            // adding a face to that person.
            if (objReturnPerson != null && objReturnPerson.Response != null && objReturnPerson.Response.FaceIds != null && objReturnPerson.Response.FaceIds.Length >= 1)//判断是否有人脸信息
            {
                int personNum = objReturnPerson.Response.FaceIds.Length;
                if (personNum > 4)
                {
                    //提示删除无法新增
                    DrasaRiaMessageBox.ShowMsg(string.Format("会员:[{0}]已有4张人脸信息,不允许采集", strMemberCode));
                    // Resets the same state a successful capture resets: camera off, timer
                    // stopped, capture closed and the pending frame cleared.
                    CloseDiv();//关闭设备
                    label2.Text = string.Empty;
                    label2.Refresh();
                    TcustFace.Stop();
                    isOpenFace = false;
                    faceImgBaset64 = string.Empty;
                    return;

                }
                else//进入新增操作
                {
                    label2.Text = string.Empty;

                    videCustFace.Visible = true;
                    ptbAiImage.Visible = false;

                    // isAddFace true makes TcustFace_Tick route frames to AddCustFace instead of
                    // CreateCustFace.
                    isAddFace = true;
                    StartFace();
                }
            }
            else
            {
                //判断是否是新人脸识别
                if (APICommonData.FaceSecretId != null && !string.IsNullOrEmpty(APICommonData.FaceSecretId))
                {
                    // With a face secret id already configured, capture starts directly in
                    // create-person mode.
                    isAddFace = false;
                    StartFace();
                }
                else if (APICommonData.FaceSecretId == "" || string.IsNullOrEmpty(APICommonData.FaceSecretId))
                {
                    // Without a secret id, addFace first tries to load the face configuration for
                    // the store into APICommonData. Capture starts afterwards even if that load
                    // returned nothing.
                    addFace();
                    isAddFace = false;
                    StartFace();
                }
            }
        }

        //摄像头采集时捕捉画面
        private void videCustFace_NewFrame(object sender, ref Bitmap image)
        {
            // A frame is taken only while capture is open and the previous frame has been consumed
            // (field empty). This is the handshake with the timer, which clears the field after
            // each analysis. The bitmap is cloned so the stored copy does not depend on the
            // player's frame.
            if (isOpenFace && faceImgBaset64.Length <= 0)
            {
                Bitmap newImg = (Bitmap)image.Clone();
                try
                {
                    if (newImg == null)
                    {
                        newImg.Dispose();
                        return;
                    }

                    // Assigning a non-empty string marks a frame as pending for the next timer
                    // tick.
                    this.faceImgBaset64 = CustFaceHelper.ImgToBase64String(newImg);
                    newImg.Dispose();
                }
                catch (Exception ex)
                {
                    newImg.Dispose();
                    Log.SaveLogOnlinePay(string.Format("会员人脸摄像头图片处理失败,错误描述:{0}", ex.ToString()));
                }
            }
        }

        /// <summary>
        /// Deletes the face-service person whose id is the store system code, "_", and the card
        /// code, but only after the user confirms. The same success message is shown whether or not
        /// a person with faces was found.
        /// </summary>
        private void btnDeleteFace_Click(object sender, EventArgs e)
        {
            string strMemberCode = txtCustCode.Text.Trim();
            string strFaceId = SysConfig.GetInstance().G_StoreInfo.StoreSysCode + "_" + strMemberCode;

            if (strMemberCode.Length <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("请先输入会员卡号", "提示");
                return;
            }
            if (DrasaRiaMessageBox.ShowConfirmMsg(string.Format("删除[{0}]人员信息,会导致所有人员库中的[{0}]人员基础信息和人脸信息将被删除,是否确认", strMemberCode), "确认") == DialogResult.Yes)
            {
                returnPersonBaseInfoMaster objReturnPerson = CustFaceBLL.GetPersonBaseInfo(strFaceId);
                if (objReturnPerson != null && objReturnPerson.Response != null && objReturnPerson.Response.FaceIds != null && objReturnPerson.Response.FaceIds.Length >= 1)//判断是否有人脸信息
                {
                    // DeletePerson is sent only when the lookup found faces; its JSON reply is
                    // parsed and the RequestId node is read.
                    int onlyPersonId = CustFaceHelper.JSON_SeleteNode(CustFaceHelper.ReadJSON(CustFaceBLL.DeletePerson(strFaceId)), "RequestId").Length;
                    DrasaRiaMessageBox.ShowMsg("删除成功", "提示");
                }
                else
                {
                    DrasaRiaMessageBox.ShowMsg("删除成功", "提示");
                }
            }
        }

        private void btnCloseDIv_Click(object sender, EventArgs e)
        {
            // Stops the camera and switches the view back to the live-video box with an empty
            // status text, without starting a new capture.
            label2.Text = string.Empty;
            CloseDiv();
            label2.Text = string.Empty;

            videCustFace.Visible = true;
            ptbAiImage.Visible = false;
        }

        //会员人脸采集计时器
        private void TcustFace_Tick(object sender, EventArgs e)
        {
            // Nothing happens until the frame handler has stored a frame; isAddFace, set in
            // btnAcquisition_Click, chooses which service call handles it.
            if (this.faceImgBaset64.Length > 0)
            {
                if (!isAddFace)
                {
                    CreateCustFace(this.faceImgBaset64);
                }
                else
                {
                    AddCustFace(this.faceImgBaset64);
                }
            }
        }

        /// <summary>
        /// Enumerates DirectShow video input devices and opens the one at index FaceDivSelect from
        /// the INI data. An empty list throws into the method's own catch, so the user sees the
        /// camera error message; an index outside the list also ends in that catch.
        /// </summary>
        private void CameraConn()
        {
            try
            {
                videoDevices = new AForge.Video.DirectShow.FilterInfoCollection(AForge.Video.DirectShow.FilterCategory.VideoInputDevice);

                if (videoDevices.Count == 0)
                {
                    throw new System.ApplicationException();
                }
                else
                {
                    string strMoniker = videoDevices[SysConfig.GetInstance().SysINIData.FaceDivSelect].MonikerString;
                    videoDevices = new AForge.Video.DirectShow.FilterInfoCollection(AForge.Video.DirectShow.FilterCategory.VideoInputDevice);
                    if (videoDevices.Count > 0)
                    {
                        // The capture device is built from the selected moniker and attached to
                        // the player; once started, frames reach videCustFace_NewFrame.
                        videoSource = new AForge.Video.DirectShow.VideoCaptureDevice(videoDevices[SysConfig.GetInstance().SysINIData.FaceDivSelect].MonikerString);
                        videCustFace.VideoSource = videoSource;
                        videCustFace.Start();
                    }
                }
            }
            catch (Exception ex)
            {
                Log.SaveLogByAPI(string.Format("会员人脸采集链接摄像头异常,错误描述:{0}", ex.ToString()));
                DrasaRiaMessageBox.ShowMsg("链接摄像头异常,请检查摄像头设备!");
            }
        }

        /// <summary>
        /// Stops the player only when it is running: it signals, waits for the capture to end,
        /// detaches the source and calls Stop. Failures are logged and reported, not rethrown, so
        /// the callers' follow-up resets still run.
        /// </summary>
        public void CloseDiv()
        {
            try
            {
                if (videCustFace != null && videCustFace.IsRunning)
                {
                    videCustFace.SignalToStop();
                    videCustFace.WaitForStop();
                    videCustFace.VideoSource = null;
                    videCustFace.Stop();
                }
            }
            catch (Exception ex)
            {
                Log.SaveLogByAPI(string.Format("会员人脸采集关闭摄像头异常,错误描述:{0}", ex.ToString()));
                DrasaRiaMessageBox.ShowMsg("关闭摄像头异常,请检查摄像头设备!");
            }
        }

        /// <summary>
        /// Opens capture and starts the timer with an 8 ms interval requested. It does not clear
        /// faceImgBaset64, so a frame already stored would be processed on the first tick.
        /// </summary>
        public void StartFace()
        {
            label2.Text = "正在采集人脸信息......";

            videCustFace.Visible = true;
            ptbAiImage.Visible = false;

            label2.Visible = true;

            isOpenFace = true;
            TcustFace.Interval = 8;
            TcustFace.Start();
        }

        /// <summary>
        /// Checks run in this order: card code present, name present, card code free of special
        /// characters, card code matching ^[A-Za-z0-9]+$, then name free of special characters. For
        /// example "A1b2" passes the pattern and "AB-12" is rejected. The first failure shows its
        /// message and returns false.
        /// </summary>
        public bool VerifyCust()
        {
            string strCustName = txtCustName.Text.Trim();
            string strCustCode = txtCustCode.Text.Trim();

            if (strCustCode.Length <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("请先输入会员卡号");

                return false;
            }
            if (strCustName.Length <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("请先输入会员姓名");
                return false;
            }

            if (Validation.IsSpecialChar(strCustCode))
            {
                DrasaRiaMessageBox.ShowMsg("卡号：请输入字母或数字\r\n请勿使用特殊字符", "提示");
                return false;
            }


            if (strCustCode.Length > 0)
            {
                if (!System.Text.RegularExpressions.Regex.IsMatch(strCustCode, @"^[A-Za-z0-9]+$"))
                {
                    DrasaRiaMessageBox.ShowMsg("卡号：请输入字母或数字\r\n请勿使用特殊字符", "提示");
                    return false;
                }
            }

            if (Validation.IsSpecialChar(strCustName))
            {
                DrasaRiaMessageBox.ShowMsg("请勿使用特殊字符", "提示");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Sends the frame for face analysis with at most 2 faces, a minimum face size of 40 and
        /// quality detection on. Only the first face's quality scores are used. Score must be above
        /// 70, sharpness at least 65 and brightness at least 30; then CreatePerson registers the
        /// member with this image in groupId. A returned FaceId or SimilarPersonId ends capture;
        /// any other outcome clears the frame so the next one is tried.
        /// </summary>
        public void CreateCustFace(string imgBaset64)
        {
            string strMemberCode = txtCustCode.Text.Trim();
            string strMemberName = txtCustName.Text.Trim();
            try
            {
                //1、先验证下是否可以提取人脸信息
                FaceAnalysisMaster objFaceAnalysis = new FaceAnalysisMaster();
                objFaceAnalysis.Image = imgBaset64;
                objFaceAnalysis.MaxFaceNum = 2;// 	人脸数目。
                objFaceAnalysis.MinFaceSize = 40; //人脸像素大小，最小检测值。取值范围：40-1000
                objFaceAnalysis.NeedQualityDetection = 1;//	是否需要检测人脸图像质量。取：0：不检测 1：检查(当且仅当设置为1时，返回质量信息)
                objFaceAnalysis.NeedFaceAttributes = 1;//是否需要返回人脸属性，包括性别，年龄。取：0：不检测 1：检查(当且仅当设置为1时，返回质量信息)
                objFaceAnalysis.NeedRotateDetection = 0;//在人脸检测的时候进行旋转角度检测

                returnFaceMaster objReturnFace = CustFaceBLL.FaceAnalysis(objFaceAnalysis);
                if (objReturnFace != null && objReturnFace.Response != null && objReturnFace.Response.FaceInfos != null && objReturnFace.Response.FaceInfos.Count > 0)//表示有提取到人脸信息
                {
                    //人脸质量评分
                    decimal score = DataParse.GetDecimal(objReturnFace.Response.FaceInfos[0].FaceQualityInfo.Score);
                    //模糊程度
                    decimal sharpness = DataParse.GetDecimal(objReturnFace.Response.FaceInfos[0].FaceQualityInfo.Sharpness);
                    //亮度
                    decimal brightness = DataParse.GetDecimal(objReturnFace.Response.FaceInfos[0].FaceQualityInfo.Brightness);
                    // For example, score 90, sharpness 60 and brightness 50 fails here and shows
                    // "too blurry". Score 70 with good sharpness and brightness fails the strict
                    // "> 70" and silently retries.
                    if (score > 70 && sharpness >= 65 && brightness >= 30)
                    {
                        //一切正常采集人脸信息
                        PersonCollectionMaster objPerson = new PersonCollectionMaster();
                        objPerson.PersonId = SysConfig.GetInstance().G_StoreInfo.StoreSysCode + "_" + strMemberCode;
                        objPerson.PersonName = strMemberName;
                        objPerson.UniquePersonControl = 4;
                        objPerson.QualityControl = 4;
                        objPerson.GroupId = groupId;
                        objPerson.Image = imgBaset64;

                        JToken key = CustFaceHelper.ReadJSON(CustFaceBLL.CreatePerson(objPerson));
                        string faceId = CustFaceHelper.JSON_SeleteNode(key, "FaceId");
                        string SimilarPersonId = CustFaceHelper.JSON_SeleteNode(key, "SimilarPersonId");

                        // FaceId is checked before SimilarPersonId. A new person wins, and a
                        // similar person in another library ends capture without showing the
                        // image.
                        if (faceId.Length > 0)
                        {
                            CloseDiv();//关闭设备
                            ShowImage(imgBaset64);
                            videCustFace.Visible = false;
                            ptbAiImage.Visible = true;
                            label2.Text = "会员人脸采集成功";
                            label2.Refresh();
                            TcustFace.Stop();
                            isOpenFace = false;
                            faceImgBaset64 = string.Empty;
                        }
                        else if (SimilarPersonId.Length > 0)
                        {
                            label2.Text = "该会员人脸已在其它人员库中存在";
                            CloseDiv();//关闭设备
                            label2.Refresh();
                            TcustFace.Stop();
                            isOpenFace = false;
                            faceImgBaset64 = string.Empty;
                        }
                        else
                        {
                            // Neither id came back, so the frame is dropped and capture continues
                            // on the next stored frame.
                            label2.Text = "正在采集人脸信息......";
                            label2.Refresh();
                            faceImgBaset64 = string.Empty;
                        }
                    }
                    else if (sharpness < 65)
                    {
                        label2.Text = "图片太模糊";
                        label2.Refresh();
                        faceImgBaset64 = string.Empty;
                    }
                    else if (brightness < 30)
                    {
                        label2.Text = "图片光照太暗";
                        label2.Refresh();
                        faceImgBaset64 = string.Empty;
                    }
                    else
                    {
                        label2.Text = "正在采集人脸信息......";
                        label2.Refresh();
                        faceImgBaset64 = string.Empty;
                    }
                }
                else
                {
                    label2.Text = "正在采集人脸信息......";
                    label2.Refresh();
                    faceImgBaset64 = string.Empty;
                }
            }
            catch (Exception ex)
            {
                // Any exception during analysis or creation stops capture entirely instead of
                // retrying.
                label2.Text = "会员人脸采集失败,停止采集";
                Log.SaveLogOnlinePay("会员人脸采集失败,错误描述:" + ex.ToString());
                CloseDiv();//关闭设备
                label2.Refresh();
                TcustFace.Stop();
                isOpenFace = false;
                faceImgBaset64 = string.Empty;
            }
        }

        /// <summary>
        /// Adds another face to an existing person and follows the same frame and quality flow as
        /// CreateCustFace. Differences: minimum face size is 80, no face attributes are requested,
        /// and CreateFace is called with a match threshold of 70. Success means SucFaceNum of at
        /// least 1.
        /// </summary>
        public void AddCustFace(string imgBaset64)
        {
            string strMemberCode = txtCustCode.Text.Trim();
            string strMemberName = txtCustName.Text.Trim();
            try
            {
                //1、先验证下是否可以提取人脸信息
                FaceAnalysisMaster objFaceAnalysis = new FaceAnalysisMaster();
                objFaceAnalysis.Image = imgBaset64;
                objFaceAnalysis.MaxFaceNum = 2;// 	人脸数目。
                objFaceAnalysis.MinFaceSize = 80; //人脸像素大小，最小检测值。取值范围：40-1000
                objFaceAnalysis.NeedQualityDetection = 1;//	是否需要检测人脸图像质量。取：0：不检测 1：检查(当且仅当设置为1时，返回质量信息)
                objFaceAnalysis.NeedRotateDetection = 0;//在人脸检测的时候进行旋转角度检测

                returnFaceMaster objReturnFace = CustFaceBLL.FaceAnalysis(objFaceAnalysis);
                if (objReturnFace != null && objReturnFace.Response != null && objReturnFace.Response.FaceInfos != null && objReturnFace.Response.FaceInfos.Count > 0)//表示有提取到人脸信息
                {
                    //人脸质量评分
                    decimal score = DataParse.GetDecimal(objReturnFace.Response.FaceInfos[0].FaceQualityInfo.Score);
                    //模糊程度
                    decimal sharpness = DataParse.GetDecimal(objReturnFace.Response.FaceInfos[0].FaceQualityInfo.Sharpness);
                    //亮度
                    decimal brightness = DataParse.GetDecimal(objReturnFace.Response.FaceInfos[0].FaceQualityInfo.Brightness);
                    if (score > 70 && sharpness >= 65 && brightness >= 30)
                    {
                        CreateFaceMaster objCreateFace = new CreateFaceMaster();
                        objCreateFace.PersonId = SysConfig.GetInstance().G_StoreInfo.StoreSysCode + "_" + strMemberCode;
                        objCreateFace.FaceMatchThreshold = 70;//人脸检测阈值.
                        objCreateFace.QualityControl = 4;
                        objCreateFace.Images = new string[] { imgBaset64 };
                        returnCreateFaceMaster objReturnCreateFace = CustFaceBLL.CreateFace(objCreateFace);
                        // SucFaceNum is parsed with DataParse.GetDecimal, so a value of 1 or more
                        // ends capture and shows the image.
                        if (objReturnCreateFace != null && objReturnCreateFace.Response != null && DataParse.GetDecimal(objReturnCreateFace.Response.SucFaceNum) >= 1)
                        {
                            CloseDiv();//关闭设备
                            ShowImage(imgBaset64);
                            videCustFace.Visible = false;
                            ptbAiImage.Visible = true;
                            label2.Text = "会员人脸采集成功";
                            label2.Refresh();
                            TcustFace.Stop();
                            isOpenFace = false;
                            faceImgBaset64 = string.Empty;
                        }
                        else if (objReturnCreateFace != null && objReturnCreateFace.Response != null &&
                                 DataParse.GetDecimal(objReturnCreateFace.Response.SucFaceNum) <= 0 &&
                                 objReturnCreateFace.Response.RetCode.Length > 0 &&
                                 string.Compare(objReturnCreateFace.Response.RetCode[0].ToString(), "-1604", true) == 0)
                        {
                            //人脸匹配失败，请确认人脸是对应用户
                            label2.Text = "人脸相似度不够,请确定与人员库中是否同一人";
                            label2.Refresh();
                            faceImgBaset64 = string.Empty;
                        }
                        else
                        {
                            label2.Text = "正在采集人脸信息......";
                            label2.Refresh();
                            faceImgBaset64 = string.Empty;
                        }
                    }
                    else if (sharpness < 65)
                    {
                        label2.Text = "图片太模糊";
                        label2.Refresh();
                        faceImgBaset64 = string.Empty;
                    }
                    else if (brightness < 30)
                    {
                        label2.Text = string.Empty;
                        label2.Text = "图片光照太暗";

                        label2.Refresh();
                        faceImgBaset64 = string.Empty;
                    }
                    else
                    {
                        label2.Text = "正在采集人脸信息......";
                        label2.Refresh();
                        faceImgBaset64 = string.Empty;
                    }
                }
                else
                {
                    label2.Text = "正在采集人脸信息......";
                    label2.Refresh();
                    faceImgBaset64 = string.Empty;
                }
            }
            catch (Exception ex)
            {
                // Any exception stops capture, mirroring CreateCustFace's catch.
                label2.Text = "会员人脸新增失败,停止采集";
                Log.SaveLogOnlinePay("会员人脸新增失败,错误描述:" + ex.ToString());
                CloseDiv();//关闭设备
                label2.Refresh();
                TcustFace.Stop();
                isOpenFace = false;
                faceImgBaset64 = string.Empty;
            }
        }

        public void ShowImage(string objstringImage)
        {
            try
            {
                // The next line loads person.jpg from GetImagePath, so the decode call is relied
                // on to write that file first; any failure is only logged.
                CustFaceHelper.Base64StringToImage(objstringImage);
                Image img = new Bitmap(Image.FromFile(CustFaceHelper.GetImagePath() + @"\person.jpg"));
                ptbAiImage.SizeMode = PictureBoxSizeMode.StretchImage;
                ptbAiImage.Image = img;
                ptbAiImage.Visible = true;
                ptbAiImage.Refresh();
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay("会员人脸图片显示失败,错误描述:" + ex.ToString());
            }
        }

        /// <summary>
        /// Requests the face-recognition configuration for the store. Only IsSuccess with code "0"
        /// and a parsed entity update the static APICommonData values (secret id and key trimmed,
        /// add and query group ids). The config is then saved locally through addCustFace. On any
        /// other outcome nothing changes and nothing is shown.
        /// </summary>
        public void addFace()
        {
            string storeId = SysConfig.GetInstance().G_StoreConfig.StoreId;
            ResultModel<ResultComDataBinDing> result = CustomerBLL.GetInstance().GetCustFace(storeId);
            if (result.IsSuccess)
            {
                if (result.Data.code.Equals("0"))
                {
                    custFaceMaster entity = new JsonFile<custFaceMaster>().GetInstanceByStr(result.Data.data);
                    if (entity != null)
                    {
                        string strId = entity.id;
                        APICommonData.FaceSecretId = entity.signId.Trim();
                        APICommonData.FaceSecretKey = entity.signKey.Trim();
                        APICommonData.FaceAddGroupId = entity.addDbCode;
                        APICommonData.FaceQueryGroupId = entity.qryDbCode;
                        Log.SaveLogOnlinePay(string.Format("获取会员人脸识别配置信息,信息ID:[{0}]", strId));
                        //入库会员配置表
                        addCustFace(entity, storeId);
                    }
                }
            }
        }

        //添加会员人脸识别配置信息
        public static void addCustFace(custFaceMaster custFace, string strStoreId)
        {
            // Maps the face configuration onto a pay-config row with payType "CustFace": the
            // secret id goes to payStoreAuthToken, the key to signKey, and the add and query group
            // codes to remark1 and remark2. Exceptions are swallowed, so a failed insert is not
            // reported to addFace.
            try
            {
                List<DBSQLCommand> SqlInsert = new List<DBSQLCommand>();
                wp_store_payconfigExtendDAL dal = new wp_store_payconfigExtendDAL();
                wp_store_payconfigExtendMaster entity = new wp_store_payconfigExtendMaster();
                entity.id = custFace.id;
                entity.storeId = strStoreId;
                entity.payType = "CustFace";
                entity.payStoreAuthToken = custFace.signId;
                entity.signType = "MD5";
                entity.signKey = custFace.signKey.Trim();
                entity.status = custFace.status;
                entity.remark1 = custFace.addDbCode;
                entity.remark2 = custFace.qryDbCode;

                // Addwp builds the insert command, which is then run through ExecuteSqlTran.
                SqlInsert.Add(dal.Addwp(entity));

                // 事务提交
                SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(SqlInsert);
                SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(SqlInsert);
            }
            catch
            {

            }
        }

        private void txtCustCode_TextChanged(object sender, EventArgs e)
        {
            // When CustAddWrit is "1", every change to the card code overwrites the name;
            // CustAddPhoneWrit does the same for the mobile number. Text typed there earlier is
            // replaced.
            if (SysConfig.GetInstance().SysINIData.CustAddWrit == "1")
            {
                string strValue = this.txtCustCode.Text;//卡号与姓名相同
                this.txtCustName.Text = strValue;
            }
            if (SysConfig.GetInstance().SysINIData.CustAddPhoneWrit == "1")
            {
                string strValue = this.txtCustCode.Text;//卡号与手机号相同
                this.txtMobile.Text = strValue;
            }
        }

        void lklblSalesman_Click(object sender, EventArgs e)
        {
            SetCsmShortcut();
        }

        /// <summary>
        /// OK stores the chosen staff id in the link's Tag and the name in its Text. No resets both
        /// to the empty default. Any other result leaves the current salesman unchanged.
        /// </summary>
        private void SetCsmShortcut()//设置售货员
        {
            using (FrmSelectSalesman dlg = new FrmSelectSalesman())
            {
                dlg.StartPosition = FormStartPosition.CenterParent;
                dlg.ShowDialog();
                if (dlg.DialogResult == DialogResult.OK)
                {
                    this.lklblSalesman.Tag = dlg.ReturnStaffId;
                    this.lklblSalesman.Text = dlg.ReturnStaffName;
                }
                else if (dlg.DialogResult == DialogResult.No)
                {
                    this.lklblSalesman.Tag = "";
                    this.lklblSalesman.Text = "点击选择(F7)";
                }
            }

        }

        private void FrmCustAdd_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F7)//售货员功能键
            {
                SetCsmShortcut();
            }
            else if (e.KeyCode == Keys.F5)//保存
            {
                btnSave.PerformClick();
            }
            else if (e.KeyCode == Keys.F6)//制卡
            {
                btnMakeCard.PerformClick();
            }
            else if (e.KeyCode == Keys.Enter)//回车切换焦点
            {
                // Enter only records the focused field through EnterFocus; no control is focused
                // by this handler.
                EnterFocus();
            }
            else if (e.KeyCode == Keys.F1)//生成
            {
                this.BtnUpCustCode.PerformClick();
            }
            else if (e.Modifiers == Keys.Control && e.KeyCode == Keys.I)
            {
                this.btnReadData.PerformClick();
            }
        }

        /// <summary> 会员存款 </summary>
        public void showCustCash(CustMaster custMaster)
        {
            // The deposit dialog opens only when the custForegift parameter name is non-empty, a
            // customer is given and OpenCustCash is enabled in the INI data.
            string custCashName = SysConfig.GetInstance().custForegift; //获取会员存款类的参数 名称 
            if (custCashName != "" && custMaster != null && !string.IsNullOrEmpty(custCashName) && SysConfig.GetInstance().SysINIData.OpenCustCash)
            {
                Form proCashfrom = new FrmCustProduction(custMaster);
                proCashfrom.StartPosition = FormStartPosition.CenterScreen;
                proCashfrom.ShowInTaskbar = false;
                proCashfrom.ShowDialog(this);
            }
        }

        /// <summary>
        /// 获取哪一个文本框属于焦点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void TextFocus(object sender, EventArgs e)
        {
            // The sender is cast to TextBox and its Tag is read, so another control type or a null
            // Tag throws. Tags "1" to "8" are copied into IsFocus; any other tag leaves IsFocus
            // unchanged.
            TextBox txtbox = (TextBox)sender;
            if (txtbox.Tag.ToString() == "1")
            {
                IsFocus = "1";
            }
            else if (txtbox.Tag.ToString() == "2")
            {
                IsFocus = "2";
            }
            else if (txtbox.Tag.ToString() == "3")
            {
                IsFocus = "3";
            }
            else if (txtbox.Tag.ToString() == "4")
            {
                IsFocus = "4";
            }
            else if (txtbox.Tag.ToString() == "5")
            {
                IsFocus = "5";
            }
            else if (txtbox.Tag.ToString() == "6")
            {
                IsFocus = "6";
            }
            else if (txtbox.Tag.ToString() == "7")
            {
                IsFocus = "7";
            }
            else if (txtbox.Tag.ToString() == "8")
            {
                IsFocus = "8";
            }
        }

        /// <summary>
        /// 按下回车焦点下移切换
        /// </summary>
        public void EnterFocus()
        {
            // Uses the same numbering as the text box tags in TextFocus, from card code "1" to
            // remark "8". When none of these boxes has focus, IsFocus keeps its previous value.
            if (txtCustCode.Focused)//卡号
            {
                IsFocus = "1";
            }
            else if (txtCustName.Focused)//姓名
            {
                IsFocus = "2";
            }
            else if (txtMobile.Focused)//手机号
            {
                IsFocus = "3";
            }
            else if (txtCustTel.Focused)//电话
            {
                IsFocus = "4";
            }
            else if (txtCustPass.Focused)//密码
            {
                IsFocus = "5";
            }
            else if (txtCustConfirmPass.Focused)//确认密码
            {
                IsFocus = "6";
            }
            else if (txtAddress.Focused)//地址
            {
                IsFocus = "7";
            }
            else if (txtboxRemark.Focused)//备注
            {
                IsFocus = "8";
            }

        }
    }
}
