/*
 * Lets managed code create and call a COM component through imported interfaces and classes, and
 * receive the OnPacket and OnStatistics events it raises. Each call on an interface or class
 * reaches the COM object by vtable slot or DispId, and so the declarations must match the
 * component exactly. Events travel the other way. A subscription on a PacketX or PacketXCtrl
 * reference goes to an event provider, which advises one sink helper per handler on the
 * component's connection point. The component then calls that helper, and the helper invokes the
 * stored delegate. Each provider shares one connection point and one sink list across both of its
 * events.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
namespace PacketXLib
{
/// <summary>
/// Because the interface is dual, member order fixes the vtable slots and the DispIds must match
/// the component, so members must not be reordered or renumbered.
/// </summary>
[ComImportAttribute()]
[GuidAttribute("213E5C00-A18B-4748-8F47-AD5F76FB62E6")]
[TypeLibTypeAttribute(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
public interface IPktXPacketX
{
    /// <summary>
    /// Start, Stop and Reset here carry the same DispIds, 3 to 5, as the members of the same names
    /// on IPktXPacketXCtrl.
    /// </summary>
    [DispId(3)]
    void Start();
    [DispId(4)]
    void Stop();
    [DispId(5)]
    void Reset();
}
[ComImportAttribute()]
[GuidAttribute("4C3D93E8-938D-47C6-85B1-CEFE0E9A700F")]
[TypeLibTypeAttribute(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
public interface IPktXAdapter
{
    /// <summary>
    /// MarshalAs Struct passes each object argument as a COM VARIANT. The second argument is marked
    /// Optional, so a caller can leave it out and the marshaler sends a missing-argument VARIANT in
    /// its place.
    /// </summary>
    [DispId(18)]
    void SendPacket([In, MarshalAs(UnmanagedType.Struct)] object Buffer, [Optional, In, MarshalAs(UnmanagedType.Struct)] object lNumWrites);
}
[ComImportAttribute()]
[GuidAttribute("39AA95DB-A98E-45F3-89A2-4E2FC8609637")]
[TypeLibTypeAttribute(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
public interface IPktXPacketSink
{
    /// <summary>
    /// Advise takes the argument as a raw IUnknown pointer rather than a typed interface, so any
    /// COM object can be passed.
    /// </summary>
    [DispId(1)]
    void Advise([In, MarshalAs(UnmanagedType.IUnknown)] object pUnkCP);
    [DispId(2)]
    void Unadvise([MarshalAs(UnmanagedType.IUnknown)] object pUnkCP);
    [DispId(3)]
    void CallBackOnPacket([In] uint Handler, [In] uint Param);
    [DispId(4)]
    void CallBackOnStatistics([In] uint Handler, [In] uint Param);
}
[ComImportAttribute()]
[GuidAttribute("0E98CE90-801E-11D5-8B35-5179E3727FD7")]
[TypeLibTypeAttribute(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
public interface IPktXPacketXThread
{
    [DispId(1)]
    void OnThreadPacket();
    [DispId(2)]
    void OnThreadStatistics();
}
[ComImportAttribute()]
[GuidAttribute("5A171640-E335-4B13-9945-06146D00E431")]
[TypeLibTypeAttribute(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
public interface IPktXPacketXCtrl
{
    /// <summary>
    /// Both properties marshal as COM interface pointers in both directions. The managed types are
    /// the CoClass interfaces, so a returned object can be used directly with Adapter's or
    /// AdapterCollection's members.
    /// </summary>
    [DispId(1)]
    Adapter Adapter { [return: MarshalAs(UnmanagedType.Interface)] get; [param: In, MarshalAs(UnmanagedType.Interface)] set; }
    [DispId(2)]
    AdapterCollection Adapters { [return: MarshalAs(UnmanagedType.Interface)] get; [param: In, MarshalAs(UnmanagedType.Interface)] set; }
    [DispId(3)]
    void Start();
    [DispId(4)]
    void Stop();
    [DispId(5)]
    void Reset();
}
/// <summary>
/// PacketX shares the GUID of IPktXPacketX, so a cast asks the object for that dual interface.
/// Because of CoClassAttribute, C# compiles "new PacketX()" into creation of PacketXClass. Because
/// PacketX inherits _IPktXPacketXEvents_Event, "+=" on a PacketX reference reaches the event
/// provider.
/// </summary>
[ComImportAttribute()]
[GuidAttribute("213E5C00-A18B-4748-8F47-AD5F76FB62E6")]
[CoClassAttribute(typeof(PacketXClass))]
public interface PacketX : IPktXPacketX, _IPktXPacketXEvents_Event
{
}
/// <summary>
/// This follows the same pattern as PacketX: PacketXCtrl shares IPktXPacketXCtrl's GUID, "new
/// PacketXCtrl()" creates PacketXCtrlClass, and the control's events come through
/// _IPktXPacketXCtrlEvents_Event.
/// </summary>
[ComImportAttribute()]
[GuidAttribute("5A171640-E335-4B13-9945-06146D00E431")]
[CoClassAttribute(typeof(PacketXCtrlClass))]
public interface PacketXCtrl : IPktXPacketXCtrl, _IPktXPacketXCtrlEvents_Event
{
}
[ComImportAttribute()]
[GuidAttribute("4C3D93E8-938D-47C6-85B1-CEFE0E9A700F")]
[CoClassAttribute(typeof(AdapterClass))]
public interface Adapter : IPktXAdapter
{
}
/// <summary>
/// AdapterCollection, PacketCollection, StatisticsCollection and PacketSink each reuse the GUID of
/// the interface they extend, and they exist so that "new" on the interface creates the named
/// class.
/// </summary>
[ComImportAttribute()]
[GuidAttribute("DE82F40F-8E6C-4AD7-8BF6-964C897651F2")]
[CoClassAttribute(typeof(AdapterCollectionClass))]
public interface AdapterCollection : IPktXAdapterCollection
{
}
[ComImportAttribute()]
[GuidAttribute("18BB6D37-D35B-4EEF-B351-74245E6FA6E4")]
[CoClassAttribute(typeof(PacketCollectionClass))]
public interface PacketCollection : IPktXPacketCollection
{
}
[ComImportAttribute()]
[GuidAttribute("A72903B0-6353-4896-B48B-41A1F76DC288")]
[CoClassAttribute(typeof(StatisticsCollectionClass))]
public interface StatisticsCollection : IPktXStatisticsCollection
{
}
[ComImportAttribute()]
[GuidAttribute("39AA95DB-A98E-45F3-89A2-4E2FC8609637")]
[CoClassAttribute(typeof(PacketSinkClass))]
public interface PacketSink : IPktXPacketSink
{
}
/// <summary>
/// The component hands packets and statistics to the events and collections through these
/// interfaces; no member of theirs is called from managed code.
/// </summary>
[ComImportAttribute()]
[GuidAttribute("6A89524E-DAC2-4C77-B21D-05761BC4B2D8")]
[TypeLibTypeAttribute(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
public interface Packet
{
}
[ComImportAttribute()]
[GuidAttribute("0201A8CB-DE18-4F01-96E9-18FBF3B36095")]
[TypeLibTypeAttribute(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
public interface Statistics
{
}
/// <summary>
/// No class interface is generated, so calls go through the implemented interfaces.
/// </summary>
[ComImportAttribute()]
[GuidAttribute("6FDE3DA2-B8BD-4883-BDA8-BAD1D2C6536A")]
[TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
[ClassInterfaceAttribute(ClassInterfaceType.None)]
public class AdapterCollectionClass : IPktXAdapterCollection, AdapterCollection, IEnumerable
{
    /// <summary>
    /// An extern virtual member of a ComImport class has no managed body. The runtime forwards each
    /// call to the COM object's member with the matching DispId.
    /// </summary>
    [DispId(2)]
    public virtual extern void Add([In, MarshalAs(UnmanagedType.Interface)] Adapter pAdapter);
    [DispId(3)]
    public virtual extern void Remove([In] int Index);
    [DispId(4)]
    public virtual extern void RemoveAll();
    /// <summary>
    /// DispId -4 is the standard COM identifier for a new enumerator. The custom marshaler wraps
    /// the IEnumVARIANT that is returned as an IEnumerator, so foreach works over the collection.
    /// </summary>
    [DispId(-4)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    public virtual extern IEnumerator GetEnumerator();
}
/// <summary>
/// Because this interface derives from IEnumerable, foreach on an IPktXPacketCollection reference
/// calls the DispId -4 member below.
/// </summary>
[ComImportAttribute()]
[GuidAttribute("18BB6D37-D35B-4EEF-B351-74245E6FA6E4")]
[TypeLibTypeAttribute(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
public interface IPktXPacketCollection : IEnumerable
{
    [DispId(2)]
    void Add([In, MarshalAs(UnmanagedType.Interface)] Packet pPacket);
    [DispId(3)]
    void Remove([In] int Index);
    [DispId(4)]
    void RemoveAll();
    [DispId(-4)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    IEnumerator GetEnumerator();
}
[ComImportAttribute()]
[GuidAttribute("A72903B0-6353-4896-B48B-41A1F76DC288")]
[TypeLibTypeAttribute(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
public interface IPktXStatisticsCollection : IEnumerable
{
    [DispId(2)]
    void Add([In, MarshalAs(UnmanagedType.Interface)] Statistics pStats);
    [DispId(3)]
    void Remove([In] int Index);
    [DispId(4)]
    void RemoveAll();
    [DispId(-4)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    IEnumerator GetEnumerator();
}
/// <summary>
/// Because of FCanCreate, "new AdapterClass()" creates the COM object from this class GUID, which
/// differs from the GUID of the Adapter interface.
/// </summary>
[ComImportAttribute()]
[GuidAttribute("81B63750-F991-4236-BD99-89DB7CFAB864")]
[TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
[ClassInterfaceAttribute(ClassInterfaceType.None)]
public class AdapterClass : IPktXAdapter, Adapter
{
    /// <summary>
    /// This member must keep the same DispId and signature as IPktXAdapter.SendPacket, because a
    /// call through either one reaches the same COM member.
    /// </summary>
    [DispId(18)]
    public virtual extern void SendPacket([In, MarshalAs(UnmanagedType.Struct)] object Buffer, [Optional, In, MarshalAs(UnmanagedType.Struct)] object lNumWrites);
}
[ComImportAttribute()]
[GuidAttribute("14CAA2A7-202C-437C-AD96-EEB541230826")]
[TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
[ClassInterfaceAttribute(ClassInterfaceType.None)]
public class PacketCollectionClass : IPktXPacketCollection, PacketCollection, IEnumerable
{
    /// <summary>
    /// The members here mirror IPktXPacketCollection one for one with the same DispIds, and the two
    /// lists must stay in step.
    /// </summary>
    [DispId(2)]
    public virtual extern void Add([In, MarshalAs(UnmanagedType.Interface)] Packet pPacket);
    [DispId(3)]
    public virtual extern void Remove([In] int Index);
    [DispId(4)]
    public virtual extern void RemoveAll();
    [DispId(-4)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    public virtual extern IEnumerator GetEnumerator();
}
[ComImportAttribute()]
[GuidAttribute("D28787CF-B448-4F71-86ED-6395AAD45E32")]
[TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
[ClassInterfaceAttribute(ClassInterfaceType.None)]
public class PacketSinkClass : IPktXPacketSink, PacketSink
{
    /// <summary>
    /// The four members of PacketSinkClass are bound to the same DispIds 1 to 4 as IPktXPacketSink.
    /// </summary>
    [DispId(1)]
    public virtual extern void Advise([In, MarshalAs(UnmanagedType.IUnknown)] object pUnkCP);
    [DispId(2)]
    public virtual extern void Unadvise([MarshalAs(UnmanagedType.IUnknown)] object pUnkCP);
    [DispId(3)]
    public virtual extern void CallBackOnPacket([In] uint Handler, [In] uint Param);
    [DispId(4)]
    public virtual extern void CallBackOnStatistics([In] uint Handler, [In] uint Param);
}
[ComImportAttribute()]
[GuidAttribute("DE82F40F-8E6C-4AD7-8BF6-964C897651F2")]
[TypeLibTypeAttribute(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
public interface IPktXAdapterCollection : IEnumerable
{
    /// <summary>
    /// AdapterCollectionClass above implements these members with the same DispIds, so a change
    /// here must be made there too.
    /// </summary>
    [DispId(2)]
    void Add([In, MarshalAs(UnmanagedType.Interface)] Adapter pAdapter);
    [DispId(3)]
    void Remove([In] int Index);
    [DispId(4)]
    void RemoveAll();
    [DispId(-4)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    IEnumerator GetEnumerator();
}
public enum LinkType
{
    /// <summary>
    /// The values run from 0 to 10 without gaps. PktXLinkTypeNone, at 0, is also the value of
    /// default(LinkType).
    /// </summary>
    PktXLinkTypeNone = 0,
    PktXLinkType802_3 = 1,
    PktXLinkType802_5 = 2,
    PktXLinkTypeFddi = 3,
    PktXLinkTypeWan = 4,
    PktXLinkTypeLocalTalk = 5,
    PktXLinkTypeDix = 6,
    PktXLinkTypeArcnetRaw = 7,
    PktXLinkTypeArcnet878_2 = 8,
    PktXLinkTypeAtm = 9,
    PktXLinkTypeWirelessWan = 10,
}
public enum Mode
{
    /// <summary>
    /// Numbering starts at 1, so default(Mode), which is 0, is not a named member.
    /// </summary>
    PktXModeCapture = 1,
    PktXModeStatistics = 2,
}
public enum PacketType
{
    /// <summary>
    /// Each value is a single distinct bit, so an OR of several can be split back into its members.
    /// For example, Directed | Broadcast is 1 | 8 = 9, and 9 &amp; 8 is not zero.
    /// </summary>
    PktXPacketTypeDirected = 1,
    PktXPacketTypeMulticast = 2,
    PktXPacketTypeAllMulticast = 4,
    PktXPacketTypeBroadcast = 8,
    PktXPacketTypeSourceRouting = 16,
    PktXPacketTypePromiscuous = 32,
    PktXPacketTypeSmt = 64,
    PktXPacketTypeAllLocal = 128,
    /// <summary>
    /// The last four are listed from highest to lowest, 32768 down to 4096. Order in the
    /// declaration has no effect on the values.
    /// </summary>
    PktXPacketTypeMacFrame = 32768,
    PktXPacketTypeFunctional = 16384,
    PktXPacketTypeAllFunctional = 8192,
    PktXPacketTypeGroup = 4096,
}
/// <summary>
/// A provider advises one instance of this class per subscribed handler on the connection point,
/// and the component calls its OnPacket and OnStatistics methods. Only one of the two delegate
/// fields is set on each instance, so the method whose field is null does nothing.
/// </summary>
[ClassInterfaceAttribute(ClassInterfaceType.None)]
public sealed class _IPktXPacketXEvents_SinkHelper : _IPktXPacketXEvents
{
    public _IPktXPacketXEvents_OnStatisticsEventHandler m_OnStatisticsDelegate = null;
    public _IPktXPacketXEvents_OnPacketEventHandler m_OnPacketDelegate = null;
    public void OnStatistics (Statistics statistics)
    {
        // The field is public and could be cleared between the null test and the call. Copying it
        // into a local first means the test and the call use the same value.
        _IPktXPacketXEvents_OnStatisticsEventHandler handler = m_OnStatisticsDelegate;
        if (handler != null)
        {
            handler(statistics);
        }
    }
    /// <summary>
    /// A helper created for a statistics handler also receives OnPacket calls, and its null
    /// m_OnPacketDelegate makes them no-ops.
    /// </summary>
    public void OnPacket (Packet packet)
    {
        _IPktXPacketXEvents_OnPacketEventHandler handler = m_OnPacketDelegate;
        if (handler != null)
        {
            handler(packet);
        }
    }
    /// <summary>
    /// The constructor is internal, so only the providers in this assembly create helpers.
    /// </summary>
    internal _IPktXPacketXEvents_SinkHelper ()
    {
    }
    /// <summary>
    /// Advise fills this value, and remove_ and Dispose pass it to Unadvise to detach this exact
    /// helper.
    /// </summary>
    public int m_dwCookie = 0;
}

/// <summary>
/// The runtime reads ComEventInterface when a caller first subscribes to these events on the COM
/// object, and creates the provider with that object as its connection point container.
/// </summary>
[ComEventInterfaceAttribute(typeof(_IPktXPacketXEvents), typeof(_IPktXPacketXEvents_EventProvider))]
[ComVisibleAttribute(false)]
public interface _IPktXPacketXEvents_Event
{
    /// <summary>
    /// ComVisible(false) keeps this interface hidden from COM. It exists only so that managed "+="
    /// and "-=" reach the provider named in the attribute.
    /// </summary>
    event _IPktXPacketXEvents_OnPacketEventHandler OnPacket;
    event _IPktXPacketXEvents_OnStatisticsEventHandler OnStatistics;
}

/// <summary>
/// One provider serves both events for a single COM object. Its sink helpers share one list and one
/// connection point, and all of its methods lock on the provider itself.
/// </summary>
internal sealed class _IPktXPacketXEvents_EventProvider : _IPktXPacketXEvents_Event, System.IDisposable
{
    /// <summary>
    /// This field is set once, in the constructor, and is the only route to the component's
    /// connection points.
    /// </summary>
    private System.Runtime.InteropServices.UCOMIConnectionPointContainer m_ConnectionPointContainer;
    /// <summary>
    /// This list is non-null exactly while m_ConnectionPoint is non-null, because Init sets both
    /// and every release path nulls both together.
    /// </summary>
    private System.Collections.ArrayList m_aEventSinkHelpers;
    private System.Runtime.InteropServices.UCOMIConnectionPoint m_ConnectionPoint;
    private void Init ()
    {
        // FindConnectionPoint looks up the component's connection point for the event interface
        // identified by its GUID.
        System.Guid eventsGuid = typeof(_IPktXPacketXEvents).GUID;
        // Each provider holds one connection point. It is created lazily by the first add_ call
        // and released when the last sink is removed or the provider is disposed.
        this.m_ConnectionPointContainer.FindConnectionPoint(ref eventsGuid, out m_ConnectionPoint);
        // The list is created together with the connection point, so add_ can append to it right
        // after Init.
        m_aEventSinkHelpers = new System.Collections.ArrayList();
    }
    /// <summary>
    /// If no sink is advised yet, Init runs first. Each call then advises a new helper, so
    /// subscribing the same delegate twice gives two helpers with two cookies.
    /// </summary>
    public void add_OnStatistics (_IPktXPacketXEvents_OnStatisticsEventHandler value)
    {
        lock (this)
        {
            if (m_ConnectionPoint == null)
            {
                Init();
            }
            _IPktXPacketXEvents_SinkHelper sinkHelper = new _IPktXPacketXEvents_SinkHelper();
            // Advise runs before the delegate is stored, and a call that arrives in between finds
            // the field null and is dropped. If Advise throws, the helper never reaches the list.
            m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
            sinkHelper.m_OnStatisticsDelegate = value;
            m_aEventSinkHelpers.Add(sinkHelper);
        }
    }
    /// <summary>
    /// Only the first helper whose statistics delegate equals value is removed. An unknown
    /// delegate, or a provider with no list, leaves everything as it was.
    /// </summary>
    public void remove_OnStatistics (_IPktXPacketXEvents_OnStatisticsEventHandler value)
    {
        lock (this)
        {
            // Count is taken before the loop and is not lowered after RemoveAt, because the method
            // returns right after the only removal.
            System.Int32 count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
            System.Int32 index = 0;
            if (0 < count)
            {
                do
                {
                    _IPktXPacketXEvents_SinkHelper sinkHelper = ((_IPktXPacketXEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                    // Helpers created for packet handlers have a null statistics delegate, and
                    // this test skips them.
                    if (sinkHelper.m_OnStatisticsDelegate != null && sinkHelper.m_OnStatisticsDelegate.Equals(value))
                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                        // Count still holds the size from before the removal, so count <= 1 means
                        // the list is now empty. For example, with one packet helper and one
                        // statistics helper, count is 2, and removing the statistics handler keeps
                        // the connection point for the packet helper.
                        if (count <= 1)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            // With these fields null, the next add_ runs Init again and finds a
                            // new connection point.
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        return;
                    }
                    index = index + 1;
                }
                while (index < count);
            }
        }
    }
    /// <summary>
    /// This works like add_OnStatistics, but the new helper's packet delegate is the one that gets
    /// set.
    /// </summary>
    public void add_OnPacket (_IPktXPacketXEvents_OnPacketEventHandler value)
    {
        lock (this)
        {
            if (m_ConnectionPoint == null)
            {
                Init();
            }
            _IPktXPacketXEvents_SinkHelper sinkHelper = new _IPktXPacketXEvents_SinkHelper();
            m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
            sinkHelper.m_OnPacketDelegate = value;
            m_aEventSinkHelpers.Add(sinkHelper);
        }
    }
    /// <summary>
    /// This mirrors remove_OnStatistics, matching on the packet delegate. Removing the last packet
    /// handler keeps the connection point while statistics helpers remain.
    /// </summary>
    public void remove_OnPacket (_IPktXPacketXEvents_OnPacketEventHandler value)
    {
        lock (this)
        {
            System.Int32 count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
            System.Int32 index = 0;
            if (0 < count)
            {
                do
                {
                    _IPktXPacketXEvents_SinkHelper sinkHelper = ((_IPktXPacketXEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                    if (sinkHelper.m_OnPacketDelegate != null && sinkHelper.m_OnPacketDelegate.Equals(value))
                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        // The helper leaves the list before Unadvise. If Unadvise throws, the
                        // helper is already gone from the list but its cookie stays advised.
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                        if (count <= 1)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        return;
                    }
                    index = index + 1;
                }
                while (index < count);
            }
        }
    }
    /// <summary>
    /// The cast queries the COM object for its connection point container. An object without one
    /// fails here, before any subscription.
    /// </summary>
    public _IPktXPacketXEvents_EventProvider (System.Object container)
    {
        m_ConnectionPointContainer = ((System.Runtime.InteropServices.UCOMIConnectionPointContainer)(container));
    }
    public void Dispose ()
    {
        // Dispose unadvises the sinks still subscribed and releases the connection point, as
        // removing the last handler does.
        lock (this)
        {
            if (m_ConnectionPoint != null)
            {
                // Every helper still in the list is unadvised, whether it was created for packets
                // or for statistics.
                foreach (_IPktXPacketXEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                {
                    m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                }
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
            }
        }
        System.GC.SuppressFinalize(this);
    }
    /// <summary>
    /// These explicit implementations route "+=" and "-=" made through the event interface to the
    /// add_ and remove_ methods, which hold the locking and bookkeeping.
    /// </summary>
    event _IPktXPacketXEvents_OnPacketEventHandler _IPktXPacketXEvents_Event.OnPacket
    {
        add { add_OnPacket(value); }
        remove { remove_OnPacket(value); }
    }
    event _IPktXPacketXEvents_OnStatisticsEventHandler _IPktXPacketXEvents_Event.OnStatistics
    {
        add { add_OnStatistics(value); }
        remove { remove_OnStatistics(value); }
    }
}

/// <summary>
/// This class matches _IPktXPacketXEvents_SinkHelper but implements the control's event interface.
/// Each instance has one delegate set and one cookie from Advise.
/// </summary>
[ClassInterfaceAttribute(ClassInterfaceType.None)]
public sealed class _IPktXPacketXCtrlEvents_SinkHelper : _IPktXPacketXCtrlEvents
{
    public _IPktXPacketXCtrlEvents_OnStatisticsEventHandler m_OnStatisticsDelegate = null;
    public _IPktXPacketXCtrlEvents_OnPacketEventHandler m_OnPacketDelegate = null;
    public void OnStatistics (Statistics statistics)
    {
        // As in the other helper, the local copy keeps the null test and the call on the same
        // delegate.
        _IPktXPacketXCtrlEvents_OnStatisticsEventHandler handler = m_OnStatisticsDelegate;
        if (handler != null)
        {
            handler(statistics);
        }
    }
    public void OnPacket (Packet packet)
    {
        _IPktXPacketXCtrlEvents_OnPacketEventHandler handler = m_OnPacketDelegate;
        if (handler != null)
        {
            handler(packet);
        }
    }
    internal _IPktXPacketXCtrlEvents_SinkHelper ()
    {
    }
    /// <summary>
    /// Advise fills this cookie, and remove_ or Dispose later pass it to Unadvise for this helper.
    /// </summary>
    public int m_dwCookie = 0;
}

/// <summary>
/// A subscription on a PacketXCtrl reference reaches _IPktXPacketXCtrlEvents_EventProvider through
/// this attribute.
/// </summary>
[ComEventInterfaceAttribute(typeof(_IPktXPacketXCtrlEvents), typeof(_IPktXPacketXCtrlEvents_EventProvider))]
[ComVisibleAttribute(false)]
public interface _IPktXPacketXCtrlEvents_Event
{
    event _IPktXPacketXCtrlEvents_OnPacketEventHandler OnPacket;
    event _IPktXPacketXCtrlEvents_OnStatisticsEventHandler OnStatistics;
}

/// <summary>
/// This provider has the same structure and invariants as _IPktXPacketXEvents_EventProvider: one
/// lock, one connection point, and one list shared by both events.
/// </summary>
internal sealed class _IPktXPacketXCtrlEvents_EventProvider : _IPktXPacketXCtrlEvents_Event, System.IDisposable
{
    private System.Runtime.InteropServices.UCOMIConnectionPointContainer m_ConnectionPointContainer;
    private System.Collections.ArrayList m_aEventSinkHelpers;
    private System.Runtime.InteropServices.UCOMIConnectionPoint m_ConnectionPoint;
    private void Init ()
    {
        // This is the same lazy connection-point lookup as above, but for the control's event
        // interface.
        System.Guid eventsGuid = typeof(_IPktXPacketXCtrlEvents).GUID;
        this.m_ConnectionPointContainer.FindConnectionPoint(ref eventsGuid, out m_ConnectionPoint);
        m_aEventSinkHelpers = new System.Collections.ArrayList();
    }
    /// <summary>
    /// A connection point is looked up on the first subscription, and one helper is advised per
    /// call.
    /// </summary>
    public void add_OnStatistics (_IPktXPacketXCtrlEvents_OnStatisticsEventHandler value)
    {
        lock (this)
        {
            if (m_ConnectionPoint == null)
            {
                Init();
            }
            _IPktXPacketXCtrlEvents_SinkHelper sinkHelper = new _IPktXPacketXCtrlEvents_SinkHelper();
            m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
            sinkHelper.m_OnStatisticsDelegate = value;
            m_aEventSinkHelpers.Add(sinkHelper);
        }
    }
    /// <summary>
    /// The first statistics helper equal to value is removed. The count taken before RemoveAt
    /// decides whether the list has just become empty.
    /// </summary>
    public void remove_OnStatistics (_IPktXPacketXCtrlEvents_OnStatisticsEventHandler value)
    {
        lock (this)
        {
            System.Int32 count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
            System.Int32 index = 0;
            if (0 < count)
            {
                do
                {
                    _IPktXPacketXCtrlEvents_SinkHelper sinkHelper = ((_IPktXPacketXCtrlEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                    if (sinkHelper.m_OnStatisticsDelegate != null && sinkHelper.m_OnStatisticsDelegate.Equals(value))
                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                        if (count <= 1)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        return;
                    }
                    index = index + 1;
                }
                while (index < count);
            }
        }
    }
    /// <summary>
    /// The order is the same as for statistics: advise, then store the delegate, then add the
    /// helper to the list. Events that arrive before the delegate is stored are ignored by the null
    /// check.
    /// </summary>
    public void add_OnPacket (_IPktXPacketXCtrlEvents_OnPacketEventHandler value)
    {
        lock (this)
        {
            if (m_ConnectionPoint == null)
            {
                Init();
            }
            _IPktXPacketXCtrlEvents_SinkHelper sinkHelper = new _IPktXPacketXCtrlEvents_SinkHelper();
            m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
            sinkHelper.m_OnPacketDelegate = value;
            m_aEventSinkHelpers.Add(sinkHelper);
        }
    }
    /// <summary>
    /// Helpers that hold only a statistics delegate are skipped. An empty or null list makes the
    /// call a no-op.
    /// </summary>
    public void remove_OnPacket (_IPktXPacketXCtrlEvents_OnPacketEventHandler value)
    {
        lock (this)
        {
            System.Int32 count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
            System.Int32 index = 0;
            if (0 < count)
            {
                do
                {
                    _IPktXPacketXCtrlEvents_SinkHelper sinkHelper = ((_IPktXPacketXCtrlEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                    if (sinkHelper.m_OnPacketDelegate != null && sinkHelper.m_OnPacketDelegate.Equals(value))
                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                        // A value of one here means the helper just removed was the last of either
                        // kind, so the connection point is released.
                        if (count <= 1)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        return;
                    }
                    index = index + 1;
                }
                while (index < count);
            }
        }
    }
    /// <summary>
    /// The container passed in is kept for the lazy FindConnectionPoint call in Init.
    /// </summary>
    public _IPktXPacketXCtrlEvents_EventProvider (System.Object container)
    {
        m_ConnectionPointContainer = ((System.Runtime.InteropServices.UCOMIConnectionPointContainer)(container));
    }
    public void Dispose ()
    {
        // Dispose unadvises the sinks still subscribed and releases the connection point, as
        // removing the last handler does.
        lock (this)
        {
            if (m_ConnectionPoint != null)
            {
                // Every remaining helper is unadvised before the connection point is released. A
                // later add_ would run Init again.
                foreach (_IPktXPacketXCtrlEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                {
                    m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                }
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
            }
        }
        System.GC.SuppressFinalize(this);
    }
    /// <summary>
    /// Subscriptions made through _IPktXPacketXCtrlEvents_Event reach the locked add_ and remove_
    /// methods above.
    /// </summary>
    event _IPktXPacketXCtrlEvents_OnPacketEventHandler _IPktXPacketXCtrlEvents_Event.OnPacket
    {
        add { add_OnPacket(value); }
        remove { remove_OnPacket(value); }
    }
    event _IPktXPacketXCtrlEvents_OnStatisticsEventHandler _IPktXPacketXCtrlEvents_Event.OnStatistics
    {
        add { add_OnStatistics(value); }
        remove { remove_OnStatistics(value); }
    }
}
}
