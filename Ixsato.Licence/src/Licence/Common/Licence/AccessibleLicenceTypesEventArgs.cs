/*
 * Event data telling listeners which licence types are now accessible and what caused the change.
 * Both values are set once in the constructor and exposed read-only, and the array reference is
 * kept as passed.
 */
using System;

namespace Ixsato.Licence.Common.Licence
{
    public class AccessibleLicenceTypesEventArgs : EventArgs
    {
        readonly ChangeOrigin _changeOrigin;
        readonly Database.Enums.LicenceType[] _accessibleLicenceTypes;

        public AccessibleLicenceTypesEventArgs(ChangeOrigin changeOrigin, Database.Enums.LicenceType[] accessibleLicenceTypes)
        {
            _changeOrigin = changeOrigin;
            _accessibleLicenceTypes = accessibleLicenceTypes;
        }

        public ChangeOrigin ChangeOrigin => _changeOrigin;
        public Database.Enums.LicenceType[] AccessibleLicenceTypes => _accessibleLicenceTypes;
    }
}
