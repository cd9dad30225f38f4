/*
 * Exposes banks over HTTP with list, fetch, create, update and delete, each delegating to the bank
 * service. The service returns a result object. An unsuccessful result becomes a 400 carrying its
 * ErrorMessage in an ErrorDto, and a successful one has its Data mapped to BankDto by AutoMapper.
 * Create and update bodies are mapped to the Bank entity before the call. The write actions carry
 * the project's Authorize attribute.
 */
using AutoMapper;
using BankCalculator.API.Common.Authorization;
using BankCalculator.API.Domain;
using BankCalculator.API.Service.Interface;
using BankCalculator.Shared.DTOs;
using BankCalculator.Shared.DTOs.Bank;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using System.Collections.Generic;
using System.Net;

namespace BankCalculator.API.Controllers
{
    [Route("api/[controller]")]
    [ApiController]
    public class BankController : ControllerBase
    {
        private readonly IBankService _bankService;
        private readonly IMapper _mapper;

        public BankController( IBankService bankService, IMapper mapper)
        {
            _bankService = bankService;
            _mapper = mapper;
        }



        [HttpGet]
        [ProducesResponseType(typeof(IEnumerable<BankDto>), (int)HttpStatusCode.OK)]
        [ProducesResponseType(typeof(ErrorDto), (int)HttpStatusCode.BadRequest)]
        public ActionResult<IEnumerable<BankDto>> Get()
        {
            var result = _bankService.List();
            if (!result.Success)
            {
                return BadRequest(new ErrorDto(result.ErrorMessage));
            }
            // The list is mapped element by element into BankDto values.
            var dtoResult = _mapper.Map<IEnumerable<BankDto>>(result.Data);
            return Ok(dtoResult);
        }

     

        [HttpGet("{id}")]
        [ProducesResponseType(typeof(BankDto), (int)HttpStatusCode.OK)]
        [ProducesResponseType(typeof(ErrorDto), (int)HttpStatusCode.BadRequest)]
        public ActionResult<BankDto> Get(int id)
        {
            // A failed lookup, for any reason, is answered with 400 and the service's message.
            var result = _bankService.GetById(id);
            if (!result.Success)
            {
                return BadRequest(new ErrorDto(result.ErrorMessage));
            }
            var dtoResult = _mapper.Map<BankDto>(result.Data);
            return Ok(dtoResult);
        }


        [HttpPost]
        [Authorize]
        [ProducesResponseType(typeof(BankDto), (int)HttpStatusCode.Created)]
        [ProducesResponseType(typeof(ErrorDto), (int)HttpStatusCode.BadRequest)]
        public ActionResult<BankDto> Post([FromBody] CreateOrUpdateBankDto bankDataDto)
        {
            // The request body is mapped to a Bank entity, so the service receives a domain
            // object, not the DTO.
            var bankData = _mapper.Map<Bank>(bankDataDto);
            var result = _bankService.Create(bankData);

            if (!result.Success)
                return BadRequest(new ErrorDto(result.ErrorMessage));
            var returnResult = _mapper.Map<BankDto>(result.Data);
            // nameof(Get) names both Get actions. The id route value steers link generation to
            // Get(int id), so the Location of this 201 response points at the new bank.
            return CreatedAtAction(nameof(Get), new { id = returnResult.Id }, returnResult);
        }

        [HttpPut("{id}")]
        [Authorize]
        [ProducesResponseType(typeof(BankDto), (int)HttpStatusCode.Created)]
        [ProducesResponseType(typeof(ErrorDto), (int)HttpStatusCode.BadRequest)]
        public ActionResult<BankDto> Put(int id, [FromBody] CreateOrUpdateBankDto bankDataDto)
        {
            var bankData = _mapper.Map<Bank>(bankDataDto);
            // The target bank is identified by the route id, not by anything in the body.
            var result = _bankService.Update(id, bankData);

            if (!result.Success)
                return BadRequest(new ErrorDto(result.ErrorMessage));
            var returnResult = _mapper.Map<BankDto>(result.Data);
            // Updates also answer 201, with a Location header built from the returned id.
            return CreatedAtAction(nameof(Get), new { id = returnResult.Id }, returnResult);
            
        }

        [HttpDelete("{id}")]
        [Authorize]
        [ProducesResponseType(typeof(BankDto), (int)HttpStatusCode.OK)]
        [ProducesResponseType(typeof(ErrorDto), (int)HttpStatusCode.BadRequest)]
        public ActionResult<BankDto> Delete(int id)
        {
            var result = _bankService.Delete(id);
            if (!result.Success)
            {
                return BadRequest(new ErrorDto(result.ErrorMessage));
            }
            // The body echoes the Data the service returns for the deleted bank, mapped to
            // BankDto.
            var dtoResult = _mapper.Map<BankDto>(result.Data);
            return Ok(dtoResult);
        }
    }
}
