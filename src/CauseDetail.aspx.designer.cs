/// <remarks>
/// CauseDetail 的自动生成的部分
/// </remarks>
public partial class CauseDetail {
    
    /// <remarks>
    /// classname 控件。
    /// </remarks>
    /// <remarks>
    /// 自动生成的字段定义。修改它可能会导致设计时错误。
    /// </remarks>
    protected global::System.Web.UI.WebControls.Label classname;
    
    /// <remarks>
    /// n_author 控件。
    /// </remarks>
    /// <remarks>
    /// 自动生成的字段定义。修改它可能会导致设计时错误。
    /// </remarks>
    protected global::System.Web.UI.WebControls.Label n_author;
    
    /// <remarks>
    /// n_content 控件。
    /// </remarks>
    /// <remarks>
    /// 自动生成的字段定义。修改它可能会导致设计时错误。
    /// </remarks>
    protected global::System.Web.UI.WebControls.Label n_content;
    
    /// <remarks>
    /// n_hits 控件。
    /// </remarks>
    /// <remarks>
    /// 自动生成的字段定义。修改它可能会导致设计时错误。
    /// </remarks>
    protected global::System.Web.UI.WebControls.Label n_hits;
    
    /// <remarks>
    /// n_title 控件。
    /// </remarks>
    /// <remarks>
    /// 自动生成的字段定义。修改它可能会导致设计时错误。
    /// </remarks>
    protected global::System.Web.UI.WebControls.Label n_title;
    
    /// <remarks>
    /// n_updatetime 控件。
    /// </remarks>
    /// <remarks>
    /// 自动生成的字段定义。修改它可能会导致设计时错误。
    /// </remarks>
    protected global::System.Web.UI.WebControls.Label n_updatetime;
    
    /// <remarks>
    /// rtClass 控件。
    /// </remarks>
    /// <remarks>
    /// 自动生成的字段定义。修改它可能会导致设计时错误。
    /// </remarks>
    protected global::System.Web.UI.WebControls.Repeater rtClass;
}
