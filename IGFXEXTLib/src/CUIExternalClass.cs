/*
 * Declares the managed side of a COM display-control component: `new CUIExternal()` creates a
 * CUIExternalClass, which implements ICUIExternal2 through ICUIExternal8 and ICUIDownScale. Every
 * operation is an extern InternalCall stub, and its marshaling attributes decide how strings, byte
 * buffers, handles and record arrays reach the component. Most members appear once as a public
 * virtual method and again as an explicit implementation for each interface that carries them, so
 * the type of the reference picks the vtable the call goes through. Some calls must come in pairs,
 * in order: MccsOpen before MccsClose, PowerApiOpen before PowerApiClose, and each Register call
 * before its DeRegister call. Notifications arrive either through a sink passed to RegisterNotify
 * or through the Notify event.
 */
namespace IGFXEXTLib {
    
    
    /// <summary>
    /// CoClassAttribute lets `new CUIExternal()` compile to creating CUIExternalClass, so code
    /// written against this interface never has to name the class. Through ICUIExternal8 it reaches
    /// every member that interface carries.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("7160A13D-73DA-4CEA-95B9-37356478588A")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
    [System.Runtime.InteropServices.CoClassAttribute(typeof(CUIExternalClass))]
    public interface CUIExternal : ICUIExternal8 {
    }
    
    /// <summary>
    /// None of the members has PreserveSig, so a failing HRESULT from the component is thrown as a
    /// COMException. When that happens the call delivers none of its out values, including
    /// pExtraErrorCode, so the extra error code is read only after a call that returned normally.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("IGFXEXTLib.ICUIExtClientNotify\0\0")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("7160A13D-73DA-4CEA-95B9-37356478588A")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
    public class CUIExternalClass : ICUIExternal2, CUIExternal, ICUIExtClientNotify_Event, ICUIExternal3, ICUIExternal4, ICUIExternal5, ICUIExternal6, ICUIExternal7, ICUIDownScale, ICUIExternal8 {
        
        /// <summary>
        /// pdwDeviceType is in/out: whatever the variable holds is sent to the component before the
        /// new value is written back. In a loop that reuses one variable, the previous entry's type
        /// goes out with the next call, so set it before every call. puidMonitor is out only. Each
        /// call returns one entry for the given nIndex and the signature carries no count, so the
        /// caller advances the index itself.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void EnumActiveDevices([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strDeviceName, [System.Runtime.InteropServices.InAttribute()] uint nIndex, out uint puidMonitor, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref uint pdwDeviceType);
        
        /// <summary>
        /// Only the address of the single byte crosses into the component: a blittable byte passed
        /// by reference is pinned and handed over directly, and nothing in the signature limits how
        /// far past it the component goes. Pass the first element of a byte array and set nSize to
        /// that array's length, so the size the component is told matches the memory it gets. For a
        /// 64-byte array, call with ref buf[0] and nSize 64. Because the buffer is [In, Out],
        /// whatever the array holds before the call is visible to the component too.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetConfiguration([System.Runtime.InteropServices.InAttribute()] ref System.Guid guid, [System.Runtime.InteropServices.InAttribute()] uint nSize, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref byte pDisplayConfig, out uint pExtraErrorCode);
        
        /// <summary>
        /// Registers for an event by name, for one uidMonitor and dwEventMask. The returned
        /// registration ID is the only value that later identifies this registration, so keep it
        /// until the matching DeRegisterEvent call. The name crosses as a BSTR that the marshaler
        /// allocates and frees around the call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void RegisterEvent([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strEventName, [System.Runtime.InteropServices.InAttribute()] uint uidMonitor, [System.Runtime.InteropServices.InAttribute()] uint dwEventMask, out uint pRegistrationID, out uint pExtraErrorCode);
        
        /// <summary>
        /// The sink crosses as a COM interface pointer: a managed implementation of
        /// ICUIExtClientNotify is wrapped in a COM-callable wrapper, and callbacks arrive through
        /// that wrapper. The registration ID returned here goes back through DeRegisterNotify,
        /// which matches the call that produced it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void RegisterNotify([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] ICUIExtClientNotify pExtClientNotify, [System.Runtime.InteropServices.InAttribute()] uint uidMonitor, [System.Runtime.InteropServices.InAttribute()] uint dwEventMask, out uint pRegistrationID, out uint pExtraErrorCode);
        
        /// <summary>
        /// Only the registration ID is passed; the monitor and mask given at registration are not
        /// repeated, so the ID alone selects what is removed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void DeRegisterEvent([System.Runtime.InteropServices.InAttribute()] uint nRegistrationID, out uint pExtraErrorCode);
        
        /// <summary>
        /// Only the ID is passed here; the sink object handed to RegisterNotify is not named again.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void DeRegisterNotify([System.Runtime.InteropServices.InAttribute()] uint nRegistrationID, out uint pExtraErrorCode);
        
        /// <summary>
        /// The buffer is marked [In] here, where GetConfiguration marks it [In, Out]. The same size
        /// rule applies: pass the first element of an array whose length equals nSize.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetConfiguration([System.Runtime.InteropServices.InAttribute()] ref System.Guid guid, [System.Runtime.InteropServices.InAttribute()] uint nSize, [System.Runtime.InteropServices.InAttribute()] ref byte pDisplayConfig, out uint pExtraErrorCode);
        
        /// <summary>
        /// Calls made through an ICUIExternal3 reference land on these members and go out on that
        /// interface's own COM vtable. They are not virtual and cannot be overridden. A reference
        /// typed as CUIExternalClass sees only the public members, so cast to the interface to
        /// reach these.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal3.EnumActiveDevices([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strDeviceName, [System.Runtime.InteropServices.InAttribute()] uint nIndex, out uint puidMonitor, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref uint pdwDeviceType);
        
        /// <summary>
        /// Takes the same in/out buffer as the public GetConfiguration, reached only through an
        /// ICUIExternal3 reference. With a 128-byte array the call is GetConfiguration(ref guid,
        /// 128, ref buf[0], out code), and the array's earlier contents reach the component first.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal3.GetConfiguration([System.Runtime.InteropServices.InAttribute()] ref System.Guid guid, [System.Runtime.InteropServices.InAttribute()] uint nSize, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref byte pDisplayConfig, out uint pExtraErrorCode);
        
