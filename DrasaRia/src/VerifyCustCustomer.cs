/*
 * Decides whether a member must be verified, based on the SMS and password settings in the shared
 * configuration.
 */
namespace DrasaRia
{
  public class VerifyCustCustomer
  {
    private static VerifyCustCustomer instance;
    /// <summary>
    /// Creates the single shared instance lazily, on the first call.
    /// </summary>
    public static VerifyCustCustomer GetInstance()
    {
      if (instance == null)
      {
        instance = new VerifyCustCustomer();
      }
      return instance;
    }

    /// <summary>
    /// 1.验证会员是否符合要求：是否需要验证会员手机验证码或密码
    /// </summary>
    /// <param name="customer">会员</param>
    public bool IsVerifyCustCustomer(DrasaRia.CustManage.Entity.CustMaster customer)
    {
      string custSMSValid = SysConfig.GetInstance().G_CustPointConfig.CustSMSValid;
      string custPwdValid = SysConfig.GetInstance().G_CustPointConfig.CustPwdValid;
      int verifyType = DrasaRia.CustManage.CustFaceVerifyBLL.CustPwdVerifyHelper.IsLoadCustPwdSMS(customer, custSMSValid, custPwdValid);
      // Only a result of 3 means no verification is needed; any other value returns true.
      if (verifyType == 3)
      {
        return false;
      }
      return true;
    }
  }
}
