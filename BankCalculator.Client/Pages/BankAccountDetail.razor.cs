/*
 * Shows one bank account, chosen by the integer id in the route, as a heading, a two-column info
 * table and a paged fee grid. OnInitializedAsync fetches the account detail over HttpClient, then
 * builds the info rows and the fee list from it. All three fields are assigned with no await
 * between them, so a render never sees the detail set while the table or grid data is still null.
 * BuildRenderTree checks only the detail field and shows a spinner until it is set.
 */
using BankCalculator.Client.FormData.Data;
using BankCalculator.Client.Shared;
using BankCalculator.Shared.DTOs.BankAccount;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Radzen.Blazor;
using System.Net.Http;
using System.Net.Http.Json;

namespace BankCalculator.Client.Pages;

/// <summary>
/// The int constraint means a non-numeric segment such as "create" never matches this route.
/// </summary>
[Route("/bank-account/{BankAccountId:int}")]
public class BankAccountDetail : ComponentBase
{
    [Inject]
    private HttpClient HttpClient { get; set; }

    [Parameter]
    public int BankAccountId { get; set; }

    private BankAccountDetailDto _bankAccountDetail;

    /// <summary>
    /// Values are typed object and turned into text with ToString when the table renders, so the
    /// list can hold any value type.
    /// </summary>
    private List<KeyValuePair<string,object>> _basicAccountInfo;

    private List<BankAccountFeeInfo> _fees;

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // Blazor renders once while OnInitializedAsync is still awaiting the request, so this
        // branch covers that first render.
        if (_bankAccountDetail == null)
        {
            builder.OpenComponent<LoadingSpinner>(0);
            builder.CloseComponent();
            return;
        }

        builder.OpenComponent<RadzenText>(1);
        builder.AddAttribute(2, "TextStyle", TextStyle.DisplayH4);
        builder.AddAttribute(3, "Text", _bankAccountDetail.Name);
        builder.CloseComponent();
        builder.AddMarkupContent(4, "\r\n    ");

        builder.OpenComponent<RadzenText>(5);
        builder.AddAttribute(6, "TextStyle", TextStyle.DisplayH5);
        builder.AddAttribute(7, "Text", _bankAccountDetail.Bank.Name);
        builder.CloseComponent();

        builder.OpenComponent<SimpleTable<KeyValuePair<string, object>>>(8);
        builder.AddAttribute(9, "Items", _basicAccountInfo);
        // Each pair becomes one row: the key in a cell of 60% width, then the value's ToString in
        // the second cell.
        builder.AddAttribute(10, "RowTemplate", (RenderFragment<KeyValuePair<string, object>>)(info => row =>
        {
            row.OpenElement(11, "td");
            row.AddAttribute(12, "width", "60%");
            row.OpenComponent<RadzenText>(13);
            row.AddAttribute(14, "Text", info.Key);
            row.CloseComponent();
            row.CloseElement();
            row.AddMarkupContent(15, "\r\n            ");
            row.OpenElement(16, "td");
            row.OpenComponent<RadzenText>(17);
            row.AddAttribute(18, "Text", info.Value.ToString());
            row.CloseComponent();
            row.CloseElement();
        }));
        builder.CloseComponent();

        builder.OpenComponent<RadzenLabel>(19);
        builder.AddAttribute(20, "Text", "Poplatky bankovního účtu");
        builder.CloseComponent();
        builder.AddMarkupContent(21, "\r\n    ");

        // Fees are shown ten per page and can be sorted. The Charge column sorts on the Charge
        // property even though its cell also shows the currency.
        builder.OpenComponent<RadzenDataGrid<BankAccountFeeInfo>>(22);
        builder.AddAttribute(23, "Data", _fees);
        builder.AddAttribute(24, "AllowPaging", true);
        builder.AddAttribute(25, "PageSize", 10);
        builder.AddAttribute(26, "AllowSorting", true);
        builder.AddAttribute(27, "Columns", (RenderFragment)(columns =>
        {
            columns.OpenComponent<RadzenDataGridColumn<BankAccountFeeInfo>>(28);
            columns.AddAttribute(29, "Property", "Description");
            columns.AddAttribute(30, "Width", "60%");
            columns.CloseComponent();
            columns.AddMarkupContent(31, "\r\n            ");
            columns.OpenComponent<RadzenDataGridColumn<BankAccountFeeInfo>>(32);
            columns.AddAttribute(33, "Property", "Charge");
            columns.AddAttribute(34, "Title", "Poplatek");
            columns.AddAttribute(35, "Template", (RenderFragment<BankAccountFeeInfo>)(fee => cell =>
            {
                // Writes the charge, a space, then the currency, so a charge of 50 appears as "50"
                // followed by a space and the currency.
                cell.AddContent(36, fee.Charge);
                cell.AddContent(37, " ");
                cell.AddContent(38, fee.Currency);
            }));
            columns.CloseComponent();
        }));
        builder.CloseComponent();
    }

    protected override async Task OnInitializedAsync()
    {
        base.OnInitialized();

        // GetFromJsonAsync throws on a non-success status, and a JSON null body leaves the detail
        // null, which breaks the next lines.
        _bankAccountDetail = await HttpClient.GetFromJsonAsync<BankAccountDetailDto>($"BankAccount/{BankAccountId}");

        // Shows "Ano" when the account has internet banking and "Ne" otherwise.
        var internetbanking = _bankAccountDetail.HasInternetbanking ? "Ano" : "Ne";
        // F2 keeps two decimals using the current culture, so 3.5 becomes "3.50 %", or "3,50 %" in
        // a culture that uses a decimal comma.
        var interestRate = $"{_bankAccountDetail.InterestRate.ToString("F2")} %";

        // The order of this list is the order of the rows in the info table.
        _basicAccountInfo = new List<KeyValuePair<string, object>>
        {
            new KeyValuePair<string, object>("Banka", _bankAccountDetail.Bank.Name),
            new KeyValuePair<string, object>("Internetové bankovnictví", internetbanking),
            new KeyValuePair<string, object>("Úroková sazba", interestRate),
            new KeyValuePair<string, object>("Typ bankovního účtu", _bankAccountDetail.BankAccountType)
        };

        // The fee rows are derived from the same detail object by the helper.
        _fees = BankAccountDetailHelper.GetFees(_bankAccountDetail);
    }
}
