/*
 * Builds the page's markup for creating or editing a bank account, reading the state that
 * OnInitializedAsync fills and writing the state that Save sends. While loading is true only a
 * spinner renders; after that a card shows a heading chosen by whether BankAccountId is set, a
 * Radzen template form over bankAccount with five tabs of inputs, and a save button below the
 * form. Each input binds two-way to a member of bankAccount or of one of its four fee groups, so
 * every edit lands in the object Save sends. The form component is captured into the form field
 * during rendering, and Save needs that reference before it can validate.
 */
using System;
using System.Collections.Generic;

using BankCalculator.API.DTOs.BankAccount;
using BankCalculator.Client.Service.Interface;
using BankCalculator.Client.Shared;
using BankCalculator.Shared.DTOs.Bank;
using BankCalculator.Shared.DTOs.BankAccount;

using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.AspNetCore.Components.Web.Virtualization;
using Microsoft.AspNetCore.Components.WebAssembly.Http;
using Microsoft.AspNetCore.Components.WebAssembly.Hosting;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.JSInterop;

using Radzen;
using Radzen.Blazor;

namespace BankCalculator.Client.Pages
{
    public partial class EditBankAccount : ComponentBase
    {
        /// <summary>
        /// Runs on every render: once while OnInitializedAsync is still awaiting its requests, and
        /// again after it finishes or an event changes state. Each number handed to the builder is
        /// a sequence number that Blazor's diff uses to match nodes between renders. It belongs to
        /// its call site, so a new call needs a number not used elsewhere in this method, and
        /// renumbering existing calls makes the diff treat their nodes as new ones.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder __builder)
        {
            // While loading is true, bankAccount may still be null, and the else branch
            // dereferences it at once (bankAccount.Name and the fee groups). The spinner keeps
            // those early renders from touching it. OnInitializedAsync sets loading to false only
            // after every field has been filled.
            if (loading)
            {
                // The spinner has sequence 0 and the card has 1, so when loading turns false the
                // diff removes one node and adds the other instead of trying to update the spinner
                // into a card.
                __builder.OpenComponent<LoadingSpinner>(0);
                __builder.CloseComponent();
            }
            else
            {
                // The card's content is a RenderFragment delegate. It runs when the card renders,
                // so the lambdas below read bankAccount, banks and the other fields at that
                // moment, not when BuildRenderTree itself is called.
                __builder.OpenComponent<RadzenCard>(1);
                __builder.AddAttribute(2, "ChildContent", (RenderFragment)((__builder2) =>
                {
                    {
                        // Same test that OnInitializedAsync and Save use, so the heading, the
                        // loaded data and the HTTP verb always agree. "Editace účtu" is shown when
                        // an existing account is edited.
                        if (BankAccountId.HasValue)
                        {
                            __builder2.OpenComponent<RadzenText>(3);
                            // RuntimeHelpers.TypeCheck only pins the argument's type and returns
                            // the value unchanged. Here it passes DisplayH4 as the heading's text
                            // style, and the same wrapper surrounds every typed attribute below.
                            __builder2.AddAttribute(4, "TextStyle", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::Radzen.Blazor.TextStyle>(Radzen.Blazor.TextStyle.DisplayH4));
                            __builder2.AddAttribute(5, "ChildContent", (RenderFragment)((__builder3) =>
                            {
                                // Static text is added as markup content, so it carries no binding
                                // and never changes between renders.
                                __builder3.AddMarkupContent(6, "Editace účtu");
                            }
                            ));
                            __builder2.CloseComponent();
                        }
                        else
                        {
                            // The create heading uses sequences 7 to 10, apart from 3 to 6 above,
                            // so each branch's heading is a separate node for the diff. "Založení
                            // nového účtu" is its title text.
                            __builder2.OpenComponent<RadzenText>(7);
                            __builder2.AddAttribute(8, "TextStyle", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::Radzen.Blazor.TextStyle>(Radzen.Blazor.TextStyle.DisplayH4));
                            __builder2.AddAttribute(9, "ChildContent", (RenderFragment)((__builder3) =>
                            {
                                __builder3.AddMarkupContent(10, "Založení nového účtu");
                            }
                            ));
                            __builder2.CloseComponent();
                        }

                        // The form is typed to CreateOrUpdateBankAccountDto, the same type as
                        // bankAccount. Its generic argument and the Data value must stay in step,
                        // or the TypeCheck on Data fails to compile.
                        __builder2.OpenComponent<RadzenTemplateForm<CreateOrUpdateBankAccountDto>>(11);
                        // Data gives the form the EditContext that the validators below run in.
                        __builder2.AddAttribute(425, "Data", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<CreateOrUpdateBankAccountDto>(bankAccount));
                        // The form passes its EditContext to this fragment as context. The
                        // fragment does not read it: each input instead identifies its field
                        // through its own ValueExpression, and the validators reach inputs through
                        // their Name.
                        __builder2.AddAttribute(12, "ChildContent", (RenderFragment<EditContext>)((context) => (__builder3) =>
                        {
                            // A local that is declared again each time the fragment runs. Only the
                            // interest rate input uses it, as its Max, where the int 100 is
                            // converted to the decimal? the parameter expects (100m).
                            var maxInterestRate = 100;
                            // The order of the RadzenTabsItem components inside Tabs is the tab
                            // order: general data, account management fees, payment fees, cash
                            // withdrawal fees and other fees.
                            __builder3.OpenComponent<RadzenTabs>(13);
                            // Every tab stays rendered, so the name's validators run whichever tab is open.
                            __builder3.AddAttribute(427, "RenderMode", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Radzen.TabRenderMode>(Radzen.TabRenderMode.Client));
                            // Tabs takes a fragment that only declares tab items. Each item gets
                            // its header through Text and its body through ChildContent.
                            __builder3.AddAttribute(14, "Tabs", (RenderFragment)((__builder4) =>
                            {
                                // First tab: name, bank, account type, interest rate and internet
                                // banking. These are the non-fee members of bankAccount and the
                                // only fields in the form with validators.
                                __builder4.OpenComponent<RadzenTabsItem>(15);
                                __builder4.AddAttribute(16, "Text", "Obecné");
                                __builder4.AddAttribute(17, "ChildContent", (RenderFragment)((__builder5) =>
                                {
                                    // Each row is a "row" div with a label column and an input
                                    // column. The general rows split them as col-md-4/col-md-8
                                    // except the type and rate rows, which use 8/4; the fee rows
                                    // all use 8/4 for their longer labels.
                                    __builder5.OpenElement(18, "div");
                                    __builder5.AddAttribute(19, "class", "row");
                                    __builder5.OpenElement(20, "div");
                                    __builder5.AddAttribute(21, "class", "col-md-4 align-items-center d-flex");
                                    __builder5.OpenComponent<RadzenLabel>(22);
                                    __builder5.AddAttribute(23, "Text", "Název");
                                    __builder5.CloseComponent();
                                    __builder5.CloseElement();
                                    // Whitespace text between the label column and the input
                                    // column. It only affects inline spacing and holds no content,
                                    // but it still takes a sequence number of its own.
                                    __builder5.AddMarkupContent(24, "\r\n                            ");
                                    __builder5.OpenElement(25, "div");
                                    __builder5.AddAttribute(26, "class", "col-md-8");
                                    // The Name "BankAccountName" is the key that both validators
                                    // below give as Component to find this input. Renaming it in
                                    // one place without the others leaves the validators without a
                                    // target.
                                    __builder5.OpenComponent<RadzenTextBox>(27);
                                    __builder5.AddAttribute(28, "style", "width: 100%;");
                                    __builder5.AddAttribute(29, "Name", "BankAccountName");
                                    // Binding pattern repeated for every input. Value supplies the
                                    // current member, ValueChanged runs the lambda that writes the
                                    // new value back into bankAccount, and ValueExpression names
                                    // that member for the EditContext, so validation state is
                                    // tracked per field.
                                    __builder5.AddAttribute(30, "Value", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::System.String>(bankAccount.Name));
                                    // The callback is created with this as receiver, so after each
                                    // write this component renders again and every input shows the
                                    // updated bankAccount. The trailing bankAccount.Name argument
                                    // only fixes the callback's value type.
                                    __builder5.AddAttribute(31, "ValueChanged", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::Microsoft.AspNetCore.Components.EventCallback<global::System.String>>(global::Microsoft.AspNetCore.Components.EventCallback.Factory.Create<global::System.String>(this, global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => bankAccount.Name = __value, bankAccount.Name))));
                                    // The expression is never run for its value. The form reads
                                    // its target, bankAccount and "Name", to build the field
                                    // identifier that validation messages attach to.
                                    __builder5.AddAttribute(32, "ValueExpression", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::System.Linq.Expressions.Expression<global::System.Func<global::System.String>>>(() => bankAccount.Name));
                                    __builder5.CloseComponent();
                                    __builder5.AddMarkupContent(33, "\r\n                                ");
                                    // Fails while the name is empty. Popup shows the message
                                    // "Název účtu je povinný" (name required) as a popup next to
                                    // the input instead of as inline text.
                                    __builder5.OpenComponent<RadzenRequiredValidator>(34);
                                    __builder5.AddAttribute(35, "Text", "Název účtu je povinný");
                                    __builder5.AddAttribute(36, "Component", "BankAccountName");
                                    __builder5.AddAttribute(37, "Popup", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Boolean>(true));
                                    __builder5.CloseComponent();
                                    __builder5.AddMarkupContent(38, "\r\n                                ");
                                    // With Min 1, an empty name of length 0 fails and a one-letter
                                    // name such as "A" passes. It shows the same message as the
                                    // required validator, so either failure looks the same to the
                                    // user.
                                    __builder5.OpenComponent<RadzenLengthValidator>(39);
                                    __builder5.AddAttribute(40, "Text", "Název účtu je povinný");
                                    __builder5.AddAttribute(41, "Min", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Nullable<System.Int32>>(1));
                                    __builder5.AddAttribute(42, "Component", "BankAccountName");
                                    __builder5.AddAttribute(43, "Popup", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Boolean>(true));
                                    __builder5.CloseComponent();
                                    // Closes the input column, then the row. Every OpenElement
                                    // needs exactly one matching CloseElement in reverse order, or
                                    // the markup nests wrongly.
                                    __builder5.CloseElement();
                                    __builder5.CloseElement();
                                    // The double line break separates rows only as whitespace
                                    // text; the visual gap comes from the row classes.
                                    __builder5.AddMarkupContent(44, "\r\n\r\n                        ");
                                    __builder5.OpenElement(45, "div");
                                    __builder5.AddAttribute(46, "class", "row");
                                    __builder5.OpenElement(47, "div");
                                    __builder5.AddAttribute(48, "class", "col-md-4 align-items-center d-flex");
                                    __builder5.OpenComponent<RadzenLabel>(49);
                                    __builder5.AddAttribute(50, "Text", "Banka");
                                    __builder5.CloseComponent();
                                    __builder5.CloseElement();
                                    __builder5.AddMarkupContent(51, "\r\n                            ");
                                    __builder5.OpenElement(52, "div");
                                    __builder5.AddAttribute(53, "class", "col-md-8");
                                    // Typed to int because each option's value is a bank Id and
                                    // BankId is an int member. The Data list is the banks fetched
                                    // in OnInitializedAsync; with an empty list no option appears
                                    // and BankId keeps the value it was given there.
                                    __builder5.OpenComponent<RadzenDropDown<System.Int32>>(54);
                                    __builder5.AddAttribute(55, "Data", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Collections.IEnumerable>(banks));
                                    // ValueProperty and TextProperty are property names the
                                    // dropdown reads on each BankDto. With banks Id 3 "A" and Id 7
                                    // "B", the list shows "A" and "B", and picking "B" stores 7
                                    // into BankId. Renaming those DTO properties needs these
                                    // strings changed too.
                                    __builder5.AddAttribute(56, "ValueProperty", "Id");
                                    __builder5.AddAttribute(57, "TextProperty", "Name");
                                    __builder5.AddAttribute(58, "style", "width: 100%;");
                                    __builder5.AddAttribute(59, "Name", "Bank");
                                    // Value is passed as object, but ValueChanged is typed to int,
                                    // so the lambda assigns the picked Id straight to
                                    // bankAccount.BankId.
                                    __builder5.AddAttribute(60, "Value", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Object>(bankAccount.BankId));
                                    // No validator is attached to the bank, so the form's Validate
                                    // checks only the name and any value the EditContext tracks
                                    // through these bindings.
                                    __builder5.AddAttribute(61, "ValueChanged", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::Microsoft.AspNetCore.Components.EventCallback<System.Int32>>(global::Microsoft.AspNetCore.Components.EventCallback.Factory.Create<System.Int32>(this, global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => bankAccount.BankId = __value, bankAccount.BankId))));
                                    __builder5.AddAttribute(62, "ValueExpression", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::System.Linq.Expressions.Expression<global::System.Func<System.Int32>>>(() => bankAccount.BankId));
                                    __builder5.CloseComponent();
                                    __builder5.CloseElement();
                                    __builder5.CloseElement();
                                    __builder5.AddMarkupContent(63, "\r\n\r\n                        ");
                                    __builder5.OpenElement(64, "div");
                                    __builder5.AddAttribute(65, "class", "row");
                                    __builder5.OpenElement(66, "div");
                                    __builder5.AddAttribute(67, "class", "col-md-8 align-items-center d-flex");
                                    __builder5.OpenComponent<RadzenLabel>(68);
                                    __builder5.AddAttribute(69, "Text", "Typ bankovního účtu");
                                    __builder5.CloseComponent();
                                    __builder5.CloseElement();
                                    __builder5.AddMarkupContent(70, "\r\n                            ");
                                    __builder5.OpenElement(71, "div");
                                    __builder5.AddAttribute(72, "class", "col-md-4");
                                    // No ValueProperty or TextProperty is given, so each string in
                                    // bankAccountTypes is both shown and stored. Picking
                                    // "Studentský" sets AccountType to "Studentský".
                                    __builder5.OpenComponent<RadzenDropDown<System.String>>(73);
                                    // bankAccountTypes holds the two fixed strings set in
                                    // OnInitializedAsync; only those values can be chosen here.
                                    __builder5.AddAttribute(74, "Data", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Collections.IEnumerable>(bankAccountTypes));
                                    __builder5.AddAttribute(75, "style", "width: 100%;");
                                    __builder5.AddAttribute(76, "Name", "BankAccountType");
                                    __builder5.AddAttribute(77, "Value", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Object>(bankAccount.AccountType));
                                    __builder5.AddAttribute(78, "ValueChanged", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::Microsoft.AspNetCore.Components.EventCallback<System.String>>(global::Microsoft.AspNetCore.Components.EventCallback.Factory.Create<System.String>(this, global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => bankAccount.AccountType = __value, bankAccount.AccountType))));
                                    __builder5.AddAttribute(79, "ValueExpression", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::System.Linq.Expressions.Expression<global::System.Func<System.String>>>(() => bankAccount.AccountType));
                                    __builder5.CloseComponent();
                                    __builder5.CloseElement();
                                    __builder5.CloseElement();
                                    __builder5.AddMarkupContent(80, "\r\n\r\n                        ");
                                    __builder5.OpenElement(81, "div");
                                    __builder5.AddAttribute(82, "class", "row my-2");
                                    __builder5.OpenElement(83, "div");
                                    __builder5.AddAttribute(84, "class", "col-md-8 align-items-center d-flex");
                                    __builder5.OpenComponent<RadzenLabel>(85);
                                    __builder5.AddAttribute(86, "Text", "Úroková sazba");
                                    __builder5.CloseComponent();
                                    __builder5.CloseElement();
                                    __builder5.AddMarkupContent(87, "\r\n                            ");
                                    __builder5.OpenElement(88, "div");
                                    __builder5.AddAttribute(89, "class", "col-md-4");
                                    // Holds the interest rate as a plain double, so unlike the fee
                                    // inputs it never holds null. It keeps the up and down
                                    // buttons, which change the value by Step.
                                    __builder5.OpenComponent<RadzenNumeric<System.Double>>(90);
                                    // The backslash escapes the percent sign. In a .NET format
                                    // string an unescaped % multiplies by 100, so 2.5 would show
                                    // as 250.00 %; escaped, 2.5 shows as 02.50 % with the current
                                    // culture's decimal separator.
                                    __builder5.AddAttribute(91, "Format", "00.00 \\%");
                                    // Min 0 and Max 100 (from maxInterestRate) bound the rate, so
                                    // the stored number is a percentage such as 2.5, not a
                                    // fraction such as 0.025.
                                    __builder5.AddAttribute(92, "Min", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Nullable<System.Decimal>>(0m));
                                    __builder5.AddAttribute(93, "Max", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Nullable<System.Decimal>>(maxInterestRate));
                                    // Step is passed as a string; each up or down press changes
                                    // the rate by 0.01, for example 2.50 to 2.51.
                                    __builder5.AddAttribute(94, "Step", "0.01");
                                    __builder5.AddAttribute(95, "style", "width: 100%");
                                    // The value reaches the numeric as a double while Min and Max
                                    // are decimal?; both describe the same 0 to 100 range.
                                    __builder5.AddAttribute(96, "Value", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Double>(bankAccount.InterestRate));
                                    __builder5.AddAttribute(97, "ValueChanged", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::Microsoft.AspNetCore.Components.EventCallback<System.Double>>(global::Microsoft.AspNetCore.Components.EventCallback.Factory.Create<System.Double>(this, global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => bankAccount.InterestRate = __value, bankAccount.InterestRate))));
                                    __builder5.AddAttribute(98, "ValueExpression", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::System.Linq.Expressions.Expression<global::System.Func<System.Double>>>(() => bankAccount.InterestRate));
                                    __builder5.CloseComponent();
                                    __builder5.CloseElement();
                                    __builder5.CloseElement();
                                    __builder5.AddMarkupContent(99, "\r\n\r\n                        ");
                                    __builder5.OpenElement(100, "div");
                                    __builder5.AddAttribute(101, "class", "row my-2");
                                    __builder5.OpenElement(102, "div");
                                    __builder5.AddAttribute(103, "class", "col-md-4 align-items-center d-flex");
                                    // The checkbox binds to HasInternetbanking, which
                                    // OnInitializedAsync sets to true for a new account and copies
                                    // from the loaded detail when editing.
                                    __builder5.OpenComponent<RadzenCheckBox<System.Boolean>>(104);
                                    __builder5.AddAttribute(105, "Name", "InternetBanking");
                                    __builder5.AddAttribute(106, "Value", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Boolean>(bankAccount.HasInternetbanking));
                                    __builder5.AddAttribute(107, "ValueChanged", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::Microsoft.AspNetCore.Components.EventCallback<System.Boolean>>(global::Microsoft.AspNetCore.Components.EventCallback.Factory.Create<System.Boolean>(this, global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => bankAccount.HasInternetbanking = __value, bankAccount.HasInternetbanking))));
                                    __builder5.AddAttribute(108, "ValueExpression", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::System.Linq.Expressions.Expression<global::System.Func<System.Boolean>>>(() => bankAccount.HasInternetbanking));
                                    __builder5.CloseComponent();
                                    __builder5.AddMarkupContent(109, "\r\n                                ");
                                    __builder5.OpenComponent<RadzenLabel>(110);
                                    __builder5.AddAttribute(111, "Text", "Internetové bankovnictví");
                                    // Component matches the checkbox Name "InternetBanking", which
                                    // ties the label to that checkbox; the two strings must change
                                    // together.
                                    __builder5.AddAttribute(112, "Component", "InternetBanking");
                                    // The style string contains a line break and indentation,
                                    // which CSS treats as ordinary whitespace between
                                    // declarations.
                                    __builder5.AddAttribute(113, "Style", "margin-left: 8px;\r\n                                    vertical-align: middle;");
                                    __builder5.CloseComponent();
                                    __builder5.CloseElement();
                                    __builder5.CloseElement();
                                }
                                ));
                                // Ends the first tab. The whitespace after it and each later
                                // item's sequence numbers keep counting upward through the tab
                                // list.
                                __builder4.CloseComponent();
                                __builder4.AddMarkupContent(114, "\r\n\r\n                    ");
                                // Second tab, account management fees: the one-time fee for
                                // opening the account and the monthly fee. Both inputs read
                                // bankAccount.AccountManagementFees directly, so that group must
                                // be non-null whenever this renders.
                                __builder4.OpenComponent<RadzenTabsItem>(115);
                                __builder4.AddAttribute(116, "Text", "Poplatky za vedení účtu");
                                __builder4.AddAttribute(117, "ChildContent", (RenderFragment)((__builder5) =>
                                {
                                    __builder5.OpenElement(118, "div");
                                    __builder5.AddAttribute(119, "class", "row my-2");
                                    __builder5.OpenElement(120, "div");
                                    __builder5.AddAttribute(121, "class", "col-md-8 align-items-center d-flex");
                                    __builder5.OpenComponent<RadzenLabel>(122);
                                    __builder5.AddAttribute(123, "Text", "Jednorázový poplatek za založení účtu");
                                    __builder5.CloseComponent();
                                    __builder5.CloseElement();
                                    __builder5.AddMarkupContent(124, "\r\n                            ");
                                    __builder5.OpenElement(125, "div");
                                    __builder5.AddAttribute(126, "class", "col-md-4");
                                    // double? lets a fee be empty, and a null fee shows an empty
                                    // box. Format "0 Kč" shows whole crowns, so 12.6 appears as
                                    // "13 Kč". ShowUpDown false removes the step buttons, and no
                                    // Min or Max is set on fee inputs.
                                    __builder5.OpenComponent<RadzenNumeric<System.Nullable<System.Double>>>(127);
                                    // The one-time account creation fee lives in
                                    // AccountManagementFees.AccountCreationFee. The ValueChanged
                                    // lambda writes into the nested group, so the group object,
                                    // not bankAccount itself, receives the change.
                                    __builder5.AddAttribute(128, "Format", "0 Kč");
                                    __builder5.AddAttribute(129, "ShowUpDown", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Boolean>(false));
                                    // Nested ValueExpression gives a field identifier on the
                                    // AccountManagementFees object with member AccountCreationFee.
                                    // Validation state for fees is therefore kept per group
                                    // object.
                                    __builder5.AddAttribute(130, "Value", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Nullable<System.Double>>(bankAccount.AccountManagementFees.AccountCreationFee));
                                    __builder5.AddAttribute(131, "ValueChanged", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::Microsoft.AspNetCore.Components.EventCallback<System.Nullable<System.Double>>>(global::Microsoft.AspNetCore.Components.EventCallback.Factory.Create<System.Nullable<System.Double>>(this, global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => bankAccount.AccountManagementFees.AccountCreationFee = __value, bankAccount.AccountManagementFees.AccountCreationFee))));
                                    __builder5.AddAttribute(132, "ValueExpression", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::System.Linq.Expressions.Expression<global::System.Func<System.Nullable<System.Double>>>>(() => bankAccount.AccountManagementFees.AccountCreationFee));
                                    __builder5.CloseComponent();
                                    __builder5.CloseElement();
                                    __builder5.CloseElement();
                                    __builder5.AddMarkupContent(133, "\r\n\r\n                        ");
                                    __builder5.OpenElement(134, "div");
                                    __builder5.AddAttribute(135, "class", "row my-2");
                                    __builder5.OpenElement(136, "div");
                                    __builder5.AddAttribute(137, "class", "col-md-8 align-items-center d-flex");
                                    __builder5.OpenComponent<RadzenLabel>(138);
                                    __builder5.AddAttribute(139, "Text", "Měsíční poplatek za vedení účtu");
                                    __builder5.CloseComponent();
                                    __builder5.CloseElement();
                                    __builder5.AddMarkupContent(140, "\r\n                            ");
                                    __builder5.OpenElement(141, "div");
                                    __builder5.AddAttribute(142, "class", "col-md-4");
                                    // Monthly management fee, bound to
                                    // AccountManagementFees.AccountManagementFee with the same
                                    // whole-crown format as the creation fee.
                                    __builder5.OpenComponent<RadzenNumeric<System.Nullable<System.Double>>>(143);
                                    __builder5.AddAttribute(144, "Format", "0 Kč");
                                    __builder5.AddAttribute(145, "ShowUpDown", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Boolean>(false));
                                    __builder5.AddAttribute(146, "Value", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Nullable<System.Double>>(bankAccount.AccountManagementFees.AccountManagementFee));
                                    __builder5.AddAttribute(147, "ValueChanged", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::Microsoft.AspNetCore.Components.EventCallback<System.Nullable<System.Double>>>(global::Microsoft.AspNetCore.Components.EventCallback.Factory.Create<System.Nullable<System.Double>>(this, global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => bankAccount.AccountManagementFees.AccountManagementFee = __value, bankAccount.AccountManagementFees.AccountManagementFee))));
                                    __builder5.AddAttribute(148, "ValueExpression", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::System.Linq.Expressions.Expression<global::System.Func<System.Nullable<System.Double>>>>(() => bankAccount.AccountManagementFees.AccountManagementFee));
                                    __builder5.CloseComponent();
                                    __builder5.CloseElement();
                                    __builder5.CloseElement();
                                }
                                ));
                                __builder4.CloseComponent();
                                __builder4.AddMarkupContent(149, "\r\n\r\n                    ");
                                // Third tab, payment fees: an outgoing payment made over the
                                // internet or at a branch, and setting up or running a standing
                                // order, each over the internet or at a branch. All six bind to
                                // members of bankAccount.AccountPaymentFees.
                                __builder4.OpenComponent<RadzenTabsItem>(150);
                                __builder4.AddAttribute(151, "Text", "Poplatky za platby");
                                __builder4.AddAttribute(152, "ChildContent", (RenderFragment)((__builder5) =>
                                {
                                    __builder5.OpenElement(153, "div");
                                    __builder5.AddAttribute(154, "class", "row my-2");
                                    __builder5.OpenElement(155, "div");
                                    __builder5.AddAttribute(156, "class", "col-md-8 align-items-center d-flex");
                                    __builder5.OpenComponent<RadzenLabel>(157);
                                    __builder5.AddAttribute(158, "Text", "Poplatek za odchozí platbu přes internet");
                                    __builder5.CloseComponent();
                                    __builder5.CloseElement();
                                    __builder5.AddMarkupContent(159, "\r\n                            ");
                                    __builder5.OpenElement(160, "div");
                                    __builder5.AddAttribute(161, "class", "col-md-4");
                                    // Outgoing payment over the internet, bound to
                                    // AccountPaymentFees.OutgoingPaymentInternetFee.
                                    __builder5.OpenComponent<RadzenNumeric<System.Nullable<System.Double>>>(162);
                                    __builder5.AddAttribute(163, "Format", "0 Kč");
                                    __builder5.AddAttribute(164, "ShowUpDown", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Boolean>(false));
                                    __builder5.AddAttribute(165, "Value", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Nullable<System.Double>>(bankAccount.AccountPaymentFees.OutgoingPaymentInternetFee));
                                    __builder5.AddAttribute(166, "ValueChanged", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::Microsoft.AspNetCore.Components.EventCallback<System.Nullable<System.Double>>>(global::Microsoft.AspNetCore.Components.EventCallback.Factory.Create<System.Nullable<System.Double>>(this, global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => bankAccount.AccountPaymentFees.OutgoingPaymentInternetFee = __value, bankAccount.AccountPaymentFees.OutgoingPaymentInternetFee))));
                                    __builder5.AddAttribute(167, "ValueExpression", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::System.Linq.Expressions.Expression<global::System.Func<System.Nullable<System.Double>>>>(() => bankAccount.AccountPaymentFees.OutgoingPaymentInternetFee));
                                    __builder5.CloseComponent();
                                    __builder5.CloseElement();
                                    __builder5.CloseElement();
                                    __builder5.AddMarkupContent(168, "\r\n\r\n                        ");
                                    __builder5.OpenElement(169, "div");
                                    __builder5.AddAttribute(170, "class", "row my-2");
                                    __builder5.OpenElement(171, "div");
                                    __builder5.AddAttribute(172, "class", "col-md-8 align-items-center d-flex");
                                    __builder5.OpenComponent<RadzenLabel>(173);
                                    __builder5.AddAttribute(174, "Text", "Poplatek za odchozí platbu z pobočky banky");
                                    __builder5.CloseComponent();
                                    __builder5.CloseElement();
                                    __builder5.AddMarkupContent(175, "\r\n                            ");
                                    __builder5.OpenElement(176, "div");
                                    __builder5.AddAttribute(177, "class", "col-md-4");
                                    // Outgoing payment made at a bank branch, bound to
                                    // AccountPaymentFees.OutgoingPaymentOfficeFee. The label text
                                    // and the bound member must be kept matched by hand, since
                                    // nothing links them.
                                    __builder5.OpenComponent<RadzenNumeric<System.Nullable<System.Double>>>(178);
                                    __builder5.AddAttribute(179, "Format", "0 Kč");
                                    __builder5.AddAttribute(180, "ShowUpDown", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Boolean>(false));
                                    __builder5.AddAttribute(181, "Value", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Nullable<System.Double>>(bankAccount.AccountPaymentFees.OutgoingPaymentOfficeFee));
                                    __builder5.AddAttribute(182, "ValueChanged", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::Microsoft.AspNetCore.Components.EventCallback<System.Nullable<System.Double>>>(global::Microsoft.AspNetCore.Components.EventCallback.Factory.Create<System.Nullable<System.Double>>(this, global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => bankAccount.AccountPaymentFees.OutgoingPaymentOfficeFee = __value, bankAccount.AccountPaymentFees.OutgoingPaymentOfficeFee))));
                                    __builder5.AddAttribute(183, "ValueExpression", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::System.Linq.Expressions.Expression<global::System.Func<System.Nullable<System.Double>>>>(() => bankAccount.AccountPaymentFees.OutgoingPaymentOfficeFee));
                                    __builder5.CloseComponent();
                                    __builder5.CloseElement();
                                    __builder5.CloseElement();
                                    __builder5.AddMarkupContent(184, "\r\n\r\n                        ");
                                    __builder5.OpenElement(185, "div");
                                    __builder5.AddAttribute(186, "class", "row my-2");
                                    __builder5.OpenElement(187, "div");
                                    __builder5.AddAttribute(188, "class", "col-md-8 align-items-center d-flex");
                                    __builder5.OpenComponent<RadzenLabel>(189);
                                    __builder5.AddAttribute(190, "Text", "Poplatek za zřízení trvalého příkazu přes internet");
                                    __builder5.CloseComponent();
                                    __builder5.CloseElement();
                                    __builder5.AddMarkupContent(191, "\r\n                            ");
                                    __builder5.OpenElement(192, "div");
                                    __builder5.AddAttribute(193, "class", "col-md-4");
                                    // Setting up a standing order over the internet, bound to
                                    // AccountPaymentFees.EstablishmentOfStandingOrderInternetFee.
                                    // The rows mix set-up and execution fees, so the member names,
                                    // not the row order, say which is which.
                                    __builder5.OpenComponent<RadzenNumeric<System.Nullable<System.Double>>>(194);
                                    __builder5.AddAttribute(195, "Format", "0 Kč");
                                    __builder5.AddAttribute(196, "ShowUpDown", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Boolean>(false));
                                    __builder5.AddAttribute(197, "Value", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Nullable<System.Double>>(bankAccount.AccountPaymentFees.EstablishmentOfStandingOrderInternetFee));
                                    __builder5.AddAttribute(198, "ValueChanged", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::Microsoft.AspNetCore.Components.EventCallback<System.Nullable<System.Double>>>(global::Microsoft.AspNetCore.Components.EventCallback.Factory.Create<System.Nullable<System.Double>>(this, global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => bankAccount.AccountPaymentFees.EstablishmentOfStandingOrderInternetFee = __value, bankAccount.AccountPaymentFees.EstablishmentOfStandingOrderInternetFee))));
                                    __builder5.AddAttribute(199, "ValueExpression", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::System.Linq.Expressions.Expression<global::System.Func<System.Nullable<System.Double>>>>(() => bankAccount.AccountPaymentFees.EstablishmentOfStandingOrderInternetFee));
                                    __builder5.CloseComponent();
                                    __builder5.CloseElement();
                                    __builder5.CloseElement();
                                    __builder5.AddMarkupContent(200, "\r\n\r\n                        ");
                                    __builder5.OpenElement(201, "div");
                                    __builder5.AddAttribute(202, "class", "row my-2");
                                    __builder5.OpenElement(203, "div");
                                    __builder5.AddAttribute(204, "class", "col-md-8 align-items-center d-flex");
                                    __builder5.OpenComponent<RadzenLabel>(205);
                                    __builder5.AddAttribute(206, "Text", "Poplatek za provedení trvalé platby přes internet");
                                    __builder5.CloseComponent();
                                    __builder5.CloseElement();
                                    __builder5.AddMarkupContent(207, "\r\n                            ");
                                    __builder5.OpenElement(208, "div");
                                    __builder5.AddAttribute(209, "class", "col-md-4");
                                    // Running a standing payment over the internet, bound to
                                    // AccountPaymentFees.ExecutionOfStandingOrderInternetFee.
                                    __builder5.OpenComponent<RadzenNumeric<System.Nullable<System.Double>>>(210);
                                    __builder5.AddAttribute(211, "Format", "0 Kč");
                                    __builder5.AddAttribute(212, "ShowUpDown", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Boolean>(false));
                                    __builder5.AddAttribute(213, "Value", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Nullable<System.Double>>(bankAccount.AccountPaymentFees.ExecutionOfStandingOrderInternetFee));
                                    __builder5.AddAttribute(214, "ValueChanged", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::Microsoft.AspNetCore.Components.EventCallback<System.Nullable<System.Double>>>(global::Microsoft.AspNetCore.Components.EventCallback.Factory.Create<System.Nullable<System.Double>>(this, global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => bankAccount.AccountPaymentFees.ExecutionOfStandingOrderInternetFee = __value, bankAccount.AccountPaymentFees.ExecutionOfStandingOrderInternetFee))));
                                    __builder5.AddAttribute(215, "ValueExpression", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::System.Linq.Expressions.Expression<global::System.Func<System.Nullable<System.Double>>>>(() => bankAccount.AccountPaymentFees.ExecutionOfStandingOrderInternetFee));
                                    __builder5.CloseComponent();
                                    __builder5.CloseElement();
                                    __builder5.CloseElement();
                                    __builder5.AddMarkupContent(216, "\r\n\r\n                        ");
                                    __builder5.OpenElement(217, "div");
                                    __builder5.AddAttribute(218, "class", "row my-2");
                                    __builder5.OpenElement(219, "div");
                                    __builder5.AddAttribute(220, "class", "col-md-8 align-items-center d-flex");
                                    __builder5.OpenComponent<RadzenLabel>(221);
                                    __builder5.AddAttribute(222, "Text", "Poplatek za zřízení trvalého příkazu na pobočce banky");
                                    __builder5.CloseComponent();
                                    __builder5.CloseElement();
                                    __builder5.AddMarkupContent(223, "\r\n                            ");
                                    __builder5.OpenElement(224, "div");
                                    __builder5.AddAttribute(225, "class", "col-md-4");
                                    // Setting up a standing order at a branch, bound to
                                    // AccountPaymentFees.EstablishmentOfStandingOrderOfficeFee.
                                    __builder5.OpenComponent<RadzenNumeric<System.Nullable<System.Double>>>(226);
                                    __builder5.AddAttribute(227, "Format", "0 Kč");
                                    __builder5.AddAttribute(228, "ShowUpDown", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Boolean>(false));
                                    __builder5.AddAttribute(229, "Value", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Nullable<System.Double>>(bankAccount.AccountPaymentFees.EstablishmentOfStandingOrderOfficeFee));
                                    __builder5.AddAttribute(230, "ValueChanged", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::Microsoft.AspNetCore.Components.EventCallback<System.Nullable<System.Double>>>(global::Microsoft.AspNetCore.Components.EventCallback.Factory.Create<System.Nullable<System.Double>>(this, global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => bankAccount.AccountPaymentFees.EstablishmentOfStandingOrderOfficeFee = __value, bankAccount.AccountPaymentFees.EstablishmentOfStandingOrderOfficeFee))));
                                    __builder5.AddAttribute(231, "ValueExpression", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::System.Linq.Expressions.Expression<global::System.Func<System.Nullable<System.Double>>>>(() => bankAccount.AccountPaymentFees.EstablishmentOfStandingOrderOfficeFee));
                                    __builder5.CloseComponent();
                                    __builder5.CloseElement();
                                    __builder5.CloseElement();
                                    __builder5.AddMarkupContent(232, "\r\n\r\n                        ");
                                    __builder5.OpenElement(233, "div");
                                    __builder5.AddAttribute(234, "class", "row my-2");
                                    __builder5.OpenElement(235, "div");
                                    __builder5.AddAttribute(236, "class", "col-md-8 align-items-center d-flex");
                                    __builder5.OpenComponent<RadzenLabel>(237);
                                    __builder5.AddAttribute(238, "Text", "Poplatek za provedení trvalé platby na pobočce banky");
                                    __builder5.CloseComponent();
                                    __builder5.CloseElement();
                                    __builder5.AddMarkupContent(239, "\r\n                            ");
                                    __builder5.OpenElement(240, "div");
                                    __builder5.AddAttribute(241, "class", "col-md-4");
                                    // Running a standing payment at a branch, bound to
                                    // AccountPaymentFees.ExecutionOfStandingOrderOfficeFee; the
                                    // last row of the payment tab.
                                    __builder5.OpenComponent<RadzenNumeric<System.Nullable<System.Double>>>(242);
                                    __builder5.AddAttribute(243, "Format", "0 Kč");
                                    __builder5.AddAttribute(244, "ShowUpDown", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Boolean>(false));
                                    __builder5.AddAttribute(245, "Value", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Nullable<System.Double>>(bankAccount.AccountPaymentFees.ExecutionOfStandingOrderOfficeFee));
                                    __builder5.AddAttribute(246, "ValueChanged", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::Microsoft.AspNetCore.Components.EventCallback<System.Nullable<System.Double>>>(global::Microsoft.AspNetCore.Components.EventCallback.Factory.Create<System.Nullable<System.Double>>(this, global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => bankAccount.AccountPaymentFees.ExecutionOfStandingOrderOfficeFee = __value, bankAccount.AccountPaymentFees.ExecutionOfStandingOrderOfficeFee))));
                                    __builder5.AddAttribute(247, "ValueExpression", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::System.Linq.Expressions.Expression<global::System.Func<System.Nullable<System.Double>>>>(() => bankAccount.AccountPaymentFees.ExecutionOfStandingOrderOfficeFee));
                                    __builder5.CloseComponent();
                                    __builder5.CloseElement();
                                    __builder5.CloseElement();
                                }
                                ));
                                __builder4.CloseComponent();
                                __builder4.AddMarkupContent(248, "\r\n\r\n                    ");
                                // Fourth tab, cash withdrawal fees: the bank's own ATM, another
                                // bank's ATM, each at home or abroad, and withdrawal at a branch.
                                // All five bind to members of bankAccount.AccountWithdrawalFees,
                                // which must be non-null.
                                __builder4.OpenComponent<RadzenTabsItem>(249);
                                __builder4.AddAttribute(250, "Text", "Poplatky za výběry hotovosti");
                                __builder4.AddAttribute(251, "ChildContent", (RenderFragment)((__builder5) =>
                                {
                                    __builder5.OpenElement(252, "div");
                                    __builder5.AddAttribute(253, "class", "row my-2");
                                    __builder5.OpenElement(254, "div");
                                    __builder5.AddAttribute(255, "class", "col-md-8 align-items-center d-flex");
                                    __builder5.OpenComponent<RadzenLabel>(256);
                                    __builder5.AddAttribute(257, "Text", "Poplatek za výběr z bankomatu");
                                    __builder5.CloseComponent();
                                    __builder5.CloseElement();
                                    __builder5.AddMarkupContent(258, "\r\n                            ");
                                    __builder5.OpenElement(259, "div");
                                    __builder5.AddAttribute(260, "class", "col-md-4");
                                    // Withdrawal from the bank's own ATM, bound to
                                    // AccountWithdrawalFees.AtmWithdrawalFee.
                                    __builder5.OpenComponent<RadzenNumeric<System.Nullable<System.Double>>>(261);
                                    __builder5.AddAttribute(262, "Format", "0 Kč");
                                    __builder5.AddAttribute(263, "ShowUpDown", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Boolean>(false));
                                    __builder5.AddAttribute(264, "Value", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Nullable<System.Double>>(bankAccount.AccountWithdrawalFees.AtmWithdrawalFee));
                                    __builder5.AddAttribute(265, "ValueChanged", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::Microsoft.AspNetCore.Components.EventCallback<System.Nullable<System.Double>>>(global::Microsoft.AspNetCore.Components.EventCallback.Factory.Create<System.Nullable<System.Double>>(this, global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => bankAccount.AccountWithdrawalFees.AtmWithdrawalFee = __value, bankAccount.AccountWithdrawalFees.AtmWithdrawalFee))));
                                    __builder5.AddAttribute(266, "ValueExpression", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::System.Linq.Expressions.Expression<global::System.Func<System.Nullable<System.Double>>>>(() => bankAccount.AccountWithdrawalFees.AtmWithdrawalFee));
                                    __builder5.CloseComponent();
                                    __builder5.CloseElement();
                                    __builder5.CloseElement();
                                    __builder5.AddMarkupContent(267, "\r\n\r\n                        ");
                                    __builder5.OpenElement(268, "div");
                                    __builder5.AddAttribute(269, "class", "row my-2");
                                    __builder5.OpenElement(270, "div");
                                    __builder5.AddAttribute(271, "class", "col-md-8 align-items-center d-flex");
                                    __builder5.OpenComponent<RadzenLabel>(272);
                                    __builder5.AddAttribute(273, "Text", "Poplatek za výběr z bankomatu cizí banky");
                                    __builder5.CloseComponent();
                                    __builder5.CloseElement();
                                    __builder5.AddMarkupContent(274, "\r\n                            ");
                                    __builder5.OpenElement(275, "div");
                                    __builder5.AddAttribute(276, "class", "col-md-4");
                                    // Withdrawal from another bank's ATM, bound to
                                    // AccountWithdrawalFees.WithdrawalFromOtherBanksAtmFee.
                                    __builder5.OpenComponent<RadzenNumeric<System.Nullable<System.Double>>>(277);
                                    __builder5.AddAttribute(278, "Format", "0 Kč");
                                    __builder5.AddAttribute(279, "ShowUpDown", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Boolean>(false));
                                    __builder5.AddAttribute(280, "Value", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Nullable<System.Double>>(bankAccount.AccountWithdrawalFees.WithdrawalFromOtherBanksAtmFee));
                                    __builder5.AddAttribute(281, "ValueChanged", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::Microsoft.AspNetCore.Components.EventCallback<System.Nullable<System.Double>>>(global::Microsoft.AspNetCore.Components.EventCallback.Factory.Create<System.Nullable<System.Double>>(this, global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => bankAccount.AccountWithdrawalFees.WithdrawalFromOtherBanksAtmFee = __value, bankAccount.AccountWithdrawalFees.WithdrawalFromOtherBanksAtmFee))));
                                    __builder5.AddAttribute(282, "ValueExpression", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::System.Linq.Expressions.Expression<global::System.Func<System.Nullable<System.Double>>>>(() => bankAccount.AccountWithdrawalFees.WithdrawalFromOtherBanksAtmFee));
                                    __builder5.CloseComponent();
                                    __builder5.CloseElement();
                                    __builder5.CloseElement();
                                    __builder5.AddMarkupContent(283, "\r\n\r\n                        ");
                                    __builder5.OpenElement(284, "div");
                                    __builder5.AddAttribute(285, "class", "row my-2");
                                    __builder5.OpenElement(286, "div");
                                    __builder5.AddAttribute(287, "class", "col-md-8 align-items-center d-flex");
                                    __builder5.OpenComponent<RadzenLabel>(288);
                                    __builder5.AddAttribute(289, "Text", "Poplatek za výběr z bankomatu v zahraničí");
                                    __builder5.CloseComponent();
                                    __builder5.CloseElement();
                                    __builder5.AddMarkupContent(290, "\r\n                            ");
                                    __builder5.OpenElement(291, "div");
                                    __builder5.AddAttribute(292, "class", "col-md-4");
                                    // Withdrawal from an ATM abroad, bound to
                                    // AccountWithdrawalFees.AtmWithdrawalAbroadFee.
                                    __builder5.OpenComponent<RadzenNumeric<System.Nullable<System.Double>>>(293);
                                    __builder5.AddAttribute(294, "Format", "0 Kč");
                                    __builder5.AddAttribute(295, "ShowUpDown", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Boolean>(false));
                                    __builder5.AddAttribute(296, "Value", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Nullable<System.Double>>(bankAccount.AccountWithdrawalFees.AtmWithdrawalAbroadFee));
                                    __builder5.AddAttribute(297, "ValueChanged", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::Microsoft.AspNetCore.Components.EventCallback<System.Nullable<System.Double>>>(global::Microsoft.AspNetCore.Components.EventCallback.Factory.Create<System.Nullable<System.Double>>(this, global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => bankAccount.AccountWithdrawalFees.AtmWithdrawalAbroadFee = __value, bankAccount.AccountWithdrawalFees.AtmWithdrawalAbroadFee))));
                                    __builder5.AddAttribute(298, "ValueExpression", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::System.Linq.Expressions.Expression<global::System.Func<System.Nullable<System.Double>>>>(() => bankAccount.AccountWithdrawalFees.AtmWithdrawalAbroadFee));
                                    __builder5.CloseComponent();
                                    __builder5.CloseElement();
                                    __builder5.CloseElement();
                                    __builder5.AddMarkupContent(299, "\r\n\r\n                        ");
                                    __builder5.OpenElement(300, "div");
                                    __builder5.AddAttribute(301, "class", "row my-2");
                                    __builder5.OpenElement(302, "div");
                                    __builder5.AddAttribute(303, "class", "col-md-8 align-items-center d-flex");
                                    __builder5.OpenComponent<RadzenLabel>(304);
                                    __builder5.AddAttribute(305, "Text", "Poplatek za výběr z bankomatu cizí banky v zahraničí");
                                    __builder5.CloseComponent();
                                    __builder5.CloseElement();
                                    __builder5.AddMarkupContent(306, "\r\n                            ");
                                    __builder5.OpenElement(307, "div");
                                    __builder5.AddAttribute(308, "class", "col-md-4");
                                    // Withdrawal from another bank's ATM abroad, bound to
                                    // AccountWithdrawalFees.WithdrawalFromOtherBanksAtmAbroadFee.
                                    __builder5.OpenComponent<RadzenNumeric<System.Nullable<System.Double>>>(309);
                                    __builder5.AddAttribute(310, "Format", "0 Kč");
                                    __builder5.AddAttribute(311, "ShowUpDown", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Boolean>(false));
                                    __builder5.AddAttribute(312, "Value", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Nullable<System.Double>>(bankAccount.AccountWithdrawalFees.WithdrawalFromOtherBanksAtmAbroadFee));
                                    __builder5.AddAttribute(313, "ValueChanged", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::Microsoft.AspNetCore.Components.EventCallback<System.Nullable<System.Double>>>(global::Microsoft.AspNetCore.Components.EventCallback.Factory.Create<System.Nullable<System.Double>>(this, global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => bankAccount.AccountWithdrawalFees.WithdrawalFromOtherBanksAtmAbroadFee = __value, bankAccount.AccountWithdrawalFees.WithdrawalFromOtherBanksAtmAbroadFee))));
                                    __builder5.AddAttribute(314, "ValueExpression", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::System.Linq.Expressions.Expression<global::System.Func<System.Nullable<System.Double>>>>(() => bankAccount.AccountWithdrawalFees.WithdrawalFromOtherBanksAtmAbroadFee));
                                    __builder5.CloseComponent();
                                    __builder5.CloseElement();
                                    __builder5.CloseElement();
                                    __builder5.AddMarkupContent(315, "\r\n\r\n                        ");
                                    __builder5.OpenElement(316, "div");
                                    __builder5.AddAttribute(317, "class", "row my-2");
                                    __builder5.OpenElement(318, "div");
                                    __builder5.AddAttribute(319, "class", "col-md-8 align-items-center d-flex");
                                    __builder5.OpenComponent<RadzenLabel>(320);
                                    __builder5.AddAttribute(321, "Text", "Poplatek za výběr na pobočce banky");
                                    __builder5.CloseComponent();
                                    __builder5.CloseElement();
                                    __builder5.AddMarkupContent(322, "\r\n                            ");
                                    __builder5.OpenElement(323, "div");
                                    __builder5.AddAttribute(324, "class", "col-md-4");
                                    // Withdrawal at a bank branch, bound to
                                    // AccountWithdrawalFees.OfficeWithdrawalFee; the last
                                    // withdrawal row.
                                    __builder5.OpenComponent<RadzenNumeric<System.Nullable<System.Double>>>(325);
                                    __builder5.AddAttribute(326, "Format", "0 Kč");
                                    __builder5.AddAttribute(327, "ShowUpDown", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Boolean>(false));
                                    __builder5.AddAttribute(328, "Value", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Nullable<System.Double>>(bankAccount.AccountWithdrawalFees.OfficeWithdrawalFee));
                                    __builder5.AddAttribute(329, "ValueChanged", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::Microsoft.AspNetCore.Components.EventCallback<System.Nullable<System.Double>>>(global::Microsoft.AspNetCore.Components.EventCallback.Factory.Create<System.Nullable<System.Double>>(this, global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => bankAccount.AccountWithdrawalFees.OfficeWithdrawalFee = __value, bankAccount.AccountWithdrawalFees.OfficeWithdrawalFee))));
                                    __builder5.AddAttribute(330, "ValueExpression", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::System.Linq.Expressions.Expression<global::System.Func<System.Nullable<System.Double>>>>(() => bankAccount.AccountWithdrawalFees.OfficeWithdrawalFee));
                                    __builder5.CloseComponent();
                                    __builder5.CloseElement();
                                    __builder5.CloseElement();
                                }
                                ));
                                __builder4.CloseComponent();
                                __builder4.AddMarkupContent(331, "\r\n\r\n                    ");
                                // Fifth tab, other fees: ATM balance inquiries at the bank's own
                                // and at other banks' ATMs, electronic and postal statements, and
                                // informative SMS. All bind to members of
                                // bankAccount.AccountInfoFees.
                                __builder4.OpenComponent<RadzenTabsItem>(332);
                                __builder4.AddAttribute(333, "Text", "Ostatní poplatky");
                                __builder4.AddAttribute(334, "ChildContent", (RenderFragment)((__builder5) =>
                                {
                                    __builder5.OpenElement(335, "div");
                                    __builder5.AddAttribute(336, "class", "row my-2");
                                    __builder5.OpenElement(337, "div");
                                    __builder5.AddAttribute(338, "class", "col-md-8 align-items-center d-flex");
                                    __builder5.OpenComponent<RadzenLabel>(339);
                                    __builder5.AddAttribute(340, "Text", "Poplatek za dotaz na zůstatek na účtu z bankomatu");
                                    __builder5.CloseComponent();
                                    __builder5.CloseElement();
                                    __builder5.AddMarkupContent(341, "\r\n                            ");
                                    __builder5.OpenElement(342, "div");
                                    __builder5.AddAttribute(343, "class", "col-md-4");
                                    // Balance inquiry at the bank's own ATM, bound to
                                    // AccountInfoFees.AtmBalanceInquiryFee.
                                    __builder5.OpenComponent<RadzenNumeric<System.Nullable<System.Double>>>(344);
                                    __builder5.AddAttribute(345, "Format", "0 Kč");
                                    __builder5.AddAttribute(346, "ShowUpDown", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Boolean>(false));
                                    __builder5.AddAttribute(347, "Value", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Nullable<System.Double>>(bankAccount.AccountInfoFees.AtmBalanceInquiryFee));
                                    __builder5.AddAttribute(348, "ValueChanged", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::Microsoft.AspNetCore.Components.EventCallback<System.Nullable<System.Double>>>(global::Microsoft.AspNetCore.Components.EventCallback.Factory.Create<System.Nullable<System.Double>>(this, global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => bankAccount.AccountInfoFees.AtmBalanceInquiryFee = __value, bankAccount.AccountInfoFees.AtmBalanceInquiryFee))));
                                    __builder5.AddAttribute(349, "ValueExpression", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::System.Linq.Expressions.Expression<global::System.Func<System.Nullable<System.Double>>>>(() => bankAccount.AccountInfoFees.AtmBalanceInquiryFee));
                                    __builder5.CloseComponent();
                                    __builder5.CloseElement();
                                    __builder5.CloseElement();
                                    __builder5.AddMarkupContent(350, "\r\n\r\n                        ");
                                    __builder5.OpenElement(351, "div");
                                    __builder5.AddAttribute(352, "class", "row my-2");
                                    __builder5.OpenElement(353, "div");
                                    __builder5.AddAttribute(354, "class", "col-md-8 align-items-center d-flex");
                                    __builder5.OpenComponent<RadzenLabel>(355);
                                    __builder5.AddAttribute(356, "Text", "Poplatek za dotaz na zůstatek na účtu z bankomatu cizí banky");
                                    __builder5.CloseComponent();
                                    __builder5.CloseElement();
                                    __builder5.AddMarkupContent(357, "\r\n                            ");
                                    __builder5.OpenElement(358, "div");
                                    __builder5.AddAttribute(359, "class", "col-md-4");
                                    // Balance inquiry at another bank's ATM, bound to
                                    // AccountInfoFees.OtherBanksAtmBalanceInquiryFee.
                                    __builder5.OpenComponent<RadzenNumeric<System.Nullable<System.Double>>>(360);
                                    __builder5.AddAttribute(361, "Format", "0 Kč");
                                    __builder5.AddAttribute(362, "ShowUpDown", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Boolean>(false));
                                    __builder5.AddAttribute(363, "Value", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Nullable<System.Double>>(bankAccount.AccountInfoFees.OtherBanksAtmBalanceInquiryFee));
                                    __builder5.AddAttribute(364, "ValueChanged", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::Microsoft.AspNetCore.Components.EventCallback<System.Nullable<System.Double>>>(global::Microsoft.AspNetCore.Components.EventCallback.Factory.Create<System.Nullable<System.Double>>(this, global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => bankAccount.AccountInfoFees.OtherBanksAtmBalanceInquiryFee = __value, bankAccount.AccountInfoFees.OtherBanksAtmBalanceInquiryFee))));
                                    __builder5.AddAttribute(365, "ValueExpression", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::System.Linq.Expressions.Expression<global::System.Func<System.Nullable<System.Double>>>>(() => bankAccount.AccountInfoFees.OtherBanksAtmBalanceInquiryFee));
                                    __builder5.CloseComponent();
                                    __builder5.CloseElement();
                                    __builder5.CloseElement();
                                    __builder5.AddMarkupContent(366, "\r\n\r\n                        ");
                                    __builder5.OpenElement(367, "div");
                                    __builder5.AddAttribute(368, "class", "row my-2");
                                    __builder5.OpenElement(369, "div");
                                    __builder5.AddAttribute(370, "class", "col-md-8 align-items-center d-flex");
                                    __builder5.OpenComponent<RadzenLabel>(371);
                                    __builder5.AddAttribute(372, "Text", "Poplatek za zaslání výpisu elektronicky");
                                    __builder5.CloseComponent();
                                    __builder5.CloseElement();
                                    __builder5.AddMarkupContent(373, "\r\n                            ");
                                    __builder5.OpenElement(374, "div");
                                    __builder5.AddAttribute(375, "class", "col-md-4");
                                    // Statement sent electronically, bound to
                                    // AccountInfoFees.ElectronicalAccountStatementFee.
                                    __builder5.OpenComponent<RadzenNumeric<System.Nullable<System.Double>>>(376);
                                    __builder5.AddAttribute(377, "Format", "0 Kč");
                                    __builder5.AddAttribute(378, "ShowUpDown", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Boolean>(false));
                                    __builder5.AddAttribute(379, "Value", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Nullable<System.Double>>(bankAccount.AccountInfoFees.ElectronicalAccountStatementFee));
                                    __builder5.AddAttribute(380, "ValueChanged", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::Microsoft.AspNetCore.Components.EventCallback<System.Nullable<System.Double>>>(global::Microsoft.AspNetCore.Components.EventCallback.Factory.Create<System.Nullable<System.Double>>(this, global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => bankAccount.AccountInfoFees.ElectronicalAccountStatementFee = __value, bankAccount.AccountInfoFees.ElectronicalAccountStatementFee))));
                                    __builder5.AddAttribute(381, "ValueExpression", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::System.Linq.Expressions.Expression<global::System.Func<System.Nullable<System.Double>>>>(() => bankAccount.AccountInfoFees.ElectronicalAccountStatementFee));
                                    __builder5.CloseComponent();
                                    __builder5.CloseElement();
                                    __builder5.CloseElement();
                                    __builder5.AddMarkupContent(382, "\r\n\r\n                        ");
                                    __builder5.OpenElement(383, "div");
                                    __builder5.AddAttribute(384, "class", "row my-2");
                                    __builder5.OpenElement(385, "div");
                                    __builder5.AddAttribute(386, "class", "col-md-8 align-items-center d-flex");
                                    __builder5.OpenComponent<RadzenLabel>(387);
                                    __builder5.AddAttribute(388, "Text", "Poplatek za zaslání výpisu poštou");
                                    __builder5.CloseComponent();
                                    __builder5.CloseElement();
                                    __builder5.AddMarkupContent(389, "\r\n                            ");
                                    __builder5.OpenElement(390, "div");
                                    __builder5.AddAttribute(391, "class", "col-md-4");
                                    // Statement sent by post, bound to
                                    // AccountInfoFees.PostAccountStatementFee.
                                    __builder5.OpenComponent<RadzenNumeric<System.Nullable<System.Double>>>(392);
                                    __builder5.AddAttribute(393, "Format", "0 Kč");
                                    __builder5.AddAttribute(394, "ShowUpDown", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Boolean>(false));
                                    __builder5.AddAttribute(395, "Value", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Nullable<System.Double>>(bankAccount.AccountInfoFees.PostAccountStatementFee));
                                    __builder5.AddAttribute(396, "ValueChanged", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::Microsoft.AspNetCore.Components.EventCallback<System.Nullable<System.Double>>>(global::Microsoft.AspNetCore.Components.EventCallback.Factory.Create<System.Nullable<System.Double>>(this, global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => bankAccount.AccountInfoFees.PostAccountStatementFee = __value, bankAccount.AccountInfoFees.PostAccountStatementFee))));
                                    __builder5.AddAttribute(397, "ValueExpression", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::System.Linq.Expressions.Expression<global::System.Func<System.Nullable<System.Double>>>>(() => bankAccount.AccountInfoFees.PostAccountStatementFee));
                                    __builder5.CloseComponent();
                                    __builder5.CloseElement();
                                    __builder5.CloseElement();
                                    __builder5.AddMarkupContent(398, "\r\n\r\n                        ");
                                    __builder5.OpenElement(399, "div");
                                    __builder5.AddAttribute(400, "class", "row my-2");
                                    __builder5.OpenElement(401, "div");
                                    __builder5.AddAttribute(402, "class", "col-md-8 align-items-center d-flex");
                                    __builder5.OpenComponent<RadzenLabel>(403);
                                    __builder5.AddAttribute(404, "Text", "Poplatek za zaslání informační SMS");
                                    __builder5.CloseComponent();
                                    __builder5.CloseElement();
                                    __builder5.AddMarkupContent(405, "\r\n                            ");
                                    __builder5.OpenElement(406, "div");
                                    __builder5.AddAttribute(407, "class", "col-md-4");
                                    // SMS notification fee, bound to
                                    // AccountInfoFees.InformativeSmsFee.
                                    __builder5.OpenComponent<RadzenNumeric<System.Nullable<System.Double>>>(408);
                                    // Unlike every other fee this format keeps one decimal place:
                                    // 2.5 shows as "2.5 Kč" and 3 as "3.0 Kč", with the current
                                    // culture's decimal separator.
                                    __builder5.AddAttribute(409, "Format", "0.0 Kč");
                                    __builder5.AddAttribute(410, "ShowUpDown", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Boolean>(false));
                                    __builder5.AddAttribute(411, "Value", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Nullable<System.Double>>(bankAccount.AccountInfoFees.InformativeSmsFee));
                                    __builder5.AddAttribute(412, "ValueChanged", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::Microsoft.AspNetCore.Components.EventCallback<System.Nullable<System.Double>>>(global::Microsoft.AspNetCore.Components.EventCallback.Factory.Create<System.Nullable<System.Double>>(this, global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => bankAccount.AccountInfoFees.InformativeSmsFee = __value, bankAccount.AccountInfoFees.InformativeSmsFee))));
                                    __builder5.AddAttribute(413, "ValueExpression", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::System.Linq.Expressions.Expression<global::System.Func<System.Nullable<System.Double>>>>(() => bankAccount.AccountInfoFees.InformativeSmsFee));
                                    __builder5.CloseComponent();
                                    __builder5.CloseElement();
                                    __builder5.CloseElement();
                                }
                                ));
                                // Closes the last tab item. The tabs component itself is closed
                                // after the Tabs fragment ends.
                                __builder4.CloseComponent();
                            }
                            ));
                            // Closes RadzenTabs, ending the form's child content. Nothing else is
                            // placed inside the form, so the save button below is outside it.
                            __builder3.CloseComponent();
                        }
                        ));
                        // Stores the form component in the form field once it is rendered. Save
                        // calls form.EditContext.Validate(), so form has to be set before Save can
                        // run. The button is only rendered in this same branch, after the form, so
                        // a click can only come after the capture. The capture has to stay inside
                        // the form's component frame, before CloseComponent.
                        __builder2.AddComponentReferenceCapture(426, (__value) => { form = (RadzenTemplateForm<CreateOrUpdateBankAccountDto>)__value; });
                        // Closes the template form. Anything added after this point, like the
                        // button row, is not part of the form's EditContext.
                        __builder2.CloseComponent();
                        __builder2.AddMarkupContent(414, "\r\n\r\n        ");
                        // The button row centres the save button under the form; the classes only
                        // affect layout.
                        __builder2.OpenElement(415, "div");
                        __builder2.AddAttribute(416, "class", "row justify-content-center");
                        __builder2.OpenElement(417, "div");
                        __builder2.AddAttribute(418, "class", "col-md-12 d-flex align-items-end justify-content-center");
                        __builder2.AddAttribute(419, "style", "margin-top: 16px;");
                        // The save button sits inside the card but after the form's closing
                        // component, so it does not submit the form: Save runs its validators.
                        __builder2.OpenComponent<RadzenButton>(420);
                        __builder2.AddAttribute(421, "ButtonType", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Radzen.ButtonType>(Radzen.ButtonType.Submit));
                        __builder2.AddAttribute(422, "Icon", "save");
                        __builder2.AddAttribute(423, "Text", "Uložit");
                        // EventCallback.Factory.Create wraps Save with this as receiver, dropping
                        // the mouse event arguments since Save takes none. Blazor awaits the
                        // returned task, so validation, the HTTP call and the navigation all
                        // finish inside this one click.
                        __builder2.AddAttribute(424, "Click", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::Microsoft.AspNetCore.Components.EventCallback<global::Microsoft.AspNetCore.Components.Web.MouseEventArgs>>(global::Microsoft.AspNetCore.Components.EventCallback.Factory.Create<global::Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, Save)));
                        // Closes the button, then its column and row divs, in reverse order of
                        // opening.
                        __builder2.CloseComponent();
                        __builder2.CloseElement();
                        __builder2.CloseElement();
                    }
                }
                ));
                // Closes the card opened with sequence 1. Card, form, tabs and items each need
                // their CloseComponent in exact reverse order of their OpenComponent calls.
                __builder.CloseComponent();
            }
        }
    }
}
