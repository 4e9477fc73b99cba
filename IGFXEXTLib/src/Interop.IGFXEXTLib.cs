/*
 * Declares managed views of native COM interfaces for reading and changing display configuration,
 * monitor controls, power policy, gamma, scaling, connectors, TV output and downscaling. Each
 * interface is bound by its GUID and laid out as an IUnknown-based vtable, so slots are matched by
 * order of declaration, not by name. Each derived interface redeclares its full member list
 * itself, because a ComImport interface's vtable is built only from its own declarations. Many
 * calls share one shape: a monitor id or handle, a byte count and the first byte of a caller-owned
 * buffer go in, and a secondary error code comes back.
 */
namespace IGFXEXTLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// InterfaceIsIUnknown means no IDispatch slots come before these members. Its members begin
    /// with the same sequence as ICUIExternal4 below, then add power, gamma, aspect scaling,
    /// connector, clone view, TV, inverter and downscaling calls. Inserting, removing or reordering
    /// any line shifts every later slot, so a call would reach a different native function.
    /// </summary>
    [ComImport, Guid("86709F66-89C5-4B19-A83F-E4995E21599A"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ICUIDownScale : ICUIExternal7
    {
        /// <summary>
        /// nIndex picks which active device entry is returned, and pdwDeviceType is both sent and
        /// rewritten. No member in this file is marked PreserveSig, so a failing HRESULT is thrown
        /// as an exception rather than returned, and out values are then not set.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void EnumActiveDevices([In, MarshalAs(UnmanagedType.BStr)] string strDeviceName, [In] uint nIndex, out uint puidMonitor, [In, Out] ref uint pdwDeviceType);
        /// <summary>
        /// guid is marshaled as a pointer to a GUID. pDisplayConfig is the first byte of an
        /// nSize-byte buffer passed by reference, so the native side reads it and writes back into
        /// it in place. For a byte array the caller passes ref buffer[0], and nSize must not exceed
        /// the array's length.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetConfiguration([In] ref Guid guid, [In] uint nSize, [In, Out] ref byte pDisplayConfig, out uint pExtraErrorCode);
        /// <summary>
        /// C# exposes this read-only getter as an indexer keyed by monitor id, and IndexerName
        /// makes other languages see it as a property called SupportedEvents. It takes one vtable
        /// slot between GetConfiguration and RegisterEvent.
        /// </summary>
        [IndexerName("SupportedEvents"), DispId(1610678274)]
        uint this[[In] uint uidMonitor] { [MethodImpl(MethodImplOptions.InternalCall)]
        get; }
        /// <summary>
        /// The event is named by a string marshaled as a BSTR and scoped to uidMonitor with
        /// dwEventMask. The id returned in pRegistrationID is what DeRegisterEvent takes, so the
        /// caller must keep it in order to end the registration.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RegisterEvent([In, MarshalAs(UnmanagedType.BStr)] string strEventName, [In] uint uidMonitor, [In] uint dwEventMask, out uint pRegistrationID, out uint pExtraErrorCode);
        /// <summary>
        /// The ICUIExtClientNotify object is passed as a COM interface pointer, through which the
        /// native side can later call Notify. The returned pRegistrationID is the value
        /// DeRegisterNotify takes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RegisterNotify([In, MarshalAs(UnmanagedType.Interface)] ICUIExtClientNotify pExtClientNotify, [In] uint uidMonitor, [In] uint dwEventMask, out uint pRegistrationID, out uint pExtraErrorCode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DeRegisterEvent([In] uint nRegistrationID, out uint pExtraErrorCode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DeRegisterNotify([In] uint nRegistrationID, out uint pExtraErrorCode);
        /// <summary>
        /// The buffer is marked [In] only. The caller fills nSize bytes before the call, and only
        /// the error code is expected back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetConfiguration([In] ref Guid guid, [In] uint nSize, [In] ref byte pDisplayConfig, out uint pExtraErrorCode);
        /// <summary>
        /// Takes the same guid, byte count and in-only buffer shape as SetConfiguration.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ChangeActiveDevices([In] ref Guid guid, [In] uint nSize, [In] ref byte pDeviceDisplays, out uint pExtraErrorCode);
        /// <summary>
        /// Follows the same index and device-type pattern as EnumActiveDevices, with a further out
        /// value, pdwStatus, for each entry.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void EnumAttachableDevices([In, MarshalAs(UnmanagedType.BStr)] string strDeviceName, [In] uint nIndex, out uint puidMonitor, [In, Out] ref uint pdwDeviceType, out uint pdwStatus);
        /// <summary>
        /// The handle returned here is the first argument of the other Mccs calls. MccsClose takes
        /// it back and reports no extra error code.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void MccsOpen([In] uint uidMonitor, out uint pHandle, out uint pExtraErrorCode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void MccsClose([In] uint Handle);
        /// <summary>
        /// MccsGetMax, MccsGetMin and MccsGetCurrent share one shape: handle, control code and Size
        /// go in, and one uint value plus the extra error code come out. pVal is always a single
        /// uint, whatever Size holds.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void MccsGetMax([In] uint Handle, [In] uint ControlCode, [In] uint Size, out uint pVal, out uint pExtraErrorCode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void MccsGetMin([In] uint Handle, [In] uint ControlCode, [In] uint Size, out uint pVal, out uint pExtraErrorCode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void MccsGetCurrent([In] uint Handle, [In] uint ControlCode, [In] uint Size, out uint pVal, out uint pExtraErrorCode);
        /// <summary>
        /// Sends Val for ControlCode through the open handle. MccsResetControl below takes the same
        /// handle, code and size but no value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void MccsSetCurrent([In] uint Handle, [In] uint ControlCode, [In] uint Size, [In] uint Val, out uint pExtraErrorCode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void MccsResetControl([In] uint Handle, [In] uint ControlCode, [In] uint Size, out uint pExtraErrorCode);
        /// <summary>
        /// This is a separate handle scope from the Mccs one. PowerApiOpen yields the handle that
        /// GetPowerConsCaps, GetPowerPolicy and SetPowerPolicy take, and PowerApiClose gives it
        /// back, here with an extra error code.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void PowerApiOpen(out uint pHandle, out uint pExtraErrorCode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void PowerApiClose([In] uint Handle, out uint pExtraErrorCode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetPowerConsCaps([In] uint Handle, out uint pCaps, out uint pExtraErrorCode);
        /// <summary>
        /// pPolicy is declared out byte, so the caller passes out buffer[0] and the native side
        /// fills nSize bytes starting there. SetPowerPolicy below sends the same kind of buffer as
        /// an in-only ref.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetPowerPolicy([In] uint Handle, [In] uint PolicyID, [In] ref Guid guid, [In] uint nSize, out byte pPolicy, out uint pExtraErrorCode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetPowerPolicy([In] uint Handle, [In] uint PolicyID, [In] ref Guid guid, [In] uint nSize, [In] ref byte pPolicy, out uint pExtraErrorCode);
        /// <summary>
        /// Gamma reads and writes use the same pattern: nSize counts the bytes at pGammaRamp, which
        /// is out for reading and an in-only ref for writing.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetGammaRamp([In] uint uidMonitor, [In] uint nSize, out byte pGammaRamp, out uint pExtraErrorCode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetGammaRamp([In] uint uidMonitor, [In] uint nSize, [In] ref byte pGammaRamp, out uint pExtraErrorCode);
        /// <summary>
        /// dwOperatingMode goes in, and two uint values come back along with the extra error code.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetAspectScalingCapabilities([In] uint uidMonitor, [In] uint dwOperatingMode, out uint pdwAspectScalingCaps, out uint pdwCurrentAspectScalingPreference, out uint pExtraErrorCode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetAspectScalingPreference([In] uint uidMonitor, [In] uint dwAspectScalingPreference, out uint pExtraErrorCode);
        /// <summary>
        /// Each connector call takes uidMonitor and exchanges a single uint. dwAvailableConnectors
        /// lacks the p prefix but is still an out value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetAvailableConnectors([In] uint uidMonitor, out uint dwAvailableConnectors, out uint pExtraErrorCode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetConnectorSelection([In] uint uidMonitor, [In] uint dwConnector, out uint pExtraErrorCode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetConnectorAttachedStatus([In] uint uidMonitor, out uint pdwConnectors, out uint pExtraErrorCode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetConnectorSelection([In] uint uidMonitor, out uint pdwConnector, out uint pExtraErrorCode);
        /// <summary>
        /// nSizeRRArray is the one size given for both pPrimaryRR and pSecondaryRR, so each of
        /// those buffers must hold at least that many bytes. The configuration buffer has its own
        /// size, nSizeCfg.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetCloneRefreshRates([In] uint nSizeCfg, [In] ref byte pDispCfg, [In] uint nSizeRRArray, out byte pPrimaryRR, out byte pSecondaryRR, out uint pExtraErrorCode);
        /// <summary>
        /// Takes one configuration buffer of nSizeCfg bytes and two in-only refresh-rate buffers
        /// that share the size nSizeRRStruct.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetCloneView([In] uint nSizeCfg, [In] ref byte pDispCfg, [In] uint nSizeRRStruct, [In] ref byte pPrimRRToSet, [In] ref byte pSecndRRToSet, out uint pExtraErrorCode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetTvParameters([In] uint uidMonitor, [In] uint nSize, out byte pTvParameter, out uint pExtraErrorCode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetTvParameters([In] uint uidMonitor, [In] uint nSize, [In] ref byte pTvParameter, out uint pExtraErrorCode);
        /// <summary>
        /// Unlike the power policy calls, these take no open handle. The cb-byte buffer is in/out
        /// for both Get and Set, so the native side may write back into it on either call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetInverterParams([In] ref Guid guid, [In] uint PolicyID, [In] uint cb, [In, Out] ref byte pPwrParams, out uint pExtraErrorCode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetInverterParams([In] ref Guid guid, [In] uint PolicyID, [In] uint cb, [In, Out] ref byte pPwrParams, out uint pExtraErrorCode);
        /// <summary>
        /// Downscaling calls report through pdwError instead of pExtraErrorCode. Every downscaling
        /// call except IsDownScalingEnabled exchanges an nSize-byte in/out buffer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void IsDownScalingSupported([In] uint nSize, [In, Out] ref byte pDownScaleParams, out uint pdwError);
        /// <summary>
        /// pbIsEnabled is a 32-bit integer in the native BOOL style: zero means false and any other
        /// value means true.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void IsDownScalingEnabled(out int pbIsEnabled, out uint pdwError);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void EnableDownScaling([In] uint nSize, [In, Out] ref byte pDownScaleParams, out uint pdwError);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DisableDownScaling([In] uint nSize, [In, Out] ref byte pDownScaleParams, out uint pdwError);
    }

    /// <summary>
    /// A callback interface that a client implements and hands to RegisterNotify. Its only member,
    /// Notify, takes the one slot after the IUnknown methods.
    /// </summary>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("F4C4B98D-F59E-4A0C-AEE9-801E0CDB671E")]
    public interface ICUIExtClientNotify
    {
        /// <summary>
        /// Takes no arguments, so the receiver learns only that a call arrived and must query any
        /// details through the other interfaces.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Notify();
    }

    /// <summary>
    /// Hidden from COM. Its parameterless void signature matches Notify, so a handler of this type
    /// can be invoked from a Notify implementation.
    /// </summary>
    [ComVisible(false)]
    public delegate void ICUIExtClientNotify_NotifyEventHandler();

    /// <summary>
    /// This interface has seven members and no SupportedEvents getter. From RegisterEvent on, its
    /// slot numbers therefore differ from those of the interfaces below, which declare that getter
    /// after GetConfiguration.
    /// </summary>
    [ComImport, Guid("27E7234F-429F-4787-AC8F-8AADDED01355"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ICUIExternal2
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void EnumActiveDevices([In, MarshalAs(UnmanagedType.BStr)] string strDeviceName, [In] uint nIndex, out uint puidMonitor, [In, Out] ref uint pdwDeviceType);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetConfiguration([In] ref Guid guid, [In] uint nSize, [In, Out] ref byte pDisplayConfig, out uint pExtraErrorCode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RegisterEvent([In, MarshalAs(UnmanagedType.BStr)] string strEventName, [In] uint uidMonitor, [In] uint dwEventMask, out uint pRegistrationID, out uint pExtraErrorCode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RegisterNotify([In, MarshalAs(UnmanagedType.Interface)] ICUIExtClientNotify pExtClientNotify, [In] uint uidMonitor, [In] uint dwEventMask, out uint pRegistrationID, out uint pExtraErrorCode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DeRegisterEvent([In] uint nRegistrationID, out uint pExtraErrorCode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DeRegisterNotify([In] uint nRegistrationID, out uint pExtraErrorCode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetConfiguration([In] ref Guid guid, [In] uint nSize, [In] ref byte pDisplayConfig, out uint pExtraErrorCode);
    }

    /// <summary>
    /// Repeats the ICUIExternal2 members rather than relying on inheritance. It places the
    /// SupportedEvents getter after GetConfiguration and appends ChangeActiveDevices and
    /// EnumAttachableDevices.
    /// </summary>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("70F8C65F-06AA-443B-9E6B-7C73808F07E5")]
    public interface ICUIExternal3 : ICUIExternal2
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void EnumActiveDevices([In, MarshalAs(UnmanagedType.BStr)] string strDeviceName, [In] uint nIndex, out uint puidMonitor, [In, Out] ref uint pdwDeviceType);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetConfiguration([In] ref Guid guid, [In] uint nSize, [In, Out] ref byte pDisplayConfig, out uint pExtraErrorCode);
        /// <summary>
        /// The same read-only getter as in ICUIDownScale, keyed by monitor id and taking one slot.
        /// </summary>
        [IndexerName("SupportedEvents"), DispId(1610678274)]
        uint this[[In] uint uidMonitor] { [MethodImpl(MethodImplOptions.InternalCall)]
        get; }
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RegisterEvent([In, MarshalAs(UnmanagedType.BStr)] string strEventName, [In] uint uidMonitor, [In] uint dwEventMask, out uint pRegistrationID, out uint pExtraErrorCode);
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
    }

    /// <summary>
    /// Repeats ICUIExternal3's ten members in the same order and appends the seven Mccs calls,
    /// giving seventeen slots after IUnknown.
    /// </summary>
    [ComImport, Guid("5DC5B31E-0C28-4679-B8D8-32CF2F9BACED"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ICUIExternal4 : ICUIExternal3
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void EnumActiveDevices([In, MarshalAs(UnmanagedType.BStr)] string strDeviceName, [In] uint nIndex, out uint puidMonitor, [In, Out] ref uint pdwDeviceType);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetConfiguration([In] ref Guid guid, [In] uint nSize, [In, Out] ref byte pDisplayConfig, out uint pExtraErrorCode);
        [IndexerName("SupportedEvents"), DispId(1610678274)]
        uint this[[In] uint uidMonitor] { [MethodImpl(MethodImplOptions.InternalCall)]
        get; }
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RegisterEvent([In, MarshalAs(UnmanagedType.BStr)] string strEventName, [In] uint uidMonitor, [In] uint dwEventMask, out uint pRegistrationID, out uint pExtraErrorCode);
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
        /// The Mccs group matches ICUIDownScale's in signature and order, so both interfaces give
        /// these calls the same slot positions.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void MccsOpen([In] uint uidMonitor, out uint pHandle, out uint pExtraErrorCode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void MccsClose([In] uint Handle);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void MccsGetMax([In] uint Handle, [In] uint ControlCode, [In] uint Size, out uint pVal, out uint pExtraErrorCode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void MccsGetMin([In] uint Handle, [In] uint ControlCode, [In] uint Size, out uint pVal, out uint pExtraErrorCode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void MccsGetCurrent([In] uint Handle, [In] uint ControlCode, [In] uint Size, out uint pVal, out uint pExtraErrorCode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void MccsSetCurrent([In] uint Handle, [In] uint ControlCode, [In] uint Size, [In] uint Val, out uint pExtraErrorCode);
        /// <summary>
        /// Takes handle, control code and size, and returns only the extra error code.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void MccsResetControl([In] uint Handle, [In] uint ControlCode, [In] uint Size, out uint pExtraErrorCode);
    }
}
