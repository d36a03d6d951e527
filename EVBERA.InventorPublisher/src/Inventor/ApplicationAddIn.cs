/*
 * Declares a late-bound COM dispatch interface for an Inventor add-in that exposes only its
 * read-only Automation object, marshalled as IDispatch.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Inventor
{
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("A0481EEB-2031-11D3-B78D-0060B0F159EF")]
    public interface ApplicationAddIn
  {
    [DispId(50336005)]
    object Automation { [DispId(50336005), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
  }
}
