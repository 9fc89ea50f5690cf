/*
 * Hosts a COM ActiveX control inside a Windows Forms AxHost and gives it typed .NET properties,
 * methods and events. Once AxHost has created the COM object, AttachInterfaces stores its IMainX
 * interface in ocx. Except for Font and Enabled, every property and method forwards to ocx and
 * throws InvalidActiveXStateException while ocx is null. CreateSink connects an event sink to the
 * control's IMainXEvents connection point, and the RaiseOnOn methods pass those events on to
 * handlers added through the public events. Font and Enabled instead fall back to the host's own
 * values until the control is ready, and they always keep the host's copy in step.
 */
namespace AxGraphDisplayX
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;
    using System.Windows.Forms;
    using GraphDisplayX;
    
    /// <summary>
    /// Represents the strongly typed wrapper class for the ActiveX Control.
    /// </summary>
    [ClsidAttribute("{ce9c1cfb-d4d8-40bd-bb30-cc0d1592a1fa}")]
    [DesignTimeVisible(true)]
    public class AxGraphX : AxHost
    {
        /// <summary>
        /// The control's own interface, set only by AttachInterfaces. It is null until AxHost has
        /// created the COM object, and it stays null if the cast there fails. Every null check in
        /// the members below tests this field.
        /// </summary>
        private GraphDisplayX.IMainX ocx;
        
        /// <summary>
        /// Sink object handed to ConnectionPointCookie in CreateSink; it is built with a reference
        /// to this wrapper.
        /// </summary>
        private AxGraphXEventMulticaster eventMulticaster;
        
        /// <summary>
        /// Live connection to the control's IMainXEvents point, made in CreateSink and disconnected
        /// in DetachSink; it remains null if CreateSink threw before assigning it.
        /// </summary>
        private ConnectionPointCookie cookie;
        
        /// <summary>
        /// Subscribers of OnActivate, combined into one delegate. It is null while nobody is
        /// subscribed, which RaiseOnOnActivate checks before invoking it.
        /// </summary>
        private System.EventHandler onOnActivate;
        
        private System.EventHandler onOnClick;
        
        private System.EventHandler onOnCreate;
        
        private System.EventHandler onOnDblClick;
        
        private System.EventHandler onOnDestroy;
        
        private System.EventHandler onOnDeactivate;
        
        /// <summary>
        /// OnKeyPress and OnUpdate use their own delegate types, which carry event-argument
        /// objects, unlike the plain EventHandler fields around them.
        /// </summary>
        private AxGraphDisplayX.IMainXEvents_OnKeyPressEventHandler onOnKeyPress;
        
        private System.EventHandler onOnPaint;
        
        private AxGraphDisplayX.IMainXEvents_OnUpdateEventHandler onOnUpdate;
        
        /// <summary>
        /// The class id given to AxHost must be the same as the one in ClsidAttribute, because
        /// AxHost creates the COM object from this string.
        /// </summary>
        public AxGraphX() : 
                base("ce9c1cfb-d4d8-40bd-bb30-cc0d1592a1fa")
        {
        }
        
        /// <summary>
        /// Gets or sets the Visible property on the underlying ActiveX control.
        /// </summary>
        [DispId(201)]
        [DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [BrowsableAttribute(false)]
        public virtual bool CtlVisible {
            // Control.Visible on this wrapper belongs to the host window; CtlVisible reads the
            // Visible flag inside the control instead, and it throws before the control exists.
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("CtlVisible",  AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Visible;
            }
            // Setting a value before the control exists throws rather than storing it. With
            // Browsable false and Hidden serialization, the designer neither shows this property
            // nor writes it into form code, so set it in code after creation.
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("CtlVisible",  AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Visible = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the AutoScroll property on the underlying ActiveX control.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [DispId(202)]
        public virtual bool AutoScroll {
            // This property appears in the property grid, but Hidden serialization means a value
            // chosen there is not written to the form's code.
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("AutoScroll",  AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.AutoScroll;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("AutoScroll",  AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.AutoScroll = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the AutoSize property on the underlying ActiveX control.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [DispId(203)]
        public virtual bool CtlAutoSize {
            // Control.AutoSize on this wrapper belongs to the host; CtlAutoSize reaches the
            // AutoSize value of the control itself.
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("CtlAutoSize",  AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.AutoSize;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("CtlAutoSize",  AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.AutoSize = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the AxBorderStyle property on the underlying ActiveX control.
        /// </summary>
        [DispId(204)]
        [DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual GraphDisplayX.TxActiveFormBorderStyle AxBorderStyle {
            // Typed with the control's own TxActiveFormBorderStyle enum, so the value passes
            // through in both directions without conversion.
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("AxBorderStyle",  AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.AxBorderStyle;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("AxBorderStyle",  AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.AxBorderStyle = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the Caption property on the underlying ActiveX control.
        /// </summary>
        [DispId(-518)]
        [DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual string Caption {
            // A negative DispId like this one is among COM's reserved standard dispatch IDs,
            // unlike the positive ids of the other members here.
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Caption",  AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Caption;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Caption",  AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Caption = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the Color property on the underlying ActiveX control.
        /// </summary>
        [DispId(-501)]
        [DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.ComAliasName("System.UInt32")]
        public virtual System.Drawing.Color Color {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Color",  AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The control stores colours as OLE_COLOR numbers, and GetColorFromOleColor turns
                // one into a Color: 255 (0x000000FF, red in the low byte) becomes Color.Red.
                return GetColorFromOleColor(this.ocx.Color);
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Color",  AxHost.ActiveXInvokeKind.PropertySet);
                }
                // GetOleColorFromColor does the reverse, so Color.Blue becomes 0x00FF0000, which
                // is 16711680. The cast matches the uint the interface takes.
                this.ocx.Color = ((uint)(GetOleColorFromColor(value)));
            }
        }
        
        /// <summary>
        /// Gets or sets the Font property on the underlying ActiveX control.
        /// </summary>
        [ComAliasNameAttribute("stdole.IFontDisp")]
        [DispId(-512)]
        [BrowsableAttribute(true)]
        [DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public override System.Drawing.Font Font {
            // Unlike most members, this getter never throws. Until ocx is set and PropsValid
            // reports the control ready, it returns the font stored on the host.
            get {
                if (((this.ocx != null) 
                            && this.PropsValid())) {
                    return GetFontFromIFont(this.ocx.get_Font());
                }
                return base.Font;
            }
            set {
                // The conversion to an OLE font comes first, and base.Font is assigned whether or
                // not ocx exists. The getter's fallback therefore returns this font before the
                // control is ready, and when ocx is null only the host keeps it.
                stdole.IFontDisp oleFont = ((stdole.IFontDisp)(GetIFontFromFont(value)));
                base.Font = value;
                if ((this.ocx != null)) {
                    // let_Font hands the converted IFontDisp to the control's Font property by
                    // value.
                    this.ocx.let_Font(oleFont);
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the KeyPreview property on the underlying ActiveX control.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [DispId(205)]
        public virtual bool KeyPreview {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("KeyPreview",  AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // Each read is a fresh call into the control; the wrapper caches nothing, so the
                // value always reflects the control's current state.
                return this.ocx.KeyPreview;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("KeyPreview",  AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.KeyPreview = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the PixelsPerInch property on the underlying ActiveX control.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [DispId(206)]
        public virtual int PixelsPerInch {
            // The int is passed through unchanged with no range check here, so any limits are
            // whatever the control enforces.
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("PixelsPerInch",  AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.PixelsPerInch;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("PixelsPerInch",  AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.PixelsPerInch = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the PrintScale property on the underlying ActiveX control.
        /// </summary>
        [DispId(207)]
        [DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual GraphDisplayX.TxPrintScale PrintScale {
            // Typed with the control's TxPrintScale enum and passed through without conversion.
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("PrintScale",  AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.PrintScale;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("PrintScale",  AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.PrintScale = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the Scaled property on the underlying ActiveX control.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [DispId(208)]
        public virtual bool Scaled {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Scaled",  AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Scaled;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Scaled",  AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Scaled = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the DropTarget property on the underlying ActiveX control.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [BrowsableAttribute(false)]
        [DispId(210)]
        public virtual bool DropTarget {
            // Hidden from the property grid and from designer code, like every member marked
            // Browsable(false) here, so it can only be set from code.
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("DropTarget",  AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.DropTarget;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("DropTarget",  AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.DropTarget = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the HelpFile property on the underlying ActiveX control.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [DispId(211)]
        [BrowsableAttribute(false)]
        public virtual string HelpFile {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("HelpFile",  AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The string goes to the control as given; the wrapper stores no copy, so reading
                // it back asks the control again.
                return this.ocx.HelpFile;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("HelpFile",  AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.HelpFile = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the PopupMode property on the underlying ActiveX control.
        /// </summary>
        [BrowsableAttribute(false)]
        [DispId(212)]
        [DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual GraphDisplayX.TxPopupMode PopupMode {
            // Typed with the control's TxPopupMode enum and passed through without conversion.
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("PopupMode",  AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.PopupMode;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("PopupMode",  AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.PopupMode = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the ScreenSnap property on the underlying ActiveX control.
        /// </summary>
        [DispId(213)]
        [DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [BrowsableAttribute(false)]
        public virtual bool ScreenSnap {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ScreenSnap",  AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ScreenSnap;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ScreenSnap",  AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ScreenSnap = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the SnapBuffer property on the underlying ActiveX control.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [DispId(214)]
        [BrowsableAttribute(false)]
        public virtual int SnapBuffer {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("SnapBuffer",  AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // An int passed straight through; the wrapper applies no units or limits of its
                // own.
                return this.ocx.SnapBuffer;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("SnapBuffer",  AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.SnapBuffer = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the DockSite property on the underlying ActiveX control.
        /// </summary>
        [DispId(215)]
        [DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [BrowsableAttribute(false)]
        public virtual bool DockSite {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("DockSite",  AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.DockSite;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("DockSite",  AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.DockSite = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the DoubleBuffered property on the underlying ActiveX control.
        /// </summary>
        [DispId(216)]
        [BrowsableAttribute(false)]
        [DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool DoubleBuffered {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("DoubleBuffered",  AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.DoubleBuffered;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("DoubleBuffered",  AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.DoubleBuffered = value;
            }
        }
        
        /// <summary>
        /// Gets the AlignDisabled property on the underlying ActiveX control.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [BrowsableAttribute(false)]
        [DispId(217)]
        public virtual bool AlignDisabled {
            // Read-only in this wrapper, because no setter forwards a value to the control.
            // AlignDisabled, MouseInClient and VisibleDockClientCount follow the same pattern.
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("AlignDisabled",  AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.AlignDisabled;
            }
        }
        
        /// <summary>
        /// Gets the MouseInClient property on the underlying ActiveX control.
        /// </summary>
        [DispId(218)]
        [DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [BrowsableAttribute(false)]
        public virtual bool MouseInClient {
            // Each read makes a new call into the control, so two reads a moment apart can differ
            // as the control's state changes.
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("MouseInClient",  AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.MouseInClient;
            }
        }
        
        /// <summary>
        /// Gets the VisibleDockClientCount property on the underlying ActiveX control.
        /// </summary>
        [DispId(219)]
        [DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [BrowsableAttribute(false)]
        public virtual int VisibleDockClientCount {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("VisibleDockClientCount",  AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The count comes from the control on every read and is not stored in the wrapper.
                return this.ocx.VisibleDockClientCount;
            }
        }
        
        /// <summary>
        /// Gets or sets the UseDockManager property on the underlying ActiveX control.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [DispId(220)]
        [BrowsableAttribute(false)]
        public virtual bool UseDockManager {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("UseDockManager",  AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.UseDockManager;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("UseDockManager",  AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.UseDockManager = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the Enabled property on the underlying ActiveX control.
        /// </summary>
        [BrowsableAttribute(false)]
        [DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [DispId(-514)]
        public override bool Enabled {
            // Like Font, this getter falls back to the host's own Enabled until ocx is set and
            // PropsValid holds, instead of throwing.
            get {
                if (((this.ocx != null) 
                            && this.PropsValid())) {
                    return this.ocx.Enabled;
                }
                return base.Enabled;
            }
            set {
                // The host's value is set first and always, so the getter's fallback agrees with
                // it; the control receives the value only once ocx exists.
                base.Enabled = value;
                if ((this.ocx != null)) {
                    this.ocx.Enabled = value;
                }
            }
        }
        
        /// <summary>
        /// Gets the ExplicitLeft property on the underlying ActiveX control.
        /// </summary>
        [DispId(221)]
        [BrowsableAttribute(false)]
        [DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int ExplicitLeft {
            // ExplicitLeft, ExplicitTop, ExplicitWidth and ExplicitHeight are read-only values
            // from the control, and they are separate from the host's Left, Top, Width and Height.
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ExplicitLeft",  AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ExplicitLeft;
            }
        }
        
        /// <summary>
        /// Gets the ExplicitTop property on the underlying ActiveX control.
        /// </summary>
        [DispId(222)]
        [DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [BrowsableAttribute(false)]
        public virtual int ExplicitTop {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ExplicitTop",  AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ExplicitTop;
            }
        }
        
        /// <summary>
        /// Gets the ExplicitWidth property on the underlying ActiveX control.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [BrowsableAttribute(false)]
        [DispId(223)]
        public virtual int ExplicitWidth {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ExplicitWidth",  AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ExplicitWidth;
            }
        }
        
        /// <summary>
        /// Gets the ExplicitHeight property on the underlying ActiveX control.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [BrowsableAttribute(false)]
        [DispId(224)]
        public virtual int ExplicitHeight {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ExplicitHeight",  AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ExplicitHeight;
            }
        }
        
        /// <summary>
        /// Gets or sets the AlignWithMargins property on the underlying ActiveX control.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [DispId(225)]
        public virtual bool AlignWithMargins {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("AlignWithMargins",  AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // Read from the control on each call; setting it on the host's own layout has no
                // effect here.
                return this.ocx.AlignWithMargins;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("AlignWithMargins",  AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.AlignWithMargins = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the ConnectionString property on the underlying ActiveX control.
        /// </summary>
        [DispId(226)]
        [DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual string ConnectionString {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ConnectionString",  AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The connection string lives only in the control; the wrapper keeps no copy, and
                // a value set before creation throws instead of being kept.
                return this.ocx.ConnectionString;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ConnectionString",  AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ConnectionString = value;
            }
        }
        
        /// <summary>
        /// Gets the Active property on the underlying ActiveX control.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [DispId(227)]
        public virtual bool Active {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Active",  AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // Read-only here, unlike ConnectionActive below, which can also be written.
                return this.ocx.Active;
            }
        }
        
        /// <summary>
        /// Gets or sets the ConnectionActive property on the underlying ActiveX control.
        /// </summary>
        [DispId(209)]
        [DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool ConnectionActive {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ConnectionActive",  AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // Its DispId of 209 is out of sequence with the members around it, and the value
                // travels both ways without change.
                return this.ocx.ConnectionActive;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ConnectionActive",  AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ConnectionActive = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the COnnectionStringReserve property on the underlying ActiveX control.
        /// </summary>
        [DispId(231)]
        [DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual string COnnectionStringReserve {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("COnnectionStringReserve",  AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The ocx call has to keep the interface's spelling, capital O included. The
                // wrapper property's own name only has to match its callers.
                return this.ocx.COnnectionStringReserve;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("COnnectionStringReserve",  AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.COnnectionStringReserve = value;
            }
        }

        
        /// <summary>
        /// Gets or sets the ArrSrs property on the underlying ActiveX control.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [DispId(233)]
        public virtual string ArrSrs {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ArrSrs",  AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // A plain string passed through; the wrapper does not split or check its contents.
                return this.ocx.ArrSrs;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ArrSrs",  AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ArrSrs = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the BegRange property on the underlying ActiveX control.
        /// </summary>
        [DispId(234)]
        [DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual string BegRange {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("BegRange",  AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // BegRange and EndRange are strings rather than dates. The wrapper does no
                // parsing, and SetRangeDate below also takes strings.
                return this.ocx.BegRange;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("BegRange",  AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.BegRange = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the EndRange property on the underlying ActiveX control.
        /// </summary>
        [DispId(235)]
        [DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual string EndRange {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("EndRange",  AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.EndRange;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("EndRange",  AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.EndRange = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the PBRList property on the underlying ActiveX control.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [DispId(238)]
        public virtual string PBRList {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("PBRList",  AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // PBRList, PBRMode, PBRLimit and PBRLimitVisible are forwarded one by one with no
                // link made between them in this wrapper.
                return this.ocx.PBRList;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("PBRList",  AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.PBRList = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the PBRMode property on the underlying ActiveX control.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [DispId(239)]
        public virtual bool PBRMode {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("PBRMode",  AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.PBRMode;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("PBRMode",  AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.PBRMode = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the PBRLimit property on the underlying ActiveX control.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [DispId(241)]
        public virtual float PBRLimit {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("PBRLimit",  AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // A float passed through unchanged, so a value such as 1.5f reaches the control
                // exactly as given.
                return this.ocx.PBRLimit;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("PBRLimit",  AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.PBRLimit = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the PBRLimitVisible property on the underlying ActiveX control.
        /// </summary>
        [DispId(242)]
        [DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool PBRLimitVisible {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("PBRLimitVisible",  AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.PBRLimitVisible;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("PBRLimitVisible",  AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.PBRLimitVisible = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the UpdateMode property on the underlying ActiveX control.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [DispId(246)]
        public virtual bool UpdateMode {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("UpdateMode",  AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // A bool passed through. The interval is set separately, through SetUpdatePeriod
                // further down.
                return this.ocx.UpdateMode;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("UpdateMode",  AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.UpdateMode = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the tmcID property on the underlying ActiveX control.
        /// </summary>
        [DispId(247)]
        [DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int tmcID {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("tmcID",  AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // An int passed through; the wrapper does not check it against anything.
                return this.ocx.tmcID;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("tmcID",  AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.tmcID = value;
            }
        }

        /// <summary>
        /// This event fires when the Activate event is triggered in the ActiveX control.
        /// </summary>
        public event System.EventHandler OnActivate {
            add {
                // Delegate.Combine appends the handler, so the same handler added twice is called
                // twice per event.
                this.onOnActivate = ((System.EventHandler)(System.Delegate.Combine(this.onOnActivate, value)));
            }
            remove {
                // Delegate.Remove drops the last matching entry and leaves the field unchanged
                // when the handler was never added; removing the only handler sets the field back
                // to null.
                this.onOnActivate = ((System.EventHandler)(System.Delegate.Remove(this.onOnActivate, value)));
            }
        }
        
        /// <summary>
        /// This event fires when the Click event is triggered in the ActiveX control.
        /// </summary>
        public event System.EventHandler OnClick {
            add {
                this.onOnClick = ((System.EventHandler)(System.Delegate.Combine(this.onOnClick, value)));
            }
            remove {
                this.onOnClick = ((System.EventHandler)(System.Delegate.Remove(this.onOnClick, value)));
            }
        }
        
        /// <summary>
        /// This event fires when the Create event is triggered in the ActiveX control.
        /// </summary>
        public event System.EventHandler OnCreate {
            add {
                this.onOnCreate = ((System.EventHandler)(System.Delegate.Combine(this.onOnCreate, value)));
            }
            remove {
                this.onOnCreate = ((System.EventHandler)(System.Delegate.Remove(this.onOnCreate, value)));
            }
        }
        
        /// <summary>
        /// This event fires when the DblClick event is triggered in the ActiveX control.
        /// </summary>
        public event System.EventHandler OnDblClick {
            add {
                this.onOnDblClick = ((System.EventHandler)(System.Delegate.Combine(this.onOnDblClick, value)));
            }
            remove {
                this.onOnDblClick = ((System.EventHandler)(System.Delegate.Remove(this.onOnDblClick, value)));
            }
        }
        
        /// <summary>
        /// This event fires when the Destroy event is triggered in the ActiveX control.
        /// </summary>
        public event System.EventHandler OnDestroy {
            add {
                this.onOnDestroy = ((System.EventHandler)(System.Delegate.Combine(this.onOnDestroy, value)));
            }
            remove {
                this.onOnDestroy = ((System.EventHandler)(System.Delegate.Remove(this.onOnDestroy, value)));
            }
        }
        
        /// <summary>
        /// This event fires when the Deactivate event is triggered in the ActiveX control.
        /// </summary>
        public event System.EventHandler OnDeactivate {
            add {
                this.onOnDeactivate = ((System.EventHandler)(System.Delegate.Combine(this.onOnDeactivate, value)));
            }
            remove {
                this.onOnDeactivate = ((System.EventHandler)(System.Delegate.Remove(this.onOnDeactivate, value)));
            }
        }
        
        /// <summary>
        /// This event fires when the KeyPress event is triggered in the ActiveX control.
        /// </summary>
        public event AxGraphDisplayX.IMainXEvents_OnKeyPressEventHandler OnKeyPress {
            add {
                // Handlers receive the control's IMainXEvents_OnKeyPressEvent argument object
                // through RaiseOnOnKeyPress, not a plain EventArgs.
                this.onOnKeyPress = ((AxGraphDisplayX.IMainXEvents_OnKeyPressEventHandler)(System.Delegate.Combine(this.onOnKeyPress, value)));
            }
            remove {
                this.onOnKeyPress = ((AxGraphDisplayX.IMainXEvents_OnKeyPressEventHandler)(System.Delegate.Remove(this.onOnKeyPress, value)));
            }
        }
        
        /// <summary>
        /// This event fires when the OnPaint event is triggered in the ActiveX control.
        /// </summary>
        public event System.EventHandler OnPaint {
            add {
                // This event is separate from the host's Paint event; it only relays what
                // RaiseOnOnPaint is called with.
                this.onOnPaint = ((System.EventHandler)(System.Delegate.Combine(this.onOnPaint, value)));
            }
            remove {
                this.onOnPaint = ((System.EventHandler)(System.Delegate.Remove(this.onOnPaint, value)));
            }
        }
        /// <summary>
        /// This event fires when the OnUpdate event is triggered in the ActiveX control.
        /// </summary>
        public event AxGraphDisplayX.IMainXEvents_OnUpdateEventHandler OnUpdate {
            add {
                // Handlers receive IMainXEvents_OnUpdateEvent arguments, passed on unchanged by
                // RaiseOnOnUpdate.
                this.onOnUpdate = ((AxGraphDisplayX.IMainXEvents_OnUpdateEventHandler)(System.Delegate.Combine(this.onOnUpdate, value)));
            }
            remove {
                this.onOnUpdate = ((AxGraphDisplayX.IMainXEvents_OnUpdateEventHandler)(System.Delegate.Remove(this.onOnUpdate, value)));
            }
        }

        public virtual void Print() {
            if ((this.ocx == null)) {
                // Like every method here, it needs ocx and otherwise throws with MethodInvoke as
                // the kind of call.
                throw new AxHost.InvalidActiveXStateException("Print", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Print();
        }

        public virtual void Preset(string presetName) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("Preset", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The preset name is passed as given; an unknown name is left to the control to
            // handle.
            this.ocx.Preset(presetName);
        }

        public virtual void AddSeries(string title, int ch, int rtu, int point) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("AddSeries", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The arguments go to the control unchanged. The wrapper keeps no list of series, so
            // the indexes used by DeleteSeries are whatever the control counts.
            this.ocx.AddSeries(title, ch, rtu, point);
        }

        public virtual void DeleteSeries(int index) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("DeleteSeries", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The index is not range-checked here; ClearSeries below removes every series in one
            // call instead.
            this.ocx.DeleteSeries(index);
        }

        public virtual void ClearSeries() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("ClearSeries", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ClearSeries();
        }

        public virtual void SetRangeDate(string d1, string d2) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SetRangeDate", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Both bounds are strings passed without parsing or any check of their format or
            // order.
            this.ocx.SetRangeDate(d1, d2);
        }

        public virtual void AddSeries2(string title, int ch, int rtu, int point, bool tS) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("AddSeries2", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Same as AddSeries, with one extra bool, tS, passed through.
            this.ocx.AddSeries2(title, ch, rtu, point, tS);
        }

        public virtual void AddPBRObject(string id_PBR) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("AddPBRObject", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The id string is handed to the control as given.
            this.ocx.AddPBRObject(id_PBR);
        }

        public virtual void ExecUDG(System.DateTime datebeg, System.DateTime dateend, int cmdtype, float val, string surname, string objname) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("ExecUDG", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The interop layer marshals both DateTime values as COM dates, and the float, int and
            // strings go as they are.
            this.ocx.ExecUDG(datebeg, dateend, cmdtype, val, surname, objname);
        }

        public virtual void ShowTMSBrowse() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("ShowTMSBrowse", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Takes no arguments and returns nothing, so any result stays inside the control.
            this.ocx.ShowTMSBrowse();
        }

        public virtual string get_UDGList(string id) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("get_UDGList", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Together with set_UDGList this is one indexed property of the control. C# cannot
            // declare such a property, so it is called as a pair of methods taking the id.
            string retVal = this.ocx.get_UDGList(id);
            return retVal;
        }

        public virtual void set_UDGList(string id, string value) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("set_UDGList", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Writes the value for one id, the counterpart of get_UDGList.
            this.ocx.set_UDGList(id, value);
        }

        public virtual void SetUpdatePeriod(int psecs, int pmins, int phours, int pdays, int pmonths) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SetUpdatePeriod", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The five counts are passed as given and not combined or normalised, so 90 seconds
            // stays psecs 90 rather than becoming one minute and 30 seconds.
            this.ocx.SetUpdatePeriod(psecs, pmins, phours, pdays, pmonths);
        }

        protected override void CreateSink() {
            // AxHost calls this to hook up events after the control exists. ConnectionPointCookie
            // advises the sink on the IMainXEvents point of ocx, so it relies on AttachInterfaces
            // having set ocx.
            try {
                this.eventMulticaster = new AxGraphXEventMulticaster(this);
                // If either step throws, the exception is discarded, and the events above are then
                // not delivered to their handlers.
                this.cookie = new ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(GraphDisplayX.IMainXEvents));
            }
            catch (System.Exception ) {
            }
        }
        
        protected override void DetachSink() {
            // Undoes CreateSink by disconnecting the cookie; any exception from this call is
            // discarded as well.
            try {
                this.cookie.Disconnect();
            }
            catch (System.Exception ) {
            }
        }
        
        protected override void AttachInterfaces() {
            // AxHost calls this after creating the COM object; GetOcx returns that object and the
            // cast to IMainX fills ocx. If the cast throws, ocx stays null and the members above
            // throw InvalidActiveXStateException.
            try {
                this.ocx = ((GraphDisplayX.IMainX)(this.GetOcx()));
            }
            catch (System.Exception ) {
            }
        }

        /// <summary>
        /// Relays the control's Activate event to OnActivate subscribers, passing sender and
        /// arguments as received. The null check means nothing runs when nobody is subscribed, and
        /// the other RaiseOnOn methods follow the same pattern.
        /// </summary>
        internal void RaiseOnOnActivate(object sender, EventArgs e) {
            if ((this.onOnActivate != null)) {
                this.onOnActivate(sender, e);
            }
        }
        
        /// <summary>
        /// Relays Click to OnClick subscribers, if there are any.
        /// </summary>
        internal void RaiseOnOnClick(object sender, EventArgs e) {
            if ((this.onOnClick != null)) {
                this.onOnClick(sender, e);
            }
        }
        
        /// <summary>
        /// Relays Create to OnCreate subscribers, if there are any.
        /// </summary>
        internal void RaiseOnOnCreate(object sender, EventArgs e) {
            if ((this.onOnCreate != null)) {
                this.onOnCreate(sender, e);
            }
        }
        
        /// <summary>
        /// Relays DblClick to OnDblClick subscribers, if there are any.
        /// </summary>
        internal void RaiseOnOnDblClick(object sender, EventArgs e) {
            if ((this.onOnDblClick != null)) {
                this.onOnDblClick(sender, e);
            }
        }
        
        /// <summary>
        /// Relays Destroy to OnDestroy subscribers, if there are any.
        /// </summary>
        internal void RaiseOnOnDestroy(object sender, EventArgs e) {
            if ((this.onOnDestroy != null)) {
                this.onOnDestroy(sender, e);
            }
        }
        
        /// <summary>
        /// Relays Deactivate to OnDeactivate subscribers, if there are any.
        /// </summary>
        internal void RaiseOnOnDeactivate(object sender, EventArgs e) {
            if ((this.onOnDeactivate != null)) {
                this.onOnDeactivate(sender, e);
            }
        }
        
        /// <summary>
        /// Passes the key-press argument object to the handlers exactly as it arrived, without
        /// copying it.
        /// </summary>
        internal void RaiseOnOnKeyPress(object sender, AxGraphDisplayX.IMainXEvents_OnKeyPressEvent e) {
            if ((this.onOnKeyPress != null)) {
                this.onOnKeyPress(sender, e);
            }
        }
        
        /// <summary>
        /// Relays the control's paint notification to OnPaint subscribers, if there are any.
        /// </summary>
        internal void RaiseOnOnPaint(object sender, EventArgs e) {
            if ((this.onOnPaint != null)) {
                this.onOnPaint(sender, e);
            }
        }
        
        /// <summary>
        /// Passes the update argument object on to OnUpdate subscribers unchanged; with no
        /// subscriber the call does nothing.
        /// </summary>
        internal void RaiseOnOnUpdate(object sender, AxGraphDisplayX.IMainXEvents_OnUpdateEvent e) {
            if ((this.onOnUpdate != null)) {
                this.onOnUpdate(sender, e);
            }
        }
    }
}
