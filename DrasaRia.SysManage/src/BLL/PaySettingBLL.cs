/*
 * Builds a PaySettingMaster from a flat list of parameter rows. Rows are kept only when their
 * ParamType matches the model's own default ParamType, and three known keys are copied into the
 * model's URL properties. GetInstance lazily creates one shared instance.
 */
using DrasaRia.SysManage.Entity;
using System.Collections.Generic;
using System.Data.SQLite;
using DrasaRia.SysManage.DAL;
using System;
using DrasaRia.TData;
using DrasaRia.Common;

namespace DrasaRia.SysManage.BLL
{
    public class PaySettingBLL
    {
        private static PaySettingBLL instance = null;
        private PaySettingBLL()
        { }
        public static PaySettingBLL GetInstance()
        {
            if (instance == null)
            {
                instance = new PaySettingBLL();
            }
            return instance;
        }

        public PaySettingMaster GetPayModelByParam(List<ParamMaster> lst)
        {
            PaySettingMaster model = new PaySettingMaster();
            if (lst == null || lst.Count <= 0)
            {
                return model;
            }
            // Type and key matching ignore case. Keys other than the three below are skipped, and
            // if a key repeats, the later row wins. A null or empty list returns the unfilled
            // model, never null.
            List<ParamMaster> lstParam = lst.FindAll(p => string.Compare(p.ParamType, model.ParamType, true) == 0);
            for (int k = 0; lstParam != null && k < lstParam.Count; k++)
            {
                ParamMaster objParam = lstParam[k];
                if (string.Compare(objParam.ParamKey, "PayLinkURL", true) == 0)
                {
                    model.PayLinkURL = objParam.ParamValue;
                }
                else if (string.Compare(objParam.ParamKey, "PayWXBindingURL", true) == 0)
                {
                    model.PayWXBindingURL = objParam.ParamValue;
                }
                else if (string.Compare(objParam.ParamKey, "PayZFBBindingURL", true) == 0)
                {
                    model.PayZFBBindingURL = objParam.ParamValue;
                }
            }
            return model;
        }
    }
}
