/*
 * Reports whether updating the accessible licence types worked. Instances come only from the
 * factories, so a success has a null Exception and a failure keeps the exception it was given.
 */
using System;

namespace Ixsato.Licence.Common.Licence
{
    public class UpdateAccessibleLicenceTypesAnswer
    {
        #region Constructors

        /// <summary>
        /// Private, so CreateValid and CreateInvalid are the only way to build an answer.
        /// </summary>
        private UpdateAccessibleLicenceTypesAnswer()
        {
        }

        #endregion

        #region Public Properties

        public bool SuccessfullyUpdate { get; private set; }

        public Exception Exception { get; private set; }

        #endregion

        #region Public Methods

        public static UpdateAccessibleLicenceTypesAnswer CreateValid()
        {
            return new UpdateAccessibleLicenceTypesAnswer
                   {
                       SuccessfullyUpdate = true
                   };
        }

        /// <summary>
        /// Stores the exception unchanged; passing null gives a failure with no cause.
        /// </summary>
        public static UpdateAccessibleLicenceTypesAnswer CreateInvalid(Exception exception)
        {
            return new UpdateAccessibleLicenceTypesAnswer
                   {
                       SuccessfullyUpdate = false,
                       Exception = exception
                   };
        }

        #endregion
    }
}
