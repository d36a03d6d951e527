/*
 * Declares a late-bound COM dispatch interface for an Inventor assembly's component definition,
 * with read-only access to its BOM, its representations manager and its model states. Each getter
 * is bound by dispatch id and implemented by the runtime, so the interface holds no managed logic.
 * BomPublisher reads the BOM through it.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Inventor
{
    [ComImport]
    [Guid("AA044AA1-D685-11D3-B7A0-0060B0F159EF")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface AssemblyComponentDefinition
  {
    [DispId(100663825)]
    BOM BOM { [DispId(100663825), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }

    [DispId(100663829)]
    RepresentationsManager RepresentationsManager { [DispId(100663829), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }

    [DispId(100663860)]
    ModelStates ModelStates { [DispId(100663860), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }
  }
}
