/*
 * Renders the phone-record list page as a filter form, an empty table with a placeholder row, a
 * pager footer and a script that fills the table in the browser. ExecuteAsync writes the HTML
 * pieces in source order, putting today's date into both date inputs and choosing which buttons
 * and row actions appear from ViewBag.IsAdmin and ViewBag.Type. The script posts to
 * ViewBag.modelUrl and keeps the returned object in vm. It hands vm.FindUrl and a list of
 * label/function-name pairs to tableOne. Each action function finds its row through the element
 * whose id equals the id passed in, and reads cells from it by position, so it depends on column
 * order.
 */
[assembly: global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemAttribute(typeof(AspNetCore.Views_DocPhoneRecord_List), @"mvc.1.0.view", @"/Views/DocPhoneRecord/List.cshtml")]
namespace AspNetCore
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
#line 1 "C:\Projects\BRIRILIXWeb\GalmeTia.Views\Views\DocPhoneRecord\List.cshtml"
    using GalmeTia.Tools;

#line default
#line hidden
#line 2 "C:\Projects\BRIRILIXWeb\GalmeTia.Views\Views\DocPhoneRecord\List.cshtml"
    using GalmeTia.Tools.PubEnum;

#line default
#line hidden
#line 3 "C:\Projects\BRIRILIXWeb\GalmeTia.Views\Views\DocPhoneRecord\List.cshtml"
    using GalmeTia.EntityModel;

#line default
#line hidden
#line 4 "C:\Projects\BRIRILIXWeb\GalmeTia.Views\Views\DocPhoneRecord\List.cshtml"
    using GalmeTia.EntityModel.DtoModel;

#line default
#line hidden
#line 5 "C:\Projects\BRIRILIXWeb\GalmeTia.Views\Views\DocPhoneRecord\List.cshtml"
    using GalmeTia.EntityModel.ViewModel;

#line default
#line hidden
#line 6 "C:\Projects\BRIRILIXWeb\GalmeTia.Views\Views\DocPhoneRecord\List.cshtml"
    using GalmeTia.EntityModel.ViewModel.FilterViewModel;

