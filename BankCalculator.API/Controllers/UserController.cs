/*
 * Handles user accounts over HTTP: sign-in, creating users, and a two-step password reset. In the
 * reset, one request asks for a reset email, and a later one submits the token with the new
 * password. Each action forwards to the user service and turns an unsuccessful result into a 400
 * with an ErrorDto. Only user creation carries the project's Authorize attribute; sign-in and the
 * reset actions have no such marker.
 */
using BankCalculator.API.Common.Authorization;
using BankCalculator.API.Domain;
using BankCalculator.API.Service.Interface;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using System.Security.Cryptography;
using BankCalculator.Shared.DTOs.User;
using AutoMapper;
using System.Net;
using BankCalculator.Shared.DTOs;

namespace BankCalculator.API.Controllers
{
    [Route("api/[controller]")]
    [ApiController]
    public class UserController : ControllerBase
    {

        private readonly IUserService _userService;
        private readonly IMapper _mapper;

        public UserController(IUserService userService, IMapper autoMapper)
        {
            _userService = userService;
            _mapper = autoMapper;
        }


        [HttpPost("Authenticate")]
        [ProducesResponseType(typeof(AuthenticationResponseDto), (int)HttpStatusCode.OK)]
        [ProducesResponseType(typeof(ErrorDto), (int)HttpStatusCode.BadRequest)]
        public ActionResult<AuthenticationResponseDto> Authenticate([FromBody] AuthenticationRequestDto userAuthenticationDto)
        {
            // Only the email and password are taken from the body, and the user service decides
            // whether they match.
            var result = _userService.Authenticate(userAuthenticationDto.Email, userAuthenticationDto.Password);

            if (!result.Success)
            {
                return BadRequest(new ErrorDto(result.ErrorMessage));
            }
            var authenticationResponseDto = _mapper.Map<AuthenticationResponseDto>(result.Data);
            return Ok(authenticationResponseDto);
        }



        [HttpPost]
        [Authorize]
        [ProducesResponseType(typeof(CreateUserResponseDto), (int)HttpStatusCode.Created)]
        [ProducesResponseType(typeof(ErrorDto), (int)HttpStatusCode.BadRequest)]
        public ActionResult<CreateUserResponseDto> CreateUser([FromBody] CreateUserRequestDto createUserRequestDto)
        {
            // The request DTO is handed to the service unmapped, unlike the bank controllers,
            // which map to entities first.
            var result = _userService.CreateUser(createUserRequestDto);
            if (!result.Success)
            {
                return BadRequest(new ErrorDto(result.ErrorMessage));
            }
            var createUserResponseDto = _mapper.Map<CreateUserResponseDto>(result.Data);
            // Created with a string sets the Location header to that text, so it holds the literal
            // action name Authenticate, not a generated URL.
            return Created(nameof(Authenticate), createUserResponseDto);
        }

        [HttpPost("SendPasswordResetEmail")]
        [ProducesResponseType(typeof(SendPasswordResetEmailResponseDto), (int)HttpStatusCode.OK)]
        [ProducesResponseType(typeof(ErrorDto), (int)HttpStatusCode.BadRequest)]
        public ActionResult<SendPasswordResetEmailResponseDto> SendPasswordResetEmail([FromBody] SendPasswordResetEmailRequestDto sendPasswordResetEmailRequestDto)
        {
            var result = _userService.SendPasswordResetEmail(sendPasswordResetEmailRequestDto.Email);
            if (!result.Success)
            {
                return BadRequest(new ErrorDto(result.ErrorMessage));
            }
            // Data from the service is not used; success always yields this fixed reply with Sent
            // set to true.
            var sendPasswordResetEmailResponseDto = new SendPasswordResetEmailResponseDto { Sent = true, Message = "A password reset request message has been sent" };
            return Ok(sendPasswordResetEmailResponseDto);
        }

        [HttpPost("ResetPassword")]
        [ProducesResponseType(typeof(ResetPasswordResponseDto), (int)HttpStatusCode.OK)]
        [ProducesResponseType(typeof(ErrorDto), (int)HttpStatusCode.BadRequest)]
        public ActionResult<ResetPasswordResponseDto> ResetPassword([FromBody] ResetPasswordRequestDto resetPasswordRequestDto)
        {
            // Both passwords are trimmed before the service sees them, so " secret " and "secret"
            // are treated alike. The token is passed untrimmed.
            string password = resetPasswordRequestDto.Password.Trim();
            string repeatPassword = resetPasswordRequestDto.RepeatPassword.Trim();
            string token = resetPasswordRequestDto.PasswordResetToken;
            // The repeat password travels to the service alongside the new one, so the check that
            // they match happens there, not here.
            var result = _userService.ResetPassword(token, password, repeatPassword);
            if (!result.Success)
            {
                return BadRequest(new ErrorDto(result.ErrorMessage));
            }
            var resetPasswordResponseDto = new ResetPasswordResponseDto { Message = "Password changed successfully." };
            return Ok(resetPasswordResponseDto);
        }
    }
}
