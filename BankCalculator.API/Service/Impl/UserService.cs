/*
 * Handles user accounts: sign-in with a signed JWT, registration with a hashed password, lookup by
 * id, and password reset through an emailed one-day token. Each method returns a Response, and
 * expected failures such as mismatched passwords or an unknown user come back as unsuccessful
 * Responses rather than exceptions. Changes to users go through the unit of work's repository and
 * are committed with Complete. The reset flow spans two calls: SendPasswordResetEmail stores a
 * random token and mails a link carrying it, and ResetPassword accepts a new password only for a
 * matching, unexpired token and then clears it.
 */
using BankCalculator.API.Domain;
using BankCalculator.API.Service.Communication;
using BankCalculator.API.Service.Interface;
using BankCalculator.API.UnitOfWork;
using BankCalculator.API.Common;
using System;
using BankCalculator.API.Common.Authorization;
using BankCalculator.API.Common.Settings;
using Microsoft.Extensions.Options;
using System.IdentityModel.Tokens.Jwt;
using Microsoft.AspNetCore.Http;
using System.Text;
using System.Security.Claims;
using System.Security.Cryptography;
using Microsoft.IdentityModel.Tokens;
using System.Net.Mail;
using System.Net;

namespace BankCalculator.API.Service.Impl
{
    public class UserService : IUserService
    {
        private readonly IUnitOfWork _unitOfWork;
        private readonly IHttpContextAccessor _httpContextAccessor;
        private readonly Security _securitySettings;
        private readonly MailServer _mailServerSettings;

        public UserService(IUnitOfWork unitOfWork, IOptions<Security> settings, IOptions<MailServer> mailServerSettings, IHttpContextAccessor httpContextAccessor)
        {
            _unitOfWork = unitOfWork;
            _securitySettings = settings.Value;
            _mailServerSettings = mailServerSettings.Value;
            _httpContextAccessor = httpContextAccessor;
        }

        /// <summary>
        /// An unknown email and a wrong password give the same "Invalid user." failure. The token's
        /// expiry is passed out, so AuthenticatedUser carries the same time the token holds.
        /// </summary>
        public Response<AuthenticatedUser> Authenticate(string email, string password)
        {
            User user = _unitOfWork.UserRepository.GetByEmail(email);
            if (user == null || !SecurityUtil.PasswordsMatch(user.Password, password))
            {
                return new Response<AuthenticatedUser>(new Exception("Invalid user."));
            }

            string token = GenerateJwtToken(user, out DateTime expiration);
            AuthenticatedUser authenticatedUser = new(user, token, expiration);
            return new Response<AuthenticatedUser>(authenticatedUser);
        }

        /// <summary>
        /// Checks the confirmation before touching the repository, then rejects an email already in
        /// use; the user is stored with the hashed password.
        /// </summary>
        public Response<User> CreateUser(BankCalculator.Shared.DTOs.User.CreateUserRequestDto createUserRequestDto)
        {
            if (createUserRequestDto.Password != createUserRequestDto.RepeatPassword)
            {
                return new Response<User>(new Exception("Password confirmation failed."));

            }

            User existingUser = _unitOfWork.UserRepository.GetByEmail(createUserRequestDto.Email);

            if (existingUser != null)
            {
                return new Response<User>(new Exception("User with this email already exists."));
            }

            User user = new()
            {
                Email = createUserRequestDto.Email,
                Password = SecurityUtil.HashPassword(createUserRequestDto.Password),
            };

            _unitOfWork.UserRepository.Add(user);
            _unitOfWork.Complete();

            return new Response<User>(user);
        }

        public Response<User> GetById(int userId)
        {
            // Repository exceptions become a failed Response, just as a missing user does.
            try
            {
                User user = _unitOfWork.UserRepository.GetById(userId);
                if (user == null)
                {
                    return new Response<User>(new Exception("User not found."));
                }

                return new Response<User>(user);
            }
            catch (Exception ex)
            {
                return new Response<User>(ex);
            }
        }

