/*
 * Declares four exception types with no members of their own, each also marked with the IException
 * interface.
 */
using System;

namespace Ixsato.Licence.Common.Exceptions
{
    public class ConnectionException : Exception, IException
    {
    }

    public class AuthenticateException : Exception, IException
    {
    }

    public class LicenceException : Exception, IException
    {
    }

    public class ServiceErrorException : Exception, IException
    {
    }
}
