namespace Ixsato.Licence.Services.Common.Exceptions {
    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres, 
    ///   à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis exécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ApiExceptions {
        
        private static global::System.Resources.ResourceManager resourceManager;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ApiExceptions() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceManager, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Ixsato.Licence.Services.Common.Exceptions.ApiExceptions", typeof(ApiExceptions).Assembly);
                    resourceManager = temp;
                }
                return resourceManager;
            }
        }
        
        /// <summary>
        ///   Remplace la propriété CurrentUICulture du thread actuel pour toutes
        ///   les recherches de ressources à l'aide de cette classe de ressource fortement typée.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L&apos;ApiKey spécifiée nécessite un hardwareid valide.
        /// </summary>
        internal static string BadRequestException_ApiKeyHardwareIdRequired {
            get {
                return ResourceManager.GetString("BadRequestException_ApiKeyHardwareIdRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L&apos;argument spécifié n&apos;est pas valide.
        /// </summary>
        internal static string BadRequestException_ArgumentInvalid {
            get {
                return ResourceManager.GetString("BadRequestException_ArgumentInvalid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L&apos;argument spécifié est nul.
        /// </summary>
        internal static string BadRequestException_ArgumentNull {
            get {
                return ResourceManager.GetString("BadRequestException_ArgumentNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La date de location n&apos;est pas valide : elle ne peut dépasser la date de la licence.
        /// </summary>
        internal static string BadRequestException_BorrowLicenceDate {
            get {
                return ResourceManager.GetString("BadRequestException_BorrowLicenceDate", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Il y a une erreur en apportant la licence à la machine car il n&apos;y a aucune licence disponible dans votre package.
        /// </summary>
        internal static string BadRequestException_BorrowSharedLicenceIsOutOrderExpiration {
            get {
                return ResourceManager.GetString("BadRequestException_BorrowSharedLicenceIsOutOrderExpiration", resourceCulture);
            }
        }


        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vous avez reçu le message d&apos;erreur  : aucune licence partagé dans le package. Vous pouvez contacter votre gestionnaire.
        /// </summary>
        internal static string BadRequestException_BorrowSharedLicenceIsOutTokenExpiration {
            get {
                return ResourceManager.GetString("BadRequestException_BorrowSharedLicenceIsOutTokenExpiration", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Une erreur non référencée s&apos;est produite..
        /// </summary>
        internal static string BadRequestException_Default {
            get {
                return ResourceManager.GetString("BadRequestException_Default", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le compte spécifié est invalide.
        /// </summary>
        internal static string BadRequestException_InvalidAccount {
            get {
                return ResourceManager.GetString("BadRequestException_InvalidAccount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La clé d&apos;API est invalide ou n&apos;existe plus.
        /// </summary>
        internal static string BadRequestException_InvalidApiKey {
            get {
                return ResourceManager.GetString("BadRequestException_InvalidApiKey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L&apos;email spécifié est invalide.
        /// </summary>
        internal static string BadRequestException_InvalidEmail {
            get {
                return ResourceManager.GetString("BadRequestException_InvalidEmail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le code de la langue spécifié n&apos;est pas valide.
        /// </summary>
        internal static string BadRequestException_InvalidLanguageCode {
            get {
                return ResourceManager.GetString("BadRequestException_InvalidLanguageCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La licence spécifiée est invalide. Veuillez contacter votre créateur de licences.
        /// </summary>
        internal static string BadRequestException_InvalidLicence {
            get {
                return ResourceManager.GetString("BadRequestException_InvalidLicence", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La date de commande spécifiée est invalide.
        /// </summary>
        internal static string BadRequestException_InvalidOrderDate {
            get {
                return ResourceManager.GetString("BadRequestException_InvalidOrderDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le mot de passe spécifié est invalide.
        /// </summary>
        internal static string BadRequestException_InvalidPassword {
            get {
                return ResourceManager.GetString("BadRequestException_InvalidPassword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le mot de passe spécifié doit contenir au moins un caractère alphabetique et un chiffre.
        /// </summary>
        internal static string BadRequestException_InvalidPasswordCondition {
            get {
                return ResourceManager.GetString("BadRequestException_InvalidPasswordCondition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L&apos;ApiKey spécifiée ne possede pas les bons droits administrateur pour accéder à cette fonctionnalitée..
        /// </summary>
        internal static string BadRequestException_InvalidRightAccess {
            get {
                return ResourceManager.GetString("BadRequestException_InvalidRightAccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le type du sous-groupe spécifié n&apos;est pas valide
        /// ou contient une valeur qui ne peut appartenir à cet appellant. 
        ///
        ///Vérifiez que le rôle de l&apos;ApiKey spécifiée donne la possibilité d&apos;affecter cette valeur de sous-groupe..
        /// </summary>
        internal static string BadRequestException_InvalidSubGroup {
            get {
                return ResourceManager.GetString("BadRequestException_InvalidSubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Un lien existe déjà entre cette application et ce package..
        /// </summary>
        internal static string BadRequestException_PackageApplicationLinkAlreadyExist {
            get {
                return ResourceManager.GetString("BadRequestException_PackageApplicationLinkAlreadyExist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ce package ne peut pas donner de licence avec le type spécifié..
        /// </summary>
        internal static string BadRequestException_PackageNotAcceptLicenceType {
            get {
                return ResourceManager.GetString("BadRequestException_PackageNotAcceptLicenceType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Un sous-groupe similaire existe déja sur cette organisation..
        /// </summary>
        internal static string BadRequestException_SubGroupAlreadyExist {
            get {
                return ResourceManager.GetString("BadRequestException_SubGroupAlreadyExist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Un utilisateur similaire existe déja sur cette organisation..
        /// </summary>
        internal static string BadRequestException_SubUserAlreadyExist {
            get {
                return ResourceManager.GetString("BadRequestException_SubUserAlreadyExist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La version de l&apos;Api spécifiée n&apos;est pas supportée.
        ///
        ///Vérifiez la valeur envoyée conformément à la documentation ou renseignez-vous auprès de votre gestionnaire technique..
        /// </summary>
        internal static string BadRequestException_UnsupportedApiVersion {
            get {
                return ResourceManager.GetString("BadRequestException_UnsupportedApiVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L&apos;argument spécifié n&apos;est pas valide.
        /// </summary>
        internal static string BadRequestException_userAgreement_GDPR_NotAccepted {
            get {
                return ResourceManager.GetString("BadRequestException_userAgreement_GDPR_NotAccepted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Cet utilisateur existe déja dans l&apos;organisation..
        /// </summary>
        internal static string BadRequestException_UserAlreadyExist {
            get {
                return ResourceManager.GetString("BadRequestException_UserAlreadyExist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Une erreur interne non référencée s&apos;est produite..
        /// </summary>
        internal static string InternalServerErrorException_Default {
            get {
                return ResourceManager.GetString("InternalServerErrorException_Default", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Une erreur s&apos;est produite au cours de l&apos;exécution de la méthode distante.
        ///
        ///Contactez votre gestionnaire technique..
        /// </summary>
        internal static string InternalServerErrorException_MethodError {
            get {
                return ResourceManager.GetString("InternalServerErrorException_MethodError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L&apos;action que vous tentez d&apos;effectuer a expiré.
        ///
        ///Opérez de nouveau la requête..
        /// </summary>
        internal static string NotFoundException_ActionExpired {
            get {
                return ResourceManager.GetString("NotFoundException_ActionExpired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Aucune licence n&apos;a pu être trouvée avec les informations renseignées.
        ///
        ///Vérifiez la sélection.
        ///Si votre problème persiste, contactez votre gestionnaire technique..
        /// </summary>
        internal static string NotFoundException_Default {
            get {
                return ResourceManager.GetString("NotFoundException_Default", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La clé d&apos;API spécifiée est invalide ou n&apos;existe plus.
        /// </summary>
        internal static string NotFoundException_InvalidApiKeyName {
            get {
                return ResourceManager.GetString("NotFoundException_InvalidApiKeyName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L&apos;identifiant de l&apos;application spécifiée est invalide.
        /// </summary>
        internal static string NotFoundException_InvalidApplicationId {
            get {
                return ResourceManager.GetString("NotFoundException_InvalidApplicationId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L&apos;identifiant du sous-groupe (groupareaid) spécifié est invalide.
        /// </summary>
        internal static string NotFoundException_InvalidGroupId {
            get {
                return ResourceManager.GetString("NotFoundException_InvalidGroupId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L&apos;identifiant de la machine spécifié est inconnu ou n&apos;existe plus.
        /// </summary>
        internal static string NotFoundException_InvalidHardwareId {
            get {
                return ResourceManager.GetString("NotFoundException_InvalidHardwareId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L&apos;identifiant de la commande spécifié est inconnu dans notre système.
        /// </summary>
        internal static string NotFoundException_InvalidOrderId {
            get {
                return ResourceManager.GetString("NotFoundException_InvalidOrderId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L&apos;identifiant de l&apos;organisation spécifié est invalide.
        /// </summary>
        internal static string NotFoundException_InvalidOrganizationId {
            get {
                return ResourceManager.GetString("NotFoundException_InvalidOrganizationId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L&apos;identifiant du package spécifié est invalide.
        /// </summary>
        internal static string NotFoundException_InvalidPackageId {
            get {
                return ResourceManager.GetString("NotFoundException_InvalidPackageId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L&apos;identifiant unique de l&apos;utilisateur spécifié est invalide.
        /// </summary>
        internal static string NotFoundException_InvalidUserId {
            get {
                return ResourceManager.GetString("NotFoundException_InvalidUserId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Impossible d&apos;exécuter  la licence avec ces informations de connexion.
        ///
        ///Elle a été utilisée au maximum de sa durée d&apos;utilisation et a expiré..
        /// </summary>
        internal static string NotFoundException_LicenceExpired {
            get {
                return ResourceManager.GetString("NotFoundException_LicenceExpired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Aucune licence n&apos;a pu être trouvée avec les informations renseignées.
        ///
        ///Vérifiez la sélection.
        ///Si votre problème persiste, contactez votre gestionnaire technique..
        /// </summary>
        internal static string NotFoundException_NoLicence {
            get {
                return ResourceManager.GetString("NotFoundException_NoLicence", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Aucun lien n&apos;a pu être trouvée avec les informations renseignées.
        ///
        ///Vérifiez la sélection.
        ///Si votre problème persiste, contactez votre gestionnaire technique..
        /// </summary>
        internal static string NotFoundException_PackageApplicationLink {
            get {
                return ResourceManager.GetString("NotFoundException_PackageApplicationLink", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Toutes les licences de ce package sont en cours d&apos;utilisation..
        /// </summary>
        internal static string UnauthorizedException_AllLicenceAreUsed {
            get {
                return ResourceManager.GetString("UnauthorizedException_AllLicenceAreUsed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Les informations du compte sont invalides.
        ///
        ///Veuillez contacter votre administrateur pour plus d&apos;informations..
        /// </summary>
        internal static string UnauthorizedException_CredentialsError {
            get {
                return ResourceManager.GetString("UnauthorizedException_CredentialsError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Impossible d&apos;exécuter cette opération avec la l&apos;ApiKey spécifiée.
        ///
        ///Veuillez contacter votre administrateur pour plus d&apos;informations..
        /// </summary>
        internal static string UnauthorizedException_Default {
            get {
                return ResourceManager.GetString("UnauthorizedException_Default", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Impossible de démarrer la session avec cette licence.
        ///
        ///Les capacités de cette licence ont été dépassés.
        /// </summary>
        internal static string UnauthorizedException_DeviceLimit {
            get {
                return ResourceManager.GetString("UnauthorizedException_DeviceLimit", resourceCulture);
            }
        }
        
        internal static string UnauthorizedException_InvalidConnectionType {
            get {
                return ResourceManager.GetString("UnauthorizedException_InvalidConnectionType", resourceCulture);
            }
        }
        
        internal static string UnauthorizedException_InvalidTargetUserRole {
            get {
                return ResourceManager.GetString("UnauthorizedException_InvalidTargetUserRole", resourceCulture);
            }
        }
        
        internal static string UnauthorizedException_OrderLimitLicence {
            get {
                return ResourceManager.GetString("UnauthorizedException_OrderLimitLicence", resourceCulture);
            }
        }
    }
}
