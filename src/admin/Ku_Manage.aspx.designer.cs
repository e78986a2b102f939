/// <remarks>
/// admin_Ku_Manage 的自动生成的部分
/// </remarks>
public partial class admin_Ku_Manage {
    
    /// <remarks>
    /// dgProduct 控件。
    /// </remarks>
    /// <remarks>
    /// 自动生成的字段定义。修改它可能会导致设计时错误。
    /// </remarks>
    protected global::System.Web.UI.WebControls.DataGrid dgProduct;
    
    /// <remarks>
    /// lblPage 控件。
    /// </remarks>
    /// <remarks>
    /// 自动生成的字段定义。修改它可能会导致设计时错误。
    /// </remarks>
    protected global::System.Web.UI.WebControls.Label lblPage;
    
    /// <remarks>
    /// lblWhere 控件。
    /// </remarks>
    /// <remarks>
    /// 自动生成的字段定义。修改它可能会导致设计时错误。
    /// </remarks>
    protected global::System.Web.UI.WebControls.Label lblWhere;
    
    /// <remarks>
    /// Page1 控件。
    /// </remarks>
    /// <remarks>
    /// 自动生成的字段定义。修改它可能会导致设计时错误。
    /// </remarks>
    protected global::Wuqi.Webdiyer.AspNetPager Page1;
    
    /// <remarks>
    /// txtTitle 控件。
    /// </remarks>
    /// <remarks>
    /// 自动生成的字段定义。修改它可能会导致设计时错误。
    /// </remarks>
    protected global::System.Web.UI.WebControls.TextBox txtTitle;
}
