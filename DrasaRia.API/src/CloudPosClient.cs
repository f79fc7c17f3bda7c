/*
 * Reports this POS terminal's identity and running version to the cloud: UploadPosclientVersion
 * picks a base URL, builds a JSON body from the client record, and posts it with the stored
 * authorization token through InvokingAPI.HttpPost, returning that call's result.
 */
using DrasaRia.Common;
using DrasaRia.ResultModel;
using DrasaRia.SysManage.Entity;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DrasaRia.API
{
    public class CloudPosClient
    {
        /// <summary>
        /// 上传信息
        /// </summary>
        /// <param name="objClient"></param>
        public static ResultModel<string> UploadPosclientVersion(POSClientMaster objClient)
        {

            var result = new ResultModel<string>();
            string apiBaseUrl = APICommonData.GetInstance().HttpURLYunExchange;
            // Falls back to the registration URL when the exchange URL is null or empty.
            if (string.IsNullOrEmpty(apiBaseUrl))
            {
                apiBaseUrl = APICommonData.HttpRegURL;
            }
            JObject jobj = new JObject();
            jobj.Add(new JProperty("storeId", objClient.StoreId));
            jobj.Add(new JProperty("posId", objClient.POSId));
            jobj.Add(new JProperty("posIp", objClient.POSIP));
            jobj.Add(new JProperty("posName", objClient.POSName));
            jobj.Add(new JProperty("posType", objClient.POSType));
            jobj.Add(new JProperty("posMac", objClient.POSMAC));
            jobj.Add(new JProperty("wifiposMac", objClient.WIFIposMac));
            jobj.Add(new JProperty("currentVersion", Utils.GetPOSVersion()));
            // Each upload sends isDelete as "0" and lastLoginTime as the current time in text
            // form, whatever the client record holds.
            jobj.Add(new JProperty("isDelete", "0"));
            jobj.Add(new JProperty("lastLoginTime", Utils.CurrentDateTimeToString));
            string json = jobj.ToString();

            // The endpoint path is appended after a slash, so a base URL that already ends in a
            // slash would produce a double slash.
            var url = string.Format("{0}/api/common/updatePosclientVersion", apiBaseUrl);

            var jwtToken = APICommonData.GetInstance().ReqestAuthorization;
            var relResult = InvokingAPI.HttpPost(url, jwtToken, json, false);
            return relResult;
        }
    }
}
