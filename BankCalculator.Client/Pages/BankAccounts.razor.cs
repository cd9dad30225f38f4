/*
 * Lists every bank account in a sortable, paged grid at the root route and at "/bank-accounts".
 * The list is fetched once on initialization and stays null until it arrives, and that null is
 * what shows the spinner. Clicking a row opens the account's detail page. The create button and
 * the per-row edit and delete buttons appear only while the auth service reports Authorized, and
 * their visibility is read on each render. Deleting sends the request through IHttpService,
 * removes the item from the local list, and then reloads the grid through the reference captured
 * during rendering.
 */
using BankCalculator.Client.Service.Interface;
using BankCalculator.Client.Shared;
using BankCalculator.Shared.DTOs.BankAccount;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Radzen;
using Radzen.Blazor;
using System.Net.Http.Json;

namespace BankCalculator.Client.Pages;

[Route("/")]
[Route("/bank-accounts")]
public class BankAccounts : ComponentBase
{
    [Inject]
    private IAuthService AuthenticationService { get; set; }

    [Inject]
    private NavigationManager Nav { get; set; }

    [Inject]
    private IHttpService HttpService { get; set; }

    [Inject]
    private HttpClient HttpClient { get; set; }

    /// <summary>
    /// Null means the fetch has not finished. The list is also the grid's Data, so removing an item
    /// changes what the grid shows once it reloads.
    /// </summary>
    private List<BankAccountDetailDto> _bankAccounts;

