namespace InventorApprentice
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport: the Guid must match the COM interface, since a server object is cast to it by
    /// that Guid; a class of another assembly (the Apprentice stand-in) can implement it. Because
    /// the interface is IDispatch-based, calls are routed by DispId, not by the order of members.
    /// </summary>
    [ComImport, Guid("C343ED82-A129-11D3-B799-0060B0F159EF")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ApprenticeServer
    {
        /// <summary>
        /// The DispId has to match the server's member, since dispatch calls use it.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x03002502)]
        ApprenticeServerDocument Open([In, MarshalAs(UnmanagedType.BStr)] string FullDocumentName);
        /// <summary>
        /// This call is also routed by its DispId and takes no arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x03002504)]
        void Close();
    }
}
