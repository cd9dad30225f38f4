/*
 * Flattens a bank account detail's four optional fee groups into labelled rows with Czech captions
 * for display on the client. The captions are plain display text paired with the amounts.
 */
using BankCalculator.Client.FormData.Data;
using BankCalculator.Shared.DTOs.BankAccount;

namespace BankCalculator.Client.Pages;

internal static class BankAccountDetailHelper
{
    /// <summary>
    /// One row for each fee of the four groups, in the order of the edit form's tabs; a group the
    /// account lacks gives rows without an amount.
    /// </summary>
    public static List<BankAccountFeeInfo> GetFees(BankAccountDetailDto bankAccount)
    {
        // Any of these groups can be null. The null-conditional reads below then give a null
        // amount instead of throwing. For example, an account whose AccountPaymentFees is null
        // still yields all 18 rows (2 management, 5 withdrawal, 5 info, 6 payment), and only the
        // last six have no amount.
        var management = bankAccount.AccountManagementFees;
        var withdrawal = bankAccount.AccountWithdrawalFees;
        var info = bankAccount.AccountInfoFees;
        var payment = bankAccount.AccountPaymentFees;

        // The list order is the display order, so adding a fee means placing its row within its
        // group here.
        return new List<BankAccountFeeInfo>
        {
            new("Poplatek za otevření účtu", management?.AccountCreationFee),
            new("Poplatek za vedení účtu", management?.AccountManagementFee),
            new("Výběr z bankomatu banky v ČR", withdrawal?.AtmWithdrawalFee),
            new("Výběr z bankomatu banky mimo ČR", withdrawal?.AtmWithdrawalAbroadFee),
            new("Výběr z bankomatu jiné banky v ČR", withdrawal?.WithdrawalFromOtherBanksAtmFee),
            new("Výběr z bankomatu jiné banky mimo ČR", withdrawal?.WithdrawalFromOtherBanksAtmAbroadFee),
            new("Výběr hotovosti na pobočce", withdrawal?.OfficeWithdrawalFee),
            new("Zůstatek na účtu na bankomatu banky", info?.AtmBalanceInquiryFee),
            new("Zůstatek na účtu na bankomatu jiné banky", info?.OtherBanksAtmBalanceInquiryFee),
            new("Informativní SMS", info?.InformativeSmsFee),
            new("Výpis z účtu e-mailem", info?.ElectronicalAccountStatementFee),
            new("Výpis z účtu poštou", info?.PostAccountStatementFee),
            new("Odchozí platba přes internet", payment?.OutgoingPaymentInternetFee),
            new("Odchozí platba na pobočce", payment?.OutgoingPaymentOfficeFee),
            new("Zřízení trvalého příkazu přes internet", payment?.EstablishmentOfStandingOrderInternetFee),
            new("Provedení trvalého příkazu přes internet", payment?.ExecutionOfStandingOrderInternetFee),
            new("Zřízení trvalého příkazu na pobočce", payment?.EstablishmentOfStandingOrderOfficeFee),
            new("Provedení trvalého příkazu na pobočce", payment?.ExecutionOfStandingOrderOfficeFee)
        };
    }
}
