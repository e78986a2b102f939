// 替身（stand-in）：FredCK.FCKeditorV2.FCKeditor 富文本编辑器（没有注册表提供该包）。
// 以 textarea 呈现，Value 在回发时取回编辑后的 HTML。
using System.Collections.Specialized;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace FredCK.FCKeditorV2
{
    public class FCKeditor : WebControl, IPostBackDataHandler
    {
        public string Value
        {
            get { return (string)ViewState["Value"] ?? ""; }
            set { ViewState["Value"] = value; }
        }

        public bool LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            Value = postCollection[postDataKey] ?? "";
            return false;
        }

        public void RaisePostDataChangedEvent()
        {
        }

        protected override void Render(HtmlTextWriter writer)
        {
            writer.Write("<textarea id=\"" + ClientID + "\" name=\"" + UniqueID + "\" rows=\"10\" cols=\"80\">" + HttpUtility.HtmlEncode(Value) + "</textarea>");
        }
    }
}
