/*
 * Renders a call-record page in the list layout. It has a from/to time range, a phone filter, a
 * connected/not-connected choice, a three-column table and a pager footer. On DOM ready, the
 * script posts to ViewBag.modelUrl, keeps the response in vm, and passes its FindUrl to tableOne
 * together with one row action, labelled 拨打 and bound to goPhone. The header cells carry each
 * column's field name and value type, and the footer holds the ids for page count, row count,
 * current page and the paging buttons. goPhone reads a number out of a rendered row and posts it
 * to the OMC call action.
 */
#pragma warning disable 1591

[assembly: global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemAttribute(typeof(AspNetCore.Views_DocRecording_List), @"mvc.1.0.view", @"/Views/DocRecording/List.cshtml")]
namespace AspNetCore
{
    #line hidden
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    #line 1 "E:\BaiduNetdiskDownload\RZHJZXSFA1.1\RZHJZXSFA1.1\GalmeTia\Views\_ViewImports.cshtml"
    using GalmeTia;

    #line default
    #line hidden
    #line 1 "E:\BaiduNetdiskDownload\RZHJZXSFA1.1\RZHJZXSFA1.1\GalmeTia\Views\DocRecording\List.cshtml"

    #line default
    #line hidden
    /// <summary>
    /// The checksum ties this class to one exact content of List.cshtml.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"5495e37fbd15009232a3dc69954225ce5a64e321", @"/Views/DocRecording/List.cshtml")]
    public class Views_DocRecording_List : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        public override async Task ExecuteAsync()
        {
            BeginContext(0, 2, true);
            WriteLiteral("\r\n");
            EndContext();
#line 7 "E:\BaiduNetdiskDownload\RZHJZXSFA1.1\RZHJZXSFA1.1\GalmeTia\Views\DocRecording\List.cshtml"
                  // Title and layout are set before any markup, so the layout receives the title
                  // through ViewData and wraps the body written below.
                  ViewData["Title"] = "List";
                Layout = "~/Views/Shared/_LayoutList.cshtml";
            

#line default
#line hidden
            BeginContext(93, 270, true);
            WriteLiteral(@"<div class=""tableOne_div"" id=""tableOne_div"">
    <form class=""form-inline tableOne_div_head"" id=""tableOne_div_head_form"">
        <div class=""form-group"">
            <label>日期从</label>
            <input class=""form-control datetimepicker_last_ss_input"" type=""text""");
            EndContext();
            // Offsets follow the source: the eight-character prefix starts at 363 and the value at
            // 371, and 371 plus its 42-character length gives the suffix offset 413.
            BeginWriteAttribute("value", " value=\"", 363, "\"", 413, 1);
#line 13 "E:\BaiduNetdiskDownload\RZHJZXSFA1.1\RZHJZXSFA1.1\GalmeTia\Views\DocRecording\List.cshtml"
// The range start defaults to 08:00 on the server's current day, read from the server's local
// clock rather than the browser's.
WriteAttributeValue("", 371, DateTime.Now.ToString("yyyy-MM-dd 08:00"), 371, 42, false);

#line default
#line hidden
            EndWriteAttribute();
            BeginContext(414, 200, true);
            WriteLiteral(" id=\"date1\" style=\"max-width: 140px;\">\r\n        </div>\r\n        <div class=\"form-group\">\r\n            <label>到</label>\r\n            <input class=\"form-control datetimepicker_last_ss_input\" type=\"text\"");
            EndContext();
            BeginWriteAttribute("value", " value=\"", 614, "\"", 664, 1);
#line 20 "E:\BaiduNetdiskDownload\RZHJZXSFA1.1\RZHJZXSFA1.1\GalmeTia\Views\DocRecording\List.cshtml"
// The end bound uses the same date part, so the default range is 08:00 to 18:00 of one day. Its
// spans 614, 622 and 664 follow the same eight-plus-42 pattern.
WriteAttributeValue("", 622, DateTime.Now.ToString("yyyy-MM-dd 18:00"), 622, 42, false);

#line default
#line hidden
            EndWriteAttribute();
            BeginContext(665, 2124, true);
            // The select options have no value attribute, so reading #type yields the option text
            // itself. This literal runs on through the next two WriteLiteral calls inside the
            // 2124-character span begun above.
            WriteLiteral(@" id=""date2"" style=""max-width: 140px;"">
        </div>
        <div class=""form-group"">
            <label>电话</label>
            <div class=""form-group"">
                <input type=""text"" class=""form-control"" id=""phone"" placeholder=""电话"">
            </div>
        </div>
        <div class=""form-group"">
            <label>状态</label>
            <div class=""form-group"">
                <select class=""form-control"" id=""type"">
                    <option>未接通</option>
                    <option>接通</option>
                </select>
            </div>
        </div>
        <button type=""button"" onclick=""tableOneSearchBtn()"" id=""tableOne_search_btn"" class=""btn btn-default"">查询</button>
    </form>
    <div class=""tableOne_div_content"">
        <table class=""table"">
            <thead id=""tableOne_thead"">
                <tr>
                    <td>#</td>
                    <td data-tableOneDataName=""CreatedDate"" data-tableOneDataType=""date"">时间</td>
                    <td data-tableOneD");
            // Each data-tableOneDataName and data-tableOneDataType pair names a record field
            // (CreatedDate, CPN, DurationType) and marks its kind, date or text.
            WriteLiteral(@"ataName=""CPN"" data-tableOneDataType=""text"">呼入号码</td>
                    <td data-tableOneDataName=""DurationType"" data-tableOneDataType=""text"">状态</td>
                </tr>
            </thead>
            <tbody id=""tableOne_tbody"">
                <tr>
                    <td>#</td>
                    <td>加载中...</td>
                    <td>加载中...</td>
                    <td>加载中...</td>
                </tr>
            </tbody>
        </table>
    </div>
    <div class=""tableOne_div_foot"">
        <div class=""form-group"">
            <label>共</label>
            <label id=""tableOnePageCount"">0</label>
            <label>页；</label>
            <label id=""tableOneRowsNum"">0</label>
            <label>条记录；当前第</label>
            <label id=""tableOnePageNow"">1</label>
            <label>页；</label>
            <button type=""button"" id=""tableOneReducePage"">上一页</button>
            <button type=""button"" id=""tableOneAddPage"">下一页</button>
        </div>
    </div>
</div>
<script type=""");
            // vm starts as null and holds the model response only after the first post returns, so
            // anything that reads it earlier sees null.
            WriteLiteral("text/javascript\">\r\n    var vm = null;\r\n    $(function () {\r\n        $.post(\'");
            EndContext();
            BeginContext(2790, 16, false);
#line 60 "E:\BaiduNetdiskDownload\RZHJZXSFA1.1\RZHJZXSFA1.1\GalmeTia\Views\DocRecording\List.cshtml"
          // The model URL is HTML-encoded into the single-quoted script string, and a null ViewBag
          // entry writes nothing.
          Write(ViewBag.modelUrl);

#line default
#line hidden
            EndContext();
            BeginContext(2806, 336, true);
            // goPhone takes the third child node of the element with the given id. With cells #,
            // time and number in that order, index 2 is the caller-number cell, so reordering
            // columns or adding any node before it would change which text is sent. The cid is
            // fixed at '01', and the reply is only logged to the console.
            WriteLiteral(@"', function (data) {
            vm = data;
            tableOne(data.FindUrl, [["" 拨打"", 'goPhone']]);
        });
    });

    function goPhone(id) {
        $.post('/OM/OMC/', { cid: '01', phone2: document.getElementById(id).childNodes[2].innerText }, function (d) {
            console.log(d);
        });
    }
</script>
");
            EndContext();
        }
        #pragma warning restore 1998
        /// <summary>
        /// The view activator fills these injected properties before rendering, and the private
        /// setters keep page code from replacing them.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
