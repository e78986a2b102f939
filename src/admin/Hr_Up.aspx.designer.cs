/// <remarks>
/// admin_Hr_Up 的自动生成的部分
/// </remarks>
public partial class admin_Hr_Up {
    
    /// <remarks>
    /// HrAddress 控件。
    /// </remarks>
    /// <remarks>
    /// 自动生成的字段定义。修改它可能会导致设计时错误。
    /// </remarks>
    protected global::System.Web.UI.WebControls.TextBox HrAddress;
    
    /// <remarks>
    /// HrDetail 控件。
    /// </remarks>
    /// <remarks>
    /// 自动生成的字段定义。修改它可能会导致设计时错误。
    /// </remarks>
    protected global::FredCK.FCKeditorV2.FCKeditor HrDetail;
    
    /// <remarks>
    /// HrName 控件。
    /// </remarks>
    /// <remarks>
    /// 自动生成的字段定义。修改它可能会导致设计时错误。
    /// </remarks>
    protected global::System.Web.UI.WebControls.TextBox HrName;
    
    /// <remarks>
    /// HrRequireNum 控件。
    /// </remarks>
    /// <remarks>
    /// 自动生成的字段定义。修改它可能会导致设计时错误。
    /// </remarks>
    protected global::System.Web.UI.WebControls.TextBox HrRequireNum;
    
    /// <remarks>
    /// HrSalary 控件。
    /// </remarks>
    /// <remarks>
    /// 自动生成的字段定义。修改它可能会导致设计时错误。
    /// </remarks>
    protected global::System.Web.UI.WebControls.TextBox HrSalary;
    
    /// <remarks>
    /// HrValidDate 控件。
    /// </remarks>
    /// <remarks>
    /// 自动生成的字段定义。修改它可能会导致设计时错误。
    /// </remarks>
    protected global::System.Web.UI.WebControls.TextBox HrValidDate;
}
