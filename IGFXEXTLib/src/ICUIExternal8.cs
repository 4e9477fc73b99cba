/*
 * Declares a second COM interface over the same native component as ICUIExternal7. It carries that
 * interface's members in the same order, followed by down-scaling, raw device-data, DisplayPort
 * topology and parameter-check calls. A caller obtains monitor ids by enumeration and opens
 * handles for the MCCS and power calls. It then exchanges Guid-tagged byte buffers or typed
 * records with the native side. Each call reports a detailed error through an out parameter, while
 * a failing HRESULT is raised as a COMException.
 */
namespace IGFXEXTLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// With ComImport, the inherited ICUIDownScale members are not placed in this vtable. The slots
    /// after IUnknown are exactly the members below in declaration order, and the first thirty-six
    /// match ICUIExternal7's layout one for one.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("F932C038-6484-45CA-8FA1-7C8C279F7AEE"), ComImport]
    public interface ICUIExternal8 : ICUIDownScale
    {
        /// <summary>
        /// The caller walks devices by increasing nIndex, and pdwDeviceType is both read and
        /// written back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void EnumActiveDevices([In, MarshalAs(UnmanagedType.BStr)] string strDeviceName, [In] uint nIndex, out uint puidMonitor, [In, Out] ref uint pdwDeviceType);
        /// <summary>
        /// The byte buffer travels as a pinned pointer to its first element, so the caller passes
        /// ref buffer[0] with nSize no larger than the array.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetConfiguration([In] ref Guid guid, [In] uint nSize, [In, Out] ref byte pDisplayConfig, out uint pExtraErrorCode);
        /// <summary>
        /// A get-only indexed property exposed as SupportedEvents and keyed by monitor id.
        /// </summary>
        [IndexerName("SupportedEvents"), DispId(0x60020002)]
        uint this[[In] uint uidMonitor] { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RegisterEvent([In, MarshalAs(UnmanagedType.BStr)] string strEventName, [In] uint uidMonitor, [In] uint dwEventMask, out uint pRegistrationID, out uint pExtraErrorCode);
        /// <summary>
        /// The callback is marshalled as an interface pointer and should stay alive until
        /// DeRegisterNotify receives the returned registration id.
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
        /// The handle returned here feeds the Mccs calls that follow and is released with
        /// MccsClose.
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
        [MethodImpl(MethodImplOptions.InternalCall)]
        void MccsResetControl([In] uint Handle, [In] uint ControlCode, [In] uint Size, out uint pExtraErrorCode);
        /// <summary>
        /// Opens the handle used by GetPowerConsCaps and the power policy calls, and PowerApiClose
        /// releases it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void PowerApiOpen(out uint pHandle, out uint pExtraErrorCode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void PowerApiClose([In] uint Handle, out uint pExtraErrorCode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetPowerConsCaps([In] uint Handle, out uint pCaps, out uint pExtraErrorCode);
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
        /// The single nSizeRRArray size applies to both output buffers, so each must be at least
        /// that long.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetCloneRefreshRates([In] uint nSizeCfg, [In] ref byte pDispCfg, [In] uint nSizeRRArray, out byte pPrimaryRR, out byte pSecondaryRR, out uint pExtraErrorCode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetCloneView([In] uint nSizeCfg, [In] ref byte pDispCfg, [In] uint nSizeRRStruct, [In] ref byte pPrimRRToSet, [In] ref byte pSecndRRToSet, out uint pExtraErrorCode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetTvParameters([In] uint uidMonitor, [In] uint nSize, out byte pTvParameter, out uint pExtraErrorCode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetTvParameters([In] uint uidMonitor, [In] uint nSize, [In] ref byte pTvParameter, out uint pExtraErrorCode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetInverterParams([In] ref Guid guid, [In] uint PolicyID, [In] uint cb, [In, Out] ref byte pPwrParams, out uint pExtraErrorCode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetInverterParams([In] ref Guid guid, [In] uint PolicyID, [In] uint cb, [In, Out] ref byte pPwrParams, out uint pExtraErrorCode);
        /// <summary>
        /// The down-scale parameter buffer is In/Out, so the native side may write results back
        /// into the caller's array. Errors come back in pdwError rather than in a field named
        /// ExtraErrorCode.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void IsDownScalingSupported([In] uint nSize, [In, Out] ref byte pDownScaleParams, out uint pdwError);
        /// <summary>
        /// The flag comes back as a 32-bit integer, where zero means false and any other value
        /// means true.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void IsDownScalingEnabled(out int pbIsEnabled, out uint pdwError);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void EnableDownScaling([In] uint nSize, [In, Out] ref byte pDownScaleParams, out uint pdwError);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DisableDownScaling([In] uint nSize, [In, Out] ref byte pDownScaleParams, out uint pdwError);
        /// <summary>
        /// The Guid and dwSize describe a byte buffer passed by reference to its first element,
        /// which is pinned for the call and may be written back because it is In/Out.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetDeviceData([In] ref Guid guid, [In] uint dwSize, [In, Out] ref byte pData, out uint pExtraErrorCode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetDeviceData([In] ref Guid guid, [In] uint dwSize, [In, Out] ref byte pData, out uint pExtraErrorCode);
        /// <summary>
        /// The Ex forms add a second In/Out buffer with its own size. Two arrays are passed, each
        /// by its first element, and each must be at least as long as its size argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetDeviceDataEx([In] ref Guid guid, [In] uint dwSize, [In, Out] ref byte pData, [In] uint dwExtraDataSize, [In, Out] ref byte pExtraData, out uint pExtraErrorCode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetDeviceDataEx([In] ref Guid guid, [In] uint dwSize, [In, Out] ref byte pData, [In] uint dwExtraDataSize, [In, Out] ref byte pExtraData, out uint pExtraErrorCode);
        /// <summary>
        /// Both arrays are marshalled as SAFEARRAYs of VT_RECORD typed as IGFX_DP_TOPOLOGY_BRANCH
        /// and IGFX_DP_DISPLAY. Because they are passed by ref, the native side may return a
        /// different array than the one supplied, so the caller should read the variables after the
        /// call rather than the arrays it passed in.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetTopologyDetailsForDisplayPort([In] IGFX_PORT_TYPES portType, [In, Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD, SafeArrayUserDefinedSubType=typeof(IGFX_DP_TOPOLOGY_BRANCH))] ref Array branchDetails, [In, Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD, SafeArrayUserDefinedSubType=typeof(IGFX_DP_DISPLAY))] ref Array displayDetails, out uint pErrorCode);
        /// <summary>
        /// The port details come back as a single IGFX_DP_TOPOLOGY_PORT record rather than a byte
        /// buffer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetValidDPTopologyPorts(out IGFX_DP_TOPOLOGY_PORT portDetails, out uint pErrorCode);
        /// <summary>
        /// Unlike the other buffer calls, no size accompanies this buffer, and only the address of
        /// its first byte is passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void IsParametersValid([In] ref byte pEscapeData, out uint pErrorCode);
    }
}
