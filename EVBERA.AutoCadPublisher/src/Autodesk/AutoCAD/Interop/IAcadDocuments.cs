/*
 * COM binding for the application's collection of open documents: it gets a document by index or
 * opens a drawing by file name, and both return the document interface.
 */
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Autodesk.AutoCAD.Interop
{
	/// <summary>
	/// The DefaultMember attribute names Item as the collection's default member.
	/// </summary>
	[Guid("CB76E0DB-8EB9-4143-B9EF-9260E929EE75")]
	[ComImport]
	[DefaultMember("Item")]
	public interface IAcadDocuments : IEnumerable
	{
		/// <summary>
		/// DispId 0 is the COM default value member. Index is marshalled as a VARIANT, so the
		/// caller chooses what kind of key to pass.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(0)]
		[return: MarshalAs(UnmanagedType.Interface)]
		AcadDocument Item([MarshalAs(UnmanagedType.Struct), In] object Index);

		/// <summary>
		/// ReadOnly and Password are optional and can be left out.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610743813)]
		[return: MarshalAs(UnmanagedType.Interface)]
		AcadDocument Open(
			[MarshalAs(UnmanagedType.BStr), In]
			string Name,
			[Optional][MarshalAs(UnmanagedType.Struct), In]
			object ReadOnly,
			[Optional][MarshalAs(UnmanagedType.Struct), In]
			object Password);
	}
}
