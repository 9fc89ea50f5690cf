/*
 * Stand-in for the product's other modules, Belbeno.Oik.Modules.* but Web (not to be had): the document
 * and widget interfaces that the application registers, as plain interfaces. Nothing implements them, so
 * the shell cannot make these documents, but for the Events module's live journal, a plain document that
 * names its event set and lists no events: there is no event source here.
 */
using System.ComponentModel.Composition;
using System.Windows.Controls;
using System.Windows.Data;
using AppBaseNs.Interfaces;
using AppBaseNs.ShellServices;
using AppBaseNs.UiServices;
using Belbeno.Oik.Modules.Events.Interfaces;

namespace Belbeno.Oik.Modules.Scheme.Interfaces
{
    public interface ISchemeCatalogDocument : IDocument { }
    public interface ISchemeTmDocument : IDocument { }
    public interface ISchemeTmStatusDocument : IDocument { }
    public interface ISchemeTmAnalogDocument : IDocument { }
    public interface ISchemeMenuDocument : IDocument { }
    public interface ISchemePagesDocument : IDocument { }
    public interface ISchemeObjectBindingsDocument : IDocument { }
    public interface ISchemeObjectBindingsEditorDocument : IDocument { }
    public interface ISchemeDocument : IDocument { }
}

namespace Belbeno.Oik.Modules.Dummy.Interfaces
{
    public interface IDummyDocument : IDocument { }
    public interface IBenchmarkDocument : IDocument { }
    public interface IDummyWidget : IWidget { }
}

namespace Belbeno.Oik.Modules.Events.Interfaces
{
    public interface IEventsConfiguratorDocument : IDocument { }
    public interface ILiveEventsDocument : IDocument { }
    public interface IArchEventsDocument : IDocument { }
    public interface IArchEventsFilterDocument : IDocument { }
    public interface IEventsLatest6X1Widget : IWidget { }
    public interface IEventsLatest6X2Widget : IWidget { }
    public interface IEventsLatest8X1Widget : IWidget { }
    public interface IEventsLatest8X2Widget : IWidget { }
    public interface IEventsBarsWidget : IWidget { }
}

namespace Belbeno.Oik.Modules.Events
{
    /// <summary>The live journal of the event set that its DocId names.</summary>
    [Export(typeof(ILiveEventsDocument))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    [ViewType(typeof(LiveEventsView))]
    public class LiveEventsDocument : Document, ILiveEventsDocument
    {
        public LiveEventsDocument()
        {
            DisplayName = "Журнал событий";
        }
    }

    public class LiveEventsView : TextBlock
    {
        public LiveEventsView()
        {
            SetBinding(TextProperty, new Binding("DocId") { StringFormat = "Журнал событий набора {0}" });
        }
    }
}

namespace Belbeno.Oik.Modules.GeneralWidgets.Interfaces
{
    public interface IWidgetList4CanvasDocument : IDocument { }
    public interface IDateAndTimeWidget : IWidget { }
    public interface ITimeWidget : IWidget { }
    public interface IDateWidget : IWidget { }
    public interface ITmStatusWidget : IWidget { }
    public interface ITmStatusWithNameWidget : IWidget { }
    public interface ITmAnalogWidget : IWidget { }
    public interface ITmAnalogWithNameWidget : IWidget { }
    public interface IOpenSchemeWidget : IWidget { }
    public interface IOpenEventsArchiveWidget : IWidget { }
    public interface IOpenTmTreeBrowserWidget : IWidget { }
    public interface IOpenChartWidget : IWidget { }
    public interface IConnectivityWidget : IWidget { }
    public interface ILogoutWidget : IWidget { }
    public interface IFskStaticWidget : IWidget { }
    public interface IFskDynamicWidget : IWidget { }
    public interface IUserNameWidget : IWidget { }
    public interface IUserCategoryWidget : IWidget { }
    public interface ISoundWidget : IWidget { }
}

namespace Belbeno.Oik.Modules.Map.Interfaces
{
    public interface IOldMapDocument : IDocument { }
    public interface IMapDocument : IDocument { }
    public interface IMapVzDocument : IDocument { }
}

namespace Belbeno.Oik.Modules.TmBrowser.Interfaces
{
    public interface ITmTreeBrowser : IDocument { }
    public interface IApsDocument : IDocument { }
    public interface IAlarmsDocument : IDocument { }
    public interface IAbnormalDocument : IDocument { }
    public interface IApsWidget : IWidget { }
    public interface IAlarmsWidget : IWidget { }
}

namespace Belbeno.Oik.Modules.Chart.Interfaces
{
    public interface IGraphX : IDocument { }
    public interface IExcelDashboard : IDocument { }
    public interface IReport : IDocument { }
    public interface IChart : IDocument { }
    public interface IChartLive5MinWidget : IWidget { }
    public interface IChartLive60MinWidget : IWidget { }
}
