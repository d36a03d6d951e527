using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.Connectivity.WebServices;
using Autodesk.DataManagement.Client.Framework.Currency;
using Autodesk.DataManagement.Client.Framework.Vault.Currency.Connections;
using Autodesk.DataManagement.Client.Framework.Vault.Currency.Entities;
using Autodesk.DataManagement.Client.Framework.Vault.Settings;
using File = Autodesk.Connectivity.WebServices.File;

namespace Ixsato.EVVETIA.Common4VLT
{
    /// <summary>
    /// Shared operations on Vault files.
    /// </summary>
    public class FileMaster
    {
        /// <summary>
        /// Sets property values of a file in a new version with the given comment: checks the file
        /// out, updates the values and checks it in with its contents unchanged.
        /// </summary>
        /// <param name="properties">Values by property definition id.</param>
        /// <returns>The new version.</returns>
        public static File UpdateProperties(Connection connection, File file, Dictionary<long, object> properties, string comment)
        {
            FileIteration fileIteration = new FileIteration(connection, file);
            AcquireFilesSettings settings = new AcquireFilesSettings(connection, false);
            settings.LocalPath = new FolderPathAbsolute(Path.Combine(Path.GetTempPath(), "Common4VLT", Guid.NewGuid().ToString()));
            settings.AddFileToAcquire(fileIteration, AcquireFilesSettings.AcquisitionOption.Checkout);
            FileIteration checkedOut = connection.FileManager.AcquireFiles(settings).FileResults.First().NewFileIteration;

            PropInstParamArray values = new PropInstParamArray
            {
                Items = properties.Select(p => new PropInstParam { PropDefId = p.Key, Val = p.Value }).ToArray()
            };
            connection.WebServiceManager.DocumentService.UpdateFileProperties(new[] { file.MasterId }, new[] { values });

            return connection.FileManager.CheckinFile(checkedOut, comment, false, DateTime.Now, null, null, false, null,
                checkedOut.FileClassification, checkedOut.IsHidden, (Stream)null);
        }
    }
}
