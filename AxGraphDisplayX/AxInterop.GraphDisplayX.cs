/*
 * Forwards the hosted chart control's COM event callbacks to .NET events on the AxGraphX wrapper.
 * The multicaster implements the control's event interface. It wraps each callback's arguments in
 * an EventArgs or one of the two argument classes, then calls the matching Raise method on the
 * wrapper it was built with. Key press is the only callback whose result flows back: handlers may
 * overwrite the key, and the new value goes back to the control.
 */
#pragma warning disable 1591

namespace AxGraphDisplayX {
    
    
    /// <summary>
    /// IMainXEvents_OnKeyPressEvent
    ///</summary>
    public class IMainXEvents_OnKeyPressEvent {
        /// <summary>
        /// This field is public and writable so a handler can replace the pressed key; OnKeyPress
        /// reads it back after the handlers have run.
        /// </summary>
        public short key;

        public IMainXEvents_OnKeyPressEvent(short key) {
            this.key = key;
        }
    }
    
    
    /// <summary>
    /// IMainXEvents_OnUpdateEvent
    ///</summary>
    public class IMainXEvents_OnUpdateEvent {
        
        /// <summary>
        /// The hourly reading; the min and max fields hold its limits, and the last two fields hold
        /// the current figures, all copied unchanged from the callback.
        /// </summary>
        public float uDGHour;
        
        public float uDGHourMin;
        
        public float uDGHourMax;
        
        public float uDGCurrent;
        
        public float factCurrent;

        public IMainXEvents_OnUpdateEvent(float uDGHour, float uDGHourMin, float uDGHourMax, float uDGCurrent, float factCurrent) {
            this.uDGHour = uDGHour;
            this.uDGHourMin = uDGHourMin;
            this.uDGHourMax = uDGHourMax;
            this.uDGCurrent = uDGCurrent;
            this.factCurrent = factCurrent;
        }
    }
    
    /// <summary>
    /// Event multicaster for 'AxGraphDisplayX.AxGraphX'.
    ///</summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AxGraphXEventMulticaster : GraphDisplayX.IMainXEvents {
        
        /// <summary>
        /// The wrapper that receives every forwarded event; it is set once in the constructor and
        /// also passed as the sender.
        /// </summary>
        private AxGraphX parent;

        /// <summary>
        /// Initializes a new instance of the <see cref='AxGraphXEventMulticaster' /> class.
        /// </summary>
        /// <param name='parent'>The <see cref='AxGraphDisplayX.AxGraphX' /> that contains this multicaster.</param>
        public AxGraphXEventMulticaster(
                    AxGraphX parent) {
            this.parent = parent;
        }
        
        public virtual void OnActivate() {
            // Parameterless callbacks carry no data, so each one raises with a fresh empty
            // EventArgs.
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOnActivate(parent, e);
        }
        
        public virtual void OnClick() {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOnClick(parent, e);
        }
        
        public virtual void OnCreate() {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOnCreate(parent, e);
        }
        
        public virtual void OnDblClick() {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOnDblClick(parent, e);
        }
        
        public virtual void OnDestroy() {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOnDestroy(parent, e);
        }
        
        public virtual void OnDeactivate() {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOnDeactivate(parent, e);
        }
        
        public virtual void OnKeyPress(ref short key) {
            IMainXEvents_OnKeyPressEvent e = new IMainXEvents_OnKeyPressEvent(key);
            parent.RaiseOnOnKeyPress(parent, e);
            // Copies the possibly changed key back through the ref parameter; for example, if a
            // handler sets key from 97 to 65, the control receives 65.
            key = e.key;
        }
        
        public virtual void OnPaint() {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOnPaint(parent, e);
        }
        
        public virtual void OnUpdate(float uDGHour, float uDGHourMin, float uDGHourMax, float uDGCurrent, float factCurrent) {
            // The parameters are not ref, so handler changes to these fields never reach the
            // control.
            IMainXEvents_OnUpdateEvent e = new IMainXEvents_OnUpdateEvent(uDGHour, uDGHourMin, uDGHourMax, uDGCurrent, factCurrent);
            parent.RaiseOnOnUpdate(parent, e);
        }
    }
    
    /// <summary>
    ///Represents the method that will handle the 'OnKeyPress' event of a 'AxGraphDisplayX.AxGraphX'.
    ///</summary>
    public delegate void IMainXEvents_OnKeyPressEventHandler(object sender, IMainXEvents_OnKeyPressEvent e);
    
    /// <summary>
    ///Represents the method that will handle the 'OnUpdate' event of a 'AxGraphDisplayX.AxGraphX'.
    ///</summary>
    public delegate void IMainXEvents_OnUpdateEventHandler(object sender, IMainXEvents_OnUpdateEvent e);
}
#pragma warning restore 1591
