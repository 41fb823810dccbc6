using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PacketXLib
{
    /// <summary>
    /// PacketXCtrlClass is the creatable, licensed counterpart of PacketXClass. Adapter and
    /// Adapters use dispatch ids 1 and 2, and Start, Stop and Reset follow at 3 to 5. OnPacket and
    /// OnStatistics are raised through _IPktXPacketXCtrlEvents. Every member body is supplied by
    /// the runtime through COM.
    /// </summary>
    [ComImport]
    [ComSourceInterfaces("PacketXLib._IPktXPacketXCtrlEvents\0\0")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FLicensed)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("0276C5E0-FDDD-470D-957C-5A3E2438D7F5")]
    public class PacketXCtrlClass : IPktXPacketXCtrl, PacketXCtrl, _IPktXPacketXCtrlEvents_Event
    {
        // Methods
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern void Start();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern void Stop();
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Reset();
        // Properties
        [DispId(1)]
        public virtual extern Adapter Adapter { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }
        [DispId(2)]
        public virtual extern AdapterCollection Adapters { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }
        // Events
        public virtual extern event _IPktXPacketXCtrlEvents_OnPacketEventHandler OnPacket;
        public virtual extern event _IPktXPacketXCtrlEvents_OnStatisticsEventHandler OnStatistics;
    }
}
