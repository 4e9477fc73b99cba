/*
 * Declares a COM interface through which managed code calls a native component that deals with
 * monitors and the outputs they are attached to. The runtime turns each call into a call through
 * the object's vtable, so nothing here has a managed body. A caller first enumerates devices to
 * get monitor ids. It then passes those ids, or handles returned by the open methods, to the other
 * calls, and closes the handles when done. Configuration-style calls exchange raw byte buffers
 * tagged with a Guid and a size, and most calls return a separate extra error code through an out
 * parameter.
 */
namespace IGFXEXTLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// COM interop does not place inherited .NET interface members in the vtable, so the members
    /// declared below, in this order, are the slots after the three IUnknown ones; reordering,
    /// inserting or removing a member shifts every later slot.
    /// </summary>
    [ComImport, Guid("2CED2F89-627B-4E5D-840F-B126EE858CD8"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ICUIExternal7 : ICUIExternal6
    {
        /// <summary>
        /// Enumeration is index based: the caller steps nIndex upward to walk the devices one at a
        /// time, and pdwDeviceType is read on entry and written back on return.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void EnumActiveDevices([In, MarshalAs(UnmanagedType.BStr)] string strDeviceName, [In] uint nIndex, out uint puidMonitor, [In, Out] ref uint pdwDeviceType);
        /// <summary>
        /// The buffer is passed as a reference to its first byte, which is blittable and so is
        /// pinned and handed over as a pointer. The caller therefore passes ref buffer[0], and
        /// nSize should not exceed the array's length. Because the parameter is In/Out, the native
        /// side's writes land in that array.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetConfiguration([In] ref Guid guid, [In] uint nSize, [In, Out] ref byte pDisplayConfig, out uint pExtraErrorCode);

        /// <summary>
        /// A get-only property named SupportedEvents and indexed by monitor id; the getter is
        /// reached by its slot position like every other member.
        /// </summary>
        [IndexerName("SupportedEvents"), DispId(0x60020002)]
        uint this[[In] uint uidMonitor] { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// The registration id returned here is the value DeRegisterEvent takes later.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RegisterEvent([In, MarshalAs(UnmanagedType.BStr)] string strEventName, [In] uint uidMonitor, [In] uint dwEventMask, out uint pRegistrationID, out uint pExtraErrorCode);
        /// <summary>
        /// The callback object is marshalled as a COM interface pointer, so it must stay reachable
        /// until DeRegisterNotify is called with the returned id.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RegisterNotify([In, MarshalAs(UnmanagedType.Interface)] ICUIExtClientNotify pExtClientNotify, [In] uint uidMonitor, [In] uint dwEventMask, out uint pRegistrationID, out uint pExtraErrorCode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DeRegisterEvent([In] uint nRegistrationID, out uint pExtraErrorCode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DeRegisterNotify([In] uint nRegistrationID, out uint pExtraErrorCode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetConfiguration([In] ref Guid guid, [In] uint nSize, [In] ref byte pDisplayConfig, out uint pExtraErrorCode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ChangeActiveDevices([In] ref Guid guid, [In] uint nSize, [In] ref byte pDeviceDisplays, out uint pExtraErrorCode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void EnumAttachableDevices([In, MarshalAs(UnmanagedType.BStr)] string strDeviceName, [In] uint nIndex, out uint puidMonitor, [In, Out] ref uint pdwDeviceType, out uint pdwStatus);
        /// <summary>
        /// The returned handle is the first argument to the Mccs calls below and should be released
        /// with MccsClose.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void MccsOpen([In] uint uidMonitor, out uint pHandle, out uint pExtraErrorCode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void MccsClose([In] uint Handle);
        /// <summary>
        /// Without PreserveSig, a failing HRESULT from any of these calls becomes a COMException,
        /// and pExtraErrorCode is only set when the call returns normally.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void MccsGetMax([In] uint Handle, [In] uint ControlCode, [In] uint Size, out uint pVal, out uint pExtraErrorCode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void MccsGetMin([In] uint Handle, [In] uint ControlCode, [In] uint Size, out uint pVal, out uint pExtraErrorCode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void MccsGetCurrent([In] uint Handle, [In] uint ControlCode, [In] uint Size, out uint pVal, out uint pExtraErrorCode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void MccsSetCurrent([In] uint Handle, [In] uint ControlCode, [In] uint Size, [In] uint Val, out uint pExtraErrorCode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void MccsResetControl([In] uint Handle, [In] uint ControlCode, [In] uint Size, out uint pExtraErrorCode);
        /// <summary>
        /// Opens a handle for GetPowerConsCaps and the power policy calls; it is released with
        /// PowerApiClose.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void PowerApiOpen(out uint pHandle, out uint pExtraErrorCode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void PowerApiClose([In] uint Handle, out uint pExtraErrorCode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetPowerConsCaps([In] uint Handle, out uint pCaps, out uint pExtraErrorCode);
        /// <summary>
        /// An out byte is blittable and is passed as a pointer to the caller's variable, so the
        /// caller passes out buffer[0] of an array at least nSize long.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetPowerPolicy([In] uint Handle, [In] uint PolicyID, [In] ref Guid guid, [In] uint nSize, out byte pPolicy, out uint pExtraErrorCode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetPowerPolicy([In] uint Handle, [In] uint PolicyID, [In] ref Guid guid, [In] uint nSize, [In] ref byte pPolicy, out uint pExtraErrorCode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetGammaRamp([In] uint uidMonitor, [In] uint nSize, out byte pGammaRamp, out uint pExtraErrorCode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetGammaRamp([In] uint uidMonitor, [In] uint nSize, [In] ref byte pGammaRamp, out uint pExtraErrorCode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetAspectScalingCapabilities([In] uint uidMonitor, [In] uint dwOperatingMode, out uint pdwAspectScalingCaps, out uint pdwCurrentAspectScalingPreference, out uint pExtraErrorCode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetAspectScalingPreference([In] uint uidMonitor, [In] uint dwAspectScalingPreference, out uint pExtraErrorCode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetAvailableConnectors([In] uint uidMonitor, out uint dwAvailableConnectors, out uint pExtraErrorCode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetConnectorSelection([In] uint uidMonitor, [In] uint dwConnector, out uint pExtraErrorCode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetConnectorAttachedStatus([In] uint uidMonitor, out uint pdwConnectors, out uint pExtraErrorCode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetConnectorSelection([In] uint uidMonitor, out uint pdwConnector, out uint pExtraErrorCode);
        /// <summary>
        /// Both output buffers share the single nSizeRRArray size, so each must be at least that
        /// long.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetCloneRefreshRates([In] uint nSizeCfg, [In] ref byte pDispCfg, [In] uint nSizeRRArray, out byte pPrimaryRR, out byte pSecondaryRR, out uint pExtraErrorCode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetCloneView([In] uint nSizeCfg, [In] ref byte pDispCfg, [In] uint nSizeRRStruct, [In] ref byte pPrimRRToSet, [In] ref byte pSecndRRToSet, out uint pExtraErrorCode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetTvParameters([In] uint uidMonitor, [In] uint nSize, out byte pTvParameter, out uint pExtraErrorCode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetTvParameters([In] uint uidMonitor, [In] uint nSize, [In] ref byte pTvParameter, out uint pExtraErrorCode);
        /// <summary>
        /// Both inverter calls mark the buffer In/Out, so the caller's array can be changed even by
        /// the setter.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetInverterParams([In] ref Guid guid, [In] uint PolicyID, [In] uint cb, [In, Out] ref byte pPwrParams, out uint pExtraErrorCode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetInverterParams([In] ref Guid guid, [In] uint PolicyID, [In] uint cb, [In, Out] ref byte pPwrParams, out uint pExtraErrorCode);
    }
}
