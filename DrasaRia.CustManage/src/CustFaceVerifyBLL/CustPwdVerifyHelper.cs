/*
 * Maps a customer and two flag strings (the SMS flag and the password flag) to a verification mode
 * code from 0 to 3. With SMS on ("1") and a mobile number on file, the result is always 0 or 1.
 * With SMS off ("0") or no mobile, it is 2 or 3, and a null customer gives 3.
 */
using DrasaRia.CustManage.Entity;
using DrasaRia.Common;

namespace DrasaRia.CustManage.CustFaceVerifyBLL
{
    public class CustPwdVerifyHelper
    {
        public static int IsLoadCustPwdSMS(Entity.CustMaster Customer, string IsCustSMSValid, string IsCustPwdValid)
        {
            // A null customer skips every check and falls to the final 3.
            if (Customer != null)
            {
                //支持短信支付+ 支持密码支付 + 有测试手机 + 密码为空/不为空--返回0
                if (IsCustSMSValid == "1"
                    && !string.IsNullOrEmpty(Customer.custMobile)
                    && IsCustPwdValid != "1"
                    && !string.IsNullOrEmpty(Customer.password)
                    )
                {
                    // Example: SMS flag "1", mobile present, password flag "0", password set gives
                    // 0.
                    return 0;
                }

                //支持短信支付 + 支持密码支付 + 有测试手机 + 密码为空---返回1
                if (IsCustSMSValid == "1"
                    && !string.IsNullOrEmpty(Customer.custMobile)
                    && (IsCustPwdValid == "1"
                        || string.IsNullOrEmpty(Customer.password)
                        )
                    )
                {
                    // This case also covers a password flag other than "1" when the password is
                    // empty, so this pair of checks settles every case with SMS "1" and a mobile
                    // present.
                    return 1;
                }

                //支持密码支付 + 密码不为空--返回2
                if ((IsCustSMSValid == "0"
                    || string.IsNullOrEmpty(Customer.custMobile))
                    )
                {
                    //只支持密码支付+密码不为空--返回2
                    if (IsCustPwdValid == "0" && !string.IsNullOrEmpty(Customer.password))
                    {
                        // Example: SMS flag "1" but no mobile on file, password flag "0", password
                        // set gives 2, because a missing mobile enters this branch just as SMS "0"
                        // does.
                        return 2;
                    }

                    //支持负面/短信支付+密码不为空--返回2
                    if (IsCustPwdValid == "2" && !string.IsNullOrEmpty(Customer.password))
                    {
                        return 2;
                    }

                    //支持负面/短信支付+密码为空--返回3
                    if (IsCustPwdValid == "2" && string.IsNullOrEmpty(Customer.password))
                    {
                        // Inside this branch, every case without a stored password under flag "0"
                        // or "2", and every other password flag, ends in 3.
                        return 3;
                    }

                    //短信/密码支付不支持使用 +-返回3
                    if (IsCustPwdValid == "1")
                    {
                        return 3;
                    }
                    //短信/密码不支持使用 +-返回3
                    else
                    {
                        return 3;
                    }
                }


                //免密 + 密码为空--返回3
                if (string.IsNullOrEmpty(Customer.custMobile) && string.IsNullOrEmpty(Customer.password))
                {
                    return 3;
                }


                //短信支付 + 支付密码支付 --返回3
                if (IsCustSMSValid == "0")
                {
                    // 密码不为空 + 支付密码支付--返回3
                    if (IsCustPwdValid == "1")
                    {
                        return 3;
                    }

                    //短信/支持支付密码支付---返回3
                    else
                    {
                        return 3;
                    }
                }

                // Any SMS flag value other than "0" or "1" with a mobile present ends here.
                return 3;
            }
            else
            {
                return 3;
            }
        }
    }
}
