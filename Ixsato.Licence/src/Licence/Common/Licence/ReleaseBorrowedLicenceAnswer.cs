/*
 * Reports whether releasing a borrowed licence worked. On failure it carries the given exception;
 * on success Exception stays null.
 */
using System;

namespace Ixsato.Licence.Common.Licence
{
    public class ReleaseBorrowedLicenceAnswer
    {
        #region Constructors

        /// <summary>
        /// Internal, unlike the sibling answer types, so code in this assembly can also create an
        /// instance directly, with SuccessfullyRelease false and a null Exception.
        /// </summary>
        internal ReleaseBorrowedLicenceAnswer()
        {
        }

        #endregion

        #region Public Properties

        public bool SuccessfullyRelease { get; private set; }

        public Exception Exception { get; private set; }

        #endregion

        #region Public Methods

        public static ReleaseBorrowedLicenceAnswer CreateValid()
        {
            return new ReleaseBorrowedLicenceAnswer
                   {
                       SuccessfullyRelease = true
                   };
        }

        /// <summary>
        /// Keeps the exception as given, even null.
        /// </summary>
        public static ReleaseBorrowedLicenceAnswer CreateInvalid(Exception exception)
        {
            return new ReleaseBorrowedLicenceAnswer
                   {
                       SuccessfullyRelease = false,
                       Exception = exception
                   };
        }

        #endregion
    }
}
