/*
 * Plain data holders with no logic: Results pairs an integer code with a list of Candidates, each
 * holding identifiers, a name and a decimal score, while SearchFacesMaster carries settings such
 * as group ids, an image string and integer limits.
 */
using System.Collections.Generic;

namespace DrasaRia.CustManage.CustFaceVerifyBLL
{
    public class Results
    {
        public int RetCode { get; set; }
        /// <summary>
        /// Stays null until assigned, because no initializer creates the list.
        /// </summary>
        public List<Candidates> Candidates { get; set; }
    }
    public class Candidates
    {
        public string PersonId { get; set; }
        public string FaceId { get; set; }
        public string PersonName { get; set; }
        public decimal Score { get; set; }
    }

    public class SearchFacesMaster
    {
        public string[] GroupIds { get; set; }
        public string Image { get; set; }
        public int MaxFaceNum { get; set; }
        public int MinFaceSize { get; set; }
        public int NeedPersonInfo { get; set; }
        public int QualityControl { get; set; }
        public int MaxPersonNum { get; set; }
        public int FaceMatchThreshold { get; set; }
    }
}
