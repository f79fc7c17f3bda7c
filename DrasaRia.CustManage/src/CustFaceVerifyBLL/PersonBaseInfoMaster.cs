namespace DrasaRia.CustManage.CustFaceVerifyBLL
{
    /// <summary>
    /// Request body for GetPersonBaseInfo and DeletePerson, which need only the person ID.
    /// </summary>
    public class PersonBaseInfoMaster
    {
        /// <summary>
        /// 人员 ID
        /// </summary>
        public string PersonId { get; set; }
    }
}