#line default
#line hidden
    /// <summary>
    /// Associates this page class with a SHA1 checksum of the view source at the given path.
    /// </summary>
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"1c98208aaf214225aea082be3460c39b61e0330a", @"/Views/DocPhoneRecord/List.cshtml")]
    public class Views_DocPhoneRecord_List : Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Contains no await, so the whole page is written synchronously and a completed task is
        /// returned.
        /// </summary>
        public override async Task ExecuteAsync()
        {
            // Each BeginContext/EndContext pair brackets one write with its offset and length in
            // the view source, and true marks literal text; here 0 and 2 cover the leading CRLF.
            BeginContext(0, 2, true);
            WriteLiteral("\r\n");
            EndContext();
#line 8 "C:\Projects\BRIRILIXWeb\GalmeTia.Views\Views\DocPhoneRecord\List.cshtml"
  
    ViewData["Title"] = "List";
    // The script below calls $, layer, tableOne, tableOneSearchBtn and parent.addTab, none of
    // which is defined in this page, so they have to be supplied by this layout or by the parent
    // window.
    Layout = "~/Views/Shared/_LayoutList.cshtml";

#line default
#line hidden
            BeginContext(93, 262, true);
            WriteLiteral(@"<div class=""tableOne_div"" id=""tableOne_div"">
    <form class=""form-inline tableOne_div_head"" id=""tableOne_div_head_form"">
        <div class=""form-group"">
            <label>日期从</label>
            <input class=""form-control datetimepicker_input"" type=""text""");
            EndContext();
            // Opens a value attribute with a single part, so the prefix, the date and the closing
            // quote are written as one attribute.
            BeginWriteAttribute("value", " value=\"", 355, "\"", 399, 1);
#line 18 "C:\Projects\BRIRILIXWeb\GalmeTia.Views\Views\DocPhoneRecord\List.cshtml"
// Uses the server's local clock, formatted as a four-digit year, a two-digit month and a two-digit
// day joined by hyphens; false means the value is written as non-literal, encoded content.
WriteAttributeValue("", 363, DateTime.Now.ToString("yyyy-MM-dd"), 363, 36, false);

#line default
#line hidden
            EndWriteAttribute();
            BeginContext(400, 169, true);
            WriteLiteral(" id=\"FromDate\">\r\n        </div>\r\n        <div class=\"form-group\">\r\n            <label>到</label>\r\n            <input class=\"form-control datetimepicker_input\" type=\"text\"");
            EndContext();
            BeginWriteAttribute("value", " value=\"", 569, "\"", 613, 1);
#line 23 "C:\Projects\BRIRILIXWeb\GalmeTia.Views\Views\DocPhoneRecord\List.cshtml"
// Same value as FromDate, so the default range covers only the current day.
WriteAttributeValue("", 577, DateTime.Now.ToString("yyyy-MM-dd"), 577, 36, false);

#line default
#line hidden
            EndWriteAttribute();
            BeginContext(614, 1155, true);
            // The State options have no value attributes, so reading the select yields the option
            // text itself.
            WriteLiteral(@" id=""ToDate"">
        </div>
        <div class=""form-group"">
            <label>联系人</label>
            <div class=""form-group"">
                <input type=""text"" class=""form-control"" id=""LinkMan"" placeholder=""联系人"">
            </div>
        </div>
        <div class=""form-group"">
            <label>联系电话</label>
            <div class=""form-group"">
                <input type=""text"" class=""form-control"" id=""LiinkPhone"" placeholder=""联系电话"">
            </div>
        </div>
        <div class=""form-group"">
            <label>地址</label>
            <div class=""form-group"">
                <input type=""text"" class=""form-control"" id=""Address"" placeholder=""地址"">
            </div>
        </div>
        <div class=""form-group"">
            <label>是否受理</label>
            <div class=""form-group"">
                <select class=""form-control"" id=""State""> 
                    <option>受理</option> 
                    <option>未受理</option> 
                </select>
            </div>
        </div>
        <button type=""button"" onclick=""tableOneSearchBtn()"" id=""tableOne_search_btn"" class=""btn btn-default"">查询</button>
");
            EndContext();
#line 49 "C:\Projects\BRIRILIXWeb\GalmeTia.Views\Views\DocPhoneRecord\List.cshtml"
             // If IsAdmin is true, Type is not evaluated, because || short-circuits; both are
             // dynamic, so they are bound at run time.
             if (ViewBag.IsAdmin || ViewBag.Type == 1)
            {

#line default
#line hidden
            BeginContext(1832, 109, true);
            // Rendered with the hidden attribute; clicking it calls showDocPhoneRecord with no id,
            // which takes the id == null branch that opens the add tab.
            WriteLiteral("            <button type=\"button\" onclick=\"showDocPhoneRecord()\" class=\"btn btn-default\" hidden>添加</button>\r\n");
            EndContext();
#line 53 "C:\Projects\BRIRILIXWeb\GalmeTia.Views\Views\DocPhoneRecord\List.cshtml"
            }

#line default
#line hidden
            BeginContext(1952, 2367, true);
            // The data-tableOneDataName and data-tableOneDataType attributes give each column's
            // field name and kind (date or text); this page's own script never reads them.
            WriteLiteral(@"    </form>
    <div class=""tableOne_div_content"">
        <table class=""table"">
            <thead id=""tableOne_thead"">
                <tr>
                    <td>#</td>
                    <td data-tableOneDataName=""ComePhoneTime"" data-tableOneDataType=""date"">来电时间</td>
                    <td data-tableOneDataName=""DocNo"" data-tableOneDataType=""text"">呼救号</td>
                    <td data-tableOneDataName=""State"" data-tableOneDataType=""text"">状态</td>
                    <td data-tableOneDataName=""CarCode"" data-tableOneDataType=""text"">派车信息</td>
                    <td data-tableOneDataName=""Phone"" data-tableOneDataType=""text"">呼叫电话</td>
                    <td data-tableOneDataName=""LinkMan"" data-tableOneDataType=""text"">联系人</td>
                    <td data-tableOneDataName=""LiinkPhone"" data-tableOneDataType=""text"">联系电话</td>
                    <td data-tableOneDataName=""Qty"" data-tableOneDataType=""text"">人数</td>
                    <td data-tableOneDataName=""Address1"" data-tableOneDataType=""text");
            // The split falls inside an attribute value; successive WriteLiteral calls join into
            // one continuous stream, so the markup stays intact.
            WriteLiteral(@""">现场地址</td>
                    <td data-tableOneDataName=""Address2"" data-tableOneDataType=""text"">等车地址</td>
                    <td data-tableOneDataName=""Requirement"" data-tableOneDataType=""text"">特殊需求</td>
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
            <label id=""tableOne");
            // The pager buttons get no handlers here; they are reached only through their ids.
            WriteLiteral(@"PageNow"">1</label>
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
            // Non-literal write: the URL lands inside the single-quoted JavaScript string opened
            // just before.
            BeginContext(4320, 16, false);
#line 112 "C:\Projects\BRIRILIXWeb\GalmeTia.Views\Views\DocPhoneRecord\List.cshtml"
          // Write HTML-encodes the value before it is emitted.
          Write(ViewBag.modelUrl);

#line default
#line hidden
            EndContext();
            BeginContext(4336, 63, true);
            // Stores the whole response in vm, where the action functions later read EditUrl and
            // DeleteUrl.
            WriteLiteral("', function (data) {\r\n            vm = data;\r\n            if (\'");
            EndContext();
            BeginContext(4400, 15, false);
#line 114 "C:\Projects\BRIRILIXWeb\GalmeTia.Views\Views\DocPhoneRecord\List.cshtml"
             // A bool renders as "True" or "False", so a true IsAdmin produces 'True' == "True" in
             // the script and selects the admin action set.
             Write(ViewBag.IsAdmin);

#line default
#line hidden
            EndContext();
            BeginContext(4415, 223, true);
            // Admins get view, delete, attendance records and recording. Because this branch is
            // tested first, an admin whose Type is 1 still gets this set.
            WriteLiteral("\' == \"True\") {\r\n                tableOne(data.FindUrl, [[\'查看\', \'showDocPhoneRecord\'], [\'删除\', \'deleteDocPhoneRecord\'], [\'查看出勤记录\', \'addDocPhoneRecordItem\'], [\'录音\',\"downloadRecording\"]]);\r\n            }\r\n            else if (\'");
            EndContext();
            BeginContext(4639, 12, false);
#line 117 "C:\Projects\BRIRILIXWeb\GalmeTia.Views\Views\DocPhoneRecord\List.cshtml"
                // An integer 1 renders as "1", so the string comparison matches only that value;
                // Type 1 gets view, dial and recording.
                Write(ViewBag.Type);

#line default
#line hidden
            EndContext();
            BeginContext(4651, 172, true);
            WriteLiteral("\' == \"1\") {\r\n                tableOne(data.FindUrl, [[\'查看\', \'showDocPhoneRecord\'], [\'拨打\', \'openPhone\'],[\'录音\', \"downloadRecording\"]]);\r\n            }\r\n            else if (\'");
            EndContext();
            BeginContext(4824, 12, false);
#line 119 "C:\Projects\BRIRILIXWeb\GalmeTia.Views\Views\DocPhoneRecord\List.cshtml"
            // Type 2 gets only view and recording. Any other value, including a missing Type,
            // falls to the else branch with view, attendance records and recording.
            Write(ViewBag.Type);

#line default
#line hidden
            EndContext();
            BeginContext(4836, 1196, true);
            // showDocPhoneRecord opens an edit tab at EditUrl/id, titled from childNodes[1].
            // childNodes also counts text nodes, so an index matches a column only when rows are
            // built without whitespace between cells. deleteDocPhoneRecord keeps its prompt open
            // (time 0) until a button is clicked. It removes the row only when the response
            // reports success, and shows data.msg either way.
            WriteLiteral(@"' == ""2"") {
                tableOne(data.FindUrl, [['查看', 'showDocPhoneRecord'], ['录音', ""downloadRecording""]]);
            }
            else {
                tableOne(data.FindUrl, [['查看', 'showDocPhoneRecord'], ['查看出勤记录', 'addDocPhoneRecordItem'], ['录音', ""downloadRecording""]]);
            }
        });
    });
    function showDocPhoneRecord(id) {
        if (id == null) {
            parent.addTab(vm.EditUrl, '添加受理描述');
        }
        else {
            parent.addTab(vm.EditUrl + ""/"" + id, '受理事件详情:' + document.getElementById(id).childNodes[1].innerText);
        }
    }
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
           ");
            WriteLiteral(@"         }
                });
            }
        });
    }
    function addDocPhoneRecordItem(id) {
        parent.addTab('/DocPhoneRecordItem/ListShow/' + id + """);
            // This literal ends with an opening double quote and the next one begins with @"", so
            // the script builds "/DocPhoneRecordItem/ListShow/" + id + "@" + cell text; id 15 with
            // cell text ABC gives /DocPhoneRecordItem/ListShow/15@ABC.
            EndContext();
            BeginContext(6033, 698, true);
            // openPhone posts cid '01' and the text of childNodes[5] to /OM/OMC/, only logs the
            // reply, and opens the detail tab straight away without waiting. downloadRecording
            // opens a layer dialog of type 2, which loads DownRecording/id in a frame; shadeClose
            // lets a click on the 0.8 shade close it.
            WriteLiteral(@"@"" + document.getElementById(id).childNodes[2].innerText, '查看出勤记录:' + document.getElementById(id).childNodes[2].innerText);
    }

    function openPhone(id) {
        $.post('/OM/OMC/', { cid: '01', phone2: document.getElementById(id).childNodes[5].innerText }, function (d) {
            console.log(d);
        });
        parent.addTab(vm.EditUrl + ""/"" + id, '受理事件详情:' + document.getElementById(id).childNodes[1].innerText);
    }
    function downloadRecording(id) {
        layer.open({
            type: 2,
            title: '录音',
            shadeClose: true,
            shade: 0.8,
            content: '/DocPhoneRecord/DownRecording/' + id
        }); 
    }
</script>");
            EndContext();
        }
        #pragma warning restore 1998
        /// <summary>
        /// These RazorInject properties are filled from the service container before ExecuteAsync
        /// runs. Their private setters leave assignment to that activation step.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IUrlHelper Url { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IViewComponentHelper Component { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IJsonHelper Json { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
