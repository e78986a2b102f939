/// <remarks>
/// admin_Ku_Add 的自动生成的部分
/// </remarks>
public partial class admin_Ku_Add {
    
    /// <remarks>
    /// file2 控件。
    /// </remarks>
    /// <remarks>
    /// 自动生成的字段定义。修改它可能会导致设计时错误。
    /// </remarks>
    protected global::System.Web.UI.HtmlControls.HtmlInputFile file2;
    
    /// <remarks>
    /// k_address 控件。
    /// </remarks>
    /// <remarks>
    /// 自动生成的字段定义。修改它可能会导致设计时错误。
    /// </remarks>
    protected global::System.Web.UI.WebControls.TextBox k_address;
    
    /// <remarks>
    /// k_content 控件。
    /// </remarks>
    /// <remarks>
    /// 自动生成的字段定义。修改它可能会导致设计时错误。
    /// </remarks>
    protected global::FredCK.FCKeditorV2.FCKeditor k_content;
    
    /// <remarks>
    /// k_fanwei 控件。
    /// </remarks>
    /// <remarks>
    /// 自动生成的字段定义。修改它可能会导致设计时错误。
    /// </remarks>
    protected global::System.Web.UI.WebControls.TextBox k_fanwei;
    
    /// <remarks>
    /// k_title 控件。
    /// </remarks>
    /// <remarks>
    /// 自动生成的字段定义。修改它可能会导致设计时错误。
    /// </remarks>
    protected global::System.Web.UI.WebControls.TextBox k_title;
    
    /// <remarks>
    /// k_url 控件。
    /// </remarks>
    /// <remarks>
    /// 自动生成的字段定义。修改它可能会导致设计时错误。
    /// </remarks>
    protected global::System.Web.UI.WebControls.TextBox k_url;
}
