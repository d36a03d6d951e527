/*
 * Base result carrying a success flag and an optional exception; the generic subclass adds a typed
 * Result. Both are immutable after construction.
 */
using System;

namespace Ixsato.Licence.Common.Licence
{
    public class RequestResult
    {
        #region Private Fields

        private readonly bool _Success;

        private readonly Exception _Exception;

        #endregion

        #region Public Properties

        public bool Success
        {
            get { return _Success; }
        }

        public Exception Exception
        {
            get { return _Exception; }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// The exception defaults to null, so new RequestResult(false) is a failure with no cause
        /// attached.
        /// </summary>
        public RequestResult(bool success, Exception ex = null)
        {
            _Success = success;
            _Exception = ex;
        }

        #endregion

        #region Public Static Methods

        public static RequestResult<T> CreateSuccess<T>(T result)
        {
            return new RequestResult<T>(true, null, result);
        }

        /// <summary>
        /// Result is default(T): null for reference types and 0 for numbers, so callers should
        /// check Success before reading Result.
        /// </summary>
        public static RequestResult<T> CreateFailure<T>(Exception ex)
        {
            return new RequestResult<T>(false, ex, default (T));
        }

        #endregion
    }

    public partial class RequestResult<T> : RequestResult
    {
        #region Private Fields

        /// <summary>
        /// Holds the value passed as the third constructor argument; CreateSuccess stores the given
        /// value and CreateFailure stores default(T).
        /// </summary>
        private readonly T _Result;

        #endregion

        #region Public Properties

        public T Result
        {
            get { return _Result; }
        }

        #endregion
    }
}
