/*
 * Reads and changes the decision method setting through the settings service. A failed result
 * becomes a 400 with an ErrorDto, and on success the result's Data is returned as is.
 */
using BankCalculator.API.Common.Authorization;
using BankCalculator.API.Domain;
using BankCalculator.API.Service.Interface;
using BankCalculator.Shared.DTOs;
using DecisionMakingSystem.DesicionMakingMethods.Result;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;

namespace BankCalculator.API.Controllers
{
    [Route("api/[controller]")]
    [ApiController]
    public class SettingsController : ControllerBase
    {
        private readonly ISettingsService _settingsService;

        public SettingsController(ISettingsService settingsService)
        {
            _settingsService = settingsService;
        }


        [HttpGet("DecisionMethod")]
        [ProducesResponseType(StatusCodes.Status200OK)]
        [ProducesResponseType(typeof(ErrorDto), StatusCodes.Status400BadRequest)]
        public ActionResult<DecisionMethodType> GetDecisionMethod()
        {
            var result = _settingsService.GetDecisionMethod();
            if(!result.Success)
            {
                return BadRequest( new ErrorDto(result.ErrorMessage));
            }
            // Data is returned without AutoMapper, so the response body is the DecisionMethodType
            // value itself.
            return Ok(result.Data);
        }



        /// <summary>
        /// The path segment binds to the DecisionMethodType enum. A segment that cannot be bound is
        /// rejected with a 400 by ApiController model validation before the action runs.
        /// </summary>
        [HttpPost("DecisionMethod/{decisionMethod}")]
        [Authorize]
        [ProducesResponseType(typeof(DecisionMethodType), StatusCodes.Status200OK)]
        [ProducesResponseType(typeof(ErrorDto), StatusCodes.Status400BadRequest)]
        public IActionResult SetDecisionMethod(DecisionMethodType decisionMethod)
        {
            var result = _settingsService.SetDecisionMethod(decisionMethod);
            if (!result.Success)
            {
                return BadRequest(new ErrorDto(result.ErrorMessage));
            }
            return Ok(result.Data);

        }




    }
}
