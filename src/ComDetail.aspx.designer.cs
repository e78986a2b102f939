/// <remarks>
/// ComDetail 的自动生成的部分
/// </remarks>
public partial class ComDetail {
    
    /// <remarks>
    /// k_address 控件。
    /// </remarks>
    /// <remarks>
    /// 自动生成的字段定义。修改它可能会导致设计时错误。
    /// </remarks>
    protected global::System.Web.UI.WebControls.Label k_address;
    
    /// <remarks>
    /// k_content 控件。
    /// </remarks>
    /// <remarks>
    /// 自动生成的字段定义。修改它可能会导致设计时错误。
    /// </remarks>
    protected global::System.Web.UI.WebControls.Label k_content;
    
    /// <remarks>
    /// k_fanwei 控件。
    /// </remarks>
    /// <remarks>
    /// 自动生成的字段定义。修改它可能会导致设计时错误。
    /// </remarks>
    protected global::System.Web.UI.WebControls.Label k_fanwei;
    
    /// <remarks>
    /// k_title 控件。
    /// </remarks>
    /// <remarks>
    /// 自动生成的字段定义。修改它可能会导致设计时错误。
    /// </remarks>
    protected global::System.Web.UI.WebControls.Label k_title;
    
    /// <remarks>
    /// k_url 控件。
    /// </remarks>
    /// <remarks>
    /// 自动生成的字段定义。修改它可能会导致设计时错误。
    /// </remarks>
    protected global::System.Web.UI.WebControls.Label k_url;
    
    /// <remarks>
    /// rtClass 控件。
    /// </remarks>
    /// <remarks>
    /// 自动生成的字段定义。修改它可能会导致设计时错误。
    /// </remarks>
    protected global::System.Web.UI.WebControls.Repeater rtClass;
}
