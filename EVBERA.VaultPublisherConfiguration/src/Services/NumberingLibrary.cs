/*
 * Wraps the Vault numbering web services. GetNumberSchemes lists the numbering schemes for an
 * entity class, and GenerateNumbers asks the server for new numbers from one of those schemes.
 * Each scheme is wrapped in a NumberingSchemeNamingItem that records the entity class it was
 * fetched for. GenerateNumbers uses that stored class to choose between the document service and
 * the change order service. Both methods turn any failure into a new Exception built from a
 * resource format string holding the class name, method name and original message.
 */
#define TRACE
using EVBERA.VaultPublisherConfiguration;
using EVBERA.VaultPublisherConfiguration.CentralConfig;
using EVBERA.VaultPublisherConfiguration.Enums;
using EVBERA.VaultPublisherConfiguration.Properties;
using Autodesk.Connectivity.WebServices;
using System;
using System.Collections.Generic;
using System.Reflection;

namespace EVBERA.VaultPublisherConfiguration.Services
{
    public class NumberingLibrary : BaseService
    {
        public NumberingLibrary(PublisherConfigurationCore vpcCore) : base(vpcCore)
        {
        }

        /// <summary>
        /// numSchmType defaults to the enum's zero value. A null or empty result from the server
        /// gives an empty list rather than an error.
        /// </summary>
        public List<NumberingSchemeNamingItem> GetNumberSchemes(EntityClassIds entityClassId, NumSchmType numSchmType = default(NumSchmType))
        {
            List<NumberingSchemeNamingItem> list = new List<NumberingSchemeNamingItem>();
            try
            {
                NumSchm[] numberingSchemes = VPCCore.Connection.WebServiceManager.NumberingService.GetNumberingSchemes(entityClassId.ToVaultEntityClassId(), numSchmType);
                if (numberingSchemes != null && numberingSchemes.Length != 0)
                {
                    for (int i = 0; i < numberingSchemes.Length; i++)
                    {
                        list.Add(new NumberingSchemeNamingItem(numberingSchemes[i], entityClassId));
                    }
                }
                return list;
            }
            catch (Exception ex)
            {
                string msg = string.Format(Resources.ErrorObtainNumericSchemasFromVault, GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message);
                throw new Exception(msg);
            }
        }

        public List<string> GenerateNumbers(NumberingSchemeNamingItem numberingScheme, decimal numberForReservation = 1m)
        {
            List<string> list = new List<string>();
            try
            {
                EntityClassIds entityClassId = numberingScheme.EntityClassId;
                // Only File and ChangeOrder schemes produce numbers; any other entity class falls
                // through and returns an empty list.
                switch (entityClassId)
                {
                    case EntityClassIds.File:
                        // The int counter is compared with the decimal count, so a fractional
                        // count rounds up. For example, 2.5 runs i = 0, 1, 2 and yields three
                        // numbers, while zero or a negative count yields none.
                        for (int i = 0; i < numberForReservation; i++)
                        {
                            // File numbers pass the scheme's field values along with its ID, while
                            // change order numbers are requested by scheme ID only. Each number is
                            // a separate server request, and numbers gathered before a failure are
                            // not returned because the exception replaces the result.
                            list.Add(VPCCore.Connection.WebServiceManager.DocumentService.GenerateFileNumber(numberingScheme.NumberingScheme.SchmID, numberingScheme.NumberingSchemeFields.ToArray()));
                        }
                        break;
                    case EntityClassIds.ChangeOrder:
                        for (int j = 0; j < numberForReservation; j++)
                        {
                            list.Add(VPCCore.Connection.WebServiceManager.ChangeOrderService.GetChangeOrderNumberBySchemeId(numberingScheme.NumberingScheme.SchmID));
                        }
                        break;
                }
                return list;
            }
            catch (Exception ex)
            {
                // numberingScheme enters the message through its string conversion.
                string msg = string.Format(Resources.UnableToGetANumberFromTheNumberingScheme, new object[]
                {
                    GetType().Name,
                    MethodBase.GetCurrentMethod().Name,
                    numberingScheme,
                    ex.Message
                });
                throw new Exception(msg);
            }
        }
    }
}
