/*
 * Passes an exception to the shared log under one fixed category label for every caller.
 */
using System;
using DrasaRia.TLog;

namespace Boundary.EAI
{
    /// <summary>
    /// 盘点机界面的公共处理
    /// </summary>
    public class ClsFormInfo
    {
        public static void LogError(Exception ex)
        {
            Log.SaveExceptionByTime("盘点机通讯", ex);
        }
    }
}
