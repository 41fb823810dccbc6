/*
 * Declares the enumerations and event interfaces shared by the packet-capture classes: link types,
 * capture versus statistics mode, packet-filter bits and protocol types. Each of the two
 * dispatch-only event interfaces has the same pair of callbacks, one passing a Packet and one
 * passing a Statistics object, under dispatch ids 1 and 2. The four delegates give those callbacks
 * a .NET shape, and PacketXClass and PacketXCtrlClass expose them as events.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PacketXLib
{
    /// <summary>
    /// Members take implicit values counting up from 0, so PktXLinkTypeNone is 0 and
    /// PktXLinkTypeWirelessWan is 10, and inserting or reordering members would change the numbers
    /// exchanged over COM.
    /// </summary>
    [Guid("3842565D-C7EE-42EA-A720-4A6D47E72E43")]
    public enum PktXLinkType
    {
        PktXLinkTypeNone,
        PktXLinkType802_3,
        PktXLinkType802_5,
        PktXLinkTypeFddi,
        PktXLinkTypeWan,
        PktXLinkTypeLocalTalk,
        PktXLinkTypeDix,
        PktXLinkTypeArcnetRaw,
        PktXLinkTypeArcnet878_2,
        PktXLinkTypeAtm,
        PktXLinkTypeWirelessWan
    }

    /// <summary>
    /// Values start at 1, so a zero value matches no named mode.
    /// </summary>
    [Guid("04E30C68-71A2-4AB7-A1ED-9D30664F7F29")]
    public enum PktXMode
    {
        PktXModeCapture = 1,
        PktXModeStatistics = 2
    }

    /// <summary>
    /// Each member is a distinct single bit, so OR-ing members gives a value that is not itself a
    /// member, for example Directed | Broadcast is 1 + 8 = 9.
    /// </summary>
    [Guid("A88FA5D8-D474-4062-AFB5-7D0AA580ACDB")]
    public enum PktXPacketType
    {
        PktXPacketTypeDirected = 1,
        PktXPacketTypeMulticast = 2,
        PktXPacketTypeAllMulticast = 4,
        PktXPacketTypeBroadcast = 8,
        PktXPacketTypeSourceRouting = 16,
        PktXPacketTypePromiscuous = 32,
        PktXPacketTypeSmt = 64,
        PktXPacketTypeAllLocal = 128,
        PktXPacketTypeMacFrame = 32768,
        PktXPacketTypeFunctional = 16384,
        PktXPacketTypeAllFunctional = 8192,
        PktXPacketTypeGroup = 4096
    }

    [Guid("4F73FA20-3FFC-11D6-BFA4-0060973BD9FE")]
    public enum PktXProtocolType
    {
        PktXProtocolTypeNone,
        PktXProtocolTypeEthernet,
        PktXProtocolTypeIP,
        PktXProtocolTypeUDP,
        PktXProtocolTypeTCP
    }

    /// <summary>
    /// Repeats the member names and values of PktXProtocolType but has no Guid, so the two are
    /// separate types and converting between them needs an explicit cast.
    /// </summary>
    public enum ProtocolType
    {
        PktXProtocolTypeNone,
        PktXProtocolTypeEthernet,
        PktXProtocolTypeIP,
        PktXProtocolTypeUDP,
        PktXProtocolTypeTCP
    }

    /// <summary>
    /// Callers reach OnPacket and OnStatistics by dispatch id, so the DispId values, not the method
    /// order, must match the event source.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("F4DC1A2E-FDF1-4804-9FCE-9D3F98511F1C")]
    public interface _IPktXPacketXCtrlEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void OnPacket([In][MarshalAs(UnmanagedType.Interface)] Packet pPacket);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        void OnStatistics([In][MarshalAs(UnmanagedType.Interface)] Statistics pStats);
    }

    /// <summary>
    /// The two Ctrl delegates go with PacketXCtrlClass's events, and the other two go with
    /// PacketXClass's events.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IPktXPacketXCtrlEvents_OnPacketEventHandler([In][MarshalAs(UnmanagedType.Interface)] Packet pPacket);

    [ComVisible(false)]
    public delegate void _IPktXPacketXCtrlEvents_OnStatisticsEventHandler([In][MarshalAs(UnmanagedType.Interface)] Statistics pStats);

    [ComVisible(false)]
    public delegate void _IPktXPacketXEvents_OnPacketEventHandler([In][MarshalAs(UnmanagedType.Interface)] Packet pPacket);

    [ComVisible(false)]
    public delegate void _IPktXPacketXEvents_OnStatisticsEventHandler([In][MarshalAs(UnmanagedType.Interface)] Statistics pStats);

    /// <summary>
    /// Has the same callbacks and dispatch ids as _IPktXPacketXCtrlEvents but a separate Guid, so a
    /// sink for one interface does not serve as a sink for the other.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("1748EF0E-729E-4F90-B99E-D761C88E1CAE")]
    public interface _IPktXPacketXEvents
    {
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnPacket([In][MarshalAs(UnmanagedType.Interface)] Packet pPacket);
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnStatistics([In][MarshalAs(UnmanagedType.Interface)] Statistics pStats);
    }
}
