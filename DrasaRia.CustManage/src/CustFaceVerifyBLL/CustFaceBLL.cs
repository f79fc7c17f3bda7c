/*
 * Calls the remote face-recognition API for face search, face detection, static liveness, and
 * person lookup, creation, face addition and deletion. Each public method serializes its request
 * object to JSON and gets the action, region, version, service and endpoint values from
 * SameParmer. It signs them through getDict, which reads the face credentials and hands off to
 * CustFaceHelper.BuildHeaders, then posts the body with CustFaceHelper.httpPost and logs the raw
 * reply. SearchFaces, FaceAnalysis, GetPersonBaseInfo and CreateFace deserialize the reply with
 * JsonFile, while FaceAccurate, CreatePerson and DeletePerson return the raw JSON. Exceptions are
 * logged and turned into null or an empty string rather than thrown.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.TLog;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Text;

namespace DrasaRia.CustManage.CustFaceVerifyBLL
{
    public class CustFaceBLL
    {
        //人脸识别接口地址
        public static string PostUrl = "https://iai.tencentcloudapi.com";

        /// <summary>
        /// 公共参数
        /// </summary>
        /// <param name="strAction"></param>
        /// <param name="strRegion"></param>
        /// <returns></returns>
        public static Dictionary<string, string> SameParmer(string strAction,string strRegion)
        {
            // BuildHeaders looks these entries up by these exact key names; if a key is renamed or
            // dropped, its header value and any signature part built from it become null.
            var result = new Dictionary<string, string>();

            result.Add("Action", strAction);
            result.Add("Region", strRegion);
            // Sent as the X-TC-Version header only; it is not one of the signed headers.
            result.Add("Version", "2020-03-03");
            // Service is the middle segment of the credential scope and one step of the
            // signing-key derivation, so it must name the service the endpoint belongs to.
            result.Add("Service", "iai");
            // Endpoint becomes both the Host header and the host line of the signed canonical
            // headers, so it has to match the host in PostUrl or the signature check fails.
            result.Add("Endpoint", "iai.tencentcloudapi.com");
            return result;
        }

        /// <summary>
        /// 人脸搜索
        /// </summary>
        /// <param name="objSearchFaces"></param>
        /// <returns></returns>
        public static returnVerifyFaceMaster SearchFaces(SearchFacesMaster objSearchFaces)
        {

            try
            {
                var citymaster = new SearchFacesMaster();
                // The same JSON string is sent as the UTF-8 body and hashed into the signature, so
                // it must not be re-serialized or altered between signing and posting.
                string cityinfo = JsonConvert.SerializeObject(objSearchFaces);
                byte[] data = Encoding.UTF8.GetBytes(cityinfo);

                // Every method in this class uses the same fixed region; changing it here affects
                // only this call.
                var smarDict = SameParmer("SearchFaces", "ap-guangzhou");

                // UTC is needed because BuildHeaders turns this value into epoch seconds by
                // subtracting a UTC epoch, and takes the credential-scope date from it. A local
                // time would shift both by the zone offset.
                var date = DateTime.UtcNow;
                var requestDic = getDict(smarDict, date, cityinfo);

                // httpPost catches its own failures, including HTTP error statuses, and returns
                // null, so resultInfo can be null here without any exception being raised.
                string resultInfo = CustFaceHelper.httpPost(CustFaceBLL.PostUrl, data, requestDic);

                // The raw reply is logged before parsing, so it is kept even if deserialization
                // then fails.
                Log.SaveLogCustFace(string.Format("调用人脸识别人脸搜索接口(SearchFaces),返回参数:{0}", resultInfo));

                JsonFile<returnVerifyFaceMaster> jsonfile = new JsonFile<returnVerifyFaceMaster>();
                var value = new returnVerifyFaceMaster();
                // The reply's top-level Response object maps onto the Response property of the
                // result type.
                return jsonfile.GetInstanceByStr(resultInfo);

            }
            catch (Exception ex)
            {
                Log.SaveLogCustFace(string.Format("调用人脸识别人脸搜索接口(SearchFaces)失败,错误描述:{0}", ex.ToString()));
                // Callers must null-check the result, because both a thrown exception and a failed
                // post end without a usable object.
                return null;
            }
        }

        /// <summary>
        /// 人脸检测与分析
        /// </summary>
        /// <param name="objfaceAnalysis"></param>
        /// <returns></returns>
        public static returnFaceMaster FaceAnalysis(FaceAnalysisMaster objfaceAnalysis)
        {

            try
            {
                var citymaster = new FaceAnalysisMaster();
                string cityinfo = JsonConvert.SerializeObject(objfaceAnalysis);
                byte[] data = Encoding.UTF8.GetBytes(cityinfo);

                var smarDict = SameParmer("DetectFace", "ap-guangzhou");

                var date = DateTime.UtcNow;
                var requestDic = getDict(smarDict, date, cityinfo);

                string resultInfo = CustFaceHelper.httpPost(CustFaceBLL.PostUrl, data, requestDic);

                Log.SaveLogCustFace(string.Format("调用人脸识别人脸检测与分析接口(DetectFace),返回参数:{0}", resultInfo));

                JsonFile<returnFaceMaster> jsonfile = new JsonFile<returnFaceMaster>();
                var value = new returnFaceMaster();
                return jsonfile.GetInstanceByStr(resultInfo);

            }
            catch (Exception ex)
            {
                Log.SaveLogCustFace(string.Format("调用人脸识别人脸检测与分析接口(DetectFace)失败,错误描述:{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 静态活体检测
        /// </summary>
        /// <param name="objfaceAccurate"></param>
        /// <returns></returns>
        public static string FaceAccurate(FaceAccurateMaster objfaceAccurate)
        {

            try
            {
                var citymaster = new FaceAccurateMaster();
                string cityinfo = JsonConvert.SerializeObject(objfaceAccurate);
                byte[] data = Encoding.UTF8.GetBytes(cityinfo);

                var smarDict = SameParmer("DetectLiveFaceAccurate", "ap-guangzhou");

                var date = DateTime.UtcNow;
                var requestDic = getDict(smarDict, date, cityinfo);

                string resultInfo = CustFaceHelper.httpPost(CustFaceBLL.PostUrl, data, requestDic);

                Log.SaveLogCustFace(string.Format("调用人脸识别静态活体检测接口(DetectLiveFaceAccurate),返回参数:{0}", resultInfo));

                // The liveness reply is returned unparsed; callers can read single fields from it
                // with CustFaceHelper.ReadJSON and JSON_SeleteNode.
                return resultInfo;

            }
            catch (Exception ex)
            {
                Log.SaveLogCustFace(string.Format("调用人脸识别静态活体检测接口(DetectLiveFaceAccurate)失败,错误描述:{0}", ex.ToString()));
                // A failed post inside httpPost gives null rather than this empty string, so
                // callers should test for both.
                return string.Empty;
            }
        }

        /// <summary>
        /// 获取人员信息
        /// </summary>
        /// <param name="objpersonId"></param>
        /// <returns></returns>
        public static returnPersonBaseInfoMaster GetPersonBaseInfo(string objpersonId)
        {

            try
            {
                var objperson = new PersonBaseInfoMaster();
                // PersonBaseInfoMaster carries only PersonId, so the body is just that one field.
                objperson.PersonId = objpersonId;
                string personinfo = JsonConvert.SerializeObject(objperson);
                byte[] data = Encoding.UTF8.GetBytes(personinfo);

                var smarDict = SameParmer("GetPersonBaseInfo", "ap-guangzhou");

                var date = DateTime.UtcNow;
                var requestDic = getDict(smarDict, date, personinfo);

                string resultInfo = CustFaceHelper.httpPost(CustFaceBLL.PostUrl, data, requestDic);

                Log.SaveLogCustFace(string.Format("调用人脸识别获取人员基础信息接口(GetPersonBaseInfo),返回参数:{0}", resultInfo));

                JsonFile<returnPersonBaseInfoMaster> jsonfile = new JsonFile<returnPersonBaseInfoMaster>();
                var personreturn = new returnPersonBaseInfoMaster();
                return jsonfile.GetInstanceByStr(resultInfo);

            }
            catch (Exception ex)
            {
                Log.SaveLogCustFace(string.Format("调用人脸识别获取人员基础信息接口(GetPersonBaseInfo)失败,错误描述:{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 创建人员信息
        /// </summary>
        /// <param name="objperson"></param>
        /// <returns></returns>
        public static string CreatePerson(PersonCollectionMaster objperson)
        {
            try
            {
                var personCollectionMaster = new PersonCollectionMaster();
                string personinfo = JsonConvert.SerializeObject(objperson);
                byte[] data = Encoding.UTF8.GetBytes(personinfo);

                var smarDict = SameParmer("CreatePerson", "ap-guangzhou");

                var date = DateTime.UtcNow;
                var requestDic = getDict(smarDict, date, personinfo);

                string resultInfo = CustFaceHelper.httpPost(CustFaceBLL.PostUrl, data, requestDic);

                Log.SaveLogCustFace(string.Format("调用人脸识别创建人员信息接口(CreatePerson),返回参数:{0}", resultInfo));

                // Returned as raw JSON; the caller decides from its content whether the person was
                // created.
                return resultInfo;

            }
            catch (Exception ex)
            {
                Log.SaveLogCustFace(string.Format("调用人脸识别创建人员信息接口(CreatePerson)失败,错误描述:{0}", ex.ToString()));
                return string.Empty;
            }
        }

        /// <summary>
        /// 新增人员人脸
        /// </summary>
        /// <param name="objcreateFace"></param>
        /// <returns></returns>
        public static returnCreateFaceMaster CreateFace(CreateFaceMaster objcreateFace)
        {
            try
            {
                var createFace = new CreateFaceMaster();
                string createFaceInfo = JsonConvert.SerializeObject(objcreateFace);
                byte[] data = Encoding.UTF8.GetBytes(createFaceInfo);

                var smarDict = SameParmer("CreateFace", "ap-guangzhou");

                var date = DateTime.UtcNow;
                var requestDic = getDict(smarDict, date, createFaceInfo);

                string resultInfo = CustFaceHelper.httpPost(CustFaceBLL.PostUrl, data, requestDic);

                Log.SaveLogCustFace(string.Format("调用人脸识别新增人员人脸接口(CreateFace),返回参数:{0}", resultInfo));

                JsonFile<returnCreateFaceMaster> jsonfile = new JsonFile<returnCreateFaceMaster>();
                var returncreatemaster = new returnCreateFaceMaster();
                return jsonfile.GetInstanceByStr(resultInfo);

            }
            catch (Exception ex)
            {
                Log.SaveLogCustFace(string.Format("调用人脸识别新增人员人脸接口(CreateFace)失败,错误描述:{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 删除人员信息
        /// </summary>
        /// <param name="objpersonId"></param>
        /// <returns></returns>
        public static string DeletePerson(string objpersonId)
        {

            try
            {
                var objperson = new PersonBaseInfoMaster();
                // DeletePerson reuses the single-field PersonId request shape used by
                // GetPersonBaseInfo.
                objperson.PersonId = objpersonId;
                string personinfo = JsonConvert.SerializeObject(objperson);
                byte[] data = Encoding.UTF8.GetBytes(personinfo);

                var smarDict = SameParmer("DeletePerson", "ap-guangzhou");

                var date = DateTime.UtcNow;
                var requestDic = getDict(smarDict, date, personinfo);

                string resultInfo = CustFaceHelper.httpPost(CustFaceBLL.PostUrl, data, requestDic);

                Log.SaveLogCustFace(string.Format("调用人脸识别删除人员信息接口(DeletePerson),返回参数:{0}", resultInfo));

                return resultInfo;

            }
            catch (Exception ex)
            {
                Log.SaveLogCustFace(string.Format("调用人脸识别删除人员信息接口(DeletePerson)失败,错误描述:{0}", ex.ToString()));
                return string.Empty;
            }
        }


        #region 公用方法
        /// <summary>
        /// Returns the complete header set (Authorization, Host, Content-Type and the X-TC-*
        /// headers), not just the common parameters passed in.
        /// </summary>
        public static Dictionary<string, string> getDict(Dictionary<string, string> objSmarDict, DateTime date, string requestPayload)
        {
            // The credentials are read again on every call, so a change in APICommonData applies
            // to the next request.
            string secretId = APICommonData.FaceSecretId;
            string secretKey = APICommonData.FaceSecretKey;

            var requestDic = CustFaceHelper.BuildHeaders(secretId, secretKey, objSmarDict, date, requestPayload);
            return requestDic;
        }
        #endregion

    }
}
