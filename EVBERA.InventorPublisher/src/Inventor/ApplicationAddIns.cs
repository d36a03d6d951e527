/*
 * Declares a late-bound COM dispatch interface for Inventor's add-in collection. The collection is
 * enumerable and indexed by a client id string, the indexer is exposed under the name ItemById,
 * and each lookup returns an ApplicationAddIn.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Inventor
{
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("A0481EEA-2031-11D3-B78D-0060B0F159EF")]
    public interface ApplicationAddIns : IEnumerable
    {
        [IndexerName("ItemById")]
        [DispId(50335746)]
        ApplicationAddIn this[[In] [MarshalAs(UnmanagedType.BStr)] string ClientId] { [DispId(50335746), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }
}
