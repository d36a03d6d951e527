/*
 * Two attributes drive the exception factory lookup: one tags a factory method with its
 * ExceptionType, and the other tags an enum field with a default code.
 */
using System;

namespace Ixsato.Licence.Services.Exceptions
{
    [AttributeUsage(AttributeTargets.Method)]
    public class ExceptionFactoryAttribute : Attribute
    {
        readonly ExceptionType underlyingCode;

        public ExceptionType Type => underlyingCode;

        public ExceptionFactoryAttribute(ExceptionType code)
        {
            underlyingCode = code;
        }
    }
    [AttributeUsage(AttributeTargets.Field)]
    public class DefaultExceptionTypeAttribute : Attribute
    {
        readonly int underlyingValue;

        public int Code => underlyingValue;

        /// <summary>
        /// ApiException's static constructor reads this argument back as an ExceptionType, so the
        /// int must match a member of that enum.
        /// </summary>
        public DefaultExceptionTypeAttribute(int code)
        {
            underlyingValue = code;
        }
    }
}
