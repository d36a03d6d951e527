// Namespaces that files of this project import and that hold nothing the project uses.
namespace ADC.Common { }
namespace ADC.Common4VLT { }
namespace ADC.Settings.Export.TDF { }
namespace EVBERA.CommonFunctions.VaultExtensions { }
namespace EVBERA.FilePathBuilder.CommonClasses { }
namespace EVBERA.FilePathBuilder.Interfaces { }
namespace EVBERA.VaultPublisherConfiguration.CentralConfigSerializing { }
namespace EVBERA.VaultPublisherConfiguration.ConfGenerator { }
namespace EVBERA.VaultPublisherConfiguration.Helpers { }
namespace EVBERA.VaultPublisherConfiguration.Models { }
namespace EVBERA.VaultPublisherConfiguration.Units { }
namespace EVBERA.VaultPublisherConfiguration.ValuesConfig { }
namespace EVBERA.VaultPublisherConfiguration.ViewModels { }
