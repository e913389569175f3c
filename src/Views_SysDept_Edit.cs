/*
 * Renders the edit form for a unit record inside the shared layout; the record itself is fetched
 * by the browser, not on the server. ExecuteAsync sets the title and layout, writes the URL from
 * ViewBag.modelUrl into a script, then emits fixed markup. When the page is ready, the script
 * posts to that URL and passes the reply to EditViewModel, whose bindings fill the text boxes and
 * drive the save and close buttons. The assembly attribute registers the class as the view for
 * /Views/SysDept/Edit.cshtml.
 */
[assembly: global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemAttribute(typeof(AspNetCore.Views_SysDept_Edit), @"mvc.1.0.view", @"/Views/SysDept/Edit.cshtml")]
namespace AspNetCore
{
    #line hidden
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
    /// The SHA1 checksum ties this class to the content of the template at the named path, so a
    /// template whose content no longer matches can be detected.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"e873d86c446fc2f45107adc7067e3d8da193d8d3", @"/Views/SysDept/Edit.cshtml")]
    public class Views_SysDept_Edit : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Nothing here awaits, which is why warning 1998 is silenced; the body runs synchronously
        /// and returns a completed task. Output goes to the page writer in call order, so the
        /// pieces must stay in this sequence.
        /// </summary>
        public override async Task ExecuteAsync()
        {
            // Each BeginContext/EndContext pair marks the template span, as offset and length,
            // that the enclosed write comes from; true marks literal text.
            BeginContext(0, 2, true);
            WriteLiteral("\r\n");
            EndContext();
#line 1 "E:\C#【WEB】\191107项目文档\20191106二级系统代码备份\WebView\Views\SysDept\Edit.cshtml"
  
    // Layout is read only after the body has run, so setting it after markup has been written
    // still wraps the whole page.
    ViewData["Title"] = "Edit";
    Layout = "~/Views/Shared/_Layout.cshtml";

#line default
#line hidden
            BeginContext(89, 78, true);
            WriteLiteral("<script type=\"text/javascript\">\r\n    $(function () {\r\n        var modelUrl = \'");
            EndContext();
            // This span is 16 characters, exactly the length of "ViewBag.modelUrl", so the next
            // literal starts at 168 + 16 = 184.
            BeginContext(168, 16, false);
#line 8 "E:\C#【WEB】\191107项目文档\20191106二级系统代码备份\WebView\Views\SysDept\Edit.cshtml"
                   // Write HTML-encodes the value, which lands between the single quotes of the
                   // script variable modelUrl.
                   Write(ViewBag.modelUrl);

#line default
#line hidden
            EndContext();
            BeginContext(184, 2255, true);
            // Bindings are applied only inside the post callback, so until the reply arrives the
            // boxes are empty and the buttons do nothing. Only CName and LinkMan carry
            // required:true.
            WriteLiteral(@"';
        $.post(modelUrl, function (data) {
            ko.applyBindings(new EditViewModel(data));
        });
    });
</script>
<div class=""easyui-panel"" style=""padding:5px;margin-bottom:5px;"">
    <a href=""javascript:void(0)"" class=""easyui-linkbutton"" icon=""icon-save"" data-bind=""click:saveClick"">保存</a>
    <a href=""javascript:void(0)"" class=""easyui-linkbutton"" data-options=""iconCls:'icon-closewin'"" data-bind=""click:close"">关闭</a>
</div>
<table class=""grid"">
    <tr>
        <td class=""grid_lbl"">单位名称</td>
        <td class=""grid_val""><input type=""text"" class=""easyui-textbox"" id=""CName"" name=""CName"" data-options=""required:true,width:175"" data-bind=""textboxValue:model.CName"" /></td>
    </tr>
    <tr>
        <td class=""grid_lbl"">联系人</td>
        <td class=""grid_val""><input type=""text"" class=""easyui-textbox"" id=""LinkMan"" name=""LinkMan"" data-options=""required:true,width:175"" data-bind=""textboxValue:model.LinkMan"" /></td>
    </tr>
    <tr>
        <td class=""grid_lbl"">联系方式</td>
        <td");
            // The red note beside GPS says the value sets the map's starting position and links to
            // a coordinate picker in a new tab.
            WriteLiteral(@" class=""grid_val""><input type=""text"" class=""easyui-textbox"" id=""LinkManPhone"" name=""LinkManPhone"" data-options=""width:175"" data-bind=""textboxValue:model.LinkManPhone"" /></td>
    </tr>
    <tr>
        <td class=""grid_lbl"">地址</td>
        <td class=""grid_val""><input type=""text"" class=""easyui-textbox"" id=""Address"" name=""Address"" data-options=""width:175"" data-bind=""textboxValue:model.Address"" /></td>
    </tr>
    <tr>
        <td class=""grid_lbl"">GPS</td>
        <td class=""grid_val""><input type=""text"" class=""easyui-textbox"" id=""GPS"" name=""GPS"" data-options=""width:175"" data-bind=""textboxValue:model.GPS"" /></td>
        <td><i style=""color:red;"">*用于地图初始化定位，<a href=""https://lbs.amap.com/console/show/picker"" target=""_blank"">点我查询</a>。 </i></td>
    </tr>
    <tr>
        <td class=""grid_lbl"">OM设备</td>
        <td class=""grid_val""><input type=""text"" class=""easyui-textbox"" id=""OMIP"" name=""OMIP"" data-options=""width:175"" data-bind=""textboxValue:model.OMIP"" /></td>
    </tr>
    <tr>
        <td class=""");
            // The three WriteLiteral calls share one span of 2255 characters, so it ends at
            // template offset 184 + 2255 = 2439.
            WriteLiteral("grid_lbl\">其他</td>\r\n        <td class=\"grid_val\"><input type=\"text\" class=\"easyui-textbox\" id=\"Remark\" name=\"Remark\" data-options=\"width:175\" data-bind=\"textboxValue:model.Remark\" /></td>\r\n    </tr>\r\n</table>");
            EndContext();
        }
        #pragma warning restore 1998
        /// <summary>
        /// The five RazorInject properties are filled by the view activator before ExecuteAsync
        /// runs; private setters keep page code from replacing them.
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
