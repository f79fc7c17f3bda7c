using System.Collections.Generic;
using System.Data;
using DrasaRia.TData;

namespace DrasaRia.TBLog
{
    /// <summary>
    /// AI日志: reads the AI engine's database set on AiHelper.AiConnectionString
    /// </summary>
    public class AILog
    {
        static AILog instance;

        public static AILog GetInstance()
        {
            if (instance == null)
            {
                instance = new AILog();
            }
            return instance;
        }

        private AILog()
        {
        }

        /// <summary>
        /// AI学习次数: learned features per item code in ai_feature_list
        /// </summary>
        public List<FeatureMaster> GetAi_feature_listStudyCount()
        {
            List<FeatureMaster> list = new List<FeatureMaster>();
            DataSet ds = AiHelper.GetInstance().GetSQLHelper().ExecuteDataSet("SELECT id, COUNT(1) AS num FROM ai_feature_list GROUP BY id");
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                list.Add(new FeatureMaster() { id = dr["id"] + "", num = dr["num"] + "" });
            }
            return list;
        }
    }
}