        /// <summary>
        /// The indexer exists only as explicit interface members, one per interface, and the class
        /// has no public indexer. `obj[uid]` therefore compiles only on a reference typed as one of
        /// the interfaces. It is read-only.
        /// </summary>
        extern uint ICUIExternal3.this[[System.Runtime.InteropServices.InAttribute()] uint uidMonitor] {
            // The InternalCall attribute sits on the get accessor, not on the indexer, because the
            // accessor is the method the runtime binds. Each read sends one uidMonitor and yields
            // one uint. With no setter, any assignment through the indexer fails to compile.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Registers an event through ICUIExternal3. The ID that comes back is a plain uint, so
        /// nothing in its type ties it to this interface or to the event name that produced it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal3.RegisterEvent([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strEventName, [System.Runtime.InteropServices.InAttribute()] uint uidMonitor, [System.Runtime.InteropServices.InAttribute()] uint dwEventMask, out uint pRegistrationID, out uint pExtraErrorCode);
        
        /// <summary>
        /// Registers a sink through ICUIExternal3. The sink's COM-callable wrapper keeps the
        /// managed object reachable while the component holds the pointer, so keep the ID until
        /// DeRegisterNotify ends the registration.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal3.RegisterNotify([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] ICUIExtClientNotify pExtClientNotify, [System.Runtime.InteropServices.InAttribute()] uint uidMonitor, [System.Runtime.InteropServices.InAttribute()] uint dwEventMask, out uint pRegistrationID, out uint pExtraErrorCode);
        
        /// <summary>
        /// Removes an event registration through ICUIExternal3. A failing HRESULT throws before any
        /// out value is delivered, so read pExtraErrorCode only after a normal return.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal3.DeRegisterEvent([System.Runtime.InteropServices.InAttribute()] uint nRegistrationID, out uint pExtraErrorCode);
        
        /// <summary>
        /// Ends a RegisterNotify registration through ICUIExternal3. Pass the ID from
        /// RegisterNotify, not one from RegisterEvent: both are uints, and the compiler cannot tell
        /// them apart.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal3.DeRegisterNotify([System.Runtime.InteropServices.InAttribute()] uint nRegistrationID, out uint pExtraErrorCode);
        
        /// <summary>
        /// Writes a configuration through ICUIExternal3. The guid goes by ref, so it must be a
        /// local, a field or an array element, never a property or a constant, and nSize must equal
        /// the buffer array's length.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal3.SetConfiguration([System.Runtime.InteropServices.InAttribute()] ref System.Guid guid, [System.Runtime.InteropServices.InAttribute()] uint nSize, [System.Runtime.InteropServices.InAttribute()] ref byte pDisplayConfig, out uint pExtraErrorCode);
        
        /// <summary>
        /// Follows the guid, size and [In] buffer pattern of SetConfiguration; nSize must equal the
        /// length of the array whose first element is passed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ChangeActiveDevices([System.Runtime.InteropServices.InAttribute()] ref System.Guid guid, [System.Runtime.InteropServices.InAttribute()] uint nSize, [System.Runtime.InteropServices.InAttribute()] ref byte pDeviceDisplays, out uint pExtraErrorCode);
        
        /// <summary>
        /// Same one-index-per-call walk as EnumActiveDevices, with an extra out pdwStatus for each
        /// entry. pdwDeviceType is again in/out, so initialize it before each call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void EnumAttachableDevices([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strDeviceName, [System.Runtime.InteropServices.InAttribute()] uint nIndex, out uint puidMonitor, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref uint pdwDeviceType, out uint pdwStatus);
        
        /// <summary>
        /// The ICUIExternal4 block repeats the ICUIExternal3 members and adds ChangeActiveDevices
        /// and EnumAttachableDevices, all dispatched through ICUIExternal4's vtable.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal4.EnumActiveDevices([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strDeviceName, [System.Runtime.InteropServices.InAttribute()] uint nIndex, out uint puidMonitor, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref uint pdwDeviceType);
        
        /// <summary>
        /// Reads the configuration through ICUIExternal4's slot. Keep nSize equal to the array
        /// length: a 96-byte array means ref buf[0] and nSize 96, and its old bytes go out before
        /// the result comes back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal4.GetConfiguration([System.Runtime.InteropServices.InAttribute()] ref System.Guid guid, [System.Runtime.InteropServices.InAttribute()] uint nSize, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref byte pDisplayConfig, out uint pExtraErrorCode);
        
        /// <summary>
        /// ICUIExternal4 carries its own read-only indexer keyed by uidMonitor.
        /// `((ICUIExternal4)obj)[uid]` calls it, but the same expression on a CUIExternalClass
        /// reference does not compile.
        /// </summary>
        extern uint ICUIExternal4.this[[System.Runtime.InteropServices.InAttribute()] uint uidMonitor] {
            // The get accessor is the extern method. A failing HRESULT therefore comes out of what
            // looks like a plain element read as a COMException.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Registers an event through ICUIExternal4. The name is copied into a fresh BSTR for the
        /// call, so the managed string is left unchanged and a literal works.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal4.RegisterEvent([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strEventName, [System.Runtime.InteropServices.InAttribute()] uint uidMonitor, [System.Runtime.InteropServices.InAttribute()] uint dwEventMask, out uint pRegistrationID, out uint pExtraErrorCode);
        
        /// <summary>
        /// Registers a sink through ICUIExternal4. The parameter is typed ICUIExtClientNotify, so
        /// the compiler rejects any object that does not implement that interface, and the ID comes
        /// back through an out uint.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal4.RegisterNotify([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] ICUIExtClientNotify pExtClientNotify, [System.Runtime.InteropServices.InAttribute()] uint uidMonitor, [System.Runtime.InteropServices.InAttribute()] uint dwEventMask, out uint pRegistrationID, out uint pExtraErrorCode);
        
        /// <summary>
        /// Releases an event registration through ICUIExternal4. The ID goes by value, so the
        /// caller's variable still holds it afterwards; clear the variable if later code checks it
        /// to decide whether a registration is still live.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal4.DeRegisterEvent([System.Runtime.InteropServices.InAttribute()] uint nRegistrationID, out uint pExtraErrorCode);
        
        /// <summary>
        /// Ends a sink registration through ICUIExternal4. Nothing else in this class ends those
        /// callbacks, so call this before the code that owns the sink is torn down.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal4.DeRegisterNotify([System.Runtime.InteropServices.InAttribute()] uint nRegistrationID, out uint pExtraErrorCode);
        
        /// <summary>
        /// Writes a configuration through ICUIExternal4. The guid and the buffer both go by ref, so
        /// both must be assignable variables, and a 24-byte buffer means nSize 24.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal4.SetConfiguration([System.Runtime.InteropServices.InAttribute()] ref System.Guid guid, [System.Runtime.InteropServices.InAttribute()] uint nSize, [System.Runtime.InteropServices.InAttribute()] ref byte pDisplayConfig, out uint pExtraErrorCode);
        
        /// <summary>
        /// Changes the active devices through ICUIExternal4's vtable. pDeviceDisplays is the first
        /// byte of the device list, and nSize is all the component learns about how many bytes
        /// follow that address.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal4.ChangeActiveDevices([System.Runtime.InteropServices.InAttribute()] ref System.Guid guid, [System.Runtime.InteropServices.InAttribute()] uint nSize, [System.Runtime.InteropServices.InAttribute()] ref byte pDeviceDisplays, out uint pExtraErrorCode);
        
        /// <summary>
        /// Walks the attachable devices through ICUIExternal4. Call with nIndex 0, 1, 2 and so on,
        /// resetting pdwDeviceType before each call, and read puidMonitor and pdwStatus only after
        /// a call that did not throw.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal4.EnumAttachableDevices([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strDeviceName, [System.Runtime.InteropServices.InAttribute()] uint nIndex, out uint puidMonitor, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref uint pdwDeviceType, out uint pdwStatus);
        
        /// <summary>
        /// The handle comes back as a plain uint, not a SafeHandle. No finalizer releases it, so it
        /// is released only by an explicit MccsClose. Each handle is opened for one uidMonitor, and
        /// the Mccs calls below take the handle instead of the monitor ID.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void MccsOpen([System.Runtime.InteropServices.InAttribute()] uint uidMonitor, out uint pHandle, out uint pExtraErrorCode);
        
        /// <summary>
        /// MccsClose has no extra error code, so a COMException from the HRESULT is its only
        /// failure signal. Keep the Mccs work in try/finally, so the handle is still closed when an
        /// earlier Mccs call throws.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void MccsClose([System.Runtime.InteropServices.InAttribute()] uint Handle);
        
        /// <summary>
        /// ControlCode and Size go to the component unchanged, and the value comes back as a single
        /// uint whatever Size is.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void MccsGetMax([System.Runtime.InteropServices.InAttribute()] uint Handle, [System.Runtime.InteropServices.InAttribute()] uint ControlCode, [System.Runtime.InteropServices.InAttribute()] uint Size, out uint pVal, out uint pExtraErrorCode);
        
        /// <summary>
        /// Takes the same ControlCode and Size as MccsGetMax, so the two calls read the same
        /// control.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void MccsGetMin([System.Runtime.InteropServices.InAttribute()] uint Handle, [System.Runtime.InteropServices.InAttribute()] uint ControlCode, [System.Runtime.InteropServices.InAttribute()] uint Size, out uint pVal, out uint pExtraErrorCode);
        
        /// <summary>
        /// Reads one uint per call. There is no batch form, so reading several controls costs one
        /// COM round trip each.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void MccsGetCurrent([System.Runtime.InteropServices.InAttribute()] uint Handle, [System.Runtime.InteropServices.InAttribute()] uint ControlCode, [System.Runtime.InteropServices.InAttribute()] uint Size, out uint pVal, out uint pExtraErrorCode);
        
        /// <summary>
        /// Val is a plain uint passed by value; nothing in this wrapper compares it with the values
        /// MccsGetMin and MccsGetMax return.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void MccsSetCurrent([System.Runtime.InteropServices.InAttribute()] uint Handle, [System.Runtime.InteropServices.InAttribute()] uint ControlCode, [System.Runtime.InteropServices.InAttribute()] uint Size, [System.Runtime.InteropServices.InAttribute()] uint Val, out uint pExtraErrorCode);
        
        /// <summary>
        /// Takes the same handle, ControlCode and Size as the other Mccs calls but returns no
        /// value. Call MccsGetCurrent afterwards to see the value now in effect.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void MccsResetControl([System.Runtime.InteropServices.InAttribute()] uint Handle, [System.Runtime.InteropServices.InAttribute()] uint ControlCode, [System.Runtime.InteropServices.InAttribute()] uint Size, out uint pExtraErrorCode);
        
        /// <summary>
        /// The ICUIExternal5 block repeats the ICUIExternal4 members and adds the Mccs group.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal5.EnumActiveDevices([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strDeviceName, [System.Runtime.InteropServices.InAttribute()] uint nIndex, out uint puidMonitor, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref uint pdwDeviceType);
        
        /// <summary>
        /// ICUIExternal5's copy of GetConfiguration. An explicit implementation cannot be virtual,
        /// so a subclass cannot override what calls made through ICUIExternal5 do.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal5.GetConfiguration([System.Runtime.InteropServices.InAttribute()] ref System.Guid guid, [System.Runtime.InteropServices.InAttribute()] uint nSize, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref byte pDisplayConfig, out uint pExtraErrorCode);
        
        /// <summary>
        /// Reads the monitor indexer through ICUIExternal5. Every read is a separate COM call, so
        /// store the value in a local instead of indexing again inside a loop.
        /// </summary>
        extern uint ICUIExternal5.this[[System.Runtime.InteropServices.InAttribute()] uint uidMonitor] {
            // The accessor is marked InternalCall like the methods, so indexing makes the
            // marshaled call, and a failure comes out as an exception rather than as a default
            // value.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Registers an event through ICUIExternal5. pRegistrationID is written only when the call
        /// returns normally, so if the call throws, a variable declared just before it never
        /// receives an ID.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal5.RegisterEvent([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strEventName, [System.Runtime.InteropServices.InAttribute()] uint uidMonitor, [System.Runtime.InteropServices.InAttribute()] uint dwEventMask, out uint pRegistrationID, out uint pExtraErrorCode);
        
        /// <summary>
        /// Registers a sink through ICUIExternal5. The sink is marshaled as
        /// UnmanagedType.Interface, so a null sink crosses as a null interface pointer, and the
        /// component's HRESULT decides the result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal5.RegisterNotify([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] ICUIExtClientNotify pExtClientNotify, [System.Runtime.InteropServices.InAttribute()] uint uidMonitor, [System.Runtime.InteropServices.InAttribute()] uint dwEventMask, out uint pRegistrationID, out uint pExtraErrorCode);
        
        /// <summary>
        /// Releases an event registration through ICUIExternal5, using the ID from RegisterEvent.
        /// The out error code carries the component's extra detail only when the call returns
        /// normally.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal5.DeRegisterEvent([System.Runtime.InteropServices.InAttribute()] uint nRegistrationID, out uint pExtraErrorCode);
        
        /// <summary>
        /// Releases a sink registration through ICUIExternal5. Call it in a finally block after
        /// RegisterNotify, so that an exception thrown between the two calls does not leave the
        /// registration open.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal5.DeRegisterNotify([System.Runtime.InteropServices.InAttribute()] uint nRegistrationID, out uint pExtraErrorCode);
        
        /// <summary>
        /// Writes a configuration through ICUIExternal5. For an element of a byte array, the [In]
        /// buffer is the pinned array itself rather than a copy, so the component reads it in
        /// place.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal5.SetConfiguration([System.Runtime.InteropServices.InAttribute()] ref System.Guid guid, [System.Runtime.InteropServices.InAttribute()] uint nSize, [System.Runtime.InteropServices.InAttribute()] ref byte pDisplayConfig, out uint pExtraErrorCode);
        
        /// <summary>
        /// Changes the active devices through ICUIExternal5. The guid, the size and the buffer come
        /// in that order, unlike the clone calls, which take a size before each buffer and no guid.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal5.ChangeActiveDevices([System.Runtime.InteropServices.InAttribute()] ref System.Guid guid, [System.Runtime.InteropServices.InAttribute()] uint nSize, [System.Runtime.InteropServices.InAttribute()] ref byte pDeviceDisplays, out uint pExtraErrorCode);
        
        /// <summary>
        /// Walks the attachable devices through ICUIExternal5. pdwDeviceType is in/out and
        /// pdwStatus is out only, so the device type is the one per-entry value that is also sent
        /// to the component.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal5.EnumAttachableDevices([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strDeviceName, [System.Runtime.InteropServices.InAttribute()] uint nIndex, out uint puidMonitor, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref uint pdwDeviceType, out uint pdwStatus);
        
        /// <summary>
        /// Opens an MCCS handle for one monitor through ICUIExternal5. The uint handle has no
        /// owning object, so keep it in a field or local that the matching MccsClose can reach.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal5.MccsOpen([System.Runtime.InteropServices.InAttribute()] uint uidMonitor, out uint pHandle, out uint pExtraErrorCode);
        
        /// <summary>
        /// Closes an MCCS handle through ICUIExternal5. It takes only the handle and writes nothing
        /// back, so after a normal return there is no value to check.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal5.MccsClose([System.Runtime.InteropServices.InAttribute()] uint Handle);
        
        /// <summary>
        /// Reads a control's maximum through ICUIExternal5. Use the ControlCode and Size given to
        /// MccsGetCurrent, so that the range and the current value describe the same control.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal5.MccsGetMax([System.Runtime.InteropServices.InAttribute()] uint Handle, [System.Runtime.InteropServices.InAttribute()] uint ControlCode, [System.Runtime.InteropServices.InAttribute()] uint Size, out uint pVal, out uint pExtraErrorCode);
        
        /// <summary>
        /// Reads a control's minimum through ICUIExternal5. Together with MccsGetMax it gives the
        /// pair a slider needs; a minimum of 0 and a maximum of 100 would give 101 positions.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal5.MccsGetMin([System.Runtime.InteropServices.InAttribute()] uint Handle, [System.Runtime.InteropServices.InAttribute()] uint ControlCode, [System.Runtime.InteropServices.InAttribute()] uint Size, out uint pVal, out uint pExtraErrorCode);
        
        /// <summary>
        /// Reads the current value through ICUIExternal5. The handle must come from MccsOpen and
        /// must not be closed yet, because it is the only thing that tells the call which monitor
        /// to use.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal5.MccsGetCurrent([System.Runtime.InteropServices.InAttribute()] uint Handle, [System.Runtime.InteropServices.InAttribute()] uint ControlCode, [System.Runtime.InteropServices.InAttribute()] uint Size, out uint pVal, out uint pExtraErrorCode);
        
        /// <summary>
        /// Writes a control value through ICUIExternal5. Val is a uint, so a signed value needs a
        /// cast; an unchecked cast turns -1 into 4294967295.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal5.MccsSetCurrent([System.Runtime.InteropServices.InAttribute()] uint Handle, [System.Runtime.InteropServices.InAttribute()] uint ControlCode, [System.Runtime.InteropServices.InAttribute()] uint Size, [System.Runtime.InteropServices.InAttribute()] uint Val, out uint pExtraErrorCode);
        
        /// <summary>
        /// Resets one control through ICUIExternal5. The handle stays open afterwards, so more Mccs
        /// calls can use it, and it still has to be closed with MccsClose.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal5.MccsResetControl([System.Runtime.InteropServices.InAttribute()] uint Handle, [System.Runtime.InteropServices.InAttribute()] uint ControlCode, [System.Runtime.InteropServices.InAttribute()] uint Size, out uint pExtraErrorCode);
        
        /// <summary>
        /// Unlike MccsOpen, PowerApiOpen takes no monitor. The handle serves the power calls that
        /// follow and is released only by PowerApiClose, which also reports an extra error code.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void PowerApiOpen(out uint pHandle, out uint pExtraErrorCode);
        
        /// <summary>
        /// Close every handle from PowerApiOpen in a finally block; otherwise a COMException from
        /// any power call in between skips the close.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void PowerApiClose([System.Runtime.InteropServices.InAttribute()] uint Handle, out uint pExtraErrorCode);
        
        /// <summary>
        /// Capabilities come back as one uint for the given power handle.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetPowerConsCaps([System.Runtime.InteropServices.InAttribute()] uint Handle, out uint pCaps, out uint pExtraErrorCode);
        
        /// <summary>
        /// The policy buffer is declared out, so C# accepts an element of an array that was never
        /// filled. As with the other byte buffers, only that element's address crosses, so the
        /// array behind it must be at least nSize long.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetPowerPolicy([System.Runtime.InteropServices.InAttribute()] uint Handle, [System.Runtime.InteropServices.InAttribute()] uint PolicyID, [System.Runtime.InteropServices.InAttribute()] ref System.Guid guid, [System.Runtime.InteropServices.InAttribute()] uint nSize, out byte pPolicy, out uint pExtraErrorCode);
        
        /// <summary>
        /// Same argument order as GetPowerPolicy, with the buffer passed [In]; nSize must equal the
        /// length of that buffer's array.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetPowerPolicy([System.Runtime.InteropServices.InAttribute()] uint Handle, [System.Runtime.InteropServices.InAttribute()] uint PolicyID, [System.Runtime.InteropServices.InAttribute()] ref System.Guid guid, [System.Runtime.InteropServices.InAttribute()] uint nSize, [System.Runtime.InteropServices.InAttribute()] ref byte pPolicy, out uint pExtraErrorCode);
        
        /// <summary>
        /// The ICUIExternal6 block repeats the ICUIExternal5 members and adds the power calls.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal6.EnumActiveDevices([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strDeviceName, [System.Runtime.InteropServices.InAttribute()] uint nIndex, out uint puidMonitor, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref uint pdwDeviceType);
        
        /// <summary>
        /// ICUIExternal6's GetConfiguration. pExtraErrorCode is separate from the HRESULT and
        /// nothing in this class inspects it, so check it yourself after a normal return.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal6.GetConfiguration([System.Runtime.InteropServices.InAttribute()] ref System.Guid guid, [System.Runtime.InteropServices.InAttribute()] uint nSize, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref byte pDisplayConfig, out uint pExtraErrorCode);
        
        /// <summary>
        /// The monitor indexer for ICUIExternal6 references. The key is a uidMonitor passed by
        /// value, such as one that EnumActiveDevices returned.
        /// </summary>
        extern uint ICUIExternal6.this[[System.Runtime.InteropServices.InAttribute()] uint uidMonitor] {
            // Like every member here, the getter has no PreserveSig, so the HRESULT becomes an
            // exception and the indexer returns only the uint.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Registers an event through ICUIExternal6. strEventName is turned into a BSTR for the
        /// call, and a null string crosses as a null BSTR.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal6.RegisterEvent([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strEventName, [System.Runtime.InteropServices.InAttribute()] uint uidMonitor, [System.Runtime.InteropServices.InAttribute()] uint dwEventMask, out uint pRegistrationID, out uint pExtraErrorCode);
        
        /// <summary>
        /// Registers a sink through ICUIExternal6. A managed object has a single COM-callable
        /// wrapper, so passing the same sink again hands the component the same wrapper.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal6.RegisterNotify([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] ICUIExtClientNotify pExtClientNotify, [System.Runtime.InteropServices.InAttribute()] uint uidMonitor, [System.Runtime.InteropServices.InAttribute()] uint dwEventMask, out uint pRegistrationID, out uint pExtraErrorCode);
        
        /// <summary>
        /// Releases an event registration through ICUIExternal6. Only the uint ID crosses, so if
        /// the monitor or mask behind an ID matters later, keep your own map from ID to those
        /// values.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal6.DeRegisterEvent([System.Runtime.InteropServices.InAttribute()] uint nRegistrationID, out uint pExtraErrorCode);
        
        /// <summary>
        /// Releases a sink registration through ICUIExternal6. The caller may drop its sink
        /// reference afterwards; the wrapper itself goes away only once the component releases its
        /// last reference to it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal6.DeRegisterNotify([System.Runtime.InteropServices.InAttribute()] uint nRegistrationID, out uint pExtraErrorCode);
        
        /// <summary>
        /// Writes a configuration through ICUIExternal6. For a 16-byte buffer pass nSize 16: the
        /// component is told nothing else about how much memory follows pDisplayConfig.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal6.SetConfiguration([System.Runtime.InteropServices.InAttribute()] ref System.Guid guid, [System.Runtime.InteropServices.InAttribute()] uint nSize, [System.Runtime.InteropServices.InAttribute()] ref byte pDisplayConfig, out uint pExtraErrorCode);
        
        /// <summary>
        /// Changes the active devices through ICUIExternal6. The guid comes first and by ref, as in
        /// SetConfiguration, so one guid variable can serve both calls.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal6.ChangeActiveDevices([System.Runtime.InteropServices.InAttribute()] ref System.Guid guid, [System.Runtime.InteropServices.InAttribute()] uint nSize, [System.Runtime.InteropServices.InAttribute()] ref byte pDeviceDisplays, out uint pExtraErrorCode);
        
        /// <summary>
        /// Walks the attachable devices through ICUIExternal6. Each entry yields three values,
        /// puidMonitor, the in/out pdwDeviceType and pdwStatus, and all three hold the entry's
        /// values only after a normal return.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal6.EnumAttachableDevices([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strDeviceName, [System.Runtime.InteropServices.InAttribute()] uint nIndex, out uint puidMonitor, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref uint pdwDeviceType, out uint pdwStatus);
        
        /// <summary>
        /// Opens an MCCS handle through ICUIExternal6. The handle is only a number, so garbage
        /// collection neither tracks nor closes it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal6.MccsOpen([System.Runtime.InteropServices.InAttribute()] uint uidMonitor, out uint pHandle, out uint pExtraErrorCode);
        
        /// <summary>
        /// Closes an MCCS handle through ICUIExternal6. Unlike PowerApiClose it has no extra error
        /// code, so a COMException is its only failure signal.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal6.MccsClose([System.Runtime.InteropServices.InAttribute()] uint Handle);
        
        /// <summary>
        /// Reads a control's maximum through ICUIExternal6. Size goes to the component unchanged
        /// next to ControlCode, and pVal is one 32-bit uint whatever Size is.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal6.MccsGetMax([System.Runtime.InteropServices.InAttribute()] uint Handle, [System.Runtime.InteropServices.InAttribute()] uint ControlCode, [System.Runtime.InteropServices.InAttribute()] uint Size, out uint pVal, out uint pExtraErrorCode);
        
        /// <summary>
        /// Reads a control's minimum through ICUIExternal6. The marshaler writes pVal on return, so
        /// the variable holds the minimum only after a call that did not throw.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal6.MccsGetMin([System.Runtime.InteropServices.InAttribute()] uint Handle, [System.Runtime.InteropServices.InAttribute()] uint ControlCode, [System.Runtime.InteropServices.InAttribute()] uint Size, out uint pVal, out uint pExtraErrorCode);
        
        /// <summary>
        /// Reads the current value through ICUIExternal6. Each call reads one control, so reading
        /// two controls takes two calls on the same open handle.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal6.MccsGetCurrent([System.Runtime.InteropServices.InAttribute()] uint Handle, [System.Runtime.InteropServices.InAttribute()] uint ControlCode, [System.Runtime.InteropServices.InAttribute()] uint Size, out uint pVal, out uint pExtraErrorCode);
        
        /// <summary>
        /// Writes a control value through ICUIExternal6. Nothing here clamps Val, so when a control
        /// needs its limits kept, clamp the value between the MccsGetMin and MccsGetMax results
        /// first.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal6.MccsSetCurrent([System.Runtime.InteropServices.InAttribute()] uint Handle, [System.Runtime.InteropServices.InAttribute()] uint ControlCode, [System.Runtime.InteropServices.InAttribute()] uint Size, [System.Runtime.InteropServices.InAttribute()] uint Val, out uint pExtraErrorCode);
        
        /// <summary>
        /// Resets a control through ICUIExternal6. It takes Size like the other Mccs calls, even
        /// though no value moves in either direction.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal6.MccsResetControl([System.Runtime.InteropServices.InAttribute()] uint Handle, [System.Runtime.InteropServices.InAttribute()] uint ControlCode, [System.Runtime.InteropServices.InAttribute()] uint Size, out uint pExtraErrorCode);
        
        /// <summary>
        /// Opens a power handle through ICUIExternal6. The call has no inputs, only its two outs,
        /// so the handle is tied to no monitor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal6.PowerApiOpen(out uint pHandle, out uint pExtraErrorCode);
        
        /// <summary>
        /// Closes a power handle through ICUIExternal6. Unlike MccsClose it also returns an extra
        /// error code, which can be read only when the call does not throw.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal6.PowerApiClose([System.Runtime.InteropServices.InAttribute()] uint Handle, out uint pExtraErrorCode);
        
        /// <summary>
        /// Reads the capabilities for a power handle through ICUIExternal6. pCaps is a single uint,
        /// so everything it reports fits in 32 bits.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal6.GetPowerConsCaps([System.Runtime.InteropServices.InAttribute()] uint Handle, out uint pCaps, out uint pExtraErrorCode);
        
        /// <summary>
        /// Reads a power policy through ICUIExternal6. PolicyID and the guid both go in, and the
        /// result lands in the array from the pPolicy element onward, which must have room for
        /// nSize bytes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal6.GetPowerPolicy([System.Runtime.InteropServices.InAttribute()] uint Handle, [System.Runtime.InteropServices.InAttribute()] uint PolicyID, [System.Runtime.InteropServices.InAttribute()] ref System.Guid guid, [System.Runtime.InteropServices.InAttribute()] uint nSize, out byte pPolicy, out uint pExtraErrorCode);
        
        /// <summary>
        /// Writes a power policy through ICUIExternal6. pPolicy goes by ref, so it must be an
        /// assignable element such as buf[0], and its array should hold the full nSize bytes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal6.SetPowerPolicy([System.Runtime.InteropServices.InAttribute()] uint Handle, [System.Runtime.InteropServices.InAttribute()] uint PolicyID, [System.Runtime.InteropServices.InAttribute()] ref System.Guid guid, [System.Runtime.InteropServices.InAttribute()] uint nSize, [System.Runtime.InteropServices.InAttribute()] ref byte pPolicy, out uint pExtraErrorCode);
        
        /// <summary>
        /// The ramp is written into a caller-supplied byte buffer. The caller allocates the array
        /// and passes its length as nSize.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetGammaRamp([System.Runtime.InteropServices.InAttribute()] uint uidMonitor, [System.Runtime.InteropServices.InAttribute()] uint nSize, out byte pGammaRamp, out uint pExtraErrorCode);
        
        /// <summary>
        /// Takes the same uidMonitor and nSize as GetGammaRamp, with the buffer passed [In], so a
        /// ramp read with one size can be written back with the same size.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetGammaRamp([System.Runtime.InteropServices.InAttribute()] uint uidMonitor, [System.Runtime.InteropServices.InAttribute()] uint nSize, [System.Runtime.InteropServices.InAttribute()] ref byte pGammaRamp, out uint pExtraErrorCode);
        
        /// <summary>
        /// One call returns both the supported set and the current preference for the given
        /// dwOperatingMode, so the two values always describe the same mode.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetAspectScalingCapabilities([System.Runtime.InteropServices.InAttribute()] uint uidMonitor, [System.Runtime.InteropServices.InAttribute()] uint dwOperatingMode, out uint pdwAspectScalingCaps, out uint pdwCurrentAspectScalingPreference, out uint pExtraErrorCode);
        
        /// <summary>
        /// Takes no operating mode, unlike GetAspectScalingCapabilities.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetAspectScalingPreference([System.Runtime.InteropServices.InAttribute()] uint uidMonitor, [System.Runtime.InteropServices.InAttribute()] uint dwAspectScalingPreference, out uint pExtraErrorCode);
        
        /// <summary>
        /// The out parameter lacks the p prefix the others use, but it marshals the same way, as a
        /// pointer to one uint.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetAvailableConnectors([System.Runtime.InteropServices.InAttribute()] uint uidMonitor, out uint dwAvailableConnectors, out uint pExtraErrorCode);
        
        /// <summary>
        /// Takes one dwConnector; GetConnectorSelection reads the selection back for the same
        /// monitor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetConnectorSelection([System.Runtime.InteropServices.InAttribute()] uint uidMonitor, [System.Runtime.InteropServices.InAttribute()] uint dwConnector, out uint pExtraErrorCode);
        
        /// <summary>
        /// Separate from GetAvailableConnectors; each returns one uint per monitor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetConnectorAttachedStatus([System.Runtime.InteropServices.InAttribute()] uint uidMonitor, out uint pdwConnectors, out uint pExtraErrorCode);
        
        /// <summary>
        /// Reads back the connector chosen for a monitor as one uint. Compare it with the value
        /// given to SetConnectorSelection for the same uidMonitor to see whether a selection took
        /// effect, and with GetAvailableConnectors for the choices.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetConnectorSelection([System.Runtime.InteropServices.InAttribute()] uint uidMonitor, out uint pdwConnector, out uint pExtraErrorCode);
        
        /// <summary>
        /// The display config goes in with its own size, nSizeCfg. Both rate buffers share
        /// nSizeRRArray, so each of the two output arrays must be at least that long. With
        /// nSizeRRArray at 32, pass the first elements of two separate 32-byte arrays, not two
        /// offsets into one array.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetCloneRefreshRates([System.Runtime.InteropServices.InAttribute()] uint nSizeCfg, [System.Runtime.InteropServices.InAttribute()] ref byte pDispCfg, [System.Runtime.InteropServices.InAttribute()] uint nSizeRRArray, out byte pPrimaryRR, out byte pSecondaryRR, out uint pExtraErrorCode);
        
        /// <summary>
        /// Three buffers, two sizes: nSizeCfg covers pDispCfg, and nSizeRRStruct covers both
        /// pPrimRRToSet and pSecndRRToSet. The two rate buffers must therefore have the same
        /// length; a shorter secondary buffer is still described by the one shared size.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetCloneView([System.Runtime.InteropServices.InAttribute()] uint nSizeCfg, [System.Runtime.InteropServices.InAttribute()] ref byte pDispCfg, [System.Runtime.InteropServices.InAttribute()] uint nSizeRRStruct, [System.Runtime.InteropServices.InAttribute()] ref byte pPrimRRToSet, [System.Runtime.InteropServices.InAttribute()] ref byte pSecndRRToSet, out uint pExtraErrorCode);
        
        /// <summary>
        /// The TV parameters fill a caller byte buffer whose array length must equal nSize.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetTvParameters([System.Runtime.InteropServices.InAttribute()] uint uidMonitor, [System.Runtime.InteropServices.InAttribute()] uint nSize, out byte pTvParameter, out uint pExtraErrorCode);
        
        /// <summary>
        /// Same uidMonitor and nSize pairing as GetTvParameters, with the buffer passed [In].
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetTvParameters([System.Runtime.InteropServices.InAttribute()] uint uidMonitor, [System.Runtime.InteropServices.InAttribute()] uint nSize, [System.Runtime.InteropServices.InAttribute()] ref byte pTvParameter, out uint pExtraErrorCode);
        
        /// <summary>
        /// The ICUIExternal7 block repeats the ICUIExternal6 members and adds the gamma, aspect
        /// scaling, connector, clone and TV calls.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal7.EnumActiveDevices([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strDeviceName, [System.Runtime.InteropServices.InAttribute()] uint nIndex, out uint puidMonitor, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref uint pdwDeviceType);
        
        /// <summary>
        /// Reads the configuration through ICUIExternal7's vtable, with parameters identical to the
        /// public GetConfiguration.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal7.GetConfiguration([System.Runtime.InteropServices.InAttribute()] ref System.Guid guid, [System.Runtime.InteropServices.InAttribute()] uint nSize, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref byte pDisplayConfig, out uint pExtraErrorCode);
        
        /// <summary>
        /// ICUIExternal7's read-only monitor indexer. Reach it with a cast, as in
        /// `((ICUIExternal7)obj)[uid]`.
        /// </summary>
        extern uint ICUIExternal7.this[[System.Runtime.InteropServices.InAttribute()] uint uidMonitor] {
            // The InternalCall attribute marks the getter; the indexer is get-only, so there is no
            // setter to mark.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Registers an event through ICUIExternal7. DeRegisterEvent takes the ID alone, so if the
        /// registration must be recognised later, store the out ID with the uidMonitor it was made
        /// for.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal7.RegisterEvent([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strEventName, [System.Runtime.InteropServices.InAttribute()] uint uidMonitor, [System.Runtime.InteropServices.InAttribute()] uint dwEventMask, out uint pRegistrationID, out uint pExtraErrorCode);
        
        /// <summary>
        /// Registers a sink through ICUIExternal7. The component calls the sink's methods through
        /// its COM-callable wrapper, which is a separate path from the Notify event.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal7.RegisterNotify([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] ICUIExtClientNotify pExtClientNotify, [System.Runtime.InteropServices.InAttribute()] uint uidMonitor, [System.Runtime.InteropServices.InAttribute()] uint dwEventMask, out uint pRegistrationID, out uint pExtraErrorCode);
        
        /// <summary>
        /// Releases an event registration through ICUIExternal7 by its ID. The only value it
        /// returns is the extra error code.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal7.DeRegisterEvent([System.Runtime.InteropServices.InAttribute()] uint nRegistrationID, out uint pExtraErrorCode);
        
        /// <summary>
        /// Releases a sink registration through ICUIExternal7 by its ID. Pair each RegisterNotify
        /// with exactly one call here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal7.DeRegisterNotify([System.Runtime.InteropServices.InAttribute()] uint nRegistrationID, out uint pExtraErrorCode);
        
        /// <summary>
        /// Writes a configuration through ICUIExternal7 from an [In] buffer. For a 32-byte buffer
        /// pass ref buf[0] and nSize 32.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal7.SetConfiguration([System.Runtime.InteropServices.InAttribute()] ref System.Guid guid, [System.Runtime.InteropServices.InAttribute()] uint nSize, [System.Runtime.InteropServices.InAttribute()] ref byte pDisplayConfig, out uint pExtraErrorCode);
        
        /// <summary>
        /// Changes the active devices through ICUIExternal7. The device list crosses as raw bytes,
        /// so its layout is whatever the caller packs into the array.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal7.ChangeActiveDevices([System.Runtime.InteropServices.InAttribute()] ref System.Guid guid, [System.Runtime.InteropServices.InAttribute()] uint nSize, [System.Runtime.InteropServices.InAttribute()] ref byte pDeviceDisplays, out uint pExtraErrorCode);
        
        /// <summary>
        /// Walks the attachable devices through ICUIExternal7. Set pdwDeviceType before each call,
        /// because the in/out value is sent to the component before it is overwritten.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal7.EnumAttachableDevices([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strDeviceName, [System.Runtime.InteropServices.InAttribute()] uint nIndex, out uint puidMonitor, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref uint pdwDeviceType, out uint pdwStatus);
        
        /// <summary>
        /// Opens an MCCS handle for one uidMonitor through ICUIExternal7. Two monitors need two
        /// handles, and each one is closed on its own.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal7.MccsOpen([System.Runtime.InteropServices.InAttribute()] uint uidMonitor, out uint pHandle, out uint pExtraErrorCode);
        
        /// <summary>
        /// Closes an MCCS handle through ICUIExternal7. The handle goes by value and nothing is
        /// written back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal7.MccsClose([System.Runtime.InteropServices.InAttribute()] uint Handle);
        
        /// <summary>
        /// Reads a control's maximum through ICUIExternal7. The result is a uint, and a value above
        /// 2147483647 turns negative when cast unchecked to int.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal7.MccsGetMax([System.Runtime.InteropServices.InAttribute()] uint Handle, [System.Runtime.InteropServices.InAttribute()] uint ControlCode, [System.Runtime.InteropServices.InAttribute()] uint Size, out uint pVal, out uint pExtraErrorCode);
        
        /// <summary>
        /// Reads a control's minimum through ICUIExternal7, with the same handle, ControlCode and
        /// Size as the maximum read.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal7.MccsGetMin([System.Runtime.InteropServices.InAttribute()] uint Handle, [System.Runtime.InteropServices.InAttribute()] uint ControlCode, [System.Runtime.InteropServices.InAttribute()] uint Size, out uint pVal, out uint pExtraErrorCode);
        
        /// <summary>
        /// Reads the current value through ICUIExternal7. Read it after MccsResetControl or
        /// MccsSetCurrent to see what the control now holds.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal7.MccsGetCurrent([System.Runtime.InteropServices.InAttribute()] uint Handle, [System.Runtime.InteropServices.InAttribute()] uint ControlCode, [System.Runtime.InteropServices.InAttribute()] uint Size, out uint pVal, out uint pExtraErrorCode);
        
        /// <summary>
        /// Writes a control value through ICUIExternal7. Val goes by value, and pExtraErrorCode is
        /// the only thing that comes back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal7.MccsSetCurrent([System.Runtime.InteropServices.InAttribute()] uint Handle, [System.Runtime.InteropServices.InAttribute()] uint ControlCode, [System.Runtime.InteropServices.InAttribute()] uint Size, [System.Runtime.InteropServices.InAttribute()] uint Val, out uint pExtraErrorCode);
        
        /// <summary>
        /// Resets one control on an open handle through ICUIExternal7. The reset does not use up
        /// the handle, so MccsClose is still needed afterwards.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal7.MccsResetControl([System.Runtime.InteropServices.InAttribute()] uint Handle, [System.Runtime.InteropServices.InAttribute()] uint ControlCode, [System.Runtime.InteropServices.InAttribute()] uint Size, out uint pExtraErrorCode);
        
        /// <summary>
        /// Opens a power handle through ICUIExternal7. Keep the handle where a finally block can
        /// pass it to PowerApiClose.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal7.PowerApiOpen(out uint pHandle, out uint pExtraErrorCode);
        
        /// <summary>
        /// Closes a power handle through ICUIExternal7. Its extra error code can be read only after
        /// a normal return.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal7.PowerApiClose([System.Runtime.InteropServices.InAttribute()] uint Handle, out uint pExtraErrorCode);
        
        /// <summary>
        /// Reads capabilities through ICUIExternal7. The power handle must still be open, because
        /// the capabilities are requested through it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal7.GetPowerConsCaps([System.Runtime.InteropServices.InAttribute()] uint Handle, out uint pCaps, out uint pExtraErrorCode);
        
        /// <summary>
        /// Reads a power policy through ICUIExternal7 into an out byte element. C# accepts an
        /// element of a freshly allocated array, so the buffer does not need to be filled first.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal7.GetPowerPolicy([System.Runtime.InteropServices.InAttribute()] uint Handle, [System.Runtime.InteropServices.InAttribute()] uint PolicyID, [System.Runtime.InteropServices.InAttribute()] ref System.Guid guid, [System.Runtime.InteropServices.InAttribute()] uint nSize, out byte pPolicy, out uint pExtraErrorCode);
        
        /// <summary>
        /// Writes a power policy through ICUIExternal7. The handle, PolicyID and guid come before
        /// the size and the buffer, in the same order as the read.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal7.SetPowerPolicy([System.Runtime.InteropServices.InAttribute()] uint Handle, [System.Runtime.InteropServices.InAttribute()] uint PolicyID, [System.Runtime.InteropServices.InAttribute()] ref System.Guid guid, [System.Runtime.InteropServices.InAttribute()] uint nSize, [System.Runtime.InteropServices.InAttribute()] ref byte pPolicy, out uint pExtraErrorCode);
        
        /// <summary>
        /// Reads the gamma ramp for one monitor through ICUIExternal7. Allocate the array before
        /// the call with length nSize; an nSize of 512 needs a 512-element byte array.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal7.GetGammaRamp([System.Runtime.InteropServices.InAttribute()] uint uidMonitor, [System.Runtime.InteropServices.InAttribute()] uint nSize, out byte pGammaRamp, out uint pExtraErrorCode);
        
        /// <summary>
        /// Writes the gamma ramp through ICUIExternal7. The array read by GetGammaRamp can be
        /// passed back as it is, with the same nSize, to send the same bytes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal7.SetGammaRamp([System.Runtime.InteropServices.InAttribute()] uint uidMonitor, [System.Runtime.InteropServices.InAttribute()] uint nSize, [System.Runtime.InteropServices.InAttribute()] ref byte pGammaRamp, out uint pExtraErrorCode);
        
        /// <summary>
        /// Queries aspect scaling through ICUIExternal7. dwOperatingMode selects the mode, and the
        /// two result values come back together, only after a normal return.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal7.GetAspectScalingCapabilities([System.Runtime.InteropServices.InAttribute()] uint uidMonitor, [System.Runtime.InteropServices.InAttribute()] uint dwOperatingMode, out uint pdwAspectScalingCaps, out uint pdwCurrentAspectScalingPreference, out uint pExtraErrorCode);
        
        /// <summary>
        /// Sets the aspect-scaling preference through ICUIExternal7. The preference is a plain
        /// uint; if it must fit the monitor's capabilities, compare it with pdwAspectScalingCaps
        /// from the query first.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal7.SetAspectScalingPreference([System.Runtime.InteropServices.InAttribute()] uint uidMonitor, [System.Runtime.InteropServices.InAttribute()] uint dwAspectScalingPreference, out uint pExtraErrorCode);
        
        /// <summary>
        /// Queries the available connectors for one monitor through ICUIExternal7. The answer comes
        /// back as one uint in dwAvailableConnectors.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal7.GetAvailableConnectors([System.Runtime.InteropServices.InAttribute()] uint uidMonitor, out uint dwAvailableConnectors, out uint pExtraErrorCode);
        
        /// <summary>
        /// Selects a connector through ICUIExternal7. dwConnector goes by value, and
        /// GetConnectorSelection reads the selection back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal7.SetConnectorSelection([System.Runtime.InteropServices.InAttribute()] uint uidMonitor, [System.Runtime.InteropServices.InAttribute()] uint dwConnector, out uint pExtraErrorCode);
        
        /// <summary>
        /// Reads the attached status through ICUIExternal7. It is a separate call from the
        /// available-connector query, so reading both costs two round trips.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal7.GetConnectorAttachedStatus([System.Runtime.InteropServices.InAttribute()] uint uidMonitor, out uint pdwConnectors, out uint pExtraErrorCode);
        
        /// <summary>
        /// Reads the selected connector through ICUIExternal7, one uint per monitor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal7.GetConnectorSelection([System.Runtime.InteropServices.InAttribute()] uint uidMonitor, out uint pdwConnector, out uint pExtraErrorCode);
        
        /// <summary>
        /// Reads clone refresh rates through ICUIExternal7. pDispCfg is [In] and sized by nSizeCfg,
        /// and each of the two out buffers receives nSizeRRArray bytes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal7.GetCloneRefreshRates([System.Runtime.InteropServices.InAttribute()] uint nSizeCfg, [System.Runtime.InteropServices.InAttribute()] ref byte pDispCfg, [System.Runtime.InteropServices.InAttribute()] uint nSizeRRArray, out byte pPrimaryRR, out byte pSecondaryRR, out uint pExtraErrorCode);
        
        /// <summary>
        /// Sets the clone view through ICUIExternal7. The two sizes are separate: a 64-byte config
        /// with two 16-byte rate buffers means nSizeCfg 64 and nSizeRRStruct 16.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal7.SetCloneView([System.Runtime.InteropServices.InAttribute()] uint nSizeCfg, [System.Runtime.InteropServices.InAttribute()] ref byte pDispCfg, [System.Runtime.InteropServices.InAttribute()] uint nSizeRRStruct, [System.Runtime.InteropServices.InAttribute()] ref byte pPrimRRToSet, [System.Runtime.InteropServices.InAttribute()] ref byte pSecndRRToSet, out uint pExtraErrorCode);
        
        /// <summary>
        /// Reads TV parameters through ICUIExternal7 into an out byte element whose array is nSize
        /// long.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal7.GetTvParameters([System.Runtime.InteropServices.InAttribute()] uint uidMonitor, [System.Runtime.InteropServices.InAttribute()] uint nSize, out byte pTvParameter, out uint pExtraErrorCode);
        
        /// <summary>
        /// Writes TV parameters through ICUIExternal7. The [In] buffer has the same shape as the
        /// read's, so one array can be read, edited and written back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal7.SetTvParameters([System.Runtime.InteropServices.InAttribute()] uint uidMonitor, [System.Runtime.InteropServices.InAttribute()] uint nSize, [System.Runtime.InteropServices.InAttribute()] ref byte pTvParameter, out uint pExtraErrorCode);
        
        /// <summary>
        /// GetInverterParams needs no power handle, unlike GetPowerPolicy. Its arguments run guid,
        /// PolicyID, size cb, buffer, while the power-policy calls run handle, PolicyID, guid,
        /// size, buffer. Because the orders differ, arguments cannot be moved between the two by
        /// position. The buffer is [In, Out], so its incoming contents are sent as well as
        /// receiving the result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetInverterParams([System.Runtime.InteropServices.InAttribute()] ref System.Guid guid, [System.Runtime.InteropServices.InAttribute()] uint PolicyID, [System.Runtime.InteropServices.InAttribute()] uint cb, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref byte pPwrParams, out uint pExtraErrorCode);
        
        /// <summary>
        /// Also [In, Out], so the buffer is sent and then receives whatever the component writes
        /// back; the array does not necessarily still hold what was passed in.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetInverterParams([System.Runtime.InteropServices.InAttribute()] ref System.Guid guid, [System.Runtime.InteropServices.InAttribute()] uint PolicyID, [System.Runtime.InteropServices.InAttribute()] uint cb, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref byte pPwrParams, out uint pExtraErrorCode);
        
        /// <summary>
        /// The ICUIDownScale block repeats the ICUIExternal7 members and adds the inverter calls.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIDownScale.EnumActiveDevices([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strDeviceName, [System.Runtime.InteropServices.InAttribute()] uint nIndex, out uint puidMonitor, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref uint pdwDeviceType);
        
        /// <summary>
        /// Reads the configuration through ICUIDownScale's slot. The buffer is [In, Out] and nSize
        /// must equal the array length.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIDownScale.GetConfiguration([System.Runtime.InteropServices.InAttribute()] ref System.Guid guid, [System.Runtime.InteropServices.InAttribute()] uint nSize, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref byte pDisplayConfig, out uint pExtraErrorCode);
        
        /// <summary>
        /// ICUIDownScale carries the monitor indexer too. Cast to ICUIDownScale to use it; it has
        /// no setter.
        /// </summary>
        extern uint ICUIDownScale.this[[System.Runtime.InteropServices.InAttribute()] uint uidMonitor] {
            // The runtime binds this get accessor, so each index read makes one marshaled call.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Registers an event through ICUIDownScale by name, monitor and mask. Keep the out ID for
        /// DeRegisterEvent.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIDownScale.RegisterEvent([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strEventName, [System.Runtime.InteropServices.InAttribute()] uint uidMonitor, [System.Runtime.InteropServices.InAttribute()] uint dwEventMask, out uint pRegistrationID, out uint pExtraErrorCode);
        
        /// <summary>
        /// Registers a sink through ICUIDownScale. The sink must implement ICUIExtClientNotify, and
        /// the ID that comes back goes to DeRegisterNotify.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIDownScale.RegisterNotify([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] ICUIExtClientNotify pExtClientNotify, [System.Runtime.InteropServices.InAttribute()] uint uidMonitor, [System.Runtime.InteropServices.InAttribute()] uint dwEventMask, out uint pRegistrationID, out uint pExtraErrorCode);
        
        /// <summary>
        /// Releases an event registration through ICUIDownScale. The ID must come from
        /// RegisterEvent.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIDownScale.DeRegisterEvent([System.Runtime.InteropServices.InAttribute()] uint nRegistrationID, out uint pExtraErrorCode);
        
        /// <summary>
        /// Releases a sink registration through ICUIDownScale. The ID must come from
        /// RegisterNotify.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIDownScale.DeRegisterNotify([System.Runtime.InteropServices.InAttribute()] uint nRegistrationID, out uint pExtraErrorCode);
        
        /// <summary>
        /// Writes a configuration through ICUIDownScale. Keep nSize equal to the array length, for
        /// example 40 for a 40-byte array passed as ref buf[0].
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIDownScale.SetConfiguration([System.Runtime.InteropServices.InAttribute()] ref System.Guid guid, [System.Runtime.InteropServices.InAttribute()] uint nSize, [System.Runtime.InteropServices.InAttribute()] ref byte pDisplayConfig, out uint pExtraErrorCode);
        
        /// <summary>
        /// Changes the active devices through ICUIDownScale, passing the guid by ref, then the
        /// size, then the [In] byte buffer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIDownScale.ChangeActiveDevices([System.Runtime.InteropServices.InAttribute()] ref System.Guid guid, [System.Runtime.InteropServices.InAttribute()] uint nSize, [System.Runtime.InteropServices.InAttribute()] ref byte pDeviceDisplays, out uint pExtraErrorCode);
        
        /// <summary>
        /// Walks the attachable devices through ICUIDownScale, one entry per nIndex. Reset
        /// pdwDeviceType before each step.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIDownScale.EnumAttachableDevices([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strDeviceName, [System.Runtime.InteropServices.InAttribute()] uint nIndex, out uint puidMonitor, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref uint pdwDeviceType, out uint pdwStatus);
        
        /// <summary>
        /// Opens an MCCS handle through ICUIDownScale. PowerApiOpen returns a different handle, and
        /// both are plain uints, so keep them in separately named variables.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIDownScale.MccsOpen([System.Runtime.InteropServices.InAttribute()] uint uidMonitor, out uint pHandle, out uint pExtraErrorCode);
        
        /// <summary>
        /// Closes an MCCS handle through ICUIDownScale. The call has no outputs, so a thrown
        /// COMException is the only failure signal.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIDownScale.MccsClose([System.Runtime.InteropServices.InAttribute()] uint Handle);
        
        /// <summary>
        /// Reads a control's maximum on an open handle through ICUIDownScale, for one ControlCode
        /// and Size.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIDownScale.MccsGetMax([System.Runtime.InteropServices.InAttribute()] uint Handle, [System.Runtime.InteropServices.InAttribute()] uint ControlCode, [System.Runtime.InteropServices.InAttribute()] uint Size, out uint pVal, out uint pExtraErrorCode);
        
        /// <summary>
        /// Reads a control's minimum through ICUIDownScale. With the maximum read on the same
        /// ControlCode it gives the control's range.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIDownScale.MccsGetMin([System.Runtime.InteropServices.InAttribute()] uint Handle, [System.Runtime.InteropServices.InAttribute()] uint ControlCode, [System.Runtime.InteropServices.InAttribute()] uint Size, out uint pVal, out uint pExtraErrorCode);
        
        /// <summary>
        /// Reads the current value through ICUIDownScale, one uint per call and one round trip per
        /// control.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIDownScale.MccsGetCurrent([System.Runtime.InteropServices.InAttribute()] uint Handle, [System.Runtime.InteropServices.InAttribute()] uint ControlCode, [System.Runtime.InteropServices.InAttribute()] uint Size, out uint pVal, out uint pExtraErrorCode);
        
        /// <summary>
        /// Writes Val through ICUIDownScale. Nothing in this class compares Val with the minimum or
        /// the maximum before it is sent.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIDownScale.MccsSetCurrent([System.Runtime.InteropServices.InAttribute()] uint Handle, [System.Runtime.InteropServices.InAttribute()] uint ControlCode, [System.Runtime.InteropServices.InAttribute()] uint Size, [System.Runtime.InteropServices.InAttribute()] uint Val, out uint pExtraErrorCode);
        
        /// <summary>
        /// Resets one control through ICUIDownScale. Read the control again afterwards to learn its
        /// new value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIDownScale.MccsResetControl([System.Runtime.InteropServices.InAttribute()] uint Handle, [System.Runtime.InteropServices.InAttribute()] uint ControlCode, [System.Runtime.InteropServices.InAttribute()] uint Size, out uint pExtraErrorCode);
        
        /// <summary>
        /// Opens a power handle through ICUIDownScale. The call takes no monitor, so one handle
        /// serves all the power calls that follow.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIDownScale.PowerApiOpen(out uint pHandle, out uint pExtraErrorCode);
        
        /// <summary>
        /// Closes a power handle through ICUIDownScale. Run it in a finally block so that a
        /// throwing power call in between does not skip it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIDownScale.PowerApiClose([System.Runtime.InteropServices.InAttribute()] uint Handle, out uint pExtraErrorCode);
        
        /// <summary>
        /// Reads the capabilities for an open power handle through ICUIDownScale, as one uint.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIDownScale.GetPowerConsCaps([System.Runtime.InteropServices.InAttribute()] uint Handle, out uint pCaps, out uint pExtraErrorCode);
        
        /// <summary>
        /// Reads a power policy through ICUIDownScale. The out buffer must be an element of an
        /// array at least nSize bytes long.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIDownScale.GetPowerPolicy([System.Runtime.InteropServices.InAttribute()] uint Handle, [System.Runtime.InteropServices.InAttribute()] uint PolicyID, [System.Runtime.InteropServices.InAttribute()] ref System.Guid guid, [System.Runtime.InteropServices.InAttribute()] uint nSize, out byte pPolicy, out uint pExtraErrorCode);
        
        /// <summary>
        /// Writes a power policy through ICUIDownScale from an [In] buffer whose array length
        /// equals nSize.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIDownScale.SetPowerPolicy([System.Runtime.InteropServices.InAttribute()] uint Handle, [System.Runtime.InteropServices.InAttribute()] uint PolicyID, [System.Runtime.InteropServices.InAttribute()] ref System.Guid guid, [System.Runtime.InteropServices.InAttribute()] uint nSize, [System.Runtime.InteropServices.InAttribute()] ref byte pPolicy, out uint pExtraErrorCode);
        
        /// <summary>
        /// Reads the gamma ramp through ICUIDownScale into an array the caller allocated with
        /// length nSize.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIDownScale.GetGammaRamp([System.Runtime.InteropServices.InAttribute()] uint uidMonitor, [System.Runtime.InteropServices.InAttribute()] uint nSize, out byte pGammaRamp, out uint pExtraErrorCode);
        
        /// <summary>
        /// Writes the gamma ramp through ICUIDownScale. Use the same uidMonitor and nSize as the
        /// read, so the ramp goes back the size it came out.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIDownScale.SetGammaRamp([System.Runtime.InteropServices.InAttribute()] uint uidMonitor, [System.Runtime.InteropServices.InAttribute()] uint nSize, [System.Runtime.InteropServices.InAttribute()] ref byte pGammaRamp, out uint pExtraErrorCode);
        
        /// <summary>
        /// Queries aspect scaling through ICUIDownScale. One call returns both values for the given
        /// dwOperatingMode.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIDownScale.GetAspectScalingCapabilities([System.Runtime.InteropServices.InAttribute()] uint uidMonitor, [System.Runtime.InteropServices.InAttribute()] uint dwOperatingMode, out uint pdwAspectScalingCaps, out uint pdwCurrentAspectScalingPreference, out uint pExtraErrorCode);
        
        /// <summary>
        /// Sets the aspect-scaling preference through ICUIDownScale. This call takes no operating
        /// mode.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIDownScale.SetAspectScalingPreference([System.Runtime.InteropServices.InAttribute()] uint uidMonitor, [System.Runtime.InteropServices.InAttribute()] uint dwAspectScalingPreference, out uint pExtraErrorCode);
        
        /// <summary>
        /// Reads the available connectors through ICUIDownScale. The out parameter has no p prefix
        /// but marshals as a pointer to one uint.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIDownScale.GetAvailableConnectors([System.Runtime.InteropServices.InAttribute()] uint uidMonitor, out uint dwAvailableConnectors, out uint pExtraErrorCode);
        
        /// <summary>
        /// Selects a connector for a monitor through ICUIDownScale. Read the selection back with
        /// GetConnectorSelection.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIDownScale.SetConnectorSelection([System.Runtime.InteropServices.InAttribute()] uint uidMonitor, [System.Runtime.InteropServices.InAttribute()] uint dwConnector, out uint pExtraErrorCode);
        
        /// <summary>
        /// Reads the attached status through ICUIDownScale, one uint per monitor, separate from the
        /// available-connector query.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIDownScale.GetConnectorAttachedStatus([System.Runtime.InteropServices.InAttribute()] uint uidMonitor, out uint pdwConnectors, out uint pExtraErrorCode);
        
        /// <summary>
        /// Reads the selected connector for the given monitor through ICUIDownScale.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIDownScale.GetConnectorSelection([System.Runtime.InteropServices.InAttribute()] uint uidMonitor, out uint pdwConnector, out uint pExtraErrorCode);
        
        /// <summary>
        /// Reads clone refresh rates through ICUIDownScale. Give two separate arrays, each at least
        /// nSizeRRArray long, never two offsets into one array.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIDownScale.GetCloneRefreshRates([System.Runtime.InteropServices.InAttribute()] uint nSizeCfg, [System.Runtime.InteropServices.InAttribute()] ref byte pDispCfg, [System.Runtime.InteropServices.InAttribute()] uint nSizeRRArray, out byte pPrimaryRR, out byte pSecondaryRR, out uint pExtraErrorCode);
        
        /// <summary>
        /// Sets the clone view through ICUIDownScale. Both rate buffers are described by the single
        /// nSizeRRStruct, so give them equal lengths.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIDownScale.SetCloneView([System.Runtime.InteropServices.InAttribute()] uint nSizeCfg, [System.Runtime.InteropServices.InAttribute()] ref byte pDispCfg, [System.Runtime.InteropServices.InAttribute()] uint nSizeRRStruct, [System.Runtime.InteropServices.InAttribute()] ref byte pPrimRRToSet, [System.Runtime.InteropServices.InAttribute()] ref byte pSecndRRToSet, out uint pExtraErrorCode);
        
        /// <summary>
        /// Reads TV parameters through ICUIDownScale into a caller array whose length equals nSize.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIDownScale.GetTvParameters([System.Runtime.InteropServices.InAttribute()] uint uidMonitor, [System.Runtime.InteropServices.InAttribute()] uint nSize, out byte pTvParameter, out uint pExtraErrorCode);
        
        /// <summary>
        /// Writes TV parameters through ICUIDownScale from an [In] buffer, with the same monitor
        /// and size as the read.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIDownScale.SetTvParameters([System.Runtime.InteropServices.InAttribute()] uint uidMonitor, [System.Runtime.InteropServices.InAttribute()] uint nSize, [System.Runtime.InteropServices.InAttribute()] ref byte pTvParameter, out uint pExtraErrorCode);
        
        /// <summary>
        /// Reads inverter parameters through ICUIDownScale. The guid comes first here, before
        /// PolicyID and cb, and no handle is needed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIDownScale.GetInverterParams([System.Runtime.InteropServices.InAttribute()] ref System.Guid guid, [System.Runtime.InteropServices.InAttribute()] uint PolicyID, [System.Runtime.InteropServices.InAttribute()] uint cb, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref byte pPwrParams, out uint pExtraErrorCode);
        
        /// <summary>
        /// Writes inverter parameters through ICUIDownScale. The buffer is [In, Out], so the array
        /// can hold different bytes after the call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIDownScale.SetInverterParams([System.Runtime.InteropServices.InAttribute()] ref System.Guid guid, [System.Runtime.InteropServices.InAttribute()] uint PolicyID, [System.Runtime.InteropServices.InAttribute()] uint cb, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref byte pPwrParams, out uint pExtraErrorCode);
        
        /// <summary>
        /// The downscaling calls return their code through pdwError instead of pExtraErrorCode and
        /// take no guid; nSize must still equal the buffer's array length.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void IsDownScalingSupported([System.Runtime.InteropServices.InAttribute()] uint nSize, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref byte pDownScaleParams, out uint pdwError);
        
        /// <summary>
        /// The flag arrives as a 32-bit int, not a bool, so test it against zero rather than
        /// comparing it with one.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void IsDownScalingEnabled(out int pbIsEnabled, out uint pdwError);
        
        /// <summary>
        /// The buffer is [In, Out], so the parameters sent can come back changed; read them after
        /// the call instead of assuming they are still as sent.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void EnableDownScaling([System.Runtime.InteropServices.InAttribute()] uint nSize, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref byte pDownScaleParams, out uint pdwError);
        
        /// <summary>
        /// Takes the same size and buffer shape as EnableDownScaling.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void DisableDownScaling([System.Runtime.InteropServices.InAttribute()] uint nSize, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref byte pDownScaleParams, out uint pdwError);
        
        /// <summary>
        /// The ICUIExternal8 block repeats the ICUIDownScale members and adds the downscaling
        /// calls.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal8.EnumActiveDevices([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strDeviceName, [System.Runtime.InteropServices.InAttribute()] uint nIndex, out uint puidMonitor, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref uint pdwDeviceType);
        
        /// <summary>
        /// Reads the configuration through ICUIExternal8. CUIExternal inherits ICUIExternal8 and
        /// declares no members, so a call on a CUIExternal reference, such as one from `new
        /// CUIExternal()`, lands on this explicit member.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal8.GetConfiguration([System.Runtime.InteropServices.InAttribute()] ref System.Guid guid, [System.Runtime.InteropServices.InAttribute()] uint nSize, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref byte pDisplayConfig, out uint pExtraErrorCode);
        
        /// <summary>
        /// ICUIExternal8's monitor indexer. Because CUIExternal inherits ICUIExternal8, `ext[uid]`
        /// on a CUIExternal variable compiles and reaches this member without a cast.
        /// </summary>
        extern uint ICUIExternal8.this[[System.Runtime.InteropServices.InAttribute()] uint uidMonitor] {
            // The getter is the InternalCall method; each `ext[uid]` read is one COM call that can
            // throw a COMException.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Event registration for CUIExternal and ICUIExternal8 references. Keep the out ID until
        /// DeRegisterEvent.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal8.RegisterEvent([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strEventName, [System.Runtime.InteropServices.InAttribute()] uint uidMonitor, [System.Runtime.InteropServices.InAttribute()] uint dwEventMask, out uint pRegistrationID, out uint pExtraErrorCode);
        
        /// <summary>
        /// Sink registration for CUIExternal and ICUIExternal8 references. Callbacks come through
        /// the sink's COM-callable wrapper, not through Notify.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal8.RegisterNotify([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] ICUIExtClientNotify pExtClientNotify, [System.Runtime.InteropServices.InAttribute()] uint uidMonitor, [System.Runtime.InteropServices.InAttribute()] uint dwEventMask, out uint pRegistrationID, out uint pExtraErrorCode);
        
        /// <summary>
        /// Event deregistration for CUIExternal references. It takes the ID from RegisterEvent
        /// alone.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal8.DeRegisterEvent([System.Runtime.InteropServices.InAttribute()] uint nRegistrationID, out uint pExtraErrorCode);
        
        /// <summary>
        /// Sink deregistration for CUIExternal references. It takes the ID from RegisterNotify, and
        /// each such ID is passed here once.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal8.DeRegisterNotify([System.Runtime.InteropServices.InAttribute()] uint nRegistrationID, out uint pExtraErrorCode);
        
        /// <summary>
        /// Configuration write for CUIExternal references. The guid and the buffer go by ref, and
        /// nSize must equal the buffer's array length.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal8.SetConfiguration([System.Runtime.InteropServices.InAttribute()] ref System.Guid guid, [System.Runtime.InteropServices.InAttribute()] uint nSize, [System.Runtime.InteropServices.InAttribute()] ref byte pDisplayConfig, out uint pExtraErrorCode);
        
        /// <summary>
        /// Active-device change for CUIExternal references. The device list crosses as raw bytes
        /// sized by nSize.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal8.ChangeActiveDevices([System.Runtime.InteropServices.InAttribute()] ref System.Guid guid, [System.Runtime.InteropServices.InAttribute()] uint nSize, [System.Runtime.InteropServices.InAttribute()] ref byte pDeviceDisplays, out uint pExtraErrorCode);
        
        /// <summary>
        /// Attachable-device walk for CUIExternal references. Step nIndex from 0 and set
        /// pdwDeviceType before each call, because its incoming value is sent.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal8.EnumAttachableDevices([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strDeviceName, [System.Runtime.InteropServices.InAttribute()] uint nIndex, out uint puidMonitor, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref uint pdwDeviceType, out uint pdwStatus);
        
        /// <summary>
        /// MCCS open for CUIExternal references. The handle is tied to one uidMonitor and stays
        /// valid for the Mccs calls until MccsClose.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal8.MccsOpen([System.Runtime.InteropServices.InAttribute()] uint uidMonitor, out uint pHandle, out uint pExtraErrorCode);
        
        /// <summary>
        /// MCCS close for CUIExternal references. With no extra error code, a thrown COMException
        /// is its only failure signal.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal8.MccsClose([System.Runtime.InteropServices.InAttribute()] uint Handle);
        
        /// <summary>
        /// Maximum read for CUIExternal references. Use the same ControlCode and Size as for the
        /// current-value read.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal8.MccsGetMax([System.Runtime.InteropServices.InAttribute()] uint Handle, [System.Runtime.InteropServices.InAttribute()] uint ControlCode, [System.Runtime.InteropServices.InAttribute()] uint Size, out uint pVal, out uint pExtraErrorCode);
        
        /// <summary>
        /// Minimum read for CUIExternal references. pVal holds the minimum only after a normal
        /// return.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal8.MccsGetMin([System.Runtime.InteropServices.InAttribute()] uint Handle, [System.Runtime.InteropServices.InAttribute()] uint ControlCode, [System.Runtime.InteropServices.InAttribute()] uint Size, out uint pVal, out uint pExtraErrorCode);
        
        /// <summary>
        /// Current-value read for CUIExternal references. Each call is one round trip for one
        /// control.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal8.MccsGetCurrent([System.Runtime.InteropServices.InAttribute()] uint Handle, [System.Runtime.InteropServices.InAttribute()] uint ControlCode, [System.Runtime.InteropServices.InAttribute()] uint Size, out uint pVal, out uint pExtraErrorCode);
        
        /// <summary>
        /// Value write for CUIExternal references. Val is an unsigned 32-bit value passed as it is.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal8.MccsSetCurrent([System.Runtime.InteropServices.InAttribute()] uint Handle, [System.Runtime.InteropServices.InAttribute()] uint ControlCode, [System.Runtime.InteropServices.InAttribute()] uint Size, [System.Runtime.InteropServices.InAttribute()] uint Val, out uint pExtraErrorCode);
        
        /// <summary>
        /// Control reset for CUIExternal references. It returns no value, and the handle remains
        /// open.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal8.MccsResetControl([System.Runtime.InteropServices.InAttribute()] uint Handle, [System.Runtime.InteropServices.InAttribute()] uint ControlCode, [System.Runtime.InteropServices.InAttribute()] uint Size, out uint pExtraErrorCode);
        
        /// <summary>
        /// Power-handle open for CUIExternal references. It takes no monitor, and the handle is
        /// released only by PowerApiClose.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal8.PowerApiOpen(out uint pHandle, out uint pExtraErrorCode);
        
        /// <summary>
        /// Power-handle close for CUIExternal references. Its extra error code can be read after a
        /// normal return.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal8.PowerApiClose([System.Runtime.InteropServices.InAttribute()] uint Handle, out uint pExtraErrorCode);
        
        /// <summary>
        /// Capability read for CUIExternal references, returning one uint for an open power handle.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal8.GetPowerConsCaps([System.Runtime.InteropServices.InAttribute()] uint Handle, out uint pCaps, out uint pExtraErrorCode);
        
        /// <summary>
        /// Power-policy read for CUIExternal references. Pass an element of an array at least nSize
        /// bytes long; it need not be filled first.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal8.GetPowerPolicy([System.Runtime.InteropServices.InAttribute()] uint Handle, [System.Runtime.InteropServices.InAttribute()] uint PolicyID, [System.Runtime.InteropServices.InAttribute()] ref System.Guid guid, [System.Runtime.InteropServices.InAttribute()] uint nSize, out byte pPolicy, out uint pExtraErrorCode);
        
        /// <summary>
        /// Power-policy write for CUIExternal references. Pass the first element of an array whose
        /// length equals nSize.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal8.SetPowerPolicy([System.Runtime.InteropServices.InAttribute()] uint Handle, [System.Runtime.InteropServices.InAttribute()] uint PolicyID, [System.Runtime.InteropServices.InAttribute()] ref System.Guid guid, [System.Runtime.InteropServices.InAttribute()] uint nSize, [System.Runtime.InteropServices.InAttribute()] ref byte pPolicy, out uint pExtraErrorCode);
        
        /// <summary>
        /// Gamma-ramp read for CUIExternal references into a caller array of length nSize.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal8.GetGammaRamp([System.Runtime.InteropServices.InAttribute()] uint uidMonitor, [System.Runtime.InteropServices.InAttribute()] uint nSize, out byte pGammaRamp, out uint pExtraErrorCode);
        
        /// <summary>
        /// Gamma-ramp write for CUIExternal references, with the same uidMonitor and nSize as the
        /// read.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal8.SetGammaRamp([System.Runtime.InteropServices.InAttribute()] uint uidMonitor, [System.Runtime.InteropServices.InAttribute()] uint nSize, [System.Runtime.InteropServices.InAttribute()] ref byte pGammaRamp, out uint pExtraErrorCode);
        
        /// <summary>
        /// Aspect-scaling query for CUIExternal references. Both values describe the given
        /// dwOperatingMode.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal8.GetAspectScalingCapabilities([System.Runtime.InteropServices.InAttribute()] uint uidMonitor, [System.Runtime.InteropServices.InAttribute()] uint dwOperatingMode, out uint pdwAspectScalingCaps, out uint pdwCurrentAspectScalingPreference, out uint pExtraErrorCode);
        
        /// <summary>
        /// Aspect-scaling write for CUIExternal references. It takes a monitor and a preference,
        /// and no mode.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal8.SetAspectScalingPreference([System.Runtime.InteropServices.InAttribute()] uint uidMonitor, [System.Runtime.InteropServices.InAttribute()] uint dwAspectScalingPreference, out uint pExtraErrorCode);
        
        /// <summary>
        /// Available-connector read for CUIExternal references, one uint per monitor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal8.GetAvailableConnectors([System.Runtime.InteropServices.InAttribute()] uint uidMonitor, out uint dwAvailableConnectors, out uint pExtraErrorCode);
        
        /// <summary>
        /// Connector selection for CUIExternal references; dwConnector goes by value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal8.SetConnectorSelection([System.Runtime.InteropServices.InAttribute()] uint uidMonitor, [System.Runtime.InteropServices.InAttribute()] uint dwConnector, out uint pExtraErrorCode);
        
        /// <summary>
        /// Attached-status read for CUIExternal references, a separate call from the
        /// available-connector read.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal8.GetConnectorAttachedStatus([System.Runtime.InteropServices.InAttribute()] uint uidMonitor, out uint pdwConnectors, out uint pExtraErrorCode);
        
        /// <summary>
        /// Selected-connector read for CUIExternal references, the read-back of
        /// SetConnectorSelection.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal8.GetConnectorSelection([System.Runtime.InteropServices.InAttribute()] uint uidMonitor, out uint pdwConnector, out uint pExtraErrorCode);
        
        /// <summary>
        /// Clone refresh-rate read for CUIExternal references. Each out buffer needs its own array
        /// of at least nSizeRRArray bytes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal8.GetCloneRefreshRates([System.Runtime.InteropServices.InAttribute()] uint nSizeCfg, [System.Runtime.InteropServices.InAttribute()] ref byte pDispCfg, [System.Runtime.InteropServices.InAttribute()] uint nSizeRRArray, out byte pPrimaryRR, out byte pSecondaryRR, out uint pExtraErrorCode);
        
        /// <summary>
        /// Clone-view write for CUIExternal references. nSizeCfg describes pDispCfg, and
        /// nSizeRRStruct describes both rate buffers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal8.SetCloneView([System.Runtime.InteropServices.InAttribute()] uint nSizeCfg, [System.Runtime.InteropServices.InAttribute()] ref byte pDispCfg, [System.Runtime.InteropServices.InAttribute()] uint nSizeRRStruct, [System.Runtime.InteropServices.InAttribute()] ref byte pPrimRRToSet, [System.Runtime.InteropServices.InAttribute()] ref byte pSecndRRToSet, out uint pExtraErrorCode);
        
        /// <summary>
        /// TV-parameter read for CUIExternal references into an array of length nSize.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal8.GetTvParameters([System.Runtime.InteropServices.InAttribute()] uint uidMonitor, [System.Runtime.InteropServices.InAttribute()] uint nSize, out byte pTvParameter, out uint pExtraErrorCode);
        
        /// <summary>
        /// TV-parameter write for CUIExternal references from an [In] buffer of length nSize.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal8.SetTvParameters([System.Runtime.InteropServices.InAttribute()] uint uidMonitor, [System.Runtime.InteropServices.InAttribute()] uint nSize, [System.Runtime.InteropServices.InAttribute()] ref byte pTvParameter, out uint pExtraErrorCode);
        
        /// <summary>
        /// Inverter read for CUIExternal references. The argument order is guid, PolicyID, cb,
        /// buffer, and the [In, Out] buffer's incoming bytes are sent too.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal8.GetInverterParams([System.Runtime.InteropServices.InAttribute()] ref System.Guid guid, [System.Runtime.InteropServices.InAttribute()] uint PolicyID, [System.Runtime.InteropServices.InAttribute()] uint cb, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref byte pPwrParams, out uint pExtraErrorCode);
        
        /// <summary>
        /// Inverter write for CUIExternal references. The [In, Out] buffer can come back changed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal8.SetInverterParams([System.Runtime.InteropServices.InAttribute()] ref System.Guid guid, [System.Runtime.InteropServices.InAttribute()] uint PolicyID, [System.Runtime.InteropServices.InAttribute()] uint cb, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref byte pPwrParams, out uint pExtraErrorCode);
        
        /// <summary>
        /// Support query for CUIExternal references. The result code comes through pdwError, and
        /// nSize must equal the length of the array behind pDownScaleParams.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal8.IsDownScalingSupported([System.Runtime.InteropServices.InAttribute()] uint nSize, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref byte pDownScaleParams, out uint pdwError);
        
        /// <summary>
        /// Enabled-state read for CUIExternal references. Under the nonzero test both 1 and -1
        /// count as enabled, and 0 as disabled.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal8.IsDownScalingEnabled(out int pbIsEnabled, out uint pdwError);
        
        /// <summary>
        /// Enables downscaling for CUIExternal references. Read the parameters back from the [In,
        /// Out] buffer after the call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal8.EnableDownScaling([System.Runtime.InteropServices.InAttribute()] uint nSize, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref byte pDownScaleParams, out uint pdwError);
        
        /// <summary>
        /// Disables downscaling for CUIExternal references, with the same nSize and [In, Out]
        /// buffer shape as EnableDownScaling.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ICUIExternal8.DisableDownScaling([System.Runtime.InteropServices.InAttribute()] uint nSize, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref byte pDownScaleParams, out uint pdwError);
        
        /// <summary>
        /// A guid plus one [In, Out] buffer; dwSize must equal the length of the array behind
        /// pData.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetDeviceData([System.Runtime.InteropServices.InAttribute()] ref System.Guid guid, [System.Runtime.InteropServices.InAttribute()] uint dwSize, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref byte pData, out uint pExtraErrorCode);
        
        /// <summary>
        /// The buffer is [In, Out] like the getter's, so a set call can also return data into
        /// pData.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetDeviceData([System.Runtime.InteropServices.InAttribute()] ref System.Guid guid, [System.Runtime.InteropServices.InAttribute()] uint dwSize, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref byte pData, out uint pExtraErrorCode);
        
        /// <summary>
        /// Two buffers with separate sizes: dwSize goes with pData and dwExtraDataSize with
        /// pExtraData, and each array must match its own size. A 40-byte pData with a 256-byte
        /// pExtraData means dwSize 40 and dwExtraDataSize 256. Swapping the two sizes mismatches
        /// both buffers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetDeviceDataEx([System.Runtime.InteropServices.InAttribute()] ref System.Guid guid, [System.Runtime.InteropServices.InAttribute()] uint dwSize, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref byte pData, [System.Runtime.InteropServices.InAttribute()] uint dwExtraDataSize, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref byte pExtraData, out uint pExtraErrorCode);
        
        /// <summary>
        /// Pairs sizes and buffers the same way as GetDeviceDataEx: dwSize with pData,
        /// dwExtraDataSize with pExtraData.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetDeviceDataEx([System.Runtime.InteropServices.InAttribute()] ref System.Guid guid, [System.Runtime.InteropServices.InAttribute()] uint dwSize, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref byte pData, [System.Runtime.InteropServices.InAttribute()] uint dwExtraDataSize, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref byte pExtraData, out uint pExtraErrorCode);
        
        /// <summary>
        /// Both arrays cross as SAFEARRAYs of records, so their elements must be exactly
        /// IGFX_DP_TOPOLOGY_BRANCH and IGFX_DP_DISPLAY; an array of any other element type does not
        /// marshal. They pass by reference in both directions, so the marshaler can hand back a
        /// different array object with a different length. Read both variables again after the call
        /// rather than keeping a reference taken before it. The result code here comes through
        /// pErrorCode.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetTopologyDetailsForDisplayPort([System.Runtime.InteropServices.InAttribute()] IGFX_PORT_TYPES portType, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType = System.Runtime.InteropServices.VarEnum.VT_RECORD, SafeArrayUserDefinedSubType = typeof(IGFX_DP_TOPOLOGY_BRANCH))] ref System.Array branchDetails, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType = System.Runtime.InteropServices.VarEnum.VT_RECORD, SafeArrayUserDefinedSubType = typeof(IGFX_DP_DISPLAY))] ref System.Array displayDetails, out uint pErrorCode);
        
        /// <summary>
        /// Fills one IGFX_DP_TOPOLOGY_PORT struct, so no size argument travels with it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetValidDPTopologyPorts(out IGFX_DP_TOPOLOGY_PORT portDetails, out uint pErrorCode);
        
        /// <summary>
        /// Only the address of the first byte of pEscapeData crosses, and no size goes with it. The
        /// array passed must be long enough for whatever structure the component reads from that
        /// address.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void IsParametersValid([System.Runtime.InteropServices.InAttribute()] ref byte pEscapeData, out uint pErrorCode);
        
        /// <summary>
        /// Handlers added here run when the component raises Notify through the source interface
        /// that ComSourceInterfaces names, a separate path from a sink given to RegisterNotify.
        /// Remove a handler by passing the same delegate instance to -=.
        /// </summary>
        public virtual extern event ICUIExtClientNotify_NotifyEventHandler Notify;
    }
}
