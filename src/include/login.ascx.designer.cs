/// <remarks>
/// include_login 的自动生成的部分
/// </remarks>
public partial class include_login {
    
    /// <remarks>
    /// username 控件。
    /// </remarks>
    /// <remarks>
    /// 自动生成的字段定义。修改它可能会导致设计时错误。
    /// </remarks>
    protected global::System.Web.UI.HtmlControls.HtmlInputText username;
    
    /// <remarks>
    /// password 控件。
    /// </remarks>
    /// <remarks>
    /// 自动生成的字段定义。修改它可能会导致设计时错误。
    /// </remarks>
    protected global::System.Web.UI.HtmlControls.HtmlInputPassword password;
    
    /// <remarks>
    /// ImageButton1 控件。
    /// </remarks>
    /// <remarks>
    /// 自动生成的字段定义。修改它可能会导致设计时错误。
    /// </remarks>
    protected global::System.Web.UI.WebControls.ImageButton ImageButton1;
}
