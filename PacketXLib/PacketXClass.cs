/*
 * PacketXClass is a creatable, licensed COM class: the runtime provides the body of every member.
 * Start, Stop and Reset use dispatch ids 3 to 5, and OnPacket and OnStatistics are raised through
 * _IPktXPacketXEvents.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PacketXLib
{
    [ComImport]
    [ComSourceInterfaces("PacketXLib._IPktXPacketXEvents\0\0")]
    [Guid("E34CAC99-7D61-4DB3-97BC-0BB6B9D84BC1")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FLicensed)]
    public class PacketXClass : IPktXPacketX, PacketX, _IPktXPacketXEvents_Event, IPktXPacketXThread
    {
        // Methods
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Start();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern void Stop();
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Reset();
        /// <summary>
        /// Unlike Start, Stop and Reset, these two callbacks carry no DispId attribute.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void OnThreadPacket();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void OnThreadStatistics();
        // Events
        public virtual extern event _IPktXPacketXEvents_OnPacketEventHandler OnPacket;
        public virtual extern event _IPktXPacketXEvents_OnStatisticsEventHandler OnStatistics;
    }
}
