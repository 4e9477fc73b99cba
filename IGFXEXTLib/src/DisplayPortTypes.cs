/*
 * Declares the managed layouts that are marshalled to and from native code for DisplayPort AUX
 * transfers and topology queries, plus the port-type enum those layouts use.
 * IGFX_DP_RELATIVE_ADDRESS is nested inside the display and branch structs, so its one-byte
 * packing shapes their layouts. Field order and packing set the byte layout, so reordering fields
 * changes what native code reads.
 */
namespace IGFXEXTLib
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Security;

    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct IGFX_DP_AUX_INFO
    {
        public IGFX_PORT_TYPES portType;
        public IGFX_DP_RELATIVE_ADDRESS relativeAddress;
        public uint dwOpType;
        public uint dwSize;
        public uint dwAddress;
        /// <summary>
        /// Marshalled as an inline block of 0x84 (132) bytes, so the struct has a fixed size
        /// whatever dwSize holds.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=0x84, ArraySubType=(UnmanagedType)80)]
        public byte[] Data;
    }

    [StructLayout(LayoutKind.Sequential, Pack=4), Guid("5b090e0e-a8cb-458f-9d88-70175fcd0bb5")]
    public struct IGFX_DP_DISPLAY
    {
        public int bOSEnumerated;
        public int bActive;
        public IGFX_DP_RELATIVE_ADDRESS relativeAddress;
        public uint ulParentBranchIndex;
    }

    /// <summary>
    /// Pack=1 makes this 9 bytes with no padding. Inside IGFX_DP_DISPLAY it sits at offset 8 after
    /// the two ints, and the next uint is pushed from offset 17 to 20.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=1), Guid("60cee4f9-0556-4112-b2b9-588f3c469b60")]
    public struct IGFX_DP_RELATIVE_ADDRESS
    {
        public byte ucTotalLinkCount;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=8, ArraySubType=(UnmanagedType)80)]
        public byte[] ucAddress;
    }

    [StructLayout(LayoutKind.Sequential, Pack=4), Guid("eff3b9ae-c6b1-40bd-8d52-257923f6316b")]
    public struct IGFX_DP_TOPOLOGY_BRANCH
    {
        public IGFX_DP_RELATIVE_ADDRESS relativeAddress;
        public uint ulParentBranchIndex;
    }

    [StructLayout(LayoutKind.Sequential, Pack=4), Guid("8cc7d9c6-b13d-4706-af82-529e3bb56a13")]
    public struct IGFX_DP_TOPOLOGY_PORT
    {
        public uint numPorts;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=4, ArraySubType=(UnmanagedType)80)]
        public IGFX_PORT_TYPES[] PortList;
        public uint dwReserved;
    }

    public enum IGFX_PORT_TYPES
    {
        UNKNOWNPORT = 0,
        ANALOGPORT = 1,
        DVOAPORT = 2,
        DVOBPORT = 3,
        DVOCPORT = 4,
        DVODPORT = 5,
        INT_DP_APORT = 12,
        INT_DP_BPORT = 13,
        INT_DP_CPORT = 14,
        INT_DP_DPORT = 15,
        INT_DVIPORT = 11,
        INT_HDMI_BPORT = 8,
        INT_HDMI_CPORT = 9,
        INT_HDMI_DPORT = 10,
        INT_MIPI_APORT = 0x11,
        INT_MIPI_CPORT = 0x12,
        INT_TVOUTPORT = 7,
        LVDSPORT = 6,
        /// <summary>
        /// One above the largest other value; the values 0 through 0x12 are each used once, but
        /// they are not declared in numeric order.
        /// </summary>
        MAXPORT_TYPES = 0x13,
        TPVPORT = 0x10
    }
}
