/*
 * Renders a paged person list inside _LayoutList, with query and create buttons, a header row, a
 * placeholder body row and a pager footer. On document ready, the script posts to
 * ViewBag.modelUrl, keeps the reply in vm and passes vm.FindUrl, along with two label and
 * function-name pairs, to tableOne. showUser opens an edit tab and deleteUser confirms, then posts
 * a delete. Both read their URLs from vm, so they work only after that first post has answered.
 */
[assembly: global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemAttribute(typeof(AspNetCore.Views_SysUser_List), @"mvc.1.0.view", @"/Views/SysUser/List.cshtml")]
namespace AspNetCore
{
    #line hidden
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
#line 1 "E:\C#【WEB】\191107项目文档\20191106二级系统代码备份\WebView\Views\_ViewImports.cshtml"
using GalmeTia;

#line default
#line hidden
#line 2 "E:\C#【WEB】\191107项目文档\20191106二级系统代码备份\WebView\Views\_ViewImports.cshtml"
using GalmeTia.Models;

#line default
#line hidden
#line 3 "E:\C#【WEB】\191107项目文档\20191106二级系统代码备份\WebView\Views\_ViewImports.cshtml"
using GalmeTia.Models.JsonBeans.Enums;

#line default
#line hidden
#line 4 "E:\C#【WEB】\191107项目文档\20191106二级系统代码备份\WebView\Views\_ViewImports.cshtml"
using GalmeTia.Models.JsonBeans.InfoBeans;

#line default
#line hidden
#line 5 "E:\C#【WEB】\191107项目文档\20191106二级系统代码备份\WebView\Views\_ViewImports.cshtml"
using GalmeTia.Models.JsonBeans.MyRestClientBeans;

#line default
#line hidden
    /// <summary>
    /// The SHA1 checksum pairs this class with the exact content of the list template at the named
    /// path.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"949e20a2da5e3e8f9881fe541cee3f92c03fb104", @"/Views/SysUser/List.cshtml")]
    public class Views_SysUser_List : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Runs synchronously despite being async, because nothing is awaited; warning 1998 is
        /// silenced for that reason.
        /// </summary>
        public override async Task ExecuteAsync()
        {
            BeginContext(0, 2, true);
            WriteLiteral("\r\n");
            EndContext();
#line 1 "E:\C#【WEB】\191107项目文档\20191106二级系统代码备份\WebView\Views\SysUser\List.cshtml"
  
    ViewData["Title"] = "List";
    // The list uses its own layout, _LayoutList, not the shared _Layout used by the edit forms;
    // the assignment takes effect after the body is rendered.
    Layout = "~/Views/Shared/_LayoutList.cshtml";

#line default
#line hidden
            // Every header cell except # names a model field in data-tableOneDataName and a type
            // in data-tableOneDataType. The literal spans offsets 93 to 2080, since 93 + 1987 =
            // 2080.
            BeginContext(93, 1987, true);
            WriteLiteral(@"
<div class=""tableOne_div"" id=""tableOne_div"">
    <form class=""form-inline tableOne_div_head"" id=""tableOne_div_head_form"">
        <button type=""button"" onclick=""tableOneSearchBtn()"" id=""tableOne_search_btn"" class=""btn btn-default"">查询</button>
        <button type=""button"" onclick=""showUser()"" class=""btn btn-default"">新建</button>
    </form>
    <div class=""tableOne_div_content"">
        <table class=""table"">
            <thead id=""tableOne_thead"">
                <tr>
                    <td>#</td>
                    <td data-tableOneDataName=""Code"" data-tableOneDataType=""text"">编号</td>
                    <td data-tableOneDataName=""Name"" data-tableOneDataType=""text"">姓名</td>
                    <td data-tableOneDataName=""Phone"" data-tableOneDataType=""text"">电话</td>
                    <td data-tableOneDataName=""Sex"" data-tableOneDataType=""text"">性别</td>
                    <td data-tableOneDataName=""Type"" data-tableOneDataType=""text"">职务</td>
                </tr>
            ");
            // The placeholder row has five "loading" cells, one per named column, and stays until
            // the table is filled. The footer counters start at 0 pages, 0 rows and page 1, and
            // their ids let the pager update them.
            WriteLiteral(@"</thead>
            <tbody id=""tableOne_tbody"">
                <tr>
                    <td>#</td>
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
            // 2081 + 16 = 2097, which is where the next literal span begins.
            BeginContext(2081, 16, false);
#line 36 "E:\C#【WEB】\191107项目文档\20191106二级系统代码备份\WebView\Views\SysUser\List.cshtml"
       // The HTML-encoded URL becomes the first argument of $.post, the request whose reply sets
       // vm.
       Write(ViewBag.modelUrl);

#line default
#line hidden
            EndContext();
            // The "新建" button calls showUser() with no argument; undefined != null is false, so a
            // "新增人员" tab opens at vm.EditUrl. For id 5, the tab opens at EditUrl/5 and its title
            // appends the text of childNodes[1] of the element whose id is 5. deleteUser's prompt
            // uses time 0, so it stays open until a button is pressed. Its yes handler closes the
            // prompt before posting, shows the server's message either way, and removes the row
            // only when success is true.
            BeginContext(2097, 896, true);
            WriteLiteral(@"', function (data) {
        vm = data;
        tableOne(data.FindUrl, [['查看', 'showUser'], ['删除','deleteUser']]);
        });
    });
    function showUser(id) {
        if (id != null) {
            parent.addTab(vm.EditUrl + ""/"" + id, '人员详情' + document.getElementById(id).childNodes[1].innerText);
        }
        else {
            parent.addTab(vm.EditUrl, '新增人员');
        }
    }

    function deleteUser(id) {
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
</script>");
            // The final literal spans 896 characters, so the template ends at offset 2097 + 896 =
            // 2993.
            EndContext();
        }
        #pragma warning restore 1998
        /// <summary>
        /// These RazorInject services are set by the view activator before ExecuteAsync; their
        /// private setters keep the page from reassigning them.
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
