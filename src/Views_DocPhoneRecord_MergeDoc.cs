/*
 * Renders a car-selection page inside the shared list layout: a refresh button, an eight-column
 * table that starts with one placeholder row, and a script that fills the table. On load and on
 * each refresh click, FindCLZT posts to the car-by-status action for the 任务中 status, clears the
 * body rows and adds one row per returned array. The first cell of each row is a link that passes
 * that row's id to confirmOkAnd on the parent window, so the page expects to run inside a frame
 * whose parent defines that function.
 */
#pragma warning disable 1591

[assembly: global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemAttribute(typeof(AspNetCore.Views_DocPhoneRecord_MergeDoc), @"mvc.1.0.view", @"/Views/DocPhoneRecord/MergeDoc.cshtml")]
namespace AspNetCore
{
    #line hidden
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    #line 1 "E:\BaiduNetdiskDownload\RZHJZXSFA1.1\RZHJZXSFA1.1\GalmeTia\Views\_ViewImports.cshtml"
    using GalmeTia;

    #line default
    #line hidden
    #line 1 "E:\BaiduNetdiskDownload\RZHJZXSFA1.1\RZHJZXSFA1.1\GalmeTia\Views\DocPhoneRecord\MergeDoc.cshtml"

    #line default
    #line hidden
    /// <summary>
    /// The checksum ties this class to one exact content of MergeDoc.cshtml.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"d8f65d6bf7e7f9a43874953489b4095cff0b9643", @"/Views/DocPhoneRecord/MergeDoc.cshtml")]
    public class Views_DocPhoneRecord_MergeDoc : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        public override async Task ExecuteAsync()
        {
            // Each BeginContext marks a span of the .cshtml source by start offset, length and a
            // literal flag, and EndContext closes it.
            BeginContext(0, 2, true);
            WriteLiteral("\r\n");
            EndContext();
#line 7 "E:\BaiduNetdiskDownload\RZHJZXSFA1.1\RZHJZXSFA1.1\GalmeTia\Views\DocPhoneRecord\MergeDoc.cshtml"
                  // Title and layout are set before any markup is written, so the layout receives
                  // the title through ViewData and wraps everything written below.
                  ViewData["Title"] = "事件列表";
                Layout = "~/Views/Shared/_LayoutList.cshtml";
            

#line default
#line hidden
            BeginContext(93, 1846, true);
            // Header and placeholder row each have eight cells: one for the select link and seven
            // for row[1] to row[7]. This literal carries on in the next WriteLiteral under the
            // same 1846-character span.
            WriteLiteral(@"<div class=""tableOne_div"" id=""tableOne_div"">
    <form class=""form-inline tableOne_div_head"" id=""tableOne_div_head_form"">
        <button type=""button"" onclick=""FindCLZT()"" id=""tableOne_search_btn"" class=""btn btn-default"">刷新</button>
    </form>
    <div class=""tableOne_div_content"">
        <table class=""table"">
            <thead id=""tableOne_thead"">
                <tr>
                    <td>#</td>
                    <td>所属分站</td>
                    <td>出车地址</td>
                    <td>车辆类型</td>
                    <td>车牌号</td>
                    <td>医生</td>
                    <td>护士</td>
                    <td>司机</td>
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
        ");
            // row[8] supplies the id for the select link and row[0] is never shown, so each
            // returned row needs at least nine entries. When d.success is false, the old rows
            // stay, including the placeholder. Values go in through text(), so they show as text
            // rather than as markup.
            WriteLiteral(@"            <td>加载中...</td>
                </tr>
            </tbody>
        </table>
    </div>
</div>
<script type=""text/javascript"">
    function FindCLZT() {
        $.post('/BaseCar/CarListByStatus/任务中', function (d) {
            if (d.success) {
                $('#tableOne_tbody').children(""tr"").remove();
                for (var i = 0; i < d.list.length; i++) {
                    var row = d.list[i];
                    var tr = $('<tr>');
                    $('<a>').text('选择').on('click', { id: '' + row[8] }, function (e) { parent.confirmOkAnd(e.data.id); }).appendTo($('<td>').appendTo(tr));
                    for (var j = 1; j <= 7; j++) {
                        $('<td>').text('' + row[j]).appendTo(tr);
                    }
                    $('#tableOne_tbody').append(tr);
                }
            }
        });
    }
   
    FindCLZT();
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
