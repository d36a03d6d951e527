// Local declaration of the AutoCAD COM type that CommonAutoCadPublisher uses, written from its callers; its members are
// those of IAcadDocument. Its Guid is this declaration's own.
using System.Runtime.InteropServices;

namespace Autodesk.AutoCAD.Interop
{
	[Guid("52FF3FF1-25B4-40B2-B971-A328B5A3FD4A")]
	[ComImport]
	public interface AcadDocument : IAcadDocument
	{
	}
}
