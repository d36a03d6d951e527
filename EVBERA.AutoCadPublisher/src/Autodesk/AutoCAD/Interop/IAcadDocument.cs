/*
 * Declares the COM interface for a drawing document object, adding closing, the active layout,
 * command sending and system-variable reads to the database members it inherits from
 * Common.IAcadDatabase. Every member is an InternalCall stub, so each call is dispatched to the
 * COM object through runtime interop rather than run as managed code.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Autodesk.AutoCAD.Interop
{
	/// <summary>
	/// COM interface type. The Guid and the DispIds must match the application's type
	/// library, or calls will not bind.
	/// </summary>
	[Guid("33C800EE-ECF8-4602-9A55-2B59DAC0F496")]
	[ComImport]
	public interface IAcadDocument : Common.IAcadDatabase
	{
		/// <summary>
		/// Both arguments are optional VARIANTs, so callers may pass either, both or neither.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(58)]
		void Close(
			[Optional][MarshalAs(UnmanagedType.Struct), In]
			object SaveChanges,
			[Optional][MarshalAs(UnmanagedType.Struct), In]
			object FileName);

		/// <summary>
		/// The getter and setter share DispId 62 and marshal the layout as a COM interface pointer.
		/// </summary>
		[DispId(62)]
		Common.AcadLayout ActiveLayout
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(62)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(62)]
			[param: MarshalAs(UnmanagedType.Interface), In]
			set;
		}

		/// <summary>
		/// The string goes to the document as a BSTR; DwgAutoCadPublisher ends its command text
		/// with "\n".
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(63)]
		void SendCommand([MarshalAs(UnmanagedType.BStr), In] string Command);

		/// <summary>
		/// The result is marshalled as a VARIANT, so callers get a plain object and must cast it to
		/// the type they expect.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object GetVariable([MarshalAs(UnmanagedType.BStr), In] string Name);
	}
}
