namespace IGFXEXTLib
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System;

    /// <summary>
    /// Interface for Unified Control Panel External interface
    /// This interface extends ICUIExternal4
    /// </summary>
    [ComImport, Guid("A05C525D-B4CB-4108-BFF7-1ACF1A14F00A"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ICUIExternal5 : ICUIExternal4
    {
        /// <summary>
        /// Get the list of associated display IDs of all active and reconfigurable devices in the system.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void EnumActiveDevices([MarshalAs(UnmanagedType.BStr), In] string strDeviceName, [In] uint nIndex, out uint puidMonitor, [In, Out] ref uint pdwDeviceType);

        /// <summary>
        /// Gets the specific configuration (e.g. Rotation) based on a guid #.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetConfiguration([In] ref Guid guid, [In] uint nSize, [In, Out] ref byte pDisplayConfig, out uint pExtraErrorCode);

        /// <summary>
        /// Enum all the client events supported on a monitor
        /// </summary>
        [IndexerName("SupportedEvents"), DispId(0x60010002)]
        uint this[[In] uint uidMonitor] { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// Register for a specific event on a perticular monitor you will get notifications in your callback
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RegisterEvent([MarshalAs(UnmanagedType.BStr), In] string strEventName, [In] uint uidMonitor, [In] uint dwEventMask, out uint pRegistrationID, out uint pExtraErrorCode);

        /// <summary>
        /// Registers your CallBack function for specific events
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RegisterNotify([MarshalAs(UnmanagedType.Interface), In] ICUIExtClientNotify pExtClientNotify, [In] uint uidMonitor, [In] uint dwEventMask, out uint pRegistrationID, out uint pExtraErrorCode);

        /// <summary>
        /// DeRegister the CallBack functions registered by this external client
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DeRegisterEvent([In] uint nRegistrationID, out uint pExtraErrorCode);

        /// <summary>
        /// DeRegister the notification by the call back id
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DeRegisterNotify([In] uint nRegistrationID, out uint pExtraErrorCode);

        /// <summary>
        /// Sets the specific configuration (e.g. Brightness) based on a guid #.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetConfiguration([In] ref Guid guid, [In] uint nSize, [In] ref byte pDisplayConfig, out uint pExtraErrorCode);

        /// <summary>
        /// Sets the specific configuration (e.g. How many device to engage) based on a guid #.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ChangeActiveDevices([In] ref Guid guid, [In] uint nSize, [In] ref byte pDeviceDisplays, out uint pExtraErrorCode);

        /// <summary>
        /// Enumerates the attachable devices and their status.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void EnumAttachableDevices([MarshalAs(UnmanagedType.BStr), In] string strDeviceName, [In] uint nIndex, out uint puidMonitor, [In, Out] ref uint pdwDeviceType, out uint pdwStatus);

        /// <summary>
        /// Opens handle for accessing the MCCS library.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void MccsOpen([In] uint uidMonitor, out uint pHandle, out uint pExtraErrorCode);

        /// <summary>
        /// Closes handle to Mccs Lib.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void MccsClose([In] uint Handle);

        /// <summary>
        /// Get the max value for specific MCCS property (eg: Get Max Brightness).
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void MccsGetMax([In] uint Handle, [In] uint ControlCode, [In] uint Size, out uint pVal, out uint pExtraErrorCode);

        /// <summary>
        /// Get the min value for specific MCCS property (eg: Get Min Brightness)
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void MccsGetMin([In] uint Handle, [In] uint ControlCode, [In] uint Size, out uint pVal, out uint pExtraErrorCode);

        /// <summary>
        /// Gets the current value for an MCCS property (eg: Get current Brightness)
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void MccsGetCurrent([In] uint Handle, [In] uint ControlCode, [In] uint Size, out uint pVal, out uint pExtraErrorCode);

        /// <summary>
        /// Sets value of a MCCS property (eg: set brightness = 50)
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void MccsSetCurrent([In] uint Handle, [In] uint ControlCode, [In] uint Size, [In] uint Val, out uint pExtraErrorCode);

        /// <summary>
        /// Resets the value of a MCCS property to factory default.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void MccsResetControl([In] uint Handle, [In] uint ControlCode, [In] uint Size, out uint pExtraErrorCode);

        /// <summary>
        /// Opens handle to Power interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void PowerApiOpen(out uint pHandle, out uint pExtraErrorCode);

        /// <summary>
        /// Closes handle to Power interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void PowerApiClose([In] uint Handle, out uint pExtraErrorCode);

        /// <summary>
        /// Power setting capabilities.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetPowerConsCaps([In] uint Handle, out uint pCaps, out uint pExtraErrorCode);

        /// <summary>
        /// Get the current power policy.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetPowerPolicy([In] uint Handle, [In] uint PolicyID, [In] ref Guid guid, [In] uint nSize, out byte pPolicy, out uint pExtraErrorCode);

        /// <summary>
        /// Set the power policy
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetPowerPolicy([In] uint Handle, [In] uint PolicyID, [In] ref Guid guid, [In] uint nSize, [In] ref byte pPolicy, out uint pExtraErrorCode);
    }

    /// <summary>
    /// Interface for Unified Control Panel External interface for support of Clone aspects of the API
    /// This interface extends ICUIExternal5
    /// </summary>
    [ComImport, Guid("AFB6489F-4515-44AA-8DF7-ED28EA46283C"), TypeLibType((short) 0x40), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ICUIExternal6 : ICUIExternal5
    {
        /// <summary>
        /// Get the list of associated display IDs of all active and reconfigurable devices in the system.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall),DispId(0x60010000)]
        void EnumActiveDevices([MarshalAs(UnmanagedType.BStr), In] string strDeviceName, [In] uint nIndex, out uint puidMonitor, [In, Out] ref uint pdwDeviceType);

        /// <summary>
        /// Gets the specific configuration (e.g. Rotation) based on a guid #.
        /// </summary>
        [DispId(0x60010001), MethodImpl(MethodImplOptions.InternalCall)]
        void GetConfiguration([In] ref Guid guid, [In] uint nSize, [In, Out] ref byte pDisplayConfig, out uint pExtraErrorCode);

        /// <summary>
        /// Enum all the client events supported on a monitor
        /// </summary>
        [IndexerName("SupportedEvents"), DispId(0x60010002)]
        uint this[[In] uint uidMonitor] { [DispId(0x60010002), MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// Register for a specific event on a perticular monitor you will get notifications in your callback
        /// </summary>
        [DispId(0x60010003), MethodImpl(MethodImplOptions.InternalCall)]
        void RegisterEvent([MarshalAs(UnmanagedType.BStr), In] string strEventName, [In] uint uidMonitor, [In] uint dwEventMask, out uint pRegistrationID, out uint pExtraErrorCode);

        /// <summary>
        /// Registers your CallBack function for specific events
        /// </summary>
        [DispId(0x60010004), MethodImpl(MethodImplOptions.InternalCall)]
        void RegisterNotify([MarshalAs(UnmanagedType.Interface), In] ICUIExtClientNotify pExtClientNotify, [In] uint uidMonitor, [In] uint dwEventMask, out uint pRegistrationID, out uint pExtraErrorCode);

        /// <summary>
        /// DeRegister the CallBack functions registered by this external client
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall),DispId(0x60010005)]
        void DeRegisterEvent([In] uint nRegistrationID, out uint pExtraErrorCode);

        /// <summary>
        /// DeRegister the notification by the call back id
        /// </summary>
        [DispId(0x60010006), MethodImpl(MethodImplOptions.InternalCall)]
        void DeRegisterNotify([In] uint nRegistrationID, out uint pExtraErrorCode);

        /// <summary>
        /// Sets the specific configuration (e.g. Brightness) based on a guid #.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall),DispId(0x60010007)]
        void SetConfiguration([In] ref Guid guid, [In] uint nSize, [In] ref byte pDisplayConfig, out uint pExtraErrorCode);

        /// <summary>
        /// Sets the specific configuration (e.g. How many device to engage) based on a guid #.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall),DispId(0x60020000)]
        void ChangeActiveDevices([In] ref Guid guid, [In] uint nSize, [In] ref byte pDeviceDisplays, out uint pExtraErrorCode);

        /// <summary>
        /// Enumerates the attachable devices and their status.
        /// </summary>
        [DispId(0x60020001), MethodImpl(MethodImplOptions.InternalCall)]
        void EnumAttachableDevices([MarshalAs(UnmanagedType.BStr), In] string strDeviceName, [In] uint nIndex, out uint puidMonitor, [In, Out] ref uint pdwDeviceType, out uint pdwStatus);

        /// <summary>
        /// Opens handle for accessing the MCCS library.
        /// </summary>
        [DispId(0x60030000), MethodImpl(MethodImplOptions.InternalCall)]
        void MccsOpen([In] uint uidMonitor, out uint pHandle, out uint pExtraErrorCode);

        /// <summary>
        /// Closes handle to Mccs Lib.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall),DispId(0x60030001)]
        void MccsClose([In] uint Handle);

        /// <summary>
        /// Get the max value for specific MCCS property (eg: Get Max Brightness)
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall),DispId(0x60030002)]
        void MccsGetMax([In] uint Handle, [In] uint ControlCode, [In] uint Size, out uint pVal, out uint pExtraErrorCode);

        /// <summary>
        /// Get the min value for specific MCCS property (eg: Get Min Brightness)
        /// </summary>
        [DispId(0x60030003), MethodImpl(MethodImplOptions.InternalCall)]
        void MccsGetMin([In] uint Handle, [In] uint ControlCode, [In] uint Size, out uint pVal, out uint pExtraErrorCode);

        /// <summary>
        /// Gets the current value for an MCCS property (eg: Get current Brightness)
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall),DispId(0x60030004)]
        void MccsGetCurrent([In] uint Handle, [In] uint ControlCode, [In] uint Size, out uint pVal, out uint pExtraErrorCode);

        /// <summary>
        /// Sets value of a MCCS property (eg: set brightness = 50)
        /// </summary>
        [DispId(0x60030005), MethodImpl(MethodImplOptions.InternalCall)]
        void MccsSetCurrent([In] uint Handle, [In] uint ControlCode, [In] uint Size, [In] uint Val, out uint pExtraErrorCode);

        /// <summary>
        /// Resets the value of a MCCS property to factory default.
        /// </summary>
        [DispId(0x60030006), MethodImpl(MethodImplOptions.InternalCall)]
        void MccsResetControl([In] uint Handle, [In] uint ControlCode, [In] uint Size, out uint pExtraErrorCode);

        /// <summary>
        /// Opens handle to Power interface.
        /// </summary>
        [DispId(0x60040000), MethodImpl(MethodImplOptions.InternalCall)]
        void PowerApiOpen(out uint pHandle, out uint pExtraErrorCode);

        /// <summary>
        /// Closes handle to Power interface.
        /// </summary>
        [DispId(0x60040001), MethodImpl(MethodImplOptions.InternalCall)]
        void PowerApiClose([In] uint Handle, out uint pExtraErrorCode);

        /// <summary>
        /// Power setting capabilities.
        /// </summary>
        [DispId(0x60040002), MethodImpl(MethodImplOptions.InternalCall)]
        void GetPowerConsCaps([In] uint Handle, out uint pCaps, out uint pExtraErrorCode);

        /// <summary>
        /// Get the current power policy.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall),DispId(0x60040003)]
        void GetPowerPolicy([In] uint Handle, [In] uint PolicyID, [In] ref Guid guid, [In] uint nSize, out byte pPolicy, out uint pExtraErrorCode);

        /// <summary>
        /// Set the power policy
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall),DispId(0x60040004)]
        void SetPowerPolicy([In] uint Handle, [In] uint PolicyID, [In] ref Guid guid, [In] uint nSize, [In] ref byte pPolicy, out uint pExtraErrorCode);

        /// <summary>
        /// Get the gamma ramp values 
        /// </summary>
        [DispId(0x60050000), MethodImpl(MethodImplOptions.InternalCall)]
        void GetGammaRamp([In] uint uidMonitor, [In] uint nSize, out byte pGammaRamp, out uint pExtraErrorCode);

        /// <summary>
        /// Set the gamma ramp values 
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall),DispId(0x60050001)]
        void SetGammaRamp([In] uint uidMonitor, [In] uint nSize, [In] ref byte pGammaRamp, out uint pExtraErrorCode);

        /// <summary>
        /// Gets the aspect scaling capabilities and the current aspect scaling preference of a device.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall),DispId(0x60050002)]
        void GetAspectScalingCapabilities([In] uint uidMonitor, [In] uint dwOperatingMode, out uint pdwAspectScalingCaps, out uint pdwCurrentAspectScalingPreference, out uint pExtraErrorCode);

        /// <summary>
        /// Sets the aspect ratio preference for a device
        /// </summary>
        [DispId(0x60050003), MethodImpl(MethodImplOptions.InternalCall)]
        void SetAspectScalingPreference([In] uint uidMonitor, [In] uint dwAspectScalingPreference, out uint pExtraErrorCode);

        /// <summary>
        /// Gets the available display Connectors to the Graphics device
        /// </summary>
        [DispId(0x60050004), MethodImpl(MethodImplOptions.InternalCall)]
        void GetAvailableConnectors([In] uint uidMonitor, out uint dwAvailableConnectors, out uint pExtraErrorCode);

        /// <summary>
        /// Sets a Specific Connector to the corresponding display device
        /// </summary>
        [DispId(0x60050005), MethodImpl(MethodImplOptions.InternalCall)]
        void SetConnectorSelection([In] uint uidMonitor, [In] uint dwConnector, out uint pExtraErrorCode);

        /// <summary>
        /// Gets the Status of Connector attachments to every monitor in the system
        /// </summary>
        [DispId(0x60050006), MethodImpl(MethodImplOptions.InternalCall)]
        void GetConnectorAttachedStatus([In] uint uidMonitor, out uint pdwConnectors, out uint pExtraErrorCode);

        /// <summary>
        /// Gets the Selected Connector for a monitor
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall),DispId(0x60050007)]
        void GetConnectorSelection([In] uint uidMonitor, out uint pdwConnector, out uint pExtraErrorCode);

        /// <summary>
        /// Gets the available refresh rates and maximum clone refresh rate for supported clone configurations.
        /// </summary>
        [DispId(0x60050008), MethodImpl(MethodImplOptions.InternalCall)]
        void GetCloneRefreshRates([In] uint nSizeCfg, [In] ref byte pDispCfg, [In] uint nSizeRRArray, out byte pPrimaryRR, out byte pSecondaryRR, out uint pExtraErrorCode);

        /// <summary>
        /// Sets refreshh rates and resolutions corresponding to the clone rates
        /// </summary>
        [DispId(0x60050009), MethodImpl(MethodImplOptions.InternalCall)]
        void SetCloneView([In] uint nSizeCfg, [In] ref byte pDispCfg, [In] uint nSizeRRStruct, [In] ref byte pPrimRRToSet, [In] ref byte pSecndRRToSet, out uint pExtraErrorCode);

        /// <summary>
        /// Gets the TV Parameters - Positions and Overscan values of the x- and y-axis of the display.
        /// </summary>
        [DispId(0x6005000a), MethodImpl(MethodImplOptions.InternalCall)]
        void GetTvParameters([In] uint uidMonitor, [In] uint nSize, out byte pTvParameter, out uint pExtraErrorCode);

        /// <summary>
        /// Sets the TV Parameters
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall),DispId(0x6005000b)]
        void SetTvParameters([In] uint uidMonitor, [In] uint nSize, [In] ref byte pTvParameter, out uint pExtraErrorCode);
    }
}
