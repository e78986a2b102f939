// 替身（stand-in）：Wuqi.Webdiyer.AspNetPager 分页控件（没有注册表提供该包）。
// 只有代码调用的成员：RecordCount、PageSize、从 1 开始的 CurrentPageIndex、PageCount 与 PageChanged 事件；
// 页码链接回发（postback）后引发 PageChanged，状态保存在 ViewState 中。
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Wuqi.Webdiyer
{
    public class PageChangedEventArgs : EventArgs
    {
        public PageChangedEventArgs(int newPageIndex)
        {
            NewPageIndex = newPageIndex;
        }

        public int NewPageIndex { get; private set; }
    }

    public delegate void PageChangedEventHandler(object src, PageChangedEventArgs e);

    public class AspNetPager : WebControl, IPostBackEventHandler
    {
        public event PageChangedEventHandler PageChanged;

        public int RecordCount
        {
            get { object o = ViewState["RecordCount"]; return o == null ? 0 : (int)o; }
            set { ViewState["RecordCount"] = value; }
        }

        public int PageSize
        {
            get { object o = ViewState["PageSize"]; return o == null ? 10 : (int)o; }
            set { ViewState["PageSize"] = value; }
        }

        public int CurrentPageIndex
        {
            get { object o = ViewState["CurrentPageIndex"]; return o == null ? 1 : (int)o; }
            set { ViewState["CurrentPageIndex"] = value; }
        }

        public int PageCount
        {
            get { return RecordCount <= 0 ? 0 : (RecordCount + PageSize - 1) / PageSize; }
        }

        public void RaisePostBackEvent(string eventArgument)
        {
            if (PageChanged != null)
            {
                PageChanged(this, new PageChangedEventArgs(int.Parse(eventArgument)));
            }
        }

        protected override void Render(HtmlTextWriter writer)
        {
            int count = Math.Max(PageCount, 1);
            int current = Math.Min(Math.Max(CurrentPageIndex, 1), count);
            writer.Write("<div id=\"" + ClientID + "\">");
            RenderLink(writer, "首页", 1, current > 1);
            RenderLink(writer, "上一页", current - 1, current > 1);
            for (int i = 1; i <= count; i++)
            {
                RenderLink(writer, i.ToString(), i, i != current);
            }
            RenderLink(writer, "下一页", current + 1, current < count);
            RenderLink(writer, "尾页", count, current < count);
            writer.Write(" 共" + RecordCount + "条 第" + current + "/" + count + "页</div>");
        }

        private void RenderLink(HtmlTextWriter writer, string text, int page, bool enabled)
        {
            if (enabled)
            {
                writer.Write(" <a href=\"" + Page.ClientScript.GetPostBackClientHyperlink(this, page.ToString(), true) + "\">" + text + "</a>");
            }
            else
            {
                writer.Write(" <span>" + text + "</span>");
            }
        }
    }
}
