/*
 * AutoMapper profile turning domain entities and results into response DTOs. Most maps rely on
 * matching member names. The custom ones turn the account type enum into Czech labels, flatten the
 * bank to its name and lift user fields out of the authenticated-user object.
 */
using AutoMapper;
using BankCalculator.API.Common;
using BankCalculator.API.Common.Authorization;
using BankCalculator.API.DTOs.BankAccount;
using BankCalculator.API.Domain;
using BankCalculator.Shared.DTOs.Bank;
using BankCalculator.Shared.DTOs.BankAccount;
using BankCalculator.Shared.DTOs.BankAccount.BankAccountEvaluation;
using BankCalculator.Shared.DTOs.User;

namespace BankCalculator.API.MappingProfiles
{
    public class ModelToDto : Profile
    {
        public ModelToDto()
        {
            CreateMap<Bank, BankDto>();

            // Current and Student get their own labels and any other value the fallback label;
            // Bank is flattened to the bank's Name, loaded because BankAccount queries
            // auto-include Bank.
            CreateMap<BankAccount, BankAccountDto>()
                .ForMember(dest => dest.BankAccountType,
                    opt => opt.MapFrom((src, dest) => src.BankAccountType switch
                    {
                        BankAccountType.Current => "Běžný",
                        BankAccountType.Student => "Studentský",
                        _ => "Neznámý"
                    }))
                .ForMember(dest => dest.Bank, 
                    opt => opt.MapFrom(source => source.Bank!.Name));

            // Same type-label switch; the fee maps below serve any fee-group members the detail
            // DTO has by matching name.
            CreateMap<BankAccount, BankAccountDetailDto>()
                .ForMember(dest => dest.BankAccountType,
                    opt => opt.MapFrom((src, dest) => src.BankAccountType switch
                    {
                        BankAccountType.Current => "Běžný",
                        BankAccountType.Student => "Studentský",
                        _ => "Neznámý"
                    }));
            CreateMap<AccountInfoFees, AccountInfoFeesDto>();
            CreateMap<AccountManagementFees, AccountManagementFeesDto>();
            CreateMap<AccountPaymentFees, AccountPaymentFeesDto>();
            CreateMap<AccountWithdrawalFees, AccountWithdrawalFeesDto>();
            
            CreateMap<RankedBankAccount, RankedBankAccountDto>();

            // UserId and Email come from the nested User, Token straight from the outer object.
            CreateMap<AuthenticatedUser, AuthenticationResponseDto>()
                .ForMember(dest => dest.UserId, 
                    opt => opt.MapFrom(source => source.User!.Id))
                .ForMember(dest => dest.Email,
                    opt => opt.MapFrom(source => source.User!.Email))
                .ForMember(dest => dest.Token,
                    opt => opt.MapFrom(source => source.Token));
            CreateMap<User, CreateUserResponseDto>();
        }
    }
}
