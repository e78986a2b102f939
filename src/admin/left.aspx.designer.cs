/// <remarks>
/// Admin_left 的自动生成的部分
/// </remarks>
public partial class Admin_left {
    
    /// <remarks>
    /// rtAbout 控件。
    /// </remarks>
    /// <remarks>
    /// 自动生成的字段定义。修改它可能会导致设计时错误。
    /// </remarks>
    protected global::System.Web.UI.WebControls.Repeater rtAbout;
}
