/*
 * Renders the DocPhoneRecordItem list page, which has a filter form whose two date inputs start at
 * today's date, a table with a header and a placeholder row, a pager footer and an inline script.
 * The script posts to ViewBag.modelUrl and keeps the JSON reply in vm. It then calls tableOne with
 * the reply's FindUrl, and adds a delete action only when ViewBag.IsAdmin renders as 1.
 * deleteDocPhoneRecord reads vm.DeleteUrl, so it works only after that first post has returned.
 */
#pragma warning disable 1591

[assembly: global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemAttribute(typeof(AspNetCore.Views_DocPhoneRecordItem_List), @"mvc.1.0.view", @"/Views/DocPhoneRecordItem/List.cshtml")]
namespace AspNetCore
{
    #line hidden
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Html;
    using Microsoft.AspNetCore.Mvc.Razor;
    /// <summary>
    /// Records a SHA1 hash of the List.cshtml template at the given path, so the runtime can tell
    /// whether this class still matches that template.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"21877a39ee148d2a7f2a06ec3b43429b47a22e3b", @"/Views/DocPhoneRecordItem/List.cshtml")]
    public class Views_DocPhoneRecordItem_List : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Writes the page strictly in document order. There is no await in the body, so it runs to
        /// the end synchronously and returns a completed task.
        /// </summary>
        public override async Task ExecuteAsync()
        {
            // Each BeginContext/EndContext pair brackets one piece of output. It records that
            // piece's character offset and length in List.cshtml and whether the piece is literal
            // markup.
            BeginContext(0, 2, true);
            WriteLiteral("\r\n");
            EndContext();
#line 1 "/Views/DocPhoneRecordItem/List.cshtml"
  
    // Setting Layout makes this output the body of _LayoutList.cshtml. The title is put in
    // ViewData so that the layout can read it.
    ViewData["Title"] = "List";
    Layout = "~/Views/Shared/_LayoutList.cshtml";

#line default
#line hidden

            BeginContext(93, 264, true);
            WriteLiteral("\r\n<div class=\"tableOne_div\" id=\"tableOne_div\">\r\n    <form class=\"form-inline tableOne_div_head\" id=\"tableOne_div_head_form\">\r\n        <div class=\"form-group\">\r\n            <label>日期从</label>\r\n            <input class=\"form-control datetimepicker_input\" type=\"text\"");
            EndContext();
            BeginWriteAttribute("value", " value=\"", 357, "\"", 401, 1);
            // Uses the server's local clock in yyyy-MM-dd form, with month and day padded to two
            // digits. The false argument marks this as an expression value rather than literal
            // markup, so it is HTML-encoded when written.
            WriteAttributeValue("", 365, DateTime.Now.ToString("yyyy-MM-dd"), 365, 36, false);
            EndWriteAttribute();
            BeginContext(402, 169, true);
            WriteLiteral(@" id=""FromDate"">
        </div>
        <div class=""form-group"">
            <label>到</label>
            <input class=""form-control datetimepicker_input"" type=""text""");
            EndContext();
            BeginWriteAttribute("value", " value=\"", 571, "\"", 615, 1);
            // ToDate also starts at today, so the default filter range covers a single day.
            WriteAttributeValue("", 579, DateTime.Now.ToString("yyyy-MM-dd"), 579, 36, false);
            EndWriteAttribute();
            BeginContext(616, 4444, true);
            // The filter inputs are found by their ids: Name, Address, IncomedePartment,
            // HospitalNumber, Cost and BR. The search button calls tableOneSearchBtn(), which is
            // not defined in this page.
            WriteLiteral(@" id=""ToDate"">
        </div>
        <div class=""form-group"">
            <label>人员</label>
            <div class=""form-group"">
                <input type=""text"" class=""form-control"" id=""Name"" style=""max-width:130px"" placeholder=""医生/护士/司机"">
            </div>
        </div>
        <div class=""form-group"">
            <label>地点</label>
            <div class=""form-group"">
                <input type=""text"" class=""form-control"" id=""Address"" placeholder=""地点"">
            </div>
        </div>
        <div class=""form-group"">
            <label>科室</label>
            <div class=""form-group"">
                <input type=""text"" class=""form-control"" id=""IncomedePartment"" placeholder=""收入科室"">
            </div>
        </div>
        <div class=""form-group"">
            <label>住院号</label>
            <div class=""form-group"">
                <input type=""text"" class=""form-control"" id=""HospitalNumber"" placeholder=""住院号"">
            </div>
        </div>
        <div class=""form-group"">
            ");
            // One long stretch of markup is written through several WriteLiteral calls in a row.
            // The pieces join with nothing between them, so a split in the middle of a tag still
            // produces continuous HTML.
            WriteLiteral(@"<label>费用</label>
            <div class=""form-group"">
                <input type=""text"" class=""form-control"" id=""Cost"" placeholder=""费用"">
            </div>
        </div>
        <div class=""form-group"">
            <label>病人</label>
            <div class=""form-group"">
                <input type=""text"" class=""form-control"" id=""BR"" placeholder=""病人"">
            </div>
        </div>
        <button type=""button"" onclick=""tableOneSearchBtn()"" id=""tableOne_search_btn"" class=""btn btn-default"">查询</button>
    </form>
    <div class=""tableOne_div_content"">
        <table class=""table"">
            <thead id=""tableOne_thead"">
                <tr>
                    <td>#</td>
                    <td data-tableOneDataName=""PCreatedDate"" data-tableOneDataType=""date"">时间</td>
                    <td data-tableOneDataName=""DocNo"" data-tableOneDataType=""text"">呼救号分号</td>
                    <td data-tableOneDataName=""Name"" data-tableOneDataType=""text"">姓名</td>
                    <td data-t");
            // Completes the attribute name data-tableOneDataName, which the previous call cut
            // after data-t. Each header cell uses data-tableOneDataName and data-tableOneDataType
            // to give a field name and a type of text or date.
            WriteLiteral(@"ableOneDataName=""Gender"" data-tableOneDataType=""text"">性别</td>
                    <td data-tableOneDataName=""Phone"" data-tableOneDataType=""text"">电话</td>
                    <td data-tableOneDataName=""Age"" data-tableOneDataType=""text"">年龄</td>
                    <td data-tableOneDataName=""Disease"" data-tableOneDataType=""text"">疾病</td>
                    <td data-tableOneDataName=""Address"" data-tableOneDataType=""text"">地址</td>
                    <td data-tableOneDataName=""PatientOutcome"" data-tableOneDataType=""text"">患者转归</td>
                    <td data-tableOneDataName=""IncomePark"" data-tableOneDataType=""text"">收入院区</td>
                    <td data-tableOneDataName=""IncomedePartment"" data-tableOneDataType=""text"">收入科室</td>
                    <td data-tableOneDataName=""HospitalNumber"" data-tableOneDataType=""text"">住院号</td>
                    <td data-tableOneDataName=""Cost"" data-tableOneDataType=""text"">费用</td>
                    <td data-tableOneDataName=""CarDriver-Doctors1Name-NurseName"" data-table");
            // The data type date is used on exactly three columns: PCreatedDate, CreatedDate and
            // ModifiedDate. Every other column is text.
            WriteLiteral(@"OneDataType=""text"">司机-医生-护士</td>
                    <td data-tableOneDataName=""CreatedDate"" data-tableOneDataType=""date"">医生填写时间</td>
                    <td data-tableOneDataName=""ModifiedDate"" data-tableOneDataType=""date"">护士填写时间</td>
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
  ");
            // The pager labels start at 0 pages, 0 rows and page 1. The previous-page and
            // next-page buttons have no handler in this page, so their behaviour depends on code
            // found by these ids.
            WriteLiteral(@"          <label id=""tableOnePageNow"">1</label>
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
            BeginContext(5061, 16, false);
#line 118 "/Views/DocPhoneRecordItem/List.cshtml"
           // Places the model URL inside a single-quoted JavaScript string, and that URL becomes
           // the target of the first post when the page has loaded.
           Write(ViewBag.modelUrl);

#line default
#line hidden
            EndContext();
            BeginContext(5077, 63, true);
            WriteLiteral("', function (data) {\r\n            vm = data;\r\n            if (\'");
            EndContext();
            BeginContext(5141, 15, false);
#line 120 "/Views/DocPhoneRecordItem/List.cshtml"
            // The value is written into a quoted string and compared with "1" in JavaScript. An
            // int 1 or a string "1" renders as 1 and matches, but a bool true renders as True and
            // does not match.
            Write(ViewBag.IsAdmin);

#line default
#line hidden
            EndContext();
            BeginContext(5156, 699, true);
            // In the admin branch, tableOne also receives a list of label and function-name pairs.
            // Its only pair names deleteDocPhoneRecord. The delete prompt sets time to 0 so it
            // stays open until a button is clicked. The yes handler closes the prompt first and
            // then posts to DeleteUrl plus "/" plus id. When the reply says success, it removes
            // the element whose id equals the record id.
            WriteLiteral(@"' == ""1"") {
                tableOne(data.FindUrl, [['删除', 'deleteDocPhoneRecord']]);
            }
            else {
                tableOne(data.FindUrl);
            }
        });
    });
    function deleteDocPhoneRecord(id) {
        layer.msg('确定删除此记录吗？', {
            time: 0 //不自动关闭
            , btn: ['删除', '取消']
            , yes: function (index) {
                layer.close(index);
                $.post(vm.DeleteUrl + '/' + id, function (data) {
                    layer.msg(data.msg);
                    if (data.success) {
                        $(""#"" + id).remove();
                    }
                });
            }
        });
    }
</script>");
            // Closes the context of the last literal block, the closing script tag.
            EndContext();
        }
        #pragma warning restore 1998
        /// <summary>
        /// Properties marked RazorInject are filled by the view activator before ExecuteAsync runs.
        /// ExecuteAsync uses none of these five helpers.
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
