/*
 * Runs the check on the engine behind the shared SFAIHelper. Recognize asks the helper to
 * recognise, and every packet the helper reports reaches UpdateReceivedText. Only cmd 200 packets
 * are read, and their item codes are passed to ShowResult.
 */
using System.Collections.Generic;
using System.Linq;
using DrasaRia.API.SFAi;
using DrasaRia.MainMenu;
using Newtonsoft.Json.Linq;

namespace DrasaRia.AiManage.AiCheck
{
    /// <summary>
    /// AI校验 of the 食方 engine (AiBrandType "7"): recongnize on the SF helper, results come as cmd 200 packets.
    /// </summary>
    public class FrmSFAiCheck : FrmAiCheck
    {
        public FrmSFAiCheck(OtherType otherType) : base(otherType)
        {
            LblTitl.Text = "AI校验(食方)";
        }

        protected override void OpenAi(bool open)
        {
            SFAIHelper helper = SysConfig.GetInstance().m_AIHelper;
            // With no helper, OpenAi(true) subscribes nothing and OpenAi(false) has nothing to
            // remove, so both return quietly.
            if (helper == null)
            {
                return;
            }
            if (open)
            {
                helper.UpdateReceivedDataTextEvent += UpdateReceivedText;
            }
            else
            {
                helper.UpdateReceivedDataTextEvent -= UpdateReceivedText;
            }
        }

        /// <summary>
        /// The timer still ticks, but this override leaves the picture box empty.
        /// </summary>
        protected override void RefreshCamera()
        {
        }

        protected override void Recognize()
        {
            if (SysConfig.GetInstance().m_AIHelper == null)
            {
                ShowMsg("食方未初始化成功,请检查电脑是否存在其他算法SDK!");
                return;
            }
            SysConfig.GetInstance().m_AIHelper.recongnize(5);
        }

        private void UpdateReceivedText(JObject obj)
        {
            JToken cmd = obj.GetValue("cmd");
            // Packets without a cmd, or with any cmd other than 200, are ignored and leave the
            // list as it is.
            if (cmd == null || cmd.ToObject<int>() != 200)
            {
                return;
            }
            JToken data = obj.GetValue("data");
            // A missing data field gives null, which ShowResult shows as the no-match message.
            List<SFRegzItem> items = data == null ? null : data.ToObject<List<SFRegzItem>>();
            // Only each item's code is kept, in the order the packet lists them.
            ShowResult(items == null ? null : items.Select(p => p.code).ToList());
        }
    }
}
