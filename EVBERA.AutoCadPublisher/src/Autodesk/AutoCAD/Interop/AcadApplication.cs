// Local declaration of the AutoCAD COM type that CommonAutoCadPublisher uses, written from its callers (only the called
// members). Its Guid is this declaration's own; a build against AutoCAD itself takes the type library's.
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Autodesk.AutoCAD.Interop
{
	[Guid("338034CA-0D77-486A-A034-F53AD231B436")]
	[ComImport]
	public interface AcadApplication
	{
		AcadDocuments Documents
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void Quit();
	}
}
