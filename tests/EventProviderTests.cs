/*
 * Checks the COM event providers named by ComEventInterfaceAttribute on the two PacketX event
 * interfaces. Each provider is given a recording connection point container. Subscribing must
 * advise sinks on the connection point for the dispatch interface, and a sink must forward only
 * its own handler's event. Removing a handler must unadvise just that handler's cookie.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using PacketXLib;
using Xunit;

namespace PacketXLib.Tests
{
    /// <summary>
    /// Empty subclasses give distinct instances, so assertions can check by identity what reached a
    /// handler.
    /// </summary>
    public class FakePacket : Packet { }

    public class FakeStatistics : Statistics { }

    // Stands for the component's connection point: it records what the provider asks of it.
    class FakeConnectionPoint : UCOMIConnectionPoint
    {
        /// <summary>
        /// Maps each issued cookie to its sink, and Unadvise removes the entry.
        /// </summary>
        public readonly Dictionary<int, object> Sinks = new Dictionary<int, object>();
        public readonly List<int> Unadvised = new List<int>();
        /// <summary>
        /// Cookies rise by one from 100 for each Advise, so an earlier advise always holds the
        /// smaller cookie.
        /// </summary>
        int nextCookie = 100;

        public void Advise(object pUnkSink, out int pdwCookie)
        {
            pdwCookie = nextCookie++;
            Sinks.Add(pdwCookie, pUnkSink);
        }

        public void Unadvise(int dwCookie)
        {
            Unadvised.Add(dwCookie);
            Sinks.Remove(dwCookie);
        }

        public void GetConnectionInterface(out Guid pIID) { throw new NotSupportedException(); }
        public void GetConnectionPointContainer(out UCOMIConnectionPointContainer ppCPC) { throw new NotSupportedException(); }
        public void EnumConnections(out UCOMIEnumConnections ppEnum) { throw new NotSupportedException(); }
    }

    class FakeConnectionPointContainer : UCOMIConnectionPointContainer
    {
        public readonly FakeConnectionPoint Point = new FakeConnectionPoint();
        /// <summary>
        /// Records each requested interface ID in order, and one shared point answers every
        /// request.
        /// </summary>
        public readonly List<Guid> AskedFor = new List<Guid>();

        public void FindConnectionPoint(ref Guid riid, out UCOMIConnectionPoint ppCP)
        {
            AskedFor.Add(riid);
            ppCP = Point;
        }

        public void EnumConnectionPoints(out UCOMIEnumConnectionPoints ppEnum) { throw new NotSupportedException(); }
    }

    public class EventProviderTests
    {
        /// <summary>
        /// Collects what the handlers received, and its lists' Add methods serve directly as event
        /// handlers.
        /// </summary>
        class Heard
        {
            public readonly List<Packet> Packets = new List<Packet>();
            public readonly List<Statistics> Stats = new List<Statistics>();
        }

        // subscribe first removes both handlers, which were never added, then adds one OnPacket and
        // one OnStatistics handler, in that order; fire calls one advised sink through the dispatch
        // interface.
        static void CheckProvider(Type eventInterface, Type dispatchInterface, Action<object, Heard> subscribe,
            Action<object, Heard> removePacketHandler, Action<object, Packet, Statistics> fire)
        {
            // The attribute names both the source dispatch interface, checked here, and the
            // provider type, which is built below with the container as its constructor argument.
            var attribute = (ComEventInterfaceAttribute)Attribute.GetCustomAttribute(eventInterface, typeof(ComEventInterfaceAttribute));
            Assert.Equal(dispatchInterface, attribute.SourceInterface);
            var container = new FakeConnectionPointContainer();
            object provider = Activator.CreateInstance(attribute.EventProvider, container);
            var heard = new Heard();

            subscribe(provider, heard);
            // Exactly one lookup is expected across all four subscription calls, so removing
            // absent handlers must not query the container.
            Assert.Equal(new[] { dispatchInterface.GUID }, container.AskedFor);
            // OnPacket was subscribed first, so its sink holds the smallest cookie, for example
            // 100 when 100 and 101 are issued.
            int packetCookie = container.Point.Sinks.Keys.Min();
            var packet = new FakePacket();
            var stats = new FakeStatistics();
            // Each sink receives both calls, looping over a copy of the values. A single arrival
            // per list shows that each sink forwards only its own event.
            foreach (object sink in container.Point.Sinks.Values.ToList())
                fire(sink, packet, stats);
            Assert.Equal(new Packet[] { packet }, heard.Packets);
            Assert.Equal(new Statistics[] { stats }, heard.Stats);

            removePacketHandler(provider, heard);
            // Only the packet cookie may be unadvised, and the earlier removals of absent handlers
            // must not have called Unadvise.
            Assert.Equal(new[] { packetCookie }, container.Point.Unadvised);
            var later = new FakeStatistics();
            foreach (object sink in container.Point.Sinks.Values.ToList())
                fire(sink, new FakePacket(), later);
            Assert.Equal(new Packet[] { packet }, heard.Packets);
            // Statistics still arrive after the packet sink is gone, so the two handlers had
            // separate sinks.
            Assert.Equal(new Statistics[] { stats, later }, heard.Stats);
        }

        [Fact]
        public void PacketXEventsReachOnlyTheirOwnHandlers()
        {
            // Runs the shared check for the PacketX object's event interface.
            CheckProvider(typeof(_IPktXPacketXEvents_Event), typeof(_IPktXPacketXEvents),
                (provider, heard) =>
                {
                    var events = (_IPktXPacketXEvents_Event)provider;
                    events.OnPacket -= heard.Packets.Add;
                    events.OnStatistics -= heard.Stats.Add;
                    events.OnPacket += heard.Packets.Add;
                    events.OnStatistics += heard.Stats.Add;
                },
                (provider, heard) => ((_IPktXPacketXEvents_Event)provider).OnPacket -= heard.Packets.Add,
                (sink, packet, stats) =>
                {
                    ((_IPktXPacketXEvents)sink).OnPacket(packet);
                    ((_IPktXPacketXEvents)sink).OnStatistics(stats);
                });
        }

        [Fact]
        public void PacketXCtrlEventsReachOnlyTheirOwnHandlers()
        {
            // Runs the same check for the control's event interface.
            CheckProvider(typeof(_IPktXPacketXCtrlEvents_Event), typeof(_IPktXPacketXCtrlEvents),
                (provider, heard) =>
                {
                    var events = (_IPktXPacketXCtrlEvents_Event)provider;
                    events.OnPacket -= heard.Packets.Add;
                    events.OnStatistics -= heard.Stats.Add;
                    events.OnPacket += heard.Packets.Add;
                    events.OnStatistics += heard.Stats.Add;
                },
                (provider, heard) => ((_IPktXPacketXCtrlEvents_Event)provider).OnPacket -= heard.Packets.Add,
                (sink, packet, stats) =>
                {
                    ((_IPktXPacketXCtrlEvents)sink).OnPacket(packet);
                    ((_IPktXPacketXCtrlEvents)sink).OnStatistics(stats);
                });
        }
    }
}
