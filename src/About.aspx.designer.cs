/// <remarks>
/// About 的自动生成的部分
/// </remarks>
public partial class About {
    
    /// <remarks>
    /// About1 控件。
    /// </remarks>
    /// <remarks>
    /// 自动生成的字段定义。修改它可能会导致设计时错误。
    /// </remarks>
    protected global::include_About About1;
    
    /// <remarks>
    /// content 控件。
    /// </remarks>
    /// <remarks>
    /// 自动生成的字段定义。修改它可能会导致设计时错误。
    /// </remarks>
    protected global::System.Web.UI.WebControls.Label content;
    
    /// <remarks>
    /// rtClass 控件。
    /// </remarks>
    /// <remarks>
    /// 自动生成的字段定义。修改它可能会导致设计时错误。
    /// </remarks>
    protected global::System.Web.UI.WebControls.Repeater rtClass;
    
    /// <remarks>
    /// Title 控件。
    /// </remarks>
    /// <remarks>
    /// 自动生成的字段定义。修改它可能会导致设计时错误。
    /// </remarks>
    protected global::System.Web.UI.WebControls.Label Title;
}
