using EVBERA.VaultPublisherConfiguration.CentralConfig;
using System;
using System.Collections.Generic;
using System.Reflection;
using EVBERA.VaultPublisherConfiguration.Properties;


namespace EVBERA.VaultPublisherConfiguration
{

    /// <summary>
    /// All public keywords are returned by expression-bodied properties, so each read gives the
    /// same literal text. Values built from InternalAppNameStatic are recomposed on every read and
    /// therefore follow any change to that value. Stored configuration and job parameters are
    /// matched against these texts, so renaming a returned string breaks links that were already
    /// saved. The texts of TargetFileName and FileLink come from nameof, so renaming either
    /// property also changes its keyword text.
    /// </summary>
    public class PublishersKeyWords
    {
        #region Train parameters

        /// <summary>
        /// Gets entity class id which is between publishing file and source file
        /// </summary>
        public static string EntityClassId => "EntityClassId";
        /// <summary>
        /// Gets entity id which is between publishing file and source file
        /// </summary>
        public static string EntityId => "EntityId";

        /// <summary>
        /// Gets source entity class
        /// </summary>
        public static string SourceEntityClassId => "SourceEntityClassId";

        /// <summary>
        /// Gets source entity id
        /// </summary>
        public static string SourceEntityId => "SourceEntityId";

        #endregion
        #region Folder option parameters
        /// <summary>
        /// Gets publishing entity class
        /// </summary>
        public static string PublishingEntityClassId => "PublishingEntityClassId";

        /// <summary>
        /// Gets publishing entity id
        /// </summary>
        public static string PublishingEntityId => "PublishingEntityId";
        #endregion

        #region KeyWords

        /// <summary>
        /// Gets the keyword for full published files path name''s from vault
        /// Located in "PublishedFiles"
        /// </summary>
        public static string PublishedFullFileNames => "PublishedFullFileNames";

        /// <summary>
        /// Gets the keyword for file name with extension to the published files from the vault
        /// Located in "PublishedFiles"
        /// </summary>
        public static string PublishedFileNames => "PublishedFileNames";

        /// <summary>
        /// Gets the keyword for the temporary full path names, for the output published files from the vault
        /// Located in "PublishedFiles"
        /// </summary>
        public static string TempPublishingFullFileNames => "TempPublishingFullFileNames";

        /// <summary>
        /// Gets the keyword for folder path for the file to be published from the vault
        /// Located in "PublishedFiles"
        /// </summary>
        public static string PublishedFilePaths => "PublishedFilePaths";

        /// <summary>
        /// Gets the keyword for only the file name of the published files from the vault
        /// Located in "PublishedFiles"
        /// </summary>
        public static string PublishedFileNameWithoutExtension => "PublishedFileNameWithoutExtension";

        /// <summary>
        /// Gets the keyword for entity ids which belongs to the output files of this publishing action 
        /// form the vault
        /// Located in "PublishedFiles"
        /// </summary>
        public static string PublishedEntityIds => "PublishedEntityIds";

        /// <summary>
        /// Gets the keyword for entityclass id which belongs 
        /// to the output files of this publishing actions
        /// form the vault
        /// Located in "PublishedFiles"
        /// </summary>
        public static string PublishedEntityClassId => "PublishedEntityClassId";

        /// <summary>
        /// Gets the keyword for promised full path names, for the target files to be published from the vault
        /// Located in "PublishedFiles"
        /// </summary>
        public static string PromisedFullFileNames => "PromisedFullFileNames";

        /// <summary>
        /// Gets the "pending publication" keyword.
        /// </summary>
        /// <value>The "pending publication" keyword.</value>
        public static string PendingPublication => "PendingPublication";

        /// <summary>
        /// Gets the "config names" keyword for files referenced in other configurations.
        /// </summary>
        /// <value>The "config names" keyword, containing
        /// a ';'-separated list of the names of the files referenced
        /// in other configurations.</value>
        public static string ConfigNames => "ConfigNames";

        /// <summary>
        /// Gets the "target file name" target file name replacement keyword.
        /// </summary>
        /// <value>The "target file name" keyword.</value>
        public static string TargetFileName => nameof(TargetFileName);

