using System;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using System.Runtime.InteropServices;
using AxHost = System.Windows.Forms.AxHost;

namespace AxPacketXLib {
  /// <summary>
  /// The base class exposing <see cref="AxPacketXLib.AxPacketXCtrl"/>.
  /// </summary>
  [DefaultEvent("OnPacket")]
  [AxHost.ClsidAttribute("{0276c5e0-fddd-470d-957c-5a3e2438d7f5}")]
  [DesignTimeVisible(true)]
  [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Generated code.")]
  [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", MessageId = "System.Reflection.MemberInfo.GetCustomAttributes(System.Boolean)", Justification = "Generated code.")]
  [SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", MessageId = "System.Windows.Forms.AxHost.ConnectionPointCookie.#ctor(System.Object,System.Object,System.Type)", Justification = "Generated code.")]
  [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", MessageId = "AxPacketXLib.AxPacketXCtrl..ctor()", Justification = "Generated code.")]
  [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", MessageId = "AxPacketXLib.AxPacketXCtrl..ctor()", Justification = "Generated code.")]
  // ReSharper disable once InconsistentNaming
  public class AxPacketXCtrl : AxHost {

    private PacketXLib.IPktXPacketXCtrl ocx;
    private AxPacketXCtrlEventMulticaster eventMulticaster;
    private AxHost.ConnectionPointCookie cookie;
    private _IPktXPacketXCtrlEvents_OnStatisticsEventHandler statisticsHandler;
    private _IPktXPacketXCtrlEvents_OnPacketEventHandler packetHandler;
    
    /// <summary>
    /// Initializes a new instance of the <see cref="T:AxPacketXLib.AxPacketXCtrl" /> class; called by the application code.
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Generated code.")]
    [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Generated code.")]
    [SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", MessageId = "System.Windows.Forms.AxHost.ConnectionPointCookie.#ctor(System.Object,System.Object,System.Type)", Justification = "Generated code.")]
    public AxPacketXCtrl()
      : base("0276c5e0-fddd-470d-957c-5a3e2438d7f5") {}
    
    /// <summary>
    /// Gets or sets the 'Adapter' property
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [DispId(1)]
    [Browsable(false)]
    public virtual PacketXLib.Adapter Adapter {
      get {
        // ocx is null until AttachInterfaces has run, which happens only after the control's
        // handle and underlying ActiveX object are created; reading before the control is sited on
        // a form therefore throws rather than returning null.
        if ((ocx == null))
          throw new InvalidActiveXStateException("Adapter", AxHost.ActiveXInvokeKind.PropertyGet);

        return ocx.Adapter;      
      }
      set {
        if ((ocx == null))
          throw new InvalidActiveXStateException("Adapter", AxHost.ActiveXInvokeKind.PropertySet);

        // The value is passed through unchecked; whether null or an adapter from another
        // collection is accepted is decided by the control.
        ocx.Adapter = value;      
      }
    }
    
    /// <summary>
    /// Gets or sets the 'Adapters' property
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [DispId(2)]
    [Browsable(false)]
    public virtual PacketXLib.AdapterCollection Adapters {
      get {
        if ((ocx == null))
          throw new InvalidActiveXStateException("Adapters", AxHost.ActiveXInvokeKind.PropertyGet);

        return ocx.Adapters;      
      }
      set {
        if ((ocx == null))
          throw new InvalidActiveXStateException("Adapters", AxHost.ActiveXInvokeKind.PropertySet);

        ocx.Adapters = value;      
      }
    }
    
    /// <summary>
    /// Occurs when Statistics.
    /// </summary>
    public event _IPktXPacketXCtrlEvents_OnStatisticsEventHandler OnStatistics {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add {
        // Handlers are kept in a private delegate instead of a field-like event so that the
        // multicaster, which receives the COM callbacks, can invoke them through
        // RaiseOnOnStatistics. Synchronized locks the instance, so adds and removes from different
        // threads do not lose handlers.
        this.statisticsHandler = ((_IPktXPacketXCtrlEvents_OnStatisticsEventHandler)(System.Delegate.Combine(this.statisticsHandler, value)));
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove {
        this.statisticsHandler = ((_IPktXPacketXCtrlEvents_OnStatisticsEventHandler)(System.Delegate.Remove(this.statisticsHandler, value)));
      }
    }

    /// <summary>
    /// Occurs when Packet.
    /// </summary>
    public event _IPktXPacketXCtrlEvents_OnPacketEventHandler OnPacket {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add {
        // Same pattern as OnStatistics: Combine with a null field yields just the new handler, and
        // Remove of the last handler sets the field back to null.
        this.packetHandler = ((_IPktXPacketXCtrlEvents_OnPacketEventHandler)(System.Delegate.Combine(this.packetHandler, value)));
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove {
        this.packetHandler = ((_IPktXPacketXCtrlEvents_OnPacketEventHandler)(System.Delegate.Remove(this.packetHandler, value)));
      }
    }

    [SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", MessageId = "System.Windows.Forms.AxHost.ConnectionPointCookie.#ctor(System.Object,System.Object,System.Type)", Justification = "Generated code.")]
    public virtual void Reset() {
      if ((ocx == null))
        throw new InvalidActiveXStateException("Reset", AxHost.ActiveXInvokeKind.MethodInvoke);

      // Reset, Stop and Start all go straight to the control with no state tracking here, so
      // calling Stop before Start or Start twice is left to the control to accept or reject.
      ocx.Reset();
    }

    [SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", MessageId = "System.Windows.Forms.AxHost.ConnectionPointCookie.#ctor(System.Object,System.Object,System.Type)", Justification = "Generated code.")]
    public virtual void Stop() {
      if ((ocx == null))
        throw new InvalidActiveXStateException("Stop", AxHost.ActiveXInvokeKind.MethodInvoke);

      ocx.Stop();
    }

    [SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope", MessageId = "eventMulticaster", Justification = "Generated code.")]
    [SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", MessageId = "System.Windows.Forms.AxHost.ConnectionPointCookie.#ctor(System.Object,System.Object,System.Type)", Justification = "Generated code.")]
    public virtual void Start() {
      if ((ocx == null))
        throw new InvalidActiveXStateException("Start", AxHost.ActiveXInvokeKind.MethodInvoke);

      ocx.Start();
    }
    
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification="Generated code.")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", MessageId="System.Windows.Forms.AxHost.ConnectionPointCookie.#ctor(System.Object,System.Object,System.Type)", Justification="Generated code.")]
    protected override void CreateSink() {
      try {
        // The multicaster must exist before the connection point is advised, because the control
        // starts calling its OnPacket and OnStatistics methods as soon as the cookie is created.
        this.eventMulticaster = new AxPacketXCtrlEventMulticaster(this);
        // If the control has no connection point for the event interface, or the advise fails, the
        // exception is swallowed: the control still works but no packet or statistics event ever
        // reaches the application's handlers.
        this.cookie = new AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(PacketXLib._IPktXPacketXCtrlEvents));
      } catch (System.Exception) {
      }
    }
    
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification="Generated code.")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", MessageId="System.Windows.Forms.AxHost.ConnectionPointCookie.#ctor(System.Object,System.Object,System.Type)", Justification="Generated code.")]
    protected override void DetachSink() {
      try {
        // If CreateSink failed before the cookie was assigned, cookie is null here; the resulting
        // exception is caught, so tearing down the control never throws from this step.
        this.cookie.Disconnect();
      } catch (System.Exception) {
      }
    }
    
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification="Generated code.")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", MessageId="System.Windows.Forms.AxHost.ConnectionPointCookie.#ctor(System.Object,System.Object,System.Type)", Justification="Generated code.")]
    protected override void AttachInterfaces() {
      try {
        // GetOcx returns the COM object only once the ActiveX control has been created; if the
        // cast or the call throws, the exception is swallowed and ocx stays null, so every
        // property and method later throws InvalidActiveXStateException instead of calling into
        // COM.
        this.ocx = ((PacketXLib.IPktXPacketXCtrl)(this.GetOcx()));
      }
      catch (System.Exception) {
      }
    }
    
    internal void RaiseOnOnStatistics(object sender, _IPktXPacketXCtrlEvents_OnStatisticsEvent e) {
      // The null check means statistics arriving before any handler is attached are dropped
      // silently. The field is read twice without the lock, so a concurrent remove between the
      // check and the call can make the call fail.
      if ((this.statisticsHandler != null)) {
        this.statisticsHandler(sender, e);
      }
    }
    
    internal void RaiseOnOnPacket(object sender, _IPktXPacketXCtrlEvents_OnPacketEvent e) {
      // Packets delivered with no subscriber are discarded; nothing is queued for handlers that
      // attach later.
      if ((this.packetHandler != null)) {
        this.packetHandler(sender, e);
      }
    }
  }

  /// <summary>
  /// Support class for the 'OnStatistics' event of the <see cref="AxPacketXLib.AxPacketXCtrl"/>.
  /// </summary>
  public class _IPktXPacketXCtrlEvents_OnStatisticsEvent {

    /// <summary>
    /// Initializes a new instance of the <see cref="T:AxPacketXLib._IPktXPacketXCtrlEvents_OnStatisticsEvent" /> class.
    /// </summary>
    /// <param name="pStats">PacketXLib.Statistics pStats</param>
    public _IPktXPacketXCtrlEvents_OnStatisticsEvent(PacketXLib.Statistics pStats) {
      this.pStats = pStats;
    }
    
    /// <summary>
    /// Public field rather than property, mirroring the event parameter name, so handlers read
    /// e.pStats directly.
    /// </summary>
    public PacketXLib.Statistics pStats;
  }

  /// <summary>
  /// Support class for the 'OnPacket' event of the <see cref="AxPacketXLib.AxPacketXCtrl"/>.
  /// </summary>
  public class _IPktXPacketXCtrlEvents_OnPacketEvent {

    /// <summary>
    /// Initializes a new instance of the <see cref="T:AxPacketXLib._IPktXPacketXCtrlEvents_OnPacketEvent" /> class.
    /// </summary>
    /// <param name="pPacket">PacketXLib.Packet pPacket</param>
    public _IPktXPacketXCtrlEvents_OnPacketEvent(PacketXLib.Packet pPacket) {
      this.pPacket = pPacket;
    }
    
    /// <summary>
    /// Handlers read the captured packet as e.pPacket; it is the object the control supplied for
    /// this callback.
    /// </summary>
    public PacketXLib.Packet pPacket;
  }
  /// <summary>
  /// The class provides methods to raise events defined in <see cref="PacketXLib._IPktXPacketXCtrlEvents"/>.
  /// </summary>
  [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", Justification="Generated code.")]
  public class AxPacketXCtrlEventMulticaster : PacketXLib._IPktXPacketXCtrlEvents {
    
    private AxPacketXCtrl parent;
    
    /// <summary>
    /// Initializes a new instance of the <see cref="AxPacketXCtrlEventMulticaster" /> class with the specified parent object.
    /// </summary>
    /// <param name="parent">An instance of type AxPacketXCtrl</param>
    public AxPacketXCtrlEventMulticaster(AxPacketXCtrl parent) {
      // The multicaster holds a strong reference to its parent for as long as the connection point
      // keeps the sink alive; it is created only by CreateSink, with the owning control.
      this.parent = parent;
    }
    
    /// <summary>
    /// Raises the event.
    /// </summary>
    /// <param name="pStats">PacketXLib.Statistics pStats</param>
    public virtual void OnStatistics(PacketXLib.Statistics pStats) {
      // A new event object is built for every callback, so handlers may keep it, but pStats itself
      // is whatever object the control passed in.
      // The sender handed to application handlers is always the wrapping AxPacketXCtrl, not the
      // multicaster or the COM object.
      parent.RaiseOnOnStatistics(parent, new _IPktXPacketXCtrlEvents_OnStatisticsEvent(pStats));
    }
    
    /// <summary>
    /// Raises the event.
    /// </summary>
    /// <param name="pPacket">PacketXLib.Packet pPacket</param>
    public virtual void OnPacket(PacketXLib.Packet pPacket) {
      parent.RaiseOnOnPacket(parent, new _IPktXPacketXCtrlEvents_OnPacketEvent(pPacket));
    }
  }

  /// <summary>
  /// <see cref="AxPacketXLib.AxPacketXCtrl"/> delegate
  /// </summary>
  /// <param name="sender">The source of the event.</param>
  /// <param name="e">A <see cref="AxPacketXLib._IPktXPacketXCtrlEvents_OnPacketEvent" /> that contains the event data.</param>
  public delegate void _IPktXPacketXCtrlEvents_OnPacketEventHandler(object sender, _IPktXPacketXCtrlEvents_OnPacketEvent e);

  /// <summary>
  /// <see cref="AxPacketXLib.AxPacketXCtrl"/> delegate
  /// </summary>
  /// <param name="sender">The source of the event.</param>
  /// <param name="e">A <see cref="AxPacketXLib._IPktXPacketXCtrlEvents_OnStatisticsEvent" /> that contains the event data.</param>
  public delegate void _IPktXPacketXCtrlEvents_OnStatisticsEventHandler(object sender, _IPktXPacketXCtrlEvents_OnStatisticsEvent e);
}
