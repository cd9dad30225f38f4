/*
 * Holds a signed-in user with their token and its expiry, and provides an attribute filter for
 * controllers or actions that answers with a 401 JSON message unless a User has already been
 * stored under the "User" key of HttpContext.Items before authorization runs.
 */
using System;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Filters;
using BankCalculator.API.Domain;

namespace BankCalculator.API.Common.Authorization
{
    public class AuthenticatedUser
    {
        public User User { get; set; }
        public string Token { get; set; }
        public DateTime TokenExpiration { get; set; }

        public AuthenticatedUser(User user, string token, DateTime tokenExpiration)
        {
            User = user;
            Token = token;
            TokenExpiration = tokenExpiration;
        }
    }
}

namespace BankCalculator.API.Common.Authorization
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method)]
    public class AuthorizeAttribute : Attribute, IAuthorizationFilter
    {
        public void OnAuthorization(AuthorizationFilterContext context)
        {
            var user = (User)context.HttpContext.Items["User"];
            if (user is null)
            {
                // Setting Result stops the pipeline here, so the action never runs; when a user is
                // present, Result stays unset and the request continues.
                context.Result = new JsonResult(new { message = "Unauthorized" }) { StatusCode = StatusCodes.Status401Unauthorized };
            }
        }
    }
}
