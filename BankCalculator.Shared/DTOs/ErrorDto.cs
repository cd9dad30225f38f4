/*
 * Get-only error payload: Success is always false, and Message is set only by the constructor.
 */
namespace BankCalculator.Shared.DTOs
{
    public class ErrorDto
    {
        public ErrorDto(string message)
        {
            Message = message;
        }

        public bool Success { get; } = false;

        public string Message { get; }
    }
}
