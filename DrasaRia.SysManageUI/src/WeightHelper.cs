/*
 * Hands out one shared WeightHelper, created on first request, whose string list callers read and
 * change through it.
 */
using DrasaRia.CommonTool;
using DrasaRia.TControl;
using DrasaRia.TData;
using CommonHelper;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DrasaRia.SysManageUI
{
    public class WeightHelper
    {
        /// <summary>
        /// Null until GetInstance first runs, then returned by every later call.
        /// </summary>
        private static WeightHelper Instance;
        public List<string> LstWeight { get; set; } = new List<string>();

        public WeightHelper()
        {

        }

        public static WeightHelper GetInstance()
        {
            if (Instance == null)
            {
                Instance = new WeightHelper();
            }
            return Instance;
        }
    }
}
