/// <remarks>
/// admin_Culture_Up 的自动生成的部分
/// </remarks>
public partial class admin_Culture_Up {
    
    /// <remarks>
    /// orderid 控件。
    /// </remarks>
    /// <remarks>
    /// 自动生成的字段定义。修改它可能会导致设计时错误。
    /// </remarks>
    protected global::System.Web.UI.WebControls.TextBox orderid;
    
    /// <remarks>
    /// txtContent 控件。
    /// </remarks>
    /// <remarks>
    /// 自动生成的字段定义。修改它可能会导致设计时错误。
    /// </remarks>
    protected global::FredCK.FCKeditorV2.FCKeditor txtContent;
    
    /// <remarks>
    /// txtTitle 控件。
    /// </remarks>
    /// <remarks>
    /// 自动生成的字段定义。修改它可能会导致设计时错误。
    /// </remarks>
    protected global::System.Web.UI.WebControls.TextBox txtTitle;
}
