/*
 * Holds a customer record and a refund reply as plain data. ReturnABYXFJRefundMaster carries a
 * code and a message, with the refund outcome nested in ABYXFJRefundData. Every property is a
 * public string with a public setter, so amounts, counts, dates and flags all travel as text, and
 * any conversion is left to the caller. The classes hold no logic and no shared state.
 */
namespace DrasaRia.Pay.ABYXFJ
{
    /// <summary>
    /// Each property starts as null, so a member that nothing fills reads as null rather than as an
    /// empty string.
    /// </summary>
    public class ABYXFJCustData
    {
        public string remark { get; set; }
        public string id { get; set; }
        public string storeId { get; set; }
        public string storeSysCode { get; set; }
        public string issueStoreId { get; set; }
        public string custCode { get; set; }
        public string chipCode { get; set; }
        public string isChip { get; set; }
        public string custName { get; set; }
        public string custMobile { get; set; }
        public string gradeId { get; set; }
        /// <summary>
        /// password is kept as an ordinary string like every other member; nothing here masks or
        /// transforms it.
        /// </summary>
        public string password { get; set; }
        public string sex { get; set; }
        public string birthDay { get; set; }
        public string email { get; set; }
        public string addr { get; set; }
        public string idCard { get; set; }
        public string memberStartDate { get; set; }
        public string status { get; set; }
        public string deletedTime { get; set; }
        public string custSysCode { get; set; }
        public string chargeAccount { get; set; }
        public string isWxCust { get; set; }
        public string custTel { get; set; }
        public string custDefine1 { get; set; }
        public string custDefine2 { get; set; }
        /// <summary>
        /// Names such as chargeMaxAmout and custLableId are used as they stand; renaming any
        /// property changes the name that reflection and name-based mapping see.
        /// </summary>
        public string chargeMaxAmout { get; set; }
        public string custLableId { get; set; }
        public string isCancelPush { get; set; }
        public string isWhole { get; set; }
        public string custChannel { get; set; }
        public string superCustId { get; set; }
        public string promotCateId { get; set; }
        public string custImagePath { get; set; }
        public string custPy { get; set; }
        public string wxCustCode { get; set; }
        public string allowRecharge { get; set; }
        public string superCustCardNo { get; set; }
        public string fsCustCode { get; set; }
        public string thirdCustCode { get; set; }
        public string boundOrgGradeId { get; set; }
        public string salesManId { get; set; }
        public string custType { get; set; }
        public string staffId { get; set; }
        public string idType { get; set; }
        public string openId { get; set; }
        public string unionid { get; set; }
        /// <summary>
        /// Limit values are strings with no range check, so an empty string, a negative figure or a
        /// non-number is stored exactly as given.
        /// </summary>
        public string custDayUseLimitTimes { get; set; }
        public string custDayUseLimitAmt { get; set; }
        public string custTags { get; set; }
        public string wxMsgSubCfg { get; set; }
        public string impForegiftAmtStr { get; set; }
        public string gradeName { get; set; }
        public string gradeCode { get; set; }
        public string dayUseLimitTimes { get; set; }
        public string custOfflineUsageLimitAmt { get; set; }
        public string gradeOfflineUsageLimitAmt { get; set; }
        public string eachUseLimitAmt { get; set; }
        public string dayUseLimitAmt { get; set; }
        public string gradeDayUseLimitTimes { get; set; }
        public string monthUseLimitTimes { get; set; }
        public string gradeDayUseLimitAmt { get; set; }
        public string monthUseLimitAmt { get; set; }
        /// <summary>
        /// Current and overall totals are separate strings, and nothing here keeps them consistent
        /// with each other.
        /// </summary>
        public string ttlPoints { get; set; }
        public string allPoints { get; set; }
        public string ttlRecharge { get; set; }
        public string allRecharge { get; set; }
        public string ttlChargeAccount { get; set; }
        public string allChargeAccount { get; set; }
        public string foregiftAmt { get; set; }
        public string discountType { get; set; }
        public string discountRate { get; set; }
        public string ttlFreeAmt { get; set; }
        public string allFreeAmt { get; set; }
        public string ttlOrgCzAmt { get; set; }
        public string availableAmt { get; set; }
        public string guaranteedAmt { get; set; }
        public string allOrgCzAmt { get; set; }
        public string staffName { get; set; }
        public string salesManName { get; set; }
        public string openCardStatus { get; set; }
        public string ttlAllowAmt { get; set; }
        public string addTtlAllowAmt { get; set; }
        public string allAllowAmt { get; set; }
        public string avlTtlAllowAmt { get; set; }
        public string avlLastTtlAllowAmt { get; set; }
        public string lastTtlAllowEndDate { get; set; }
        public string lastCustAllowId { get; set; }
        public string preTtlFreeAmt { get; set; }
        public string preTtlRecharge { get; set; }
        public string allowMealLimit { get; set; }
        public string mealCustGradeFixFee { get; set; }
        public string czTtlFreeAmt { get; set; }

    }

    /// <summary>
    /// code and msg sit at the top level, and the refund outcome sits one level down in data.
    /// </summary>
    public class ReturnABYXFJRefundMaster
    {
        public string code { get; set; }
        public string msg { get; set; }

        /// <summary>
        /// data defaults to null, so check it before reading data.refundStatus, or a
        /// NullReferenceException follows.
        /// </summary>
        public ABYXFJRefundData data { get; set; }

       
    }
    public class ABYXFJRefundData
    {
        /// <summary>
        /// refundStatus is free text; no set of allowed values is enforced here.
        /// </summary>
        public string refundStatus { get; set; }
    }

}
