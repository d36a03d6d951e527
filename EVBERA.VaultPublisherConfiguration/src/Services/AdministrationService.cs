using EVBERA.VaultPublisherConfiguration.Enums;
using EVBERA.VaultPublisherConfiguration.Properties;
using System;
using System.Linq;
using System.Windows.Forms;
using Ixsato.EVVETIA.Common4VLT;

namespace EVBERA.VaultPublisherConfiguration.Services
{
	public class AdministrationService:BaseService
	{
		private VaultProductTypes lvVaultProductType;

		/// <summary>
		/// Edition is looked up once and cached in a field.
		/// </summary>
		public bool IsVaultPro
		{
			get { return GetIsVaultPro(); }
		}

		public bool IsUserAdmin
		{
			get { return UserHasPermissions(Permissions.ManageSite, VPCCore.Connection.UserID); }
		}

		public bool IsUserAbleToEditConfig
		{
			get { return IsUserAbleToEditCfg(); }
		}

		public AdministrationService(PublisherConfigurationCore vpcCore) : base (vpcCore)
		{
		}

		/// <summary>
		/// A userId of -1 means the connected user.
		/// </summary>
		public bool UserHasPermissions(Permissions permissionsType, long userId = -1)
		{
			try
			{
				//NOTE: Get permissions by user taken from DisableVaultPublishV1.0.3 sample: 
				//http://adn-cloud.github.io/DataManagement-APIs/tutorials/autodesk-vault-plugin-custom-command/
				if (userId == -1)
				{
					userId = VPCCore.Connection.UserID;
                }
				
				//Get id of the permissions
				long permissionId = GetPermissionsIdByEnum(permissionsType);

				//Getting Permission per User from the Connection.
				var userPermissions = VPCCore.Connection.WebServiceManager.AdminService.GetPermissionsByUserId(userId);

				//Checks if user has been assigned the same permission.
				return userPermissions.Any((p) => p.Id.Equals(permissionId));
			}
			catch (Exception ex)
			{
				// Wraps failures with the permission and user name; the inner exception is not
				// chained.
				throw new Exception(string.Format(Resources.ErrorFindingPermissionForUserInRole, permissionsType, VPCCore.Connection.UserName, ex.Message));
			}
		}

		/// <summary>
		/// Relies on the enum values equalling the vault permission ids.
		/// </summary>
		public long GetPermissionsIdByEnum(Permissions permissionsType)
		{
			return (int)permissionsType;
		}

		private bool UserIsAdministrator(long userId = -1)
		{
			return UserHasPermissions(Permissions.ManageSite, userId);
		}

		bool GetIsVaultPro()
		{
			bool isVaultPro = false;
			// Stays at NA if neither edition name is found, so the service is queried again on
			// every call.
			if (lvVaultProductType == VaultProductTypes.NA)
			{
				//fill ProductType
				var prod = VPCCore.Connection.WebServiceManager.InformationService.GetSupportedProducts();

				//detect Professional or workgroup
				if (prod.FirstOrDefault((p) => p.DisplayName.ToLower().Contains("professional")) != null)
				{
					lvVaultProductType = VaultProductTypes.Professional;
				}
				else if (prod.FirstOrDefault((p) => p.DisplayName.ToLower().Contains("workgroup")) != null)
				{
					lvVaultProductType = VaultProductTypes.Workgroup;
				}
			}
			if (lvVaultProductType == VaultProductTypes.Professional)
			{
				isVaultPro = true;
			}

			return isVaultPro;
		}

		/// <summary>
		/// Editing the configuration requires the same ManageSite permission as being an
		/// administrator.
		/// </summary>
		private bool IsUserAbleToEditCfg()
		{
			//NOTE: Get permissions by user taken from DisableVaultPublishV1.0.3 sample: 
			//http://adn-cloud.github.io/DataManagement-APIs/tutorials/autodesk-vault-plugin-custom-command/
			//return ManageSite permission
			return UserHasPermissions(Permissions.ManageSite, VPCCore.Connection.UserID);
		}

		/// <summary>
		/// Show information that the administrator's privileges are required.
		/// </summary>
		public void AdminPermissionRequiredMessage()
		{
			Messages.ShowWarningMessageBox(Resources.AdministratorPermissionsAreRequiredForEditTheConfiguration, "", MessageBoxButtons.OK);
		}
	}
}
