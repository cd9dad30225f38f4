using System.IdentityModel.Tokens.Jwt;
using System.Text;
using BankCalculator.API.Common.Settings;
using BankCalculator.API.Service.Interface;
using Microsoft.Extensions.Options;
using Microsoft.IdentityModel.Tokens;

namespace BankCalculator.API.Middlewares
{
    /// <summary>
    /// Reads "Authorization: Bearer token", checks it with the secret UserService signs it with and
    /// stores the user named by its "id" claim in HttpContext.Items["User"], where
    /// AuthorizeAttribute looks. A missing or bad token leaves the request unsigned.
    /// </summary>
    public class JwtMiddleware
    {
        private readonly RequestDelegate _next;
        private readonly Security _securitySettings;

        public JwtMiddleware(RequestDelegate next, IOptions<Security> settings)
        {
            _next = next;
            _securitySettings = settings.Value;
        }

        public async Task InvokeAsync(HttpContext context, IUserService userService)
        {
            var token = context.Request.Headers.Authorization.FirstOrDefault()?.Split(" ").Last();
            if (token != null)
            {
                AttachUser(context, userService, token);
            }

            await _next(context);
        }

        private void AttachUser(HttpContext context, IUserService userService, string token)
        {
            try
            {
                var key = Encoding.ASCII.GetBytes(_securitySettings.Secret);
                new JwtSecurityTokenHandler().ValidateToken(token, new TokenValidationParameters
                {
                    ValidateIssuerSigningKey = true,
                    IssuerSigningKey = new SymmetricSecurityKey(key),
                    ValidateIssuer = false,
                    ValidateAudience = false,
                    ClockSkew = TimeSpan.Zero
                }, out SecurityToken validatedToken);

                var userId = int.Parse(((JwtSecurityToken)validatedToken).Claims.First(claim => claim.Type == "id").Value);
                var result = userService.GetById(userId);
                if (result.Success)
                {
                    context.Items["User"] = result.Data;
                }
            }
            catch (Exception)
            {
                // An invalid or expired token: the request goes on without a user.
            }
        }
    }
}
