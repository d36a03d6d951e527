/*
 * Immutable event data that pairs the origin of a licence change with the licence state that
 * resulted; both values are fixed at construction.
 */
using System;

namespace Ixsato.Licence.Common.Licence
{
    public class LicenceChangedEventArgs : EventArgs
    {
        #region Private Fields

        private readonly ChangeOrigin _ChangeOrigin;

        private readonly LicenceState _LicenceState;

        #endregion

        #region Constructors

        /// <summary>
        /// Stores both arguments without checks; afterwards they can only be read back through the
        /// get-only properties.
        /// </summary>
        public LicenceChangedEventArgs(ChangeOrigin changeOrigin, LicenceState licenceState)
        {
            _ChangeOrigin = changeOrigin;
            _LicenceState = licenceState;
        }

        #endregion

        #region Public Properties

        public ChangeOrigin ChangeOrigin
        {
            get { return _ChangeOrigin; }
        }

        public LicenceState LicenceState
        {
            get { return _LicenceState; }
        }

        #endregion
    }
}