        /// <summary>
        /// Gets the "file link" file link replacement keyword.
        /// </summary>
        /// <value>The "file link" keyword.</value>
        public static string FileLink => nameof(FileLink);

        /// <summary>
        /// Gets the publishing direction type.
        /// </summary>
        public static string PublishingDirectionType => "PublishingDirectionType";

        /// <summary>
        /// Gets the publishing module type.
        /// </summary>
        public static string PublishingModuleType => "PublishingModuleType";

        /// <summary>
        /// Gets the file version id.
        /// </summary>
        public static string FileVersionId => "FileVersionId";

        #endregion

        #region Commands

        /// <summary>
        /// Gets the GetCommand for publishing with jobs (by date time and starting interval).
        /// </summary>
        public static string JobPublishingCommand =>
            $"{PublisherConfigurationCore.InternalAppNameStatic}.CreatePublishingJobs";

        /// <summary>
        /// Gets the GetCommand for local publishing (this action starting simple with a button click).
        /// </summary>
        public static string LocalPublishingCommand =>
            $"{PublisherConfigurationCore.InternalAppNameStatic}.LocalPublishing";

        /// <summary>
        /// Gets the GetCommand for opening Vault with the published files.
        /// </summary>
        public static string ViewPublishedFilesCommand =>
            $"{PublisherConfigurationCore.InternalAppNameStatic}.ViewPublishedFiles";

        /// <summary>
        /// Gets the GetCommand for PackAndGo.
        /// </summary>
        public static string PackAndGoCommand =>
            $"{PublisherConfigurationCore.InternalAppNameStatic}.PackAndGo";


        /// <summary>
        /// Gets the GetCommand for the tab of published files.
        /// </summary>
        public static string LocalTabOfPublishedFiles =>
            $"{PublisherConfigurationCore.InternalAppNameStatic}.TabOfPublishedFiles";


        /// <summary>
        /// Gets the GetCommand for outside publishing from vault.
        /// </summary>
        public static string PublishingFromVault => "PublishingOutFromVault";

        /// <summary>
        /// Gets the GetCommand for publishing into vault.
        /// </summary>
        public static string PublishingIntoVault => "PublishingIntoVault";

