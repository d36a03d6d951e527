/*
 * Immutable event data that pairs the origin of a token change with the token state that resulted,
 * both fixed at construction.
 */
using System;

namespace Ixsato.Licence.Common.Licence
{
    public class TokenChangedEventArgs : EventArgs
    {
        #region Private Fields

        private readonly ChangeOrigin _ChangeOrigin;

        private readonly TokenState _TokenState;

        #endregion

        #region Constructors

        /// <summary>
        /// Stores both values unchecked; they are only exposed through the get-only properties.
        /// </summary>
        public TokenChangedEventArgs(ChangeOrigin changeOrigin, TokenState tokenState)
        {
            _ChangeOrigin = changeOrigin;
            _TokenState = tokenState;
        }

        #endregion

        #region Public Properties

        public ChangeOrigin ChangeOrigin
        {
            get { return _ChangeOrigin; }
        }

        public TokenState TokenState
        {
            get { return _TokenState; }
        }

        #endregion
    }
}
