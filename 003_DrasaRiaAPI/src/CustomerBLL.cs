using DrasaRia.CustManage.Entity;
using DrasaRia.Common;
using DrasaRia.ResultModel;
namespace DrasaRia.API
{
    public class CustomerBLL
    {
        public static bool AddCustomer(string PostURL, CustMaster custMaster, string Token)
        {
            // Stays as constructed when custMaster is null, so its IsSuccess is what gets
            // returned.
            ResultModel<string> result = new ResultModel<string>();
            string jsonConvert = new JsonFile<CustMaster>().GetJsonString(custMaster);
            if (custMaster != null)
            {
                // PostURL should have no trailing slash, or the path gets a double slash.
                result = InvokingAPI.HttpPostToken($"{PostURL}/api/posCustomer", Token, jsonConvert);
            }
            return result.IsSuccess;
        }
    }
}
