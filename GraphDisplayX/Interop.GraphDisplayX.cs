/*
 * Lets .NET code drive a COM graph control and receive its events. GraphXClass stands in for the
 * COM coclass: each property or method is an extern call that the runtime forwards to the COM
 * object under the DispId shown. IMainXEvents_SinkHelper goes the other way. It implements the
 * control's event interface and passes each incoming call to a delegate stored in one of its
 * public fields. The event accessor pairs on GraphXClass take delegates of the same types as those
 * fields, so a handler has the same shape on both sides.
 */
namespace GraphDisplayX
{
    /// <summary>
    /// Receives calls from the control through the IMainXEvents interface and forwards each one to
    /// the matching delegate field. FHidden keeps the type out of type-library browsing, and
    /// ClassInterfaceType.None means COM sees only IMainXEvents, not a generated class interface.
    /// The class is sealed and its constructor is internal, so only code in this assembly can
    /// create one; the fields stay public so that code can assign them directly.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class IMainXEvents_SinkHelper : IMainXEvents
    {
        /// <summary>
        /// One delegate slot per event, nine in all, each typed to the handler signature of the
        /// event it serves. A null slot means no handler: the matching method then returns without
        /// doing anything. Each slot holds a single delegate reference, so assigning a new handler
        /// replaces the old one unless a combined delegate is stored.
        /// </summary>
        public IMainXEvents_OnActivateEventHandler m_OnActivateDelegate;
        public IMainXEvents_OnClickEventHandler m_OnClickDelegate;
        public IMainXEvents_OnCreateEventHandler m_OnCreateDelegate;
        public IMainXEvents_OnDblClickEventHandler m_OnDblClickDelegate;
        public IMainXEvents_OnDestroyEventHandler m_OnDestroyDelegate;
        public IMainXEvents_OnDeactivateEventHandler m_OnDeactivateDelegate;
        public IMainXEvents_OnKeyPressEventHandler m_OnKeyPressDelegate;
        public IMainXEvents_OnPaintEventHandler m_OnPaintDelegate;
        public IMainXEvents_OnUpdateEventHandler m_OnUpdateDelegate;
        /// <summary>
        /// Holds a connection cookie as a plain int. The constructor starts it at 0, and no method
        /// in this class reads it or changes it, so any other value must come from code that owns
        /// this helper.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Every forwarding method follows the same pattern: test the slot, then invoke it with
        /// exactly the arguments received. An unset handler therefore turns the event into a no-op
        /// rather than a NullReferenceException. An exception thrown by a handler propagates out of
        /// this method back toward the COM caller.
        /// </summary>
        public void OnActivate()
        {
            if (m_OnActivateDelegate != null)
            {
                m_OnActivateDelegate();
            }
        }

        /// <summary>
        /// Same null-tested forwarding as OnActivate, for the click notification, with no
        /// arguments.
        /// </summary>
        public void OnClick()
        {
            if (m_OnClickDelegate != null)
            {
                m_OnClickDelegate();
            }
        }

        /// <summary>
        /// Forwards the create notification; if no handler is set yet when the control fires it,
        /// the event is simply dropped.
        /// </summary>
        public void OnCreate()
        {
            if (m_OnCreateDelegate != null)
            {
                m_OnCreateDelegate();
            }
        }

        /// <summary>
        /// Forwards the double-click notification independently of OnClick; each has its own slot,
        /// so handling one does not imply handling the other.
        /// </summary>
        public void OnDblClick()
        {
            if (m_OnDblClickDelegate != null)
            {
                m_OnDblClickDelegate();
            }
        }

        /// <summary>
        /// Forwards the destroy notification with no arguments, like the other parameterless
        /// events.
        /// </summary>
        public void OnDestroy()
        {
            if (m_OnDestroyDelegate != null)
            {
                m_OnDestroyDelegate();
            }
        }

        /// <summary>
        /// Forwards the deactivate notification, the counterpart slot to OnActivate.
        /// </summary>
        public void OnDeactivate()
        {
            if (m_OnDeactivateDelegate != null)
            {
                m_OnDeactivateDelegate();
            }
        }

        /// <summary>
        /// The key value arrives by reference and is passed on by reference. A handler that assigns
        /// to it changes the value the caller sees afterwards: a handler setting it to 0 leaves 0
        /// in the caller's variable. With no handler the value comes back unchanged.
        /// </summary>
        public void OnKeyPress(ref short a)
        {
            if (m_OnKeyPressDelegate != null)
            {
                m_OnKeyPressDelegate(ref a);
            }
        }

        /// <summary>
        /// Forwards the paint notification; any drawing work is done by the handler, not here.
        /// </summary>
        public void OnPaint()
        {
            if (m_OnPaintDelegate != null)
            {
                m_OnPaintDelegate();
            }
        }

        /// <summary>
        /// Passes all five float arguments through in the same order, a to e, without checking or
        /// changing them. Their meaning is set by the control's event definition, not by this
        /// method.
        /// </summary>
        public void OnUpdate(float a, float b, float c, float d, float e)
        {
            if (m_OnUpdateDelegate != null)
            {
                m_OnUpdateDelegate(a, b, c, d, e);
            }
        }

        /// <summary>
        /// Puts every slot and the cookie into a known empty state, so that a freshly made helper
        /// ignores all events until a handler is assigned. Without these assignments the fields
        /// would still default to null and 0; the explicit lines state that starting point.
        /// </summary>
        internal IMainXEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_OnActivateDelegate = null;
            m_OnClickDelegate = null;
            m_OnCreateDelegate = null;
            m_OnDblClickDelegate = null;
            m_OnDestroyDelegate = null;
            m_OnDeactivateDelegate = null;
            m_OnKeyPressDelegate = null;
            m_OnPaintDelegate = null;
            m_OnUpdateDelegate = null;
        }
    }

    /// <summary>
    /// Managed face of the COM coclass. ComImport with the Guid makes `new GraphXClass()` create
    /// the COM object registered under that class id instead of running managed constructor code.
    /// ComSourceInterfaces names IMainXEvents as the outgoing event interface; the string is a
    /// null-separated list ending in a double null. FCanCreate and FControl mark it as creatable
    /// and as a control, and ClassInterfaceType.None means callers work through IMainX, GraphX and
    /// IMainXEvents_Event rather than an automatic class interface.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("CE9C1CFB-D4D8-40BD-BB30-CC0D1592A1FA")]
    [System.Runtime.InteropServices.ComSourceInterfaces("GraphDisplayX.IMainXEvents\0\0")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate | System.Runtime.InteropServices.TypeLibTypeFlags.FControl)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class GraphXClass : IMainX, GraphX, IMainXEvents_Event
    {
        /// <summary>
        /// Each extern property accessor marked InternalCall has no managed body: the runtime turns
        /// the get or set into a call on the COM object. The DispId is what identifies the member
        /// there, so changing an id breaks the binding even if the name stays the same.
        /// </summary>
        [System.Runtime.InteropServices.DispId(201)]
        public virtual extern bool Visible { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }

        [System.Runtime.InteropServices.DispId(202)]
        public virtual extern bool AutoScroll { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }

        [System.Runtime.InteropServices.DispId(203)]
        public virtual extern bool AutoSize { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }

        [System.Runtime.InteropServices.DispId(204)]
        public virtual extern TxActiveFormBorderStyle AxBorderStyle { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// Negative DispIds such as -518 here, -501, -512 and -514 are the standard stock property
        /// ids of OLE Automation controls, so containers can find these properties without knowing
        /// this control's own ids.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-518)]
        public virtual extern string Caption { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// Exposed as uint, so a color value crosses the boundary as a raw 32-bit number with no
        /// conversion to System.Drawing.Color.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-501)]
        public virtual extern uint Color { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// The Font property is split into three accessor methods because COM separates property
        /// get, put by value and put by reference. All three share DispId -512 and are marked
        /// SpecialName. The returned object is the COM IFontDisp interface, marshaled as an
        /// interface pointer.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-512)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [return: System.Runtime.InteropServices.ComAliasName("stdole.IFontDisp")]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern stdole.IFontDisp get_Font();

        /// <summary>
        /// The by-value put (let) for Font: the argument is handed to the control as an interface.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-512)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void let_Font([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface), System.Runtime.InteropServices.ComAliasName("stdole.IFontDisp")] stdole.IFontDisp Value);

        /// <summary>
        /// The by-reference put (set) for Font takes the font by ref. This matches COM
        /// put-by-reference semantics, where the control keeps the passed object rather than
        /// copying its values; whether the reference is altered afterwards depends on the control.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-512)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void set_Font([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface), System.Runtime.InteropServices.ComAliasName("stdole.IFontDisp")] ref stdole.IFontDisp Value);

        [System.Runtime.InteropServices.DispId(205)]
        public virtual extern bool KeyPreview { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }

        [System.Runtime.InteropServices.DispId(206)]
        public virtual extern int PixelsPerInch { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }

        [System.Runtime.InteropServices.DispId(207)]
        public virtual extern TxPrintScale PrintScale { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }

        [System.Runtime.InteropServices.DispId(208)]
        public virtual extern bool Scaled { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }

        [System.Runtime.InteropServices.DispId(210)]
        public virtual extern bool DropTarget { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }

        [System.Runtime.InteropServices.DispId(211)]
        public virtual extern string HelpFile { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }

        [System.Runtime.InteropServices.DispId(212)]
        public virtual extern TxPopupMode PopupMode { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }

        [System.Runtime.InteropServices.DispId(213)]
        public virtual extern bool ScreenSnap { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }

        [System.Runtime.InteropServices.DispId(214)]
        public virtual extern int SnapBuffer { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }

        [System.Runtime.InteropServices.DispId(215)]
        public virtual extern bool DockSite { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }

        [System.Runtime.InteropServices.DispId(216)]
        public virtual extern bool DoubleBuffered { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// AlignDisabled, MouseInClient, VisibleDockClientCount, the four Explicit properties and
        /// Active declare only a getter. Assigning them does not compile, so their values can only
        /// change inside the control.
        /// </summary>
        [System.Runtime.InteropServices.DispId(217)]
        public virtual extern bool AlignDisabled { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }

        [System.Runtime.InteropServices.DispId(218)]
        public virtual extern bool MouseInClient { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }

        [System.Runtime.InteropServices.DispId(219)]
        public virtual extern int VisibleDockClientCount { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }

        [System.Runtime.InteropServices.DispId(220)]
        public virtual extern bool UseDockManager { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }

        [System.Runtime.InteropServices.DispId(-514)]
        public virtual extern bool Enabled { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }

        [System.Runtime.InteropServices.DispId(221)]
        public virtual extern int ExplicitLeft { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }

        [System.Runtime.InteropServices.DispId(222)]
        public virtual extern int ExplicitTop { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }

        [System.Runtime.InteropServices.DispId(223)]
        public virtual extern int ExplicitWidth { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }

        [System.Runtime.InteropServices.DispId(224)]
        public virtual extern int ExplicitHeight { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }

        [System.Runtime.InteropServices.DispId(225)]
        public virtual extern bool AlignWithMargins { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// ConnectionString, ConnectionActive and COnnectionStringReserve are three distinct
        /// members with ids 226, 209 and 231. Declaration order does not matter for dispatch, which
        /// is why 209 can appear after 227.
        /// </summary>
        [System.Runtime.InteropServices.DispId(226)]
        public virtual extern string ConnectionString { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }

        [System.Runtime.InteropServices.DispId(227)]
        public virtual extern bool Active { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }

        [System.Runtime.InteropServices.DispId(209)]
        public virtual extern bool ConnectionActive { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// The unusual casing is part of the managed name callers must use. The COM binding relies
        /// on DispId 231, so this is not the same member as ConnectionString.
        /// </summary>
        [System.Runtime.InteropServices.DispId(231)]
        public virtual extern string COnnectionStringReserve { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// ArrSrs, BegRange and EndRange are plain string properties. Any structure inside these
        /// strings is interpreted by the control, not checked here.
        /// </summary>
        [System.Runtime.InteropServices.DispId(233)]
        public virtual extern string ArrSrs { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }

        [System.Runtime.InteropServices.DispId(234)]
        public virtual extern string BegRange { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }

        [System.Runtime.InteropServices.DispId(235)]
        public virtual extern string EndRange { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// PBRList, PBRMode, PBRLimit and PBRLimitVisible are separate properties with ids 238,
        /// 239, 241 and 242. Setting one does not set the others from this side.
        /// </summary>
        [System.Runtime.InteropServices.DispId(238)]
        public virtual extern string PBRList { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }

        [System.Runtime.InteropServices.DispId(239)]
        public virtual extern bool PBRMode { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// A single-precision float, so values are stored with about seven significant digits on
        /// the way to the control.
        /// </summary>
        [System.Runtime.InteropServices.DispId(241)]
        public virtual extern float PBRLimit { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }

        [System.Runtime.InteropServices.DispId(242)]
        public virtual extern bool PBRLimitVisible { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// UpdateMode (246) and tmcID (247) are ordinary read-write properties forwarded by DispId
        /// like the rest.
        /// </summary>
        [System.Runtime.InteropServices.DispId(246)]
        public virtual extern bool UpdateMode { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }

        [System.Runtime.InteropServices.DispId(247)]
        public virtual extern int tmcID { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// Title is marshaled as a BSTR; the three ints are passed by value. Nothing is returned,
        /// so a failure can only surface as an exception raised by the COM call.
        /// </summary>
        [System.Runtime.InteropServices.DispId(228)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void AddSeries([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Title, [System.Runtime.InteropServices.In] int Ch, [System.Runtime.InteropServices.In] int Rtu, [System.Runtime.InteropServices.In] int Point);

        /// <summary>
        /// Removes by the integer Index supplied. Whether indices start at 0 or 1, and how
        /// out-of-range values are handled, is decided by the control.
        /// </summary>
        [System.Runtime.InteropServices.DispId(229)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void DeleteSeries([System.Runtime.InteropServices.In] int Index);

        /// <summary>
        /// Takes no arguments and returns nothing. Any change to the series is visible only through
        /// the control itself.
        /// </summary>
        [System.Runtime.InteropServices.DispId(230)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ClearSeries();

        /// <summary>
        /// Unlike ExecUDG, both dates here travel as BSTR text rather than DateTime, so this
        /// declaration does not fix their format; the control has to parse them.
        /// </summary>
        [System.Runtime.InteropServices.DispId(236)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetRangeDate([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string d1, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string d2);

        /// <summary>
        /// Same first four arguments as AddSeries plus a bool TS. DefaultParameterValue records
        /// false as TS's default in metadata.
        /// </summary>
        [System.Runtime.InteropServices.DispId(232)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void AddSeries2([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Title, [System.Runtime.InteropServices.In] int Ch, [System.Runtime.InteropServices.In] int Rtu, [System.Runtime.InteropServices.In] int Point, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue(false)] bool TS);

        /// <summary>
        /// Takes a single BSTR argument and returns nothing.
        /// </summary>
        [System.Runtime.InteropServices.DispId(237)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void AddPBRObject([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string id_PBR);

        /// <summary>
        /// The two DateTime arguments are converted by the interop marshaler to COM date values.
        /// cmdtype, val and the two BSTR names are passed as given, with no validation here.
        /// </summary>
        [System.Runtime.InteropServices.DispId(240)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ExecUDG([System.Runtime.InteropServices.In] System.DateTime datebeg, [System.Runtime.InteropServices.In] System.DateTime dateend, [System.Runtime.InteropServices.In] int cmdtype, [System.Runtime.InteropServices.In] float val, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string surname, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string objname);

        /// <summary>
        /// ShowTMSBrowse takes no arguments and returns nothing; its effect happens inside the
        /// control.
        /// </summary>
        [System.Runtime.InteropServices.DispId(243)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ShowTMSBrowse();

        /// <summary>
        /// Five separate integer components are passed by value in the order Psecs, Pmins, Phours,
        /// Pdays, Pmonths. Swapping the arguments still compiles, because all five are int.
        /// </summary>
        [System.Runtime.InteropServices.DispId(244)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetUpdatePeriod([System.Runtime.InteropServices.In] int Psecs, [System.Runtime.InteropServices.In] int Pmins, [System.Runtime.InteropServices.In] int Phours, [System.Runtime.InteropServices.In] int Pdays, [System.Runtime.InteropServices.In] int Pmonths);

        /// <summary>
        /// Print takes no arguments and returns nothing; any output or error comes from the COM
        /// object.
        /// </summary>
        [System.Runtime.InteropServices.DispId(248)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Print();

        /// <summary>
        /// PresetName crosses as a BSTR, and the call returns nothing.
        /// </summary>
        [System.Runtime.InteropServices.DispId(249)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Preset([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string PresetName);

        /// <summary>
        /// UDGList is a property indexed by the id string. C# cannot declare a named property with
        /// a parameter, so the getter is exposed as a method. SpecialName and the shared DispId 245
        /// tie it to set_UDGList.
        /// </summary>
        [System.Runtime.InteropServices.DispId(245)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string get_UDGList([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string id);

        /// <summary>
        /// The index id comes first and the new Value last, following the COM rule that a property
        /// put passes the assigned value as the final argument.
        /// </summary>
        [System.Runtime.InteropServices.DispId(245)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void set_UDGList([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string id, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Value);

        /// <summary>
        /// Add and remove accessors for the events of IMainXEvents_Event. Like the properties, they
        /// are InternalCall externs with no managed body, so subscribing goes through the runtime.
        /// Each takes the same delegate type as the matching field in IMainXEvents_SinkHelper.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void add_OnActivate(IMainXEvents_OnActivateEventHandler a);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void remove_OnActivate(IMainXEvents_OnActivateEventHandler a);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void add_OnClick(IMainXEvents_OnClickEventHandler a);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void remove_OnClick(IMainXEvents_OnClickEventHandler a);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void add_OnCreate(IMainXEvents_OnCreateEventHandler a);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void remove_OnCreate(IMainXEvents_OnCreateEventHandler a);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void add_OnDblClick(IMainXEvents_OnDblClickEventHandler a);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void remove_OnDblClick(IMainXEvents_OnDblClickEventHandler a);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void add_OnDestroy(IMainXEvents_OnDestroyEventHandler a);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void remove_OnDestroy(IMainXEvents_OnDestroyEventHandler a);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void add_OnDeactivate(IMainXEvents_OnDeactivateEventHandler a);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void remove_OnDeactivate(IMainXEvents_OnDeactivateEventHandler a);

        /// <summary>
        /// Takes the OnKeyPress delegate type, whose key argument is passed by ref. A handler
        /// subscribed here can therefore change the key value, the same way the sink helper's
        /// OnKeyPress passes it on.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void add_OnKeyPress(IMainXEvents_OnKeyPressEventHandler a);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void remove_OnKeyPress(IMainXEvents_OnKeyPressEventHandler a);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void add_OnPaint(IMainXEvents_OnPaintEventHandler a);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void remove_OnPaint(IMainXEvents_OnPaintEventHandler a);

        /// <summary>
        /// The last event pair. Handlers receive the five floats that OnUpdate delivers, in the
        /// same order.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void add_OnUpdate(IMainXEvents_OnUpdateEventHandler a);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void remove_OnUpdate(IMainXEvents_OnUpdateEventHandler a);
    }
}
