/*
 * Result of an attempt to borrow a shared licence. CreateValid marks success with no exception,
 * and CreateInvalid marks failure and carries the exception explaining it. The internal
 * constructor keeps creation inside this assembly.
 */
using Ixsato.Licence.Common.Exceptions;
using System;

namespace Ixsato.Licence.Common.Licence
{
    public class BorrowSharedLicenceAnswer
    {
        bool _successfullyBorrow;
        Exception _exception;

        // Internal Constructor
        internal BorrowSharedLicenceAnswer() { }

        public bool SuccessfullyBorrow { get => _successfullyBorrow; private set { } }
        public Exception Exception { get => _exception; private set { } }

        public static BorrowSharedLicenceAnswer CreateValid() => new BorrowSharedLicenceAnswer { _successfullyBorrow = true };
        public static BorrowSharedLicenceAnswer CreateInvalid(Exception exception) => new BorrowSharedLicenceAnswer { _successfullyBorrow = false, _exception = exception };
    }
}
