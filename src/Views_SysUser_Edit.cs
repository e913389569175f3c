/*
 * Renders the edit form for a person record inside the shared layout, loading the record in the
 * browser. After setting title and layout, the page writes ViewBag.modelUrl into a script that,
 * once the document is ready, posts to that URL and then binds EditViewModel to the form. Before
 * binding, the script sets whether the password box is required from the loaded model's Id. Sex
 * and Type are fixed-choice comboboxes, and Code, Name and Phone are required text boxes. The
 * assembly attribute registers the class as the view for /Views/SysUser/Edit.cshtml.
 */
[assembly: global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemAttribute(typeof(AspNetCore.Views_SysUser_Edit), @"mvc.1.0.view", @"/Views/SysUser/Edit.cshtml")]
namespace AspNetCore
{
    #line hidden
    using System;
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
    /// The SHA1 checksum lets a template at this path whose content has changed be told apart from
    /// the one this class matches.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"3f0b83d07e120320cc35783996f6ec2fdbc2dfa1", @"/Views/SysUser/Edit.cshtml")]
    public class Views_SysUser_Edit : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        /// <summary>
        /// There is no await, so warning 1998 is disabled and the method completes synchronously;
        /// the writes must keep this order because they stream straight to the response.
        /// </summary>
        public override async Task ExecuteAsync()
        {
            BeginContext(0, 2, true);
            WriteLiteral("\r\n");
            EndContext();
#line 1 "E:\C#【WEB】\191107项目文档\20191106二级系统代码备份\WebView\Views\SysUser\Edit.cshtml"
  
    // The title goes into ViewData, where the layout can read it; Layout is applied after this
    // body finishes, so setting it here covers the whole page.
    ViewData["Title"] = "Edit";
    Layout = "~/Views/Shared/_Layout.cshtml";

#line default
#line hidden
            BeginContext(89, 78, true);
            WriteLiteral("<script type=\"text/javascript\">\r\n    $(function () {\r\n        var modelUrl = \'");
            EndContext();
            // This expression span is 16 characters, the length of "ViewBag.modelUrl", and the
            // following literal resumes at 168 + 16 = 184.
            BeginContext(168, 16, false);
#line 8 "E:\C#【WEB】\191107项目文档\20191106二级系统代码备份\WebView\Views\SysUser\Edit.cshtml"
                   // The encoded URL is placed inside the single-quoted script string, and the
                   // form has no other source for its data.
                   Write(ViewBag.modelUrl);

#line default
#line hidden
            EndContext();
            // One context of 2448 characters covers all three WriteLiteral calls, even where a
            // split cuts a word such as grid_va|l.
            BeginContext(184, 2448, true);
            // The textbox call must run before ko.applyBindings so the required flag is in place
            // when the bindings take over. With Id 0 or missing, !Id is true and the password is
            // required; with Id 7, it is false.
            WriteLiteral(@"';
        $.post(modelUrl, function (data) {
            $('#Password').textbox({ required: !data.model.Id });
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
        <td class=""grid_lbl"">人员编号</td>
        <td class=""grid_val""><input type=""text"" class=""easyui-textbox"" id=""Code"" name=""Code"" data-options=""required:true,width:175"" data-bind=""textboxValue:model.Code"" /></td>
    </tr>
    <tr>
        <td class=""grid_lbl"">姓名</td>
        <td class=""grid_val""><input type=""text"" class=""easyui-textbox"" id=""Name"" name=""Name"" data-options=""required:true,width:175"" data-bind=""textboxValue:model.Name"" /></td>
    </tr>
    <tr>
        <td class=""grid_lbl"">性别</td>
        <td class=""grid_va");
            // editable="false" on both comboboxes limits input to the listed values, two for Sex
            // and five for Type, and the option's value text is what comboboxValue writes into the
            // model.
            WriteLiteral(@"l"">
            <select type=""text"" class=""easyui-combobox"" id=""Sex"" name=""Sex"" editable=""false"" data-options=""required:true,width:175"" data-bind=""comboboxValue:model.Sex"">
                <option value=""男"">男</option>
                <option value=""女"">女</option>
            </select>
    </tr>
    <tr>
        <td class=""grid_lbl"">职务</td>
        <td class=""grid_val"">
            <select type=""text"" class=""easyui-combobox"" id=""Type"" name=""Type"" editable=""false"" data-options=""required:true,width:175"" data-bind=""comboboxValue:model.Type"">
                <option value=""医生"">医生</option>
                <option value=""护士"">护士</option>
                <option value=""司机"">司机</option>
                <option value=""调拨员"">调拨员</option>
                <option value=""急救站账号"">急救站账号</option>
            </select>
        </td>
    </tr>
    <tr>
        <td class=""grid_lbl"">电话(登陆账号)</td>
        <td class=""grid_val""><input type=""text"" class=""easyui-textbox"" id=""Phone"" name=""Phone"" data-options=""required:tr");
            // Per its label, Phone is also the login account. Every field on this form carries
            // required:true, but the script above lifts it from Password for a saved user, whose
            // password is not sent and stays as it is when left empty.
            WriteLiteral(@"ue,width:175"" data-bind=""textboxValue:model.Phone"" /></td>
    </tr>
    <tr>
        <td class=""grid_lbl"">登录密码</td>
        <td class=""grid_val""><input type=""password"" class=""easyui-textbox"" id=""Password"" name=""Password"" data-options=""required:true,width:175"" data-bind=""textboxValue:model.Password"" /></td>
    </tr>
</table>");
            // This closes the span opened at 184; with its length of 2448, it ends at template
            // offset 2632.
            EndContext();
        }
        #pragma warning restore 1998
        /// <summary>
        /// Each RazorInject property is assigned by the view activator from dependency injection
        /// before the page executes, so none of them is null while the body runs.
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
