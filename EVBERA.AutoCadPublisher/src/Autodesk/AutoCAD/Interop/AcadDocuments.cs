// Local declaration of the AutoCAD COM type that CommonAutoCadPublisher uses, written from its callers; its members are
// those of IAcadDocuments. Its Guid is this declaration's own.
using System.Runtime.InteropServices;

namespace Autodesk.AutoCAD.Interop
{
	[Guid("FD64533E-8875-44F9-B72A-05A9532DF529")]
	[ComImport]
	public interface AcadDocuments : IAcadDocuments
	{
	}
}
