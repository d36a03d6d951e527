// Local declaration of the AutoCAD COM type of IAcadDocument.ActiveLayout, written from its caller
// (CommonAutoCadPublisher.SetStyleSheet). Its Guid is this declaration's own.
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Autodesk.AutoCAD.Interop.Common
{
	[Guid("AD15D9FB-D438-407F-8CDA-C9C82FF3CC5A")]
	[ComImport]
	public interface AcadLayout
	{
		/// <summary>
		/// The plot style table of the layout.
		/// </summary>
		string StyleSheet
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[param: MarshalAs(UnmanagedType.BStr), In]
			set;
		}
	}
}
