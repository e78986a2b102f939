public partial class admin_Pic_Class {
    /// <summary>
    /// btnAdd control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Button btnAdd;
    
    /// <summary>
    /// btnAdd1 control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Button btnAdd1;
    
    /// <summary>
    /// btnCan control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Button btnCan;
    
    /// <summary>
    /// btnUp control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Button btnUp;
    
    /// <summary>
    /// Button2 control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Button Button2;
    
    /// <summary>
    /// ddlClass control.
    /// </summary>
    protected global::System.Web.UI.WebControls.DropDownList ddlClass;
    
    /// <summary>
    /// dgNewsclass control.
    /// </summary>
    protected global::System.Web.UI.WebControls.DataGrid dgNewsclass;
    
    /// <summary>
    /// form1 control.
    /// </summary>
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    
    /// <summary>
    /// lblID control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Label lblID;
    
    /// <summary>
    /// lblPage control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Label lblPage;
    
    /// <summary>
    /// Page1 control.
    /// </summary>
    protected global::Wuqi.Webdiyer.AspNetPager Page1;
    
    /// <summary>
    /// pnClassadd control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Panel pnClassadd;
    
    /// <summary>
    /// pnClassNameUp control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Panel pnClassNameUp;
    
    /// <summary>
    /// txtClassnameAdd control.
    /// </summary>
    protected global::System.Web.UI.WebControls.TextBox txtClassnameAdd;
    
    /// <summary>
    /// txtClassNameUp control.
    /// </summary>
    protected global::System.Web.UI.WebControls.TextBox txtClassNameUp;
    
    /// <summary>
    /// ApplicationInstance property.
    /// </summary>
    protected new global::ASP.global_asax ApplicationInstance {
        get {
            return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
        }
    }
    
    /// <summary>
    /// Profile property.
    /// </summary>
    protected new global::System.Web.Profile.DefaultProfile Profile {
        get {
            return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }
}
