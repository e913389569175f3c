/*
 * Renders the phone-record edit page as an ASP.NET Core Razor page whose ExecuteAsync writes a
 * fixed script and toolbar, then one of three form layouts chosen by ViewBag.UserType. The script
 * takes ViewBag.modelUrl, posts to it once the DOM is ready, and binds the response to the form
 * through knockout's ko.applyBindings with a new EditViewModel. All three layouts carry the same
 * two fieldsets and the same bound fields. They differ in which inputs are readonly and which
 * carry required:true, and the nurse layout also renders Gender as a textbox. The page reads no
 * Model; its inputs are ViewBag values plus the injected helper properties at the end of the
 * class.
 */
#pragma checksum "/Views/DocPhoneRecordItem/Edit.cshtml" "{8829d00f-11b8-4213-878b-770e8597ac16}" "d83c723a9338d41ae5f75eb279c852b711b9d294"
#pragma warning disable 1591

[assembly: global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemAttribute(typeof(AspNetCore.Views_DocPhoneRecordItem_Edit), @"mvc.1.0.view", @"/Views/DocPhoneRecordItem/Edit.cshtml")]
namespace AspNetCore
{
    #line hidden
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
#line 1 "/Views/DocPhoneRecordItem/Edit.cshtml"
using System.Security;

#line default
#line hidden
#line 1 "/Views/DocPhoneRecordItem/Edit.cshtml"
using System.Security.Claims;

#line default
#line hidden
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"d83c723a9338d41ae5f75eb279c852b711b9d294", @"/Views/DocPhoneRecordItem/Edit.cshtml")]
    public class Views_DocPhoneRecordItem_Edit : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Writes the whole response top to bottom in one pass. It awaits nothing, so it finishes
        /// synchronously despite the async signature, which is why warning 1998 is disabled around
        /// it. If ViewBag.UserType matches none of the three strings tested below, null included,
        /// only the script and the toolbar are emitted, and the form fieldsets are missing from the
        /// page.
        /// </summary>
        public override async Task ExecuteAsync()
        {
            // Each BeginContext/EndContext pair brackets one write with a position, a length and a
            // flag for whether the chunk is literal text (true) or a written expression (false).
            // These calls only carry instrumentation data and add nothing to the HTML, but they
            // must stay balanced around their writes.
            BeginContext(0, 2, true);
            WriteLiteral("\r\n");
            EndContext();
#line 2 "/Views/DocPhoneRecordItem/Edit.cshtml"
  
    // Puts the title into ViewData, where the layout page can read it, and wraps this page's
    // output in the shared layout after ExecuteAsync returns. Both are plain assignments, so they
    // only need to happen before the method ends.
    ViewData["Title"] = "Edit";
    Layout = "~/Views/Shared/_Layout.cshtml";

#line default
#line hidden
            BeginContext(89, 78, true);
            // This literal stops inside an opened single-quoted JavaScript string. The next Write
            // supplies the string's content, and the literal after it closes the string with "';".
            // These three writes must therefore stay adjacent and in this order, or the script
            // breaks.
            WriteLiteral("<script type=\"text/javascript\">\r\n    $(function () {\r\n        var modelUrl = \'");
            EndContext();
            BeginContext(168, 16, false);
#line 7 "/Views/DocPhoneRecordItem/Edit.cshtml"
                   // Write(object) HTML-encodes the value before output and writes nothing for
                   // null. A missing modelUrl therefore leaves the quotes empty rather than
                   // failing on the server.
                   Write(ViewBag.modelUrl);

#line default
#line hidden
            EndContext();
            BeginContext(184, 467, true);
            // On DOM ready the script posts to modelUrl and only builds the view model inside the
            // success callback. Because applyBindings runs without a root element, the bindings
            // are applied to the whole document, and the inputs carry no bound values until the
            // response arrives. The two toolbar buttons bind click:saveClick and click:close, so
            // both names must resolve on the object passed to applyBindings. The save label says
            // the record cannot be changed after saving; the other button is labelled close.
            WriteLiteral(@"';
        $.post(modelUrl, function (data) {
            ko.applyBindings(new EditViewModel(data));
        });
    });
