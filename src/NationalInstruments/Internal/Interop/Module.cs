/*
 * Declares four unmanaged extern methods with raw native signatures on a partial Module class,
 * plus two public wrappers, DllEnsureInit and DllForceTerm, that each forward to a parameterless
 * __crt_dll_initialize or __crt_dll_terminate call.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.IO;

internal partial class Module
{
    /// <summary>
    /// PreserveSig hands the native int result back unchanged rather than turning it into an
    /// exception.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [method: MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe int _DllMainCRTStartup(void* p0, uint p1, void* p2);

    [SuppressUnmanagedCodeSecurity]
    [method: MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void Sleep(uint p0);

    /// <summary>
    /// p0 is a raw pointer, so callers need an unsafe context and must keep the target int fixed
    /// during the call.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [method: MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe int InterlockedExchange(int* p0, int p1);
    
    [SuppressUnmanagedCodeSecurity]
    [method: MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern uint GetCurrentThreadId();

    public static void DllEnsureInit()
    {
        __crt_dll_initialize();
    }

    public static void DllForceTerm()
    {
        __crt_dll_terminate();
    }

}
