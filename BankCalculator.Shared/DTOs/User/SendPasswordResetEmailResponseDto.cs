namespace BankCalculator.Shared.DTOs.User
{
    /// <summary>
    /// Sent reports whether the reset email went out, and Message carries text for the user.
    /// </summary>
    public class SendPasswordResetEmailResponseDto
    {
        /// <summary>
        /// Je email na reset hesla uspesne odoslany
        /// </summary>
        public bool Sent { get; set; }
        
        /// <summary>
        /// Sprava
        /// </summary>
        public string? Message { get; set; }
    }
}