</script>
<div class=""easyui-panel"" style=""padding:5px;margin-bottom:5px;"">
    <a href=""javascript:void(0)"" class=""easyui-linkbutton"" icon=""icon-save"" data-bind=""click:saveClick"">保存（保存之后不可修改！）</a>
    <a href=""javascript:void(0)"" class=""easyui-linkbutton"" data-options=""iconCls:'icon-closewin'"" data-bind=""click:close"">关闭</a>
</div>

");
            EndContext();
#line 22 "/Views/DocPhoneRecordItem/Edit.cshtml"
  
    // Compares the dynamic ViewBag value against exact strings in a fixed order: administrator
    // ("管理员"), then doctor ("医生"), then nurse ("护士"). Only the first match renders, and there is
    // no final else branch.
    if (ViewBag.UserType == "管理员")
    {

#line default
#line hidden
            BeginContext(687, 3610, true);
            // Administrator layout: every field is editable except DocNo, which stays readonly. No
            // field is marked required, so client-side validation never blocks a save with blank
            // fields here. The Gender combobox has editable="false", which limits input to its two
            // listed options.
            WriteLiteral(@"    <fieldset>
        <legend>医生部分</legend>
        <table class=""grid"">
            <tr>
                <td class=""grid_lbl"">呼救号分号</td>
                <td class=""grid_val""><input type=""text"" class=""easyui-textbox"" id=""DocNo"" name=""DocNo"" data-options=""width:175"" data-bind=""textboxValue:model.DocNo"" readonly /></td>
            </tr>
            <tr>
                <td class=""grid_lbl"">姓名</td>
                <td class=""grid_val""><input type=""text"" class=""easyui-textbox"" id=""Name"" name=""Name"" data-options=""width:175"" data-bind=""textboxValue:model.Name"" /></td>
            </tr>
            <tr>
                <td class=""grid_lbl"">性别</td>
                <td class=""grid_val"">
                    <select type=""text"" class=""easyui-combobox"" id=""Gender"" name=""Gender"" editable=""false"" data-options=""width:175"" data-bind=""comboboxValue:model.Gender"">
                        <option value=""男"">男</option>
                        <option value=""女"">女</option>
                    </select>
         ");
            // The markup of one layout is split across consecutive WriteLiteral calls at arbitrary
            // points, often mid-line. Only the concatenation of all chunks in a branch forms the
            // intended HTML, so any edit must treat the chunks as one continuous string.
            WriteLiteral(@"   </tr>
            <tr>
                <td class=""grid_lbl"">电话</td>
                <td class=""grid_val""><input type=""text"" class=""easyui-textbox"" id=""Phone"" name=""Phone"" data-options=""width:175"" data-bind=""textboxValue:model.Phone"" /></td>
            </tr>
            <tr>
                <td class=""grid_lbl"">年龄</td>
                <td class=""grid_val""><input type=""text"" class=""easyui-textbox"" id=""Age"" name=""Age"" data-options=""width:175"" data-bind=""textboxValue:model.Age"" /></td>
            </tr>
            <tr>
                <td class=""grid_lbl"">疾病</td>
                <td class=""grid_val""><input type=""text"" class=""easyui-textbox"" id=""Disease"" name=""Disease"" data-options=""width:175"" data-bind=""textboxValue:model.Disease"" /></td>
            </tr>
            <tr>
                <td class=""grid_lbl"">地址</td>
                <td class=""grid_val""><input type=""text"" class=""easyui-textbox"" id=""Address"" name=""Address"" data-options=""width:175"" data-bind=""textboxValue:model.Address"" /></td>");
            WriteLiteral(@"
            </tr>

        </table>

    </fieldset>
    <fieldset>
        <legend>护士部分</legend>
        <table class=""grid"">
            <tr>
                <td class=""grid_lbl"">患者转归</td>
                <td class=""grid_val""><input type=""text"" class=""easyui-textbox"" id=""PatientOutcome"" name=""PatientOutcome"" data-options=""width:175"" data-bind=""textboxValue:model.PatientOutcome"" /></td>
            </tr>
            <tr>
                <td class=""grid_lbl"">收入院区</td>
                <td class=""grid_val""><input type=""text"" class=""easyui-textbox"" id=""IncomePark"" name=""IncomePark"" data-options=""width:175"" data-bind=""textboxValue:model.IncomePark"" /></td>
            </tr>
            <tr>
                <td class=""grid_lbl"">收入科室</td>
                <td class=""grid_val""><input type=""text"" class=""easyui-textbox"" id=""IncomedePartment"" name=""IncomedePartment"" data-options=""width:175"" data-bind=""textboxValue:model.IncomedePartment"" /></td>
            </tr>
            <tr>
                <t");
            // This chunk begins with "d class", which completes the "<t" at the very end of the
            // previous chunk into a <td> tag. Moving either piece alone would corrupt the tag.
            WriteLiteral(@"d class=""grid_lbl"">住院号</td>
                <td class=""grid_val""><input type=""text"" class=""easyui-textbox"" id=""HospitalNumber"" name=""HospitalNumber"" data-options=""width:175"" data-bind=""textboxValue:model.HospitalNumber"" /></td>
            </tr>
            <tr>
                <td class=""grid_lbl"">费用</td>
                <td class=""grid_val""><input type=""text"" class=""easyui-textbox"" id=""Cost"" name=""Cost"" data-options=""width:175"" data-bind=""textboxValue:model.Cost"" /></td>
            </tr>
        </table>
    </fieldset>
");
            // Closes the single context opened before the administrator markup. That one context
            // spans all four of its WriteLiteral calls.
            EndContext();
#line 75 "/Views/DocPhoneRecordItem/Edit.cshtml"
    }
    else if (ViewBag.UserType == "医生")
    {

#line default
#line hidden
            BeginContext(4339, 3753, true);
            // Doctor layout: every doctor-section field is required:true, including DocNo, which
            // is still readonly, so its value must come from the posted data. Every nurse-section
            // field is readonly and none is required.
            WriteLiteral(@"    <fieldset>
        <legend>医生部分</legend>
        <table class=""grid"">
            <tr>
                <td class=""grid_lbl"">呼救号分号</td>
                <td class=""grid_val""><input type=""text"" class=""easyui-textbox"" id=""DocNo"" name=""DocNo"" data-options=""required:true,width:175"" data-bind=""textboxValue:model.DocNo"" readonly /></td>
            </tr>
            <tr>
                <td class=""grid_lbl"">姓名</td>
                <td class=""grid_val""><input type=""text"" class=""easyui-textbox"" id=""Name"" name=""Name"" data-options=""required:true,width:175"" data-bind=""textboxValue:model.Name"" /></td>
            </tr>
            <tr>
                <td class=""grid_lbl"">性别</td>
                <td class=""grid_val"">
                    <select type=""text"" class=""easyui-combobox"" id=""Gender"" name=""Gender"" editable=""false"" data-options=""required:true,width:175"" data-bind=""comboboxValue:model.Gender"">
                        <option value=""男"">男</option>
                        <option value=""女"">女</option>");
            WriteLiteral(@"
                    </select>
            </tr>
            <tr>
                <td class=""grid_lbl"">电话</td>
                <td class=""grid_val""><input type=""text"" class=""easyui-textbox"" id=""Phone"" name=""Phone"" data-options=""required:true,width:175"" data-bind=""textboxValue:model.Phone"" /></td>
            </tr>
            <tr>
                <td class=""grid_lbl"">年龄</td>
                <td class=""grid_val""><input type=""text"" class=""easyui-textbox"" id=""Age"" name=""Age"" data-options=""required:true,width:175"" data-bind=""textboxValue:model.Age"" /></td>
            </tr>
            <tr>
                <td class=""grid_lbl"">疾病</td>
                <td class=""grid_val""><input type=""text"" class=""easyui-textbox"" id=""Disease"" name=""Disease"" data-options=""required:true,width:175"" data-bind=""textboxValue:model.Disease"" /></td>
            </tr>
            <tr>
                <td class=""grid_lbl"">地址</td>
                <td class=""grid_val""><input type=""text"" class=""easyui-textbox"" id=""Address"" nam");
            WriteLiteral(@"e=""Address"" data-options=""required:true,width:175"" data-bind=""textboxValue:model.Address"" /></td>
            </tr>

        </table>

    </fieldset>
    <fieldset>
        <legend>护士部分</legend>
        <table class=""grid"">
            <tr>
                <td class=""grid_lbl"">患者转归</td>
                <td class=""grid_val""><input type=""text"" class=""easyui-textbox"" id=""PatientOutcome"" name=""PatientOutcome"" data-options=""width:175"" data-bind=""textboxValue:model.PatientOutcome"" readonly /></td>
            </tr>
            <tr>
                <td class=""grid_lbl"">收入院区</td>
                <td class=""grid_val""><input type=""text"" class=""easyui-textbox"" id=""IncomePark"" name=""IncomePark"" data-options=""width:175"" data-bind=""textboxValue:model.IncomePark"" readonly /></td>
            </tr>
            <tr>
                <td class=""grid_lbl"">收入科室</td>
                <td class=""grid_val""><input type=""text"" class=""easyui-textbox"" id=""IncomedePartment"" name=""IncomedePartment"" data-options=""width:1");
            // The width option is split across two chunks here ("width:1" then "75"), so both
            // pieces together must still read width:175 after any edit.
            WriteLiteral(@"75"" data-bind=""textboxValue:model.IncomedePartment"" readonly /></td>
            </tr>
            <tr>
                <td class=""grid_lbl"">住院号</td>
                <td class=""grid_val""><input type=""text"" class=""easyui-textbox"" id=""HospitalNumber"" name=""HospitalNumber"" data-options=""width:175"" data-bind=""textboxValue:model.HospitalNumber"" readonly /></td>
            </tr>
            <tr>
                <td class=""grid_lbl"">费用</td>
                <td class=""grid_val""><input type=""text"" class=""easyui-textbox"" id=""Cost"" name=""Cost"" data-options=""width:175"" data-bind=""textboxValue:model.Cost"" readonly /></td>
            </tr>
        </table>
    </fieldset>
");
            EndContext();
#line 149 "/Views/DocPhoneRecordItem/Edit.cshtml"
    }
    else if (ViewBag.UserType == "护士")
    {

#line default
#line hidden
            BeginContext(8134, 3556, true);
            // Nurse layout: the doctor section is entirely readonly. Gender here is a readonly
            // easyui textbox bound with textboxValue instead of a combobox, so it shows the stored
            // text as is. Every nurse-section field is editable and required:true.
            WriteLiteral(@"    <fieldset>
        <legend>医生部分</legend>
        <table class=""grid"">
            <tr>
                <td class=""grid_lbl"">呼救号分号</td>
                <td class=""grid_val""><input type=""text"" class=""easyui-textbox"" id=""DocNo"" name=""DocNo"" data-options=""width:175"" data-bind=""textboxValue:model.DocNo"" readonly /></td>
            </tr>
            <tr>
                <td class=""grid_lbl"">姓名</td>
                <td class=""grid_val""><input type=""text"" class=""easyui-textbox"" id=""Name"" name=""Name"" data-options=""width:175"" data-bind=""textboxValue:model.Name"" readonly /></td>
            </tr>
            <tr>
                <td class=""grid_lbl"">性别</td>
                <td class=""grid_val""><input type=""text"" class=""easyui-textbox"" id=""Gender"" name=""Gender"" data-options=""width:175"" data-bind=""textboxValue:model.Gender"" readonly /></td>
            </tr>
            <tr>
                <td class=""grid_lbl"">电话</td>
                <td class=""grid_val""><input type=""text"" class=""easyui-textbox"" id=");
            WriteLiteral(@"""Phone"" name=""Phone"" data-options=""width:175"" data-bind=""textboxValue:model.Phone"" readonly /></td>
            </tr>
            <tr>
                <td class=""grid_lbl"">年龄</td>
                <td class=""grid_val""><input type=""text"" class=""easyui-textbox"" id=""Age"" name=""Age"" data-options=""width:175"" data-bind=""textboxValue:model.Age"" readonly /></td>
            </tr>
            <tr>
                <td class=""grid_lbl"">疾病</td>
                <td class=""grid_val""><input type=""text"" class=""easyui-textbox"" id=""Disease"" name=""Disease"" data-options=""width:175"" data-bind=""textboxValue:model.Disease"" readonly /></td>
            </tr>
            <tr>
                <td class=""grid_lbl"">地址</td>
                <td class=""grid_val""><input type=""text"" class=""easyui-textbox"" id=""Address"" name=""Address"" data-options=""width:175"" data-bind=""textboxValue:model.Address"" readonly /></td>
            </tr>
        </table>
    </fieldset>
    <fieldset>
        <legend>护士部分</legend>
        <table cla");
            // From this chunk on, the five nurse-section inputs are the only editable fields in
            // this branch. All of them must be filled before client-side validation allows a save.
            WriteLiteral(@"ss=""grid"">
            <tr>
                <td class=""grid_lbl"">患者转归</td>
                <td class=""grid_val""><input type=""text"" class=""easyui-textbox"" id=""PatientOutcome"" name=""PatientOutcome"" data-options=""required:true,width:175"" data-bind=""textboxValue:model.PatientOutcome"" /></td>
            </tr>
            <tr>
                <td class=""grid_lbl"">收入院区</td>
                <td class=""grid_val""><input type=""text"" class=""easyui-textbox"" id=""IncomePark"" name=""IncomePark"" data-options=""required:true,width:175"" data-bind=""textboxValue:model.IncomePark"" /></td>
            </tr>
            <tr>
                <td class=""grid_lbl"">收入科室</td>
                <td class=""grid_val""><input type=""text"" class=""easyui-textbox"" id=""IncomedePartment"" name=""IncomedePartment"" data-options=""required:true,width:175"" data-bind=""textboxValue:model.IncomedePartment"" /></td>
            </tr>
            <tr>
                <td class=""grid_lbl"">住院号</td>
                <td class=""grid_val""><input type=""tex");
            WriteLiteral(@"t"" class=""easyui-textbox"" id=""HospitalNumber"" name=""HospitalNumber"" data-options=""required:true,width:175"" data-bind=""textboxValue:model.HospitalNumber"" /></td>
            </tr>
            <tr>
                <td class=""grid_lbl"">费用</td>
                <td class=""grid_val""><input type=""text"" class=""easyui-textbox"" id=""Cost"" name=""Cost"" data-options=""required:true,width:175"" data-bind=""textboxValue:model.Cost"" /></td>
            </tr>
        </table>
    </fieldset>
");
            // Ends the nurse branch. Because the chain has no trailing else, an unmatched UserType
            // skips straight past here and ExecuteAsync writes nothing further.
            EndContext();
#line 217 "/Views/DocPhoneRecordItem/Edit.cshtml"
    }

#line default
#line hidden
        }
        #pragma warning restore 1998
        /// <summary>
        /// The framework fills these RazorInject properties after constructing the page and before
        /// calling ExecuteAsync. Their private setters keep page code from replacing them.
        /// ExecuteAsync here uses none of them directly; it relies only on ViewBag, ViewData,
        /// Layout and the write helpers.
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
