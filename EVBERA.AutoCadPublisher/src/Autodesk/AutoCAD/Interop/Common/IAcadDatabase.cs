// Local declaration of the AutoCAD COM type that IAcadDocument derives from; 009 calls none of its members. Its Guid is
// this declaration's own.
using System.Runtime.InteropServices;

namespace Autodesk.AutoCAD.Interop.Common
{
	[Guid("8C37AB5A-F0E3-499F-995E-DAE63A74BF0F")]
	[ComImport]
	public interface IAcadDatabase
	{
	}
}