        /// <summary>
        /// An unknown email yields a successful Response with Data false and sends nothing. For a
        /// known email, the token is stored and committed before the mail is sent, so a failed send
        /// leaves the token saved and valid for a day.
        /// </summary>
        public Response<bool> SendPasswordResetEmail(string email)
        {
            User user = _unitOfWork.UserRepository.GetByEmail(email);

            if (user == null)
            {
                return new Response<bool>(false);
            }

            string passwordResetToken = GetPasswordResetToken();

            user.PasswordResetToken = passwordResetToken;
            // The token lives one day in local time, matching the DateTime.Now check in
            // ResetPassword.
            user.PasswordResetTokenExpiration = DateTime.Now.AddDays(1);
            _unitOfWork.UserRepository.Modify(user);
            _unitOfWork.Complete();

            using SmtpClient smtpClient = new SmtpClient(_mailServerSettings.Host, _mailServerSettings.Port);
            smtpClient.Credentials = new NetworkCredential("mailer@calculator.example", "<SMTP_PASSWORD>");
            smtpClient.EnableSsl = _mailServerSettings.EnableSsl;

            string baseUrl = GetBaseUrl();

            MailAddress from = new MailAddress("mailer@calculator.example", "Bankovní kalkulátor");
            MailAddress to = new MailAddress(user.Email);

            StringBuilder body = new StringBuilder();
            body.AppendLine("Dobrý den,");
            body.AppendLine("žádáte-li obnovit heslo, pokračujte kliknutím na tento odkaz: ");

            // The link carries the raw token as a query parameter; the token holds only lowercase
            // letters and digits, so it needs no URL escaping.
            body.AppendLine($"{baseUrl}/reset-password?token={passwordResetToken}");

            body.AppendLine("Tuto zprávu ignorujte v případě, že jste o změnu hesla nežádali.");


            MailMessage message = new(from, to)
            {
                Subject = "Obnova hesla",
                Body = body.ToString(),
            };
            // Only sending is guarded: failures while building the addresses or the message above
            // propagate as exceptions.
            try
            {
                smtpClient.Send(message);
                return new Response<bool>(true);
            }
            catch (Exception e)
            {
                return new Response<bool>(e);
            }
        }

        /// <summary>
        /// Checks run in order: matching passwords, then a user for the token whose token is not
        /// blank, then expiry. A null expiration makes the lifted &lt; comparison false, so it is
        /// not treated as expired.
        /// </summary>
        public Response<User> ResetPassword(string passwordResetToken, string password, string repeatPassword)
        {
            if (!password.Equals(repeatPassword))
            {
                return new Response<User>(new ArgumentException("Passwords do not match."));
            }

            var user = _unitOfWork.UserRepository.GetByPasswordResetToken(passwordResetToken);

            if ((user == null) || (string.IsNullOrWhiteSpace(user.PasswordResetToken)))
            {
                return new Response<User>(new InvalidOperationException("User did not request password reset."));
            }

            else if (user.PasswordResetTokenExpiration < DateTime.Now)
            {
                return new Response<User>(new InvalidOperationException("Password reset token has expired."));
            }

            // Clearing token and expiry ends the reset, because a user whose token is blank is
            // rejected by the check above.
            user.Password = SecurityUtil.HashPassword(password);
            user.PasswordResetToken = null;
            user.PasswordResetTokenExpiration = null;
            _unitOfWork.UserRepository.Modify(user);
            _unitOfWork.Complete();

            return new Response<User>(user);
        }

        private string GetBaseUrl()
        {
            var request = _httpContextAccessor.HttpContext.Request;

            // The host comes from the settings, as the request's Host header is the client's to choose.
            var host = _mailServerSettings.LinkHost;

            var pathBase = request.PathBase.ToUriComponent();

            return $"{request.Scheme}://{host}{pathBase}";
        }

        /// <summary>
        /// Builds a 64-character token, drawing each character with
        /// RandomNumberGenerator.GetInt32(0, 36) from 26 letters and 10 digits; the upper bound is
        /// exclusive, so indices 0 to 35 cover the whole alphabet.
        /// </summary>
        private string GetPasswordResetToken()
        {
            const string alphabet = "abcdefghijklmnopqrstuvwxyz0123456789";
            StringBuilder builder = new(64);
            for (int i = 0; i < 64; i++)
            {
                builder.Append(alphabet[RandomNumberGenerator.GetInt32(0, alphabet.Length)]);
            }
            return builder.ToString();
        }

        /// <summary>
        /// Signs an HMAC-SHA256 token with the ASCII bytes of the configured secret, carrying id
        /// and email claims. It expires three hours from now, so a token issued at 10:00 expires at
        /// 13:00, and the same expiration is handed back through the out parameter.
        /// </summary>
        private string GenerateJwtToken(User user, out DateTime expiration)
        {
            var tokenHandler = new JwtSecurityTokenHandler();
            var key = Encoding.ASCII.GetBytes(_securitySettings.Secret);
            expiration = DateTime.Now.AddHours(3);
            var tokenDescriptor = new SecurityTokenDescriptor
            {
                Subject = new ClaimsIdentity(new[]
                {
                    new Claim("id", user.Id.ToString()),
                    new Claim("email", user.Email),
                }),
                Expires = expiration,
                SigningCredentials = new SigningCredentials(new SymmetricSecurityKey(key), SecurityAlgorithms.HmacSha256Signature)
            };
            var token = tokenHandler.CreateToken(tokenDescriptor);
            return tokenHandler.WriteToken(token);
        }
    }
}
