// Stand-in for the Autodesk Vault SDK: namespaces that the project's files import (a using directive needs the
// namespace to exist) but from which they use no type. Each holds one empty internal marker. Not part of the product.
namespace Autodesk.DataManagement.Client.Framework.Forms.Controls { internal static class NamespaceMarker { } }
namespace Autodesk.DataManagement.Client.Framework.Vault.Forms.Controls { internal static class NamespaceMarker { } }
namespace Autodesk.DataManagement.Client.Framework.Vault.Forms.Currency { internal static class NamespaceMarker { } }
namespace Autodesk.DataManagement.Client.Framework.Vault.Extensibility.Services { internal static class NamespaceMarker { } }
namespace Autodesk.DataManagement.Client.Framework.Vault.Currency.PropertyDefinitions { internal static class NamespaceMarker { } }
namespace Autodesk.DataManagement.Client.Framework.Vault.Currency.FolderHierarchy { internal static class NamespaceMarker { } }
namespace Autodesk.DataManagement.Client.Framework.Vault.Currency.VDF { internal static class NamespaceMarker { } }
