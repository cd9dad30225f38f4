using BankCalculator.Shared.DTOs;

namespace BankCalculator.API.Middlewares
{
    /// <summary>
    /// Turns an exception thrown further in the pipeline into a 500 answer whose body is an
    /// ErrorDto, instead of a dropped connection.
    /// </summary>
    public class ExceptionMiddleware
    {
        private readonly RequestDelegate _next;
        private readonly ILogger<ExceptionMiddleware> _logger;

        public ExceptionMiddleware(RequestDelegate next, ILogger<ExceptionMiddleware> logger)
        {
            _next = next;
            _logger = logger;
        }

        public async Task InvokeAsync(HttpContext context)
        {
            try
            {
                await _next(context);
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Request {Path} failed", context.Request.Path);
                context.Response.StatusCode = StatusCodes.Status500InternalServerError;
                await context.Response.WriteAsJsonAsync(new ErrorDto(e.Message));
            }
        }
    }
}
