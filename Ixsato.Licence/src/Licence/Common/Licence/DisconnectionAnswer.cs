/*
 * Reports how a disconnection ended. Instances come only from the two factories, so a success
 * always has a null Exception and a failure carries whatever exception was passed in.
 */
using System;

namespace Ixsato.Licence.Common.Licence
{
    public class DisconnectionAnswer
    {
        #region Constructors

        /// <summary>
        /// Private, so callers must use CreateValid or CreateInvalid.
        /// </summary>
        private DisconnectionAnswer()
        {
        }

        #endregion

        #region Public Properties

        public bool SuccessfullyDisconnected { get; private set; }

        public Exception Exception { get; private set; }

        #endregion

        #region Public Methods

        public static DisconnectionAnswer CreateValid()
        {
            return new DisconnectionAnswer
                   {
                       SuccessfullyDisconnected = true
                   };
        }

        /// <summary>
        /// Stores the exception as given, including null.
        /// </summary>
        public static DisconnectionAnswer CreateInvalid(Exception exception)
        {
            return new DisconnectionAnswer
                   {
                       SuccessfullyDisconnected = false,
                       Exception = exception
                   };
        }

        #endregion
    }
}
