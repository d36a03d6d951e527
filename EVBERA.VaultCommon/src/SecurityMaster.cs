/*
 * Builds Vault access control entries from four three-state settings (allow, deny, not defined)
 * for read, write, delete and download. CreateACE stores the user or group id and takes its
 * permission array from CreateAccessPermisArray. That method calls CreateAccessPermis once for
 * each defined right, so NotDefined rights are left out of the array rather than stored.
 */
using Autodesk.Connectivity.WebServices;
using System.Collections.Generic;
using System.Linq;

namespace EVBERA.VaultCommon
{
    public class SecurityMaster
    {
        public enum AccessPermissRights
        {
            Allow,
            Deny,
            NotDefined
        }

        public enum AccessPermissTypes
        {
            /// <summary>
            /// CreateAccessPermis casts these numbers to long and writes them as AccessPermis.Id,
            /// so changing a value changes which permission id is sent.
            /// </summary>
            Read = 1,
            Write = 2,
            Delete = 3,
            Download = 4
        }

        public static ACE CreateACE(long userOrGroupId, AccessPermissRights rightToRead, AccessPermissRights rightToWrite, AccessPermissRights rightToDelete, AccessPermissRights rightToDownload)
        {
            ACE opravneni = new ACE();
            opravneni.UserGrpId = userOrGroupId;
            opravneni.PermisArray = CreateAccessPermisArray(rightToRead, rightToWrite, rightToDelete, rightToDownload);

            return opravneni;
        }

        /// <summary>
        /// Entries come out in the order read, write, delete, download, with NotDefined skipped.
        /// For example, Allow, NotDefined, Deny, NotDefined gives two entries: Id 1 with Val true
        /// and Id 3 with Val false. All NotDefined gives an empty array.
        /// </summary>
        public static AccessPermis[] CreateAccessPermisArray(AccessPermissRights rightToRead, AccessPermissRights rightToWrite, AccessPermissRights rightToDelete, AccessPermissRights rightToDownload)
        {
            List<AccessPermis> accPermisList = new List<AccessPermis>();

            if (rightToRead != AccessPermissRights.NotDefined)
            {
                accPermisList.Add(CreateAccessPermis(AccessPermissTypes.Read, rightToRead));
            }

            if (rightToWrite != AccessPermissRights.NotDefined)
            {
                accPermisList.Add(CreateAccessPermis(AccessPermissTypes.Write, rightToWrite));
            }

            if (rightToDelete != AccessPermissRights.NotDefined)
            {
                accPermisList.Add(CreateAccessPermis(AccessPermissTypes.Delete, rightToDelete));
            }

            if (rightToDownload != AccessPermissRights.NotDefined)
            {
                accPermisList.Add(CreateAccessPermis(AccessPermissTypes.Download, rightToDownload));
            }

            return accPermisList.ToArray();
        }

        public static AccessPermis CreateAccessPermis(AccessPermissTypes accessPermissType, AccessPermissRights accessPermissRight)
        {
            // Stays null for NotDefined; CreateAccessPermisArray never passes that value, so a
            // null result comes only from direct calls.
            AccessPermis accessPermis = null; 
            if (accessPermissRight != AccessPermissRights.NotDefined)
            {
                accessPermis = new AccessPermis
                {
                    Id = (long)accessPermissType, //ID oprávnì (viz. Autodesk.Connectivity.WebServices.Permissions)
                    Val = accessPermissRight == AccessPermissRights.Allow, //Pokud nastavím na hodnotu false, pak danou oprávnìní nastaví na 'Deny', pro volbu 'None' je potøeba použít metodu SetPermission.
                };
            }

            return accessPermis;
        }
    }
}
