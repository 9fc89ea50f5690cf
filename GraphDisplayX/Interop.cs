/*
 * Declares the managed view of a COM graph control: IMainX carries its properties and commands,
 * IMainXEvents describes the callbacks it raises, and GraphX joins both so a caller can create the
 * control and subscribe to it through one type. Events travel from the control through the
 * IMainXEvents dispinterface into the provider named on IMainXEvents_Event, which hands each call
 * to the matching delegate type at the end of the file. The enums and delegates only carry values
 * and signatures across that boundary, so their order and parameter types must match what the
 * control expects.
 */
namespace GraphDisplayX
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using stdole;

    /// <summary>
    /// A dispatch-only sink: the control calls these members by DispId through IDispatch, so
    /// declaration order does not matter but each DispId must match the control's. PreserveSig
    /// stops the runtime from rewriting the signatures into HRESULT-returning ones.
    /// </summary>
    [TypeLibType(0x1000), ComImport, Guid("6347A69C-39CC-4BBC-8628-09D11679A5BE"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IMainXEvents
    {
        [PreserveSig, DispId(0xc9)]
        void OnActivate();
        [DispId(0xca), PreserveSig]
        void OnClick();
        [PreserveSig, DispId(0xcb)]
        void OnCreate();
        [DispId(204), PreserveSig]
        void OnDblClick();
        /// <summary>
        /// OnDeactivate uses 0xce and OnDestroy uses 0xcd, the reverse of their declaration order.
        /// This works only because dispatch goes by DispId.
        /// </summary>
        [PreserveSig, DispId(0xce)]
        void OnDeactivate();
        [PreserveSig, DispId(0xcd)]
        void OnDestroy();
        /// <summary>
        /// Key is passed by reference, so a handler that changes it sends the new value back to the
        /// control when the call returns.
        /// </summary>
        [DispId(0xcf), PreserveSig]
        void OnKeyPress([In, Out] ref short Key);
        [DispId(210), PreserveSig]
        void OnPaint();
        [PreserveSig, DispId(0xd0)]
        void OnUpdate([In] float UDGHour, [In] float UDGHourMin, [In] float UDGHourMax, [In] float UDGCurrent, [In] float FactCurrent);
    }

    /// <summary>
    /// No InterfaceType is given, so the runtime treats this as a dual interface and binds calls
    /// through the vtable in declaration order. Inserting, removing or reordering members shifts
    /// every slot after the change. The 0x1040 flags mark the interface as dual and dispatchable.
    /// </summary>
    [TypeLibType(0x1040), ComImport, Guid("ACA6F306-D117-47DB-B734-1AD1FD57CA4F")]
    public interface IMainX
    {
        [DispId(201)]
        bool Visible { get; set; }
        [DispId(202)]
        bool AutoScroll { get; set; }
        [DispId(203)]
        bool AutoSize { get; set; }
        [DispId(204)]
        TxActiveFormBorderStyle AxBorderStyle { get; set; }
        /// <summary>
        /// The negative DispIds -518, -501, -514 and -512 are the standard OLE stock property ids
        /// for caption, back color, enabled and font.
        /// </summary>
        [DispId(-518)]
        string Caption { get; set; }
        /// <summary>
        /// The color is an OLE_COLOR held as an unsigned 32-bit value, not a System.Drawing.Color.
        /// </summary>
        [DispId(-501)]
        uint Color { get; set; }
        /// <summary>
        /// Font is exposed as three methods that share DispId -512. get_Font reads it, let_Font is
        /// the by-value property put, and set_Font is the by-reference put, a split that a C#
        /// property cannot express.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(-512)]
        [return: MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IFontDisp")]
        stdole.IFontDisp get_Font();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(-512)]
        void let_Font([In, MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IFontDisp")] stdole.IFontDisp Value);
        [DispId(-512), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        void set_Font([In, MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IFontDisp")] ref stdole.IFontDisp Value);
        [DispId(205)]
        bool KeyPreview { get; set; }
        [DispId(206)]
        int PixelsPerInch { get; set; }
        [DispId(207)]
        TxPrintScale PrintScale { get; set; }
        [DispId(208)]
        bool Scaled { get; set; }
        [DispId(210)]
        bool DropTarget { get; set; }
        [DispId(211)]
        string HelpFile { get; set; }
        [DispId(212)]
        TxPopupMode PopupMode { get; set; }
        [DispId(213)]
        bool ScreenSnap { get; set; }
        [DispId(214)]
        int SnapBuffer { get; set; }
        [DispId(215)]
        bool DockSite { get; set; }
        [DispId(216)]
        bool DoubleBuffered { get; set; }
        [DispId(217)]
        bool AlignDisabled { get; }
        [DispId(218)]
        bool MouseInClient { get; }
        [DispId(219)]
        int VisibleDockClientCount { get; }
        [DispId(220)]
        bool UseDockManager { get; set; }
        [DispId(-514)]
        bool Enabled { get; set; }
        [DispId(221)]
        int ExplicitLeft { get; }
        [DispId(222)]
        int ExplicitTop { get; }
        [DispId(223)]
        int ExplicitWidth { get; }
        [DispId(224)]
        int ExplicitHeight { get; }
        [DispId(225)]
        bool AlignWithMargins { get; set; }
        [DispId(226)]
        string ConnectionString { get; set; }
        [DispId(227)]
        bool Active { get; }
        [DispId(209)]
        bool ConnectionActive { get; set; }
        [DispId(231)]
        string COnnectionStringReserve { get; set; }
        [DispId(233)]
        string ArrSrs { get; set; }
        [DispId(234)]
        string BegRange { get; set; }
        [DispId(235)]
        string EndRange { get; set; }
        [DispId(238)]
        string PBRList { get; set; }
        [DispId(239)]
        bool PBRMode { get; set; }
        [DispId(241)]
        float PBRLimit { get; set; }
        [DispId(242)]
        bool PBRLimitVisible { get; set; }
        [DispId(246)]
        bool UpdateMode { get; set; }
        [DispId(247)]
        int tmcID { get; set; }
        /// <summary>
        /// The add methods identify a series by Title plus Ch, Rtu and Point, while DeleteSeries
        /// takes only a numeric Index.
        /// </summary>
        [DispId(0xe4), MethodImpl(MethodImplOptions.InternalCall)]
        void AddSeries([In, MarshalAs(UnmanagedType.BStr)] string Title, [In] int Ch, [In] int Rtu, [In] int Point);
        [DispId(229), MethodImpl(MethodImplOptions.InternalCall)]
        void DeleteSeries([In] int Index);
        [DispId(0xe6), MethodImpl(MethodImplOptions.InternalCall)]
        void ClearSeries();
        /// <summary>
        /// Both bounds travel as BSTR strings, unlike the DateTime arguments of ExecUDG.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xec)]
        void SetRangeDate([In, MarshalAs(UnmanagedType.BStr)] string d1, [In, MarshalAs(UnmanagedType.BStr)] string d2);
        /// <summary>
        /// TS has a default of false recorded in metadata. Apart from TS, the arguments are the
        /// same as those of AddSeries.
        /// </summary>
        [DispId(0xe8), MethodImpl(MethodImplOptions.InternalCall)]
        void AddSeries2([In, MarshalAs(UnmanagedType.BStr)] string Title, [In] int Ch, [In] int Rtu, [In] int Point, [In, DefaultParameterValue(false)] bool TS);
        [DispId(0xed), MethodImpl(MethodImplOptions.InternalCall)]
        void AddPBRObject([In, MarshalAs(UnmanagedType.BStr)] string id_PBR);
        /// <summary>
        /// The DateTime arguments are marshaled as OLE Automation DATE values.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(240)]
        void ExecUDG([In] DateTime datebeg, [In] DateTime dateend, [In] int cmdtype, [In] float val, [In, MarshalAs(UnmanagedType.BStr)] string surname, [In, MarshalAs(UnmanagedType.BStr)] string objname);
        [DispId(0xf3), MethodImpl(MethodImplOptions.InternalCall)]
        void ShowTMSBrowse();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xf4)]
        void SetUpdatePeriod([In] int Psecs, [In] int Pmins, [In] int Phours, [In] int Pdays, [In] int Pmonths);
        [DispId(0xf8), MethodImpl(MethodImplOptions.InternalCall)]
        void Print();
        [DispId(0xf9), MethodImpl(MethodImplOptions.InternalCall)]
        void Preset([In, MarshalAs(UnmanagedType.BStr)] string PresetName);
        /// <summary>
        /// UDGList is a property indexed by a string id. C# cannot declare named indexed
        /// properties, so its getter and setter appear as two methods that share DispId 245, and
        /// the setter takes the id first and the new value last.
        /// </summary>
        [DispId(245), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_UDGList([In, MarshalAs(UnmanagedType.BStr)] string id);
        [DispId(245), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        void set_UDGList([In, MarshalAs(UnmanagedType.BStr)] string id, [In, MarshalAs(UnmanagedType.BStr)] string Value);
    }

    /// <summary>
    /// Shares the GUID of IMainX and names GraphXClass as its coclass, so new GraphX() creates a
    /// GraphXClass instance and returns it typed as this interface, which exposes both the members
    /// and the event registration methods.
    /// </summary>
    [ComImport, Guid("ACA6F306-D117-47DB-B734-1AD1FD57CA4F"), CoClass(typeof(GraphXClass))]
    public interface GraphX : IMainX, IMainXEvents_Event
    {
    }

    /// <summary>
    /// The runtime implements this interface through IMainXEvents_EventProvider, which connects to
    /// the control's IMainXEvents source. The 0x10 flag hides the interface in type libraries, and
    /// ComVisible(false) keeps it from being exported.
    /// </summary>
    [ComEventInterface(typeof(IMainXEvents), typeof(IMainXEvents_EventProvider)), TypeLibType(0x10), ComVisible(false)]
    public interface IMainXEvents_Event
    {
        /// <summary>
        /// Each add_ method attaches a handler for one event and the paired remove_ method detaches
        /// it, so pass remove_ the same handler that was given to add_.
        /// </summary>
        void add_OnActivate(IMainXEvents_OnActivateEventHandler a);
        void remove_OnActivate(IMainXEvents_OnActivateEventHandler a);
        void add_OnClick(IMainXEvents_OnClickEventHandler a);
        void remove_OnClick(IMainXEvents_OnClickEventHandler a);
        void add_OnCreate(IMainXEvents_OnCreateEventHandler a);
        void remove_OnCreate(IMainXEvents_OnCreateEventHandler a);
        void add_OnDblClick(IMainXEvents_OnDblClickEventHandler a);
        void remove_OnDblClick(IMainXEvents_OnDblClickEventHandler a);
        void add_OnDestroy(IMainXEvents_OnDestroyEventHandler a);
        void remove_OnDestroy(IMainXEvents_OnDestroyEventHandler a);
        void add_OnDeactivate(IMainXEvents_OnDeactivateEventHandler a);
        void remove_OnDeactivate(IMainXEvents_OnDeactivateEventHandler a);
        void add_OnKeyPress(IMainXEvents_OnKeyPressEventHandler a);
        void remove_OnKeyPress(IMainXEvents_OnKeyPressEventHandler a);
        void add_OnPaint(IMainXEvents_OnPaintEventHandler a);
        void remove_OnPaint(IMainXEvents_OnPaintEventHandler a);
        void add_OnUpdate(IMainXEvents_OnUpdateEventHandler a);
        void remove_OnUpdate(IMainXEvents_OnUpdateEventHandler a);
    }

    /// <summary>
    /// Members take implicit values 0, 1 and 2 in declaration order and cross COM as those
    /// integers, so reordering them changes what the control receives; for example, poPrintToFit is
    /// 2.
    /// </summary>
    [Guid("D0C4F701-AA71-4D7C-80EE-B21EBE3B09A7")]
    public enum TxPrintScale
    {
        poNone,
        poProportional,
        poPrintToFit
    }

    /// <summary>
    /// afbNone through afbRaised map to 0 through 3, the integers that AxBorderStyle sends and
    /// returns.
    /// </summary>
    [Guid("C3B30638-C944-43C1-A307-A52773209F84")]
    public enum TxActiveFormBorderStyle
    {
        afbNone,
        afbSingle,
        afbSunken,
        afbRaised
    }

    [Guid("75BF2F43-4900-4305-9DCD-FFD536E3C807")]
    public enum TxPopupMode
    {
        pmNone,
        pmAuto,
        pmExplicit
    }

    /// <summary>
    /// These delegates are the managed handler types for the events, and ComVisible(false) keeps
    /// them out of COM exports.
    /// </summary>
    [ComVisible(false)]
    public delegate void IMainXEvents_OnActivateEventHandler();

    [ComVisible(false)]
    public delegate void IMainXEvents_OnClickEventHandler();

    [ComVisible(false)]
    public delegate void IMainXEvents_OnCreateEventHandler();

    [ComVisible(false)]
    public delegate void IMainXEvents_OnDblClickEventHandler();

    [ComVisible(false)]
    public delegate void IMainXEvents_OnDeactivateEventHandler();

    [ComVisible(false)]
    public delegate void IMainXEvents_OnDestroyEventHandler();

    /// <summary>
    /// Matches OnKeyPress: the ref short lets a handler replace the key that the control gets back.
    /// </summary>
    [ComVisible(false)]
    public delegate void IMainXEvents_OnKeyPressEventHandler([In, Out] ref short Key);

    [ComVisible(false)]
    public delegate void IMainXEvents_OnPaintEventHandler();

    /// <summary>
    /// The parameter order and float types must mirror OnUpdate, because this handler is invoked
    /// with the arguments of the sink call.
    /// </summary>
    [ComVisible(false)]
    public delegate void IMainXEvents_OnUpdateEventHandler([In] float UDGHour, [In] float UDGHourMin, [In] float UDGHourMax, [In] float UDGCurrent, [In] float FactCurrent);
}