        #endregion
        #region custom Parameters
        /// <summary>
        /// Gets the internal parameters for custom applications.
        /// </summary>
        internal static List<ParameterItem> GetCustomApplicationInternalParameters()
        {
            // Only the resource lookups and the ParameterItem constructors can throw here. Any
            // failure surfaces as the wrapped exception below, never as an empty or partial list.
            try
            {
                // A new list is built on each call, so a caller may add to it or reorder it
                // without changing later results. The order here is the order callers receive. The
                // PublishedEntityClassId entry gives its source as the literal "FILE", and the
                // TempPublishingFullFileNames entry uses a literal English description, so neither
                // of those two texts follows the resource language.
                return new List<ParameterItem>
                {
                    new ParameterItem(PublishersKeyWords.PublishedFullFileNames,
                        Resources.FullFileNameToThePublishedFileFromTheVault, Resources.FromConfiguration),
                    new ParameterItem(PublishersKeyWords.PublishedFilePaths,
                        Resources.PathToThePublishedFileFromThevault, Resources.FromConfiguration),
                    new ParameterItem(PublishersKeyWords.PublishedFileNames, Resources.PublishedFileName,
                        Resources.FromConfiguration),
                    new ParameterItem(PublishersKeyWords.PublishedFileNameWithoutExtension,
                        Resources.PublishedFileNameWithoutExtension, Resources.FromConfiguration),
                    new ParameterItem(PublishersKeyWords.PublishedEntityIds,
                        Resources.EntityIdOfThePublishedFileToTheVault, Resources.FromVaultentity),
                    new ParameterItem(PublishersKeyWords.PublishedEntityClassId,
                        Resources.EntityClassIdOfThePublishedFileToTheVault, "FILE"),
                    new ParameterItem(PublishersKeyWords.SourceEntityId,
                        Resources.EntityIdOfTheSourceVaultEntity, Resources.FromVaultentity),
                    new ParameterItem(PublishersKeyWords.SourceEntityClassId,
                        Resources.EntityClassIdOfTheSourceVaultEntity, Resources.FromVaultentity),
                    new ParameterItem(PublishersKeyWords.TempPublishingFullFileNames,
                        "Temporary published full file names", Resources.FromConfiguration),
                };
            }
            catch (Exception ex)
            {
                // Rethrows as a plain Exception whose text names this class and the calling
                // method. Only ex.Message is kept, so callers see one flat message and the
                // original stack trace is not attached as an inner exception.
                throw new Exception(string.Format(Resources.ErrorCreatingAListWithInternalParametersForCustomApplications,
                    nameof(PublishersKeyWords), MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }
        /// <summary>
        /// Builds the built-in parameters handed to background publishing jobs. The method follows
        /// the same rules as GetCustomApplicationInternalParameters: a fresh list on every call,
        /// and failures rethrown with this class and method name in the text.
        /// </summary>
        internal static List<TrainJobParam> GetCustomJobInternalParameters()
        {

            try
            {
                // Every entry is built with true as its last argument. Unlike the list for custom
                // applications, this one carries the four train keys (source and entity) and the
                // two folder option keys (publishing entity) as well as three published-file keys.
                // The three keys whose source column is the literal "FILE" are the only ones not
                // read from resources, so translating the resources leaves them unchanged.
                return new List<TrainJobParam>
                {
                    new TrainJobParam(PublishersKeyWords.SourceEntityId,
                        Resources.SourceEntityIdOfTheFileEntityFromWhichItWasPublished,
                        Resources.FromVaultentity, true),
                    new TrainJobParam(PublishersKeyWords.SourceEntityClassId,
                        Resources.SourceEntityClassIdOfTheFileEntityFromWhichItWasPublished,
                        Resources.FromVaultentity, true),
                    new TrainJobParam(PublishersKeyWords.EntityId,
                        Resources.EntityIdOfTheFileEntityFromWhichItWasPublished,
                        Resources.FromVaultentity, true),
                    new TrainJobParam(PublishersKeyWords.EntityClassId,
                        Resources.EntityClassIdOfTheFileEntityFromWhichItWasPublished,
                        Resources.FromVaultentity, true),
                    new TrainJobParam(PublishersKeyWords.PublishingEntityId,
                        Resources.PublishingEntityIdOfTheFileEntityFromWhichItWasPublished,
                        "FILE", true),
                    new TrainJobParam(PublishersKeyWords.PublishingEntityClassId,
                        Resources.PublishingEntityClassIdOfTheFileEntityFromWhichItWasPublished,
                        "FILE", true),
                    new TrainJobParam(PublishersKeyWords.PublishedFullFileNames,
                        Resources.FullFileNameToThePublishedFileFromTheVault,
                        Resources.FromConfiguration, true),
                    new TrainJobParam(PublishersKeyWords.PublishedEntityIds,
                        Resources.EntityIdOfThePublishedFileToTheVault,
                        Resources.FromVaultentity, true),
                    new TrainJobParam(PublishersKeyWords.PublishedEntityClassId,
                        Resources.EntityClassIdOfThePublishedFileToTheVault,
                        "FILE", true)
                };
            }
            catch (Exception ex)
            {
                // Same wrapping as the list for custom applications: the inner exception object is
                // dropped and only its message reaches the new text, so the original stack trace
                // is gone. The format string must take three arguments in this order: class name,
                // method name, inner message.
                throw new Exception(string.Format(Resources.ErrorCreatingAListWithInternalParametersForCustomJobs,
                    nameof(PublishersKeyWords), MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }
        #endregion
        #region Internal Keywords

        /// <summary>
        /// Gets the temporary drawingnumber of sheet.
        /// </summary>
        /// <value>
        /// The temporary drawingnumber of sheet.
        /// </value>
        internal static string TemporaryInventorDrawingNumberOfSheet => "@NumberOfSheet@";

        /// <summary>
        /// Gets the temporary drawingname of sheet.
        /// </summary>
        /// <value>
        /// The temporary drawingname of sheet.
        /// </value>
        internal static string TemporaryInventorDrawingNameOfSheet => "@NameOfSheet@";


        /// <summary>
        /// Gets the null empty condition value.
        /// </summary>
        /// <value>
        /// The null empty condition value.
        /// </value>
        internal static string NullOrEmptyConditionValue = "Null or Empty";

        #endregion
    }
}
