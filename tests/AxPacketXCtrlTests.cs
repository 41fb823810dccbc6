/*
 * Checks the control wrapper in two ways. An event multicaster built over a control must pass each
 * packet or statistics object to the handlers currently attached to that control's events, with
 * the control as sender. A control that has never been attached must throw
 * InvalidActiveXStateException from its methods and properties.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AxPacketXLib;
using PacketXLib;
using Xunit;

namespace PacketXLib.Tests
{
    public class AxPacketXCtrlTests
    {
        [Fact]
        public void MulticasterRaisesTheControlsEventsToItsHandlers()
        {
            var control = new AxPacketXCtrl();
            var first = new List<Packet>();
            var second = new List<Packet>();
            var stats = new List<Statistics>();
            // Kept in a variable so this same delegate can be removed later, while the other
            // handlers stay attached.
            AxPacketXLib._IPktXPacketXCtrlEvents_OnPacketEventHandler firstHandler = (sender, e) => { Assert.Same(control, sender); first.Add(e.pPacket); };
            control.OnPacket += firstHandler;
            control.OnPacket += (sender, e) => { Assert.Same(control, sender); second.Add(e.pPacket); };
            control.OnStatistics += (sender, e) => { Assert.Same(control, sender); stats.Add(e.pStats); };
            var multicaster = new AxPacketXCtrlEventMulticaster(control);
            Packet one = new FakePacket(), two = new FakePacket(), three = new FakePacket();
            Statistics statistics = new FakeStatistics();

            multicaster.OnPacket(one);
            multicaster.OnPacket(two);
            multicaster.OnStatistics(statistics);
            // Both packet handlers see the packets in the order they were raised.
            Assert.Equal(new[] { one, two }, first);
            Assert.Equal(new[] { one, two }, second);
            Assert.Equal(new[] { statistics }, stats);

            control.OnPacket -= firstHandler;
            // The multicaster was built before the removal, yet the detached handler misses this
            // packet, so it reaches the control's current handler list.
            multicaster.OnPacket(three);
            Assert.Equal(new[] { one, two }, first);
            Assert.Equal(new[] { one, two, three }, second);

            // Has no assertion, so it passes only if raising OnPacket on a control with no
            // handlers does not throw.
            new AxPacketXCtrlEventMulticaster(new AxPacketXCtrl()).OnPacket(one);
        }

        [Fact]
        public void ControlRefusesEveryCallBeforeItIsAttached()
        {
            var control = new AxPacketXCtrl();
            Assert.Throws<AxHost.InvalidActiveXStateException>(() => control.Start());
            Assert.Throws<AxHost.InvalidActiveXStateException>(() => control.Stop());
            Assert.Throws<AxHost.InvalidActiveXStateException>(() => control.Reset());
            Assert.Throws<AxHost.InvalidActiveXStateException>(() => control.Adapter);
            // Even a null passed to a setter fails with the state exception rather than an
            // argument error.
            Assert.Throws<AxHost.InvalidActiveXStateException>(() => control.Adapter = null);
            Assert.Throws<AxHost.InvalidActiveXStateException>(() => control.Adapters);
            Assert.Throws<AxHost.InvalidActiveXStateException>(() => control.Adapters = null);
        }
    }
}
