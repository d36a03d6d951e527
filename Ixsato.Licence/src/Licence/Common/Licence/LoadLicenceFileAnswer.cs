/*
 * Reports whether a licence file was loaded. The private constructor forces use of the factories,
 * so a success always has a null Exception and a failure holds the exception it was given.
 */
using System;

namespace Ixsato.Licence.Common.Licence
{
    public class LoadLicenceFileAnswer
    {
        #region Constructors

        /// <summary>
        /// Private, so every instance comes from CreateValid or CreateInvalid.
        /// </summary>
        private LoadLicenceFileAnswer()
        {
        }

        #endregion

        #region Public Properties

        public bool SuccessfullyLoaded { get; private set; }

        public Exception Exception { get; private set; }

        #endregion

        #region Public Methods

        public static LoadLicenceFileAnswer CreateValid()
        {
            return new LoadLicenceFileAnswer
                   {
                       SuccessfullyLoaded = true
                   };
        }

        /// <summary>
        /// The exception is kept as passed, null included.
        /// </summary>
        public static LoadLicenceFileAnswer CreateInvalid(Exception exception)
        {
            return new LoadLicenceFileAnswer
                   {
                       SuccessfullyLoaded = false,
                       Exception = exception
                   };
        }

        #endregion
    }
}
