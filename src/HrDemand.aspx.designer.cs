/// <remarks>
/// HrDemand 的自动生成的部分
/// </remarks>
public partial class HrDemand {
    
    /// <remarks>
    /// dlHr 控件。
    /// </remarks>
    /// <remarks>
    /// 自动生成的字段定义。修改它可能会导致设计时错误。
    /// </remarks>
    protected global::System.Web.UI.WebControls.DataList dlHr;
    
    /// <remarks>
    /// lblPage 控件。
    /// </remarks>
    /// <remarks>
    /// 自动生成的字段定义。修改它可能会导致设计时错误。
    /// </remarks>
    protected global::System.Web.UI.WebControls.Label lblPage;
    
    /// <remarks>
    /// Page1 控件。
    /// </remarks>
    /// <remarks>
    /// 自动生成的字段定义。修改它可能会导致设计时错误。
    /// </remarks>
    protected global::Wuqi.Webdiyer.AspNetPager Page1;
}
