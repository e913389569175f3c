/*
 * Renders a list page for phone-record items: it sets the title and list layout, then writes a
 * toolbar form, a table whose header cells name each column's data field, a placeholder loading
 * row, a pager footer and a script. On page ready the script posts to ViewBag.modelUrl, keeps the
 * response in vm, and calls tableOne with vm.FindUrl and row action buttons chosen by
 * ViewBag.Type. The edit and delete functions read vm.EditUrl and vm.DeleteUrl, so they only work
 * after that first post has returned.
 */
#pragma checksum "/Views/DocPhoneRecordItem/ListShow.cshtml" "{ff1816ec-aa5e-4d10-87f7-6f4963833460}" "82fac884b2e20c4a0edfb2781d1f26426b7b7512"
[assembly: global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemAttribute(typeof(AspNetCore.Views_DocPhoneRecordItem_ListShow), @"mvc.1.0.view", @"/Views/DocPhoneRecordItem/ListShow.cshtml")]
namespace AspNetCore
{
    #line hidden
    using System;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    /// <summary>
    /// Ties this class to its .cshtml source by the SHA1 hash of that file.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"82fac884b2e20c4a0edfb2781d1f26426b7b7512", @"/Views/DocPhoneRecordItem/ListShow.cshtml")]
    public class Views_DocPhoneRecordItem_ListShow : Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Writes the page strictly top to bottom; each BeginContext(offset, length, isLiteral)
        /// marks the source span of the write that follows, with false for expression output.
        /// </summary>
        public override async Task ExecuteAsync()
        {
            BeginContext(0, 2, true);
            WriteLiteral("\r\n");
            EndContext();
            // Title and Layout are set before the body markup, and the layout at that path wraps
            // everything this method writes.
            ViewData["Title"] = "ListShow";
            Layout = "~/Views/Shared/_LayoutList.cshtml";
            BeginContext(97, 248, true);
            WriteLiteral("\r\n<div class=\"tableOne_div\" id=\"tableOne_div\">\r\n    <form class=\"form-inline tableOne_div_head\" id=\"tableOne_div_head_form\">\r\n        <button type=\"button\" onclick=\"tableOneSearchBtn()\" id=\"tableOne_search_btn\" class=\"btn btn-default\">刷新</button>\r\n");
            EndContext();
#line 5 "/Views/DocPhoneRecordItem/ListShow.cshtml"
             // ViewBag is dynamic, so this compares at run time; the add button is emitted only
             // when Type is "1" or the Chinese word for doctor, and it carries the hidden
             // attribute even then.
             if (ViewBag.Type == "1" || ViewBag.Type == "医生")
            {

#line default
#line hidden
            BeginContext(415, 114, true);
            WriteLiteral("            <button type=\"button\" onclick=\"showDocPhoneRecord(\'add\')\" class=\"btn btn-default\" hidden>添加</button>\r\n");
            EndContext();
#line 6 "/Views/DocPhoneRecordItem/ListShow.cshtml"
            }

#line default
#line hidden
            BeginContext(540, 2605, true);
            // Each header cell's data-tableOneDataName gives a field name such as DocNo or Cost;
            // the 13 header cells (# plus 12 fields) match the 13 cells of the loading row below.
            WriteLiteral(@"    </form>
    <div class=""tableOne_div_content"">
        <table class=""table"">
            <thead id=""tableOne_thead"">
                <tr>
                    <td>#</td>
                    <td data-tableOneDataName=""DocNo"" data-tableOneDataType=""text"">呼救号分号</td>
                    <td data-tableOneDataName=""Name"" data-tableOneDataType=""text"">姓名</td>
                    <td data-tableOneDataName=""Gender"" data-tableOneDataType=""text"">性别</td>
                    <td data-tableOneDataName=""Phone"" data-tableOneDataType=""text"">电话</td>
                    <td data-tableOneDataName=""Age"" data-tableOneDataType=""text"">年龄</td>
                    <td data-tableOneDataName=""Disease"" data-tableOneDataType=""text"">疾病</td>
                    <td data-tableOneDataName=""Address"" data-tableOneDataType=""text"">地址</td>
                    <td data-tableOneDataName=""PatientOutcome"" data-tableOneDataType=""text"">患者转归</td>
                    <td data-tableOneDataName=""IncomePark"" data-tableOneDataType=""text"">收入院区<");
            // The literal is split mid-tag across calls; written together they form a single
            // "</td>".
            WriteLiteral(@"/td>
                    <td data-tableOneDataName=""IncomedePartment"" data-tableOneDataType=""text"">收入科室</td>
                    <td data-tableOneDataName=""HospitalNumber"" data-tableOneDataType=""text"">住院号</td>
                    <td data-tableOneDataName=""Cost"" data-tableOneDataType=""text"">费用</td>
                </tr>
            </thead>
            <tbody id=""tableOne_tbody"">
                <tr>
                    <td>#</td>
                    <td>加载中...</td>
                    <td>加载中...</td>
                    <td>加载中...</td>
                    <td>加载中...</td>
                    <td>加载中...</td>
                    <td>加载中...</td>
                    <td>加载中...</td>
                    <td>加载中...</td>
                    <td>加载中...</td>
                    <td>加载中...</td>
                    <td>加载中...</td>
                    <td>加载中...</td>
                </tr>
            </tbody>
        </table>
    </div>
    <div class=""tableOne_div_foot"">
        <div class=""form");
            // The pager labels start at 0 pages, 0 records and page 1; their ids give script a
            // handle to update them.
            WriteLiteral(@"-group"">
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
<script type=""text/javascript"">
     var vm = null;
    $(function () {
    $.post('");
            EndContext();
            BeginContext(3146, 16, false);
#line 93 "/Views/DocPhoneRecordItem/ListShow.cshtml"
      // Write HTML-encodes the value, and it lands inside a single-quoted JavaScript string passed
      // to $.post.
      Write(ViewBag.modelUrl);

#line default
#line hidden
            EndContext();
            BeginContext(3162, 55, true);
            WriteLiteral("\', function (data) {\r\n        vm = data;\r\n        if (\'");
            EndContext();
            BeginContext(3218, 12, false);
#line 96 "/Views/DocPhoneRecordItem/ListShow.cshtml"
         // Type is written into a JavaScript string and compared only with "1" on the client. For
         // example, Type "1" gives both add and delete actions, while Type equal to the doctor
         // word shows the toolbar add button but gets only the add action here.
         Write(ViewBag.Type);

#line default
#line hidden
            EndContext();
            BeginContext(3230, 350, true);
            // The lone row action passed in the else branch is '护士添加' wired to showDocPhoneRecord,
            // so non-"1" users can still open the edit tab.
            WriteLiteral("\' == \"1\") {\r\n            tableOne(data.FindUrl, [[\'护士添加\', \'showDocPhoneRecord\'], [\'删除\', \'deleteDocPhoneRecord\']]);\r\n        } else {\r\n            tableOne(data.FindUrl, [[\'护士添加\', \'showDocPhoneRecord\']]);\r\n        }\r\n        });\r\n    });\r\n    function showDocPhoneRecord(type) {\r\n        if (type == \"add\") {\r\n            parent.addTab(vm.EditUrl + \"/");
            EndContext();
            BeginContext(3581, 10, false);
#line 107 "/Views/DocPhoneRecordItem/ListShow.cshtml"
                                  // With type "add" the tab opens vm.EditUrl + "/" + this Id; any
                                  // other type is used as a row element id, and that row's second
                                  // child node supplies the tab title.
                                  Write(ViewBag.Id);

#line default
#line hidden
            EndContext();
            BeginContext(3591, 772, true);
            // The confirmation uses time 0 so it stays open until a button is pressed; after the
            // delete post, the row whose id matches is removed only when data.success is true, and
            // data.message is shown either way.
            WriteLiteral(@""", '添加出勤');
        }
        else {
            parent.addTab(vm.EditUrl + ""/"" + type, '出勤详情：' + document.getElementById(type).childNodes[1].innerText);
        }
    }
    function deleteDocPhoneRecord(id) {
        layer.msg('确定删除此记录吗？', {
            time: 0 //不自动关闭
            , btn: ['删除', '取消']
            , yes: function (index) {
                layer.close(index);
                $.post(vm.DeleteUrl + '/' + id, function (data) {
                    layer.msg(data.message);
                    if (data.success) {
                        $(""#"" + id).remove();
                    }
                });
            }
        });
    }
    function addDocPhoneRecordItem(id) {
        parent.addTab('/DocPhoneRecordItem/Edit/add' + id + """);
            EndContext();
            BeginContext(4364, 141, true);
            // The tab URL ends with the row's third child node text, and the title uses its second
            // child node text, so the row's child layout must keep that order.
            WriteLiteral("@\" + document.getElementById(id).childNodes[2].innerText, \'添加出勤记录:\' + document.getElementById(id).childNodes[1].innerText);\r\n    }\r\n</script>");
            EndContext();
        }
        #pragma warning restore 1998
        /// <summary>
        /// These properties are filled by the view engine's injection before ExecuteAsync runs; the
        /// private setters keep page code from replacing them.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IJsonHelper Json { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
