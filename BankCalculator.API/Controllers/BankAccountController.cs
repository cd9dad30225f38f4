/*
 * Exposes bank accounts over HTTP. List, fetch, create, update and delete go through the bank
 * account service, and ranking against client requirements goes through the decision analysis
 * service. Each action calls one service method, which returns a result with Success, ErrorMessage
 * and Data. Any failure becomes a 400 with an ErrorDto, and on success Data is mapped to a DTO by
 * AutoMapper. Create and update bodies are mapped to the BankAccount entity first. Write actions
 * carry the project's Authorize attribute, while the read and ranking actions do not.
 */
using AutoMapper;
using BankCalculator.API.Common.Authorization;
using BankCalculator.API.Domain;
using BankCalculator.API.Service.Interface;
using BankCalculator.Shared.DTOs;
using BankCalculator.Shared.DTOs.BankAccount;
using BankCalculator.Shared.DTOs.BankAccount.BankAccountEvaluation;
using Microsoft.AspNetCore.Mvc;
using System.Collections.Generic;
using System.Linq;
using System.Net;

namespace BankCalculator.API.Controllers
{
    /// <summary>
    /// The [controller] token resolves to the class name without the Controller suffix, so these
    /// routes start at api/BankAccount.
    /// </summary>
    [Route("api/[controller]")]
    [ApiController]
    public class BankAccountController : ControllerBase
    {
        private readonly IBankAccountService _bankAccountService;
        private readonly IDecisionAnalysisService _decisionAnalysisService;
        private readonly IMapper _mapper;

        public BankAccountController(IBankAccountService bankAccountService, IDecisionAnalysisService decisionAnalysisService, IMapper mapper)
        {
            _bankAccountService = bankAccountService;
            _decisionAnalysisService = decisionAnalysisService;
            _mapper = mapper;
        }

        [HttpGet]
        [ProducesResponseType(typeof(IEnumerable<BankAccountDto>), (int)HttpStatusCode.OK)]
        [ProducesResponseType(typeof(ErrorDto), (int)HttpStatusCode.BadRequest)]
        public ActionResult<IEnumerable<BankAccountDto>> Get()
        {
            var result = _bankAccountService.List();
            if (!result.Success)
            {
                return BadRequest(new ErrorDto(result.ErrorMessage));
            }    
            // Each listed entity is mapped to the detail DTO shape, the same shape the single-item
            // Get returns.
            var dtoResult = _mapper.Map<IEnumerable<BankAccountDetailDto>>(result.Data);
            return Ok(dtoResult);
        }



        [HttpGet("{id}")]
        [ProducesResponseType(typeof(BankAccountDetailDto), (int)HttpStatusCode.OK)]
        [ProducesResponseType(typeof(ErrorDto), (int)HttpStatusCode.BadRequest)]
        public ActionResult<BankAccountDetailDto> Get(int id)
        {
            // Every unsuccessful lookup, whatever its cause, is reported as 400 rather than as a
            // separate not-found status.
            var result =_bankAccountService.GetById(id);
            if (!result.Success)
            {
                return BadRequest(new ErrorDto(result.ErrorMessage));
            }
            var dtoResult = _mapper.Map<BankAccountDetailDto>(result.Data);
            return Ok(dtoResult);
        }

        [HttpPost]
        [Authorize]
        [ProducesResponseType(typeof(BankAccountDetailDto),(int)HttpStatusCode.Created)]
        [ProducesResponseType(typeof(ErrorDto), (int)HttpStatusCode.BadRequest)]
        public ActionResult<BankAccountDto> Post([FromBody] CreateOrUpdateBankAccountDto createBankAccountDto)
        {
            // The incoming DTO is mapped to a BankAccount entity first, so the service receives a
            // domain object rather than the request DTO.
            var createBankAccountData = _mapper.Map<CreateOrUpdateBankAccountDto, BankAccount>(createBankAccountDto);
            var result = _bankAccountService.Create(createBankAccountData);

            if (!result.Success)
                return BadRequest(new ErrorDto(result.ErrorMessage));
            var returnResult = _mapper.Map<BankAccountDetailDto>(result.Data);
            // Responds 201 with a Location header. Both Get actions share the name, and the id
            // route value lets link generation pick Get(int id), so the header points at the new
            // account.
            return CreatedAtAction(nameof(Get), new { id = returnResult.Id }, returnResult);

        }

        [HttpPut("{id}")]
        [Authorize]
        [ProducesResponseType(typeof(BankAccountDetailDto), (int)HttpStatusCode.Created)]
        [ProducesResponseType(typeof(ErrorDto), (int)HttpStatusCode.BadRequest)]
        public ActionResult<BankAccountDetailDto> Put(int id, [FromBody] CreateOrUpdateBankAccountDto updateBankAccountDto)
        {
            var updateBankAccountData = _mapper.Map<CreateOrUpdateBankAccountDto, BankAccount>(updateBankAccountDto);
            // The account to change is chosen by the route id, passed separately from the body.
            var result = _bankAccountService.Update(id, updateBankAccountData);

            if (!result.Success)
                return BadRequest(new ErrorDto(result.ErrorMessage));
            var returnResult = _mapper.Map< BankAccountDetailDto>(result.Data);
            // Success is answered the same way as creation: 201 plus a Location header built from
            // the returned id.
            return CreatedAtAction(nameof(Get), new { id = returnResult.Id }, returnResult);
        }

        [HttpDelete("{id}")]
        [Authorize]
        [ProducesResponseType(typeof(BankAccountDetailDto), (int)HttpStatusCode.OK)]
        [ProducesResponseType(typeof(ErrorDto), (int)HttpStatusCode.BadRequest)]
        public ActionResult<BankAccountDetailDto> Delete(int id)
        {
            var result = _bankAccountService.Delete(id);
            if (!result.Success)
            {
                return BadRequest(new ErrorDto(result.ErrorMessage));
            }
            // The body is whatever the service hands back as Data for the deleted account, mapped
            // to the detail DTO.
            var dtoResult = _mapper.Map<BankAccountDetailDto>(result.Data);
            return Ok(dtoResult);
        }


        [HttpPost("RankBankAccounts")]
        [ProducesResponseType(typeof(BankAccountsEvaluationResultDto), (int)HttpStatusCode.OK)]
        [ProducesResponseType(typeof(ErrorDto), (int)HttpStatusCode.BadRequest)]
        public ActionResult<BankAccountsEvaluationResultDto> RankBankAccounts([FromBody]BankAccountRequirementsDto bankAccountRequirements)
        {
            // The requirements DTO goes to the decision analysis service unmapped, and that
            // service produces the ranking.
            var result = _decisionAnalysisService.RankBankAccounts(bankAccountRequirements);
            if (!result.Success)
            {
                return BadRequest(new ErrorDto(result.ErrorMessage));
            }
            var dtoResult = _mapper.Map<IEnumerable<RankedBankAccountDto>>(result.Data);
            // ToList materialises the mapped sequence, so the wrapper holds a concrete list rather
            // than a deferred enumeration.
            var returnResult = new BankAccountsEvaluationResultDto() { RankedBankAccounts = dtoResult.ToList() };
            return Ok(returnResult);
        }
    }
}
