/*
 * Creates a result that carries a typed value beside the base success flag and exception.
 */
using System;

namespace Ixsato.Licence.Common.Licence
{
    public partial class RequestResult<T>
    {
        public RequestResult(bool success, Exception ex, T result)
            : base(success, ex)
        {
            _Result = result;
        }
    }
}
