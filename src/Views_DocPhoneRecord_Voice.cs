/*
 * Renders a recordings page in the list layout: a date box that defaults to the server's current
 * day, a query button, and a table of file name, file time and a listen action. Find runs once on
 * load and again on each query click. It shows a loading row, posts the chosen date to the URL the
 * controller puts in ViewBag.FindlUrl, and rebuilds the table from the returned d.msg array.
 * Clicking a row's listen cell calls show with that row's file name, which opens a layer iframe
 * whose address is built from the date box value and that name.
 */
#pragma warning disable 1591

[assembly: global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemAttribute(typeof(AspNetCore.Views_DocPhoneRecord_Voice), @"mvc.1.0.view", @"/Views/DocPhoneRecord/Voice.cshtml")]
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
    #line 1 "E:\BaiduNetdiskDownload\RZHJZXSFA1.1\RZHJZXSFA1.1\GalmeTia\Views\DocPhoneRecord\Voice.cshtml"

    #line default
    #line hidden
    /// <summary>
    /// The checksum ties this class to one exact content of Voice.cshtml.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"1cf2028694bae7aaa9ead3391157c0bcdacdda5b", @"/Views/DocPhoneRecord/Voice.cshtml")]
    public class Views_DocPhoneRecord_Voice : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        public override async Task ExecuteAsync()
        {
            BeginContext(0, 2, true);
            WriteLiteral("\r\n");
            EndContext();
#line 7 "E:\BaiduNetdiskDownload\RZHJZXSFA1.1\RZHJZXSFA1.1\GalmeTia\Views\DocPhoneRecord\Voice.cshtml"
                  // Title and layout are set first, so the layout receives the title through
                  // ViewData before the body is written.
                  ViewData["Title"] = "List";
                Layout = "~/Views/Shared/_LayoutList.cshtml";
            

#line default
#line hidden
            BeginContext(93, 263, true);
            // The input tag is left open here so the value attribute below can be written into the
            // same tag; the id in the next literal then closes it.
            WriteLiteral(@"<div class=""tableOne_div"" id=""tableOne_div"">
    <form class=""form-inline tableOne_div_head"" id=""tableOne_div_head_form"">
        <div class=""form-group"">
            <label>选择时间</label>
            <input class=""form-control datetimepicker_input"" type=""text""");
            EndContext();
            // The spans match the source: the eight-character prefix starts at 356, so the value
            // starts at 364, and 364 plus its 36 characters gives 400, where the closing quote
            // sits.
            BeginWriteAttribute("value", " value=\"", 356, "\"", 400, 1);
#line 13 "E:\BaiduNetdiskDownload\RZHJZXSFA1.1\RZHJZXSFA1.1\GalmeTia\Views\DocPhoneRecord\Voice.cshtml"
// DateTime.Now reads the server's local clock, so near midnight the default day can differ from
// the browser's day. The value is written as non-literal and is therefore HTML-encoded.
WriteAttributeValue("", 364, DateTime.Now.ToString("yyyy-MM-dd"), 364, 36, false);

#line default
#line hidden
            EndWriteAttribute();
            BeginContext(401, 900, true);
            WriteLiteral(@" id=""FromDate"">
        </div>
        <button type=""button"" onclick=""Find()"" id=""tableOne_search_btn"" class=""btn btn-default"">查询</button>
    </form>
    <div class=""tableOne_div_content"">
        <table class=""table"">
            <thead id=""tableOne_thead"">
                <tr>
                    <td>#</td>
                    <td>录音文件名</td>
                    <td>文件时间</td>
                    <td>操作</td>
                </tr>
            </thead>
            <tbody id=""tableOne_tbody"">
                <tr>
                    <td>#</td>
                    <td>加载中...</td>
                    <td>加载中...</td>
                </tr>
            </tbody>
        </table>
    </div>
</div>
<script type=""text/javascript"">
    function Find() {
        $('#tableOne_tbody').append(""<tr><td>#</td><td>加载中...</td><td>加载中...</td><td>加载中...</td></tr>"");
        $.post(""");
            EndContext();
            BeginContext(1302, 16, false);
#line 35 "E:\BaiduNetdiskDownload\RZHJZXSFA1.1\RZHJZXSFA1.1\GalmeTia\Views\DocPhoneRecord\Voice.cshtml"
          // The query URL lands inside the double-quoted script string. Write HTML-encodes it, and
          // a null ViewBag entry writes nothing.
          Write(ViewBag.FindlUrl);

#line default
#line hidden
            EndContext();
            BeginContext(1318, 753, true);
            // A failed response clears every row, including the loading row, and shows d.msg as a
            // message. On success, d.msg is instead the record array: each item gives S1 as the
            // name and DT0 as the time, and rows are numbered from 1 in the first cell. The listen
            // cell passes S1 on to show.
            WriteLiteral(@""", { FromDate: $(""#FromDate"").val() }, function (d) {
            $('#tableOne_tbody').children('tr').remove();
            if (!d.success) {
                layer.msg(d.msg);
                return;
            }
            for (var i = 0; i < d.msg.length; i++) {
                var tr = $('<tr>');
                $('<td>').text('' + (i + 1)).appendTo(tr);
                $('<td>').text('' + d.msg[i].S1).appendTo(tr);
                $('<td>').text('' + tableOneFormatJsonDate(d.msg[i].DT0)).appendTo(tr);
                $('<td>').text('听取').on('click', { id: '' + d.msg[i].S1 }, function (e) { show(e.data.id); }).appendTo(tr);
                $('#tableOne_tbody').append(tr);
            }
        })
    }
    function show(id) {
        layer.open({
            type: 2,
            title: '录音',
            shadeClose: true,
            shade: 0.8,
            content: '/DocPhoneRecord/DownRecordingTwo/' + $(""#FromDate"").val() + """);
            EndContext();
            BeginContext(2072, 52, true);
            // Closes the dialog options and the script. The final Find() call loads the table once
            // without a click.
            WriteLiteral("@\" + id\r\n        }); \r\n    }\r\n    Find();\r\n</script>");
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