    /// <summary>
    /// Assigned by the reference capture when the grid renders. The delete buttons exist only
    /// inside the grid, so the field is set before DeleteRow can run.
    /// </summary>
    private RadzenDataGrid<BankAccountDetailDto> dataGrid;

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<RadzenText>(0);
        builder.AddAttribute(1, "TextStyle", TextStyle.DisplayH4);
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(content => content.AddMarkupContent(3, "Bankovní účty")));
        builder.CloseComponent();

        if (_bankAccounts == null)
        {
            builder.OpenComponent<LoadingSpinner>(4);
            builder.CloseComponent();
            return;
        }

        builder.OpenComponent<RadzenButton>(5);
        builder.AddAttribute(6, "ButtonStyle", ButtonStyle.Success);
        builder.AddAttribute(7, "Icon", "add_circle_outline");
        builder.AddAttribute(8, "class", "mt-2 mb-4");
        builder.AddAttribute(9, "Text", "Vytvořit účet");
        builder.AddAttribute(10, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, InsertRow));
        builder.AddAttribute(11, "Visible", AuthenticationService.Authorized);
        builder.CloseComponent();
        builder.AddMarkupContent(12, "\r\n    ");

        builder.OpenComponent<RadzenDataGrid<BankAccountDetailDto>>(13);
        builder.AddAttribute(14, "Data", _bankAccounts);
        builder.AddAttribute(15, "PageSize", 15);
        builder.AddAttribute(16, "ShowMultiColumnSortingIndex", true);
        builder.AddAttribute(17, "AllowPaging", true);
        builder.AddAttribute(18, "AllowSorting", true);
        // Single selection with select-on-click makes a row click raise RowSelect, which navigates
        // away instead of keeping a selection.
        builder.AddAttribute(19, "SelectionMode", DataGridSelectionMode.Single);
        builder.AddAttribute(20, "AllowRowSelectOnRowClick", true);
        builder.AddAttribute(21, "RowSelect", EventCallback.Factory.Create<BankAccountDetailDto>(this, RowSelect));
        builder.AddAttribute(22, "Style", "cursor: pointer");
        builder.AddAttribute(23, "Columns", (RenderFragment)(columns =>
        {
            columns.OpenComponent<RadzenDataGridColumn<BankAccountDetailDto>>(24);
            columns.AddAttribute(25, "Property", "Id");
            columns.AddAttribute(26, "Visible", false);
            columns.CloseComponent();
            columns.AddMarkupContent(27, "\r\n            ");

            columns.OpenComponent<RadzenDataGridColumn<BankAccountDetailDto>>(28);
            // A dotted path binds the column to the Name of the nested Bank object.
            columns.AddAttribute(29, "Property", "Bank.Name");
            columns.AddAttribute(30, "Title", "Banka");
            columns.CloseComponent();
            columns.AddMarkupContent(31, "\r\n            ");

            columns.OpenComponent<RadzenDataGridColumn<BankAccountDetailDto>>(32);
            columns.AddAttribute(33, "Property", "Name");
            columns.AddAttribute(34, "Title", "Název účtu");
            columns.CloseComponent();
            columns.AddMarkupContent(35, "\r\n            ");

            columns.OpenComponent<RadzenDataGridColumn<BankAccountDetailDto>>(36);
            columns.AddAttribute(37, "Property", "BankAccountType");
            columns.AddAttribute(38, "Title", "Typ účtu");
            columns.CloseComponent();
            columns.AddMarkupContent(39, "\r\n            ");

            // This actions column has no data property, so filtering and sorting are turned off
            // for it.
            columns.OpenComponent<RadzenDataGridColumn<BankAccountDetailDto>>(40);
            columns.AddAttribute(41, "Filterable", false);
            columns.AddAttribute(42, "Sortable", false);
            columns.AddAttribute(43, "Visible", AuthenticationService.Authorized);
            columns.AddAttribute(44, "TextAlign", TextAlign.Right);
            columns.AddAttribute(45, "Template", (RenderFragment<BankAccountDetailDto>)(bankAccount => cell =>
            {
                cell.OpenComponent<RadzenButton>(46);
                cell.AddAttribute(47, "Icon", "edit");
                cell.AddAttribute(48, "ButtonStyle", ButtonStyle.Light);
                cell.AddAttribute(49, "Variant", Variant.Flat);
                cell.AddAttribute(50, "Size", ButtonSize.Medium);
                cell.AddAttribute(51, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, args => EditRow(bankAccount)));
                // Stops the click from bubbling to the row. Without it, the row click would also
                // fire RowSelect and navigate to the detail page.
                cell.AddEventStopPropagationAttribute(52, "onclick", true);
                cell.CloseComponent();
                cell.AddMarkupContent(53, "\r\n                    ");

                cell.OpenComponent<RadzenButton>(54);
                cell.AddAttribute(55, "ButtonStyle", ButtonStyle.Danger);
                cell.AddAttribute(56, "Icon", "delete");
                cell.AddAttribute(57, "Variant", Variant.Flat);
                cell.AddAttribute(58, "Shade", Shade.Lighter);
                cell.AddAttribute(59, "Size", ButtonSize.Medium);
                cell.AddAttribute(60, "class", "my-1 ms-1");
                cell.AddAttribute(61, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, args => DeleteRow(bankAccount)));
                // Same as for the edit button: the row must not also be selected and open the
                // detail page.
                cell.AddEventStopPropagationAttribute(62, "onclick", true);
                cell.CloseComponent();
            }));
            columns.CloseComponent();
        }));
        builder.AddComponentReferenceCapture(63, value => dataGrid = (RadzenDataGrid<BankAccountDetailDto>)value);
        builder.CloseComponent();
    }

    protected override async Task OnInitializedAsync()
    {
        base.OnInitialized();

        _bankAccounts = await HttpClient.GetFromJsonAsync<List<BankAccountDetailDto>>("BankAccount");
    }

    /// <summary>
    /// The id fills the integer route segment of the detail page.
    /// </summary>
    private void RowSelect(BankAccountDetailDto bankAccountDetail) {
        Nav.NavigateTo($"/bank-account/{bankAccountDetail.Id}");
    }

    private void InsertRow()
    {
        // "create" is not an integer, so this path cannot be caught by the detail page's
        // int-constrained route.
        Nav.NavigateTo("/bank-account/create");
    }

    private void EditRow(BankAccountDetailDto bankAccount)
    {
        Nav.NavigateTo($"/bank-account/{bankAccount.Id}/edit");
    }

    private async Task DeleteRow(BankAccountDetailDto bankAccount)
    {
        // If the item is not in the current list, no request is sent and nothing changes.
        if (_bankAccounts.Contains(bankAccount))
        {
            // Removal from the local list happens only after the awaited request returns. If the
            // call throws, the row stays in the list.
            await HttpService.Delete<BankAccountDetailDto>($"BankAccount/{bankAccount.Id}");
            _bankAccounts.Remove(bankAccount);

            // The grid's Data still points to the same list object, which was changed in place, so
            // the grid is reloaded to drop the removed row.
            await dataGrid.Reload();
        }
    }
}
