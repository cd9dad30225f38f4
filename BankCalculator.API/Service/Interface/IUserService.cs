/*
 * Declares user-account operations (sign-in, creation, lookup by id, password reset), each
 * returning a Response wrapper.
 */
using BankCalculator.API.Common.Authorization;
using BankCalculator.API.Domain;
using BankCalculator.API.Service.Communication;
using BankCalculator.Shared.DTOs.User;
using UserResponse = BankCalculator.API.Service.Communication.Response<BankCalculator.API.Domain.User>;

namespace BankCalculator.API.Service.Interface;

public interface IUserService
{
    Response<AuthenticatedUser> Authenticate(string email, string password);

    UserResponse CreateUser(CreateUserRequestDto createUserRequestDto);

    UserResponse GetById(int userId);

    /// <summary>
    /// Takes a reset token and the new password entered twice.
    /// </summary>
    UserResponse ResetPassword(string passwordResetToken, string password, string repeatPassword);

    Response<bool> SendPasswordResetEmail(string email);
}
