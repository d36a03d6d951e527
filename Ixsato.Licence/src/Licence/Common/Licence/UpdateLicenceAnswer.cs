/*
 * Holds the outcome of a licence update as a success flag and, on failure, an exception; outside
 * its assembly, instances come only from the two factory methods.
 */
namespace Ixsato.Licence.Common.Licence
{
    using System;

    public class UpdateLicenceAnswer
    {
        internal UpdateLicenceAnswer()
        {
        }

        public static UpdateLicenceAnswer CreateValid()
        {
            UpdateLicenceAnswer result = new UpdateLicenceAnswer();
            result.SuccessfullyUpdated = true;
            result.Exception = null;
            return result;
        }

        public bool SuccessfullyUpdated { get; private set; }

        public Exception Exception { get; private set; }

        /// <summary>
        /// The exception is stored as given, even null, so callers should test SuccessfullyUpdated
        /// rather than Exception.
        /// </summary>
        public static UpdateLicenceAnswer CreateInvalid(Exception exception)
        {
            UpdateLicenceAnswer result = new UpdateLicenceAnswer();
            result.SuccessfullyUpdated = false;
            result.Exception = exception;
            return result;
        }
    }
}
