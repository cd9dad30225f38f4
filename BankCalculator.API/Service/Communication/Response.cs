/*
 * Wraps a service result: the data constructor leaves Success true, while the exception
 * constructor sets it false and keeps only the message, null-safely.
 */
using System;

namespace BankCalculator.API.Service.Communication
{
    public class Response<TData>
    {
        public bool Success { get; private set; } = true;

        public TData Data { get; private set; }

        public string ErrorMessage { get; private set; }

        public Response(TData data)
        {
            this.Data = data;
        }

        public Response(Exception exception)
        {
            this.Success = false;
            this.ErrorMessage = exception?.Message;
        }
    }
}
