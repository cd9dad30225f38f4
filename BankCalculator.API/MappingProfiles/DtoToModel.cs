using AutoMapper;
using BankCalculator.API.DTOs.BankAccount;
using BankCalculator.API.Domain;
using BankCalculator.Shared.DTOs.Bank;
using BankCalculator.Shared.DTOs.BankAccount;

namespace BankCalculator.API.MappingProfiles
{
    /// <summary>
    /// Maps the request DTOs to new entities; ids are left for the store to generate.
    /// </summary>
    public class DtoToModel : Profile
    {
        public DtoToModel()
        {
            CreateMap<CreateOrUpdateBankDto, Bank>();

            // The Czech label that ModelToDto writes is read back into the enum; any other label
            // is Unknown.
            CreateMap<CreateOrUpdateBankAccountDto, BankAccount>()
                .ForMember(dest => dest.BankAccountType,
                    opt => opt.MapFrom((src, dest) => src.AccountType switch
                    {
                        "Běžný" => BankAccountType.Current,
                        "Studentský" => BankAccountType.Student,
                        _ => BankAccountType.Unknown
                    }));
            CreateMap<AccountInfoFeesDto, AccountInfoFees>();
            CreateMap<AccountManagementFeesDto, AccountManagementFees>();
            CreateMap<AccountPaymentFeesDto, AccountPaymentFees>();
            CreateMap<AccountWithdrawalFeesDto, AccountWithdrawalFees>();
        }
    }
}
