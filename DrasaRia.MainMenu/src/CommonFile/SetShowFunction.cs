namespace DrasaRia.MainMenu.CommonFile
{
    /// <summary>
    /// 更多功能中设置显示的功能(以 JSON 列表存于 POS 配置 SetShowFunction, FrmOtherSetFun 保存, FrmOtherFun 读取).
    /// ShowId 为功能编号(Authorize 值), ShowNo 为显示顺序.
    /// </summary>
    public class SetShowFunction
    {
        public string ShowId { get; set; }

        public int ShowNo { get; set; }

        // saveSetShowFunction 用新建的 "999999" 项 Remove 旧项, 故按 ShowId 比较.
        public override bool Equals(object obj)
        {
            SetShowFunction other = obj as SetShowFunction;
            return other != null && other.ShowId == ShowId;
        }

        public override int GetHashCode()
        {
            return ShowId == null ? 0 : ShowId.GetHashCode();
        }
    }
}
