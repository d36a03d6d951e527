/*
 * Declares the Inventor Application object as a COM interface that is bound late through
 * IDispatch. Each member carries a DispId, and the runtime uses that number to route the call into
 * Inventor, so no member here has a managed body. Getters that return Inventor objects are
 * marshalled as COM interfaces, while bool and int results come back as plain values.
 */
using Microsoft.CSharp.RuntimeBinder;
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Inventor
{
    /// <summary>
    /// COM interop view of the Inventor Application object, bound through IDispatch. Only the
    /// members declared here can be called through this type.
    /// </summary>
    [Guid("70109AA0-63C1-11D2-B78B-0060B0EC020B")]
    [ComImport]
    [DefaultMember("Type")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface Application
    {
    /// <summary>
    /// DispId 0 makes Type the default member, matching the DefaultMember attribute.
    /// </summary>
    [DispId(0)] ObjectTypeEnum Type { [DispId(0), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; }

    /// <summary>
    /// The DispId on the property must match the one on its getter, since IDispatch routes calls by
    /// this number and not by the member name.
    /// </summary>
    [DispId(50331907)]
    Documents Documents { [DispId(50331907), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }

    /// <summary>
    /// Returns the add-in collection, which can be indexed by client id to reach an add-in's
    /// Automation object.
    /// </summary>
    [DispId(50331941)]
    ApplicationAddIns ApplicationAddIns { [DispId(50331941), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }

    [DispId(50331959)]
    TransientGeometry TransientGeometry { [DispId(50331959), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }

    [DispId(50331961)]
    TransientObjects TransientObjects { [DispId(50331961), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }

    [DispId(50332017)]
    DisplayOptions DisplayOptions { [DispId(50332017), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }

    /// <summary>
    /// Unlike the interface-typed getters, this returns a plain bool, so it needs no MarshalAs on
    /// the return value.
    /// </summary>
    [DispId(50331998)]
    bool Ready { [DispId(50331998), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; }

    [DispId(50331910)]
    View ActiveView { [DispId(50331910), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }

    /// <summary>
    /// Quit is declared as a method rather than a property, so the method itself carries the DispId
    /// and the runtime-call attribute.
    /// </summary>
    [DispId(50331913)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    void Quit();

    /// <summary>
    /// Visible and SilentOperation are writable; the other members declared here are read-only.
    /// </summary>
    [DispId(50331916)]
    bool Visible { [DispId(50331916), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(50331916), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set; }

    /// <summary>
    /// The main window handle is exposed as a 32-bit int.
    /// </summary>
    [DispId(50331946)]
    int MainFrameHWND { [DispId(50331946), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; }

    [DispId(50331949)]
    CommandManager CommandManager { [DispId(50331949), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }

    /// <summary>
    /// Both accessors use the same DispId, because IDispatch tells a property get from a put by the
    /// invoke kind, not by a separate id.
    /// </summary>
    [DispId(50331954)]
    bool SilentOperation { [DispId(50331954), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(50331954), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set; }
  }
}
