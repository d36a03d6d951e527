/*
 * Result of creating an account. The constructor is private, so the factories are the only way to
 * get one: CreateValid sets success and leaves Exception null, while CreateInvalid clears success
 * and stores the given exception.
 */
using Ixsato.Licence.Common.Exceptions;
using System;

namespace Ixsato.Licence.Common.Licence
{
    public class CreateAccountAnswer
    {
        bool _successfullyCreateAccount;
        Exception _exception;

        // Private Constructor
        CreateAccountAnswer() { }

        public bool SuccessfullyCreateAccount { get => _successfullyCreateAccount; private set { } }
        public Exception Exception { get => _exception; private set { } }

        public static CreateAccountAnswer CreateValid() => new CreateAccountAnswer { _successfullyCreateAccount = true };
        public static CreateAccountAnswer CreateInvalid(Exception exception) => new CreateAccountAnswer { _successfullyCreateAccount = false, _exception = exception };
    }
}
