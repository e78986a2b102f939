/// <remarks>
/// Culture 的自动生成的部分
/// </remarks>
public partial class Culture {
    
    /// <remarks>
    /// lblPage1 控件。
    /// </remarks>
    /// <remarks>
    /// 自动生成的字段定义。修改它可能会导致设计时错误。
    /// </remarks>
    protected global::System.Web.UI.WebControls.Label lblPage1;
    
    /// <remarks>
    /// lblPage2 控件。
    /// </remarks>
    /// <remarks>
    /// 自动生成的字段定义。修改它可能会导致设计时错误。
    /// </remarks>
    protected global::System.Web.UI.WebControls.Label lblPage2;
    
    /// <remarks>
    /// Page1 控件。
    /// </remarks>
    /// <remarks>
    /// 自动生成的字段定义。修改它可能会导致设计时错误。
    /// </remarks>
    protected global::Wuqi.Webdiyer.AspNetPager Page1;
    
    /// <remarks>
    /// Page2 控件。
    /// </remarks>
    /// <remarks>
    /// 自动生成的字段定义。修改它可能会导致设计时错误。
    /// </remarks>
    protected global::Wuqi.Webdiyer.AspNetPager Page2;
    
    /// <remarks>
    /// rtNB 控件。
    /// </remarks>
    /// <remarks>
    /// 自动生成的字段定义。修改它可能会导致设计时错误。
    /// </remarks>
    protected global::System.Web.UI.WebControls.Repeater rtNB;
    
    /// <remarks>
    /// rtPic 控件。
    /// </remarks>
    /// <remarks>
    /// 自动生成的字段定义。修改它可能会导致设计时错误。
    /// </remarks>
    protected global::System.Web.UI.WebControls.Repeater rtPic;
    
    /// <remarks>
    /// rtWB 控件。
    /// </remarks>
    /// <remarks>
    /// 自动生成的字段定义。修改它可能会导致设计时错误。
    /// </remarks>
    protected global::System.Web.UI.WebControls.Repeater rtWB;
    
    /// <remarks>
    /// UpdatePanel1 控件。
    /// </remarks>
    /// <remarks>
    /// 自动生成的字段定义。修改它可能会导致设计时错误。
    /// </remarks>
    protected global::System.Web.UI.WebControls.Panel UpdatePanel1;
    
    /// <remarks>
    /// UpdatePanel2 控件。
    /// </remarks>
    /// <remarks>
    /// 自动生成的字段定义。修改它可能会导致设计时错误。
    /// </remarks>
    protected global::System.Web.UI.WebControls.Panel UpdatePanel2;
}
