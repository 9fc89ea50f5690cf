/*
 * Stand-in for the maker's shell framework (namespaces AppBaseNs.*, assembly Belbeno.Oik.AppBase), a host
 * program that is not to be had and is not rebuilt. It is plain, but it joins what the application relies on:
 * Infrastructure.Instance; an initialisation that runs the application's overrides; factory registries keyed
 * by VarKey whose factories make documents through MEF or their creator; a modal service that shows a
 * document in a window through Caliburn's WindowManager; the SQL connection to the server's database; and a
 * shell window (ShellView.xaml) that opens the start page, lists the documents and widgets that can be made,
 * each opening in a tab, and has a button to the default event set's journal; the event sets read from the
 * server's database (oik_event_sets); a plain open-document button. Workspaces, side panels, popups, bars
 * and isolated storage keep their state and draw nothing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Data;
using AppBaseNs.Interfaces;
using AppBaseNs.ShellServices;
using AppBaseNs.TmServices;
using AppBaseNs.UiServices;
using Belbeno.Oik.Tm.Helpers;
using Belbeno.Oik.Tm.Interfaces;
using Belbeno.Oik.Utils;
using Caliburn.Micro;

namespace AppBaseNs
{
    [Flags]
    public enum DocumentRoles
    {
        None = 0,
        Occupant = 1,
        Canvasable = 2,
        Barable = 4
    }
}

namespace AppBaseNs.Interfaces
{
    public enum Sides
    {
        Left,
        Right
    }

    public interface IWidget : IScreen
    {
        VarKey DocId { get; set; }
    }

    public interface IDocument : IWidget
    {
    }

    public interface IStartPage : IDocument { }
    public interface IBarsManagerDocument : IDocument { }
    public interface IMainMenuDocument : IDocument { }
    public interface IExtraWindowListDocument : IDocument { }
    public interface IAboutServerDocument : IDocument { }
    public interface IAboutDocument : IDocument { }
    public interface IWidgetSettingsDocument : IDocument { }
    public interface IWorkspaceSettingsDocument : IDocument { }
    public interface IBookmarkManagerDocument : IDocument { }
    public interface IBookmarkListDocument : IDocument { }

    public interface IInputStringDocument : IDocument
    {
        string Caption { get; set; }
        string ValueLabel { get; set; }
        string Value { get; set; }
    }

    public interface IDocFactory
    {
        VarKey Key { get; }
        string Name { get; }
        bool CanCreate { get; }
        IDocFactoryConf GetConfUnsafe();
        IWidget Create(VarKey docId = null);
    }

    public interface IDocFactoryConf
    {
        void SetDocId(VarKey docId);
    }

    public interface IDocFactoryConf<T> : IDocFactoryConf where T : class, IWidget
    {
        void SetCreator(Func<T> creator);
        void SetCreatorByIoC<TImpl>() where TImpl : class, T;
        void SetProcessor(Action<T> processor);
    }

    public interface IDocFactorySettings<T> where T : class, IWidget
    {
        IDocFactorySettings<T> ShowInLists(bool show);
        IDocFactorySettings<T> SetIconUri(Uri iconUri);
        IDocFactorySettings<T> SetGroupId(int groupId);
        IDocFactorySettings<T> SetGlyph(char glyph);
        IDocFactorySettings<T> SetRoles(DocumentRoles roles);
        IDocFactorySettings<T> SetConf(Action<IDocFactoryConf<T>> configure);
        IDocFactory AsFactory();
    }

    public interface IDocFactoryService<T> where T : class, IWidget
    {
        IEnumerable<IDocFactory> Factories { get; }
        IDocFactorySettings<TDoc> RegisterFactory<TDoc>(VarKey key, string name) where TDoc : class, T;
        IDocFactorySettings<T> RegisterFactory(VarKey key, string name);
        IDocFactory FindFactory(VarKey key);
        void RemoveFactory(VarKey key);
    }

    /// <summary>The window a modal document is shown in.</summary>
    public interface IModalDialog
    {
        string Caption { get; set; }
    }

    public interface IModalService
    {
        void ShowModal<T>(T doc, Action<bool, T> closed, Action<IModalDialog> configure = null) where T : class, IDocument;
        Task<bool?> ShowModalAsync<T>(T doc, Action<IModalDialog> configure = null) where T : class, IDocument;
        Task<T> ShowModalAsync<T>(VarKey key, Action<IModalDialog, T> configure = null) where T : class, IDocument;
        Task<string> InputStringAsync(string caption, string label, string value);
    }

    public interface IWorkspaceHolder
    {
        InfrastractureNs.Workspace Workspace { get; set; }
    }

    public interface IInfrastructure
    {
        IDocFactoryService<IDocument> RegularDocFactoryService { get; }
        IModalService WindowModalService { get; }
        T MakeDocument<T>(VarKey key) where T : class, IDocument;
    }
}

namespace AppBaseNs.WorkspaceOccupants.Buttons
{
    public interface IOpenSideItemButton : IWidget { }
    public interface IOpenPopupItemButton : IWidget { }
    public interface ILoadWorkspaceButton : IWidget { }
    public interface IOpenSingletonTabButton : IWidget { }

    public interface IOpenDocumentButton : IWidget
    {
        VarKey TargetDocFactoryId { get; set; }
        char Glyph { get; set; }
        System.Windows.Controls.Dock TextPlacement { get; set; }
    }

    /// <summary>A button that opens the target factory's document in the shell, where that factory is registered.</summary>
    [Export(typeof(IOpenDocumentButton))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    [ViewType(typeof(OpenDocumentButtonView))]
    public class OpenDocumentButton : LightDocument, IOpenDocumentButton
    {
        public VarKey TargetDocFactoryId { get; set; }
        public char Glyph { get; set; }
        public System.Windows.Controls.Dock TextPlacement { get; set; }

        public void Open()
        {
            var factory = InfrastractureNs.Infrastructure.Instance.RegularDocFactoryService.FindFactory(TargetDocFactoryId);
            if (factory != null)
                InfrastractureNs.Infrastructure.Instance.Shell.ShowDocument(factory);
        }
    }

    /// <summary>One button: the glyph, and the name on the side that TextPlacement names.</summary>
    public class OpenDocumentButtonView : System.Windows.Controls.Button
    {
        public OpenDocumentButtonView()
        {
            var text = new System.Windows.Controls.TextBlock();
            text.SetBinding(System.Windows.Controls.TextBlock.TextProperty, "DisplayName");
            text.SetBinding(System.Windows.Controls.DockPanel.DockProperty, "TextPlacement");
            var glyph = new System.Windows.Controls.TextBlock { HorizontalAlignment = HorizontalAlignment.Center };
            glyph.SetBinding(System.Windows.Controls.TextBlock.TextProperty, "Glyph");
            Content = new System.Windows.Controls.DockPanel { Children = { text, glyph } };
            Message.SetAttach(this, "Open");
        }
    }
}

namespace AppBaseNs.Resources
{
    public static class ImageUri
    {
        public static readonly Uri Open = Icon("Open");
        public static readonly Uri Schemes = Icon("Schemes");
        public static readonly Uri EventsCurrentSmall = Icon("EventsCurrentSmall");
        public static readonly Uri EventsArchive = Icon("EventsArchive");
        public static readonly Uri MapSmall = Icon("MapSmall");
        public static readonly Uri TmTree = Icon("TmTree");
        public static readonly Uri Aps = Icon("Aps");
        public static readonly Uri Alarms = Icon("Alarms");
        public static readonly Uri Chart = Icon("Chart");
        public static readonly Uri ExcelSmall = Icon("ExcelSmall");

        private static Uri Icon(string name)
        {
            return new Uri("pack://application:,,,/Belbeno.Oik.AppBase;component/Resources/Icons/" + name + ".png");
        }
    }
}

namespace AppBaseNs.TmServices
{
    public class TmEventSet
    {
        public string Id { get; set; }
    }

    /// <summary>The event sets of the telemetry server, from its database configuration (oik_event_sets).</summary>
    public class TmEventHub
    {
        public List<TmEventSet> Sets { get; } = new List<TmEventSet>();
        public TmEventSet SoundSet { get; set; }

        public void Load(ICommonOikSqlConnection connection)
        {
            using (connection)
            {
                connection.Open();
                using (var command = connection.CreateCommand())
                {
                    command.CommandText = "SELECT id, sound FROM oik_event_sets ORDER BY id";
                    using (var reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            var set = new TmEventSet { Id = reader.GetString(0) };
                            Sets.Add(set);
                            if (reader.GetBoolean(1))
                                SoundSet = set;
                        }
                    }
                }
            }
        }
    }
}

namespace AppBaseNs.UiServices
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ViewTypeAttribute : Attribute
    {
        public ViewTypeAttribute(Type viewType)
        {
            ViewType = viewType;
        }

        public Type ViewType { get; }
    }

    public class InnerScreen : Screen
    {
        public void Activate()
        {
            ((IActivate)this).Activate();
        }

        public void Deactivate(bool close)
        {
            ((IDeactivate)this).Deactivate(close);
        }
    }

    /// <summary>Side panels of a document: items by id and the one that is shown.</summary>
    public class SideScreen : InnerScreen
    {
        private readonly Dictionary<string, Tuple<IDocFactory, Sides>> _items = new Dictionary<string, Tuple<IDocFactory, Sides>>();

        public string ShownPanel { get; private set; }

        public void AddItem(string id, IDocFactory factory, Sides side)
        {
            _items[id] = Tuple.Create(factory, side);
        }

        public void ShowPanel(string id)
        {
            if (_items.ContainsKey(id))
                ShownPanel = id;
        }
    }

    /// <summary>The application's isolated store; lost files are the *.tmp files left by an interrupted write.</summary>
    public class IsolatedStorage
    {
        public static IsolatedStorage Instance { get; } = new IsolatedStorage();

        public void DeleteLostFiles()
        {
            Delete("*.tmp");
        }

        public void DeleteAllFiles()
        {
            Delete("*");
        }

        private static void Delete(string pattern)
        {
            using (var store = System.IO.IsolatedStorage.IsolatedStorageFile.GetUserStoreForAssembly())
            {
                foreach (var name in store.GetFileNames(pattern))
                    store.DeleteFile(name);
            }
        }
    }
}

namespace AppBaseNs.ShellServices
{
    /// <summary>A light document: a widget that a workspace places on a canvas, a bar or a tile.</summary>
    public class LightDocument : Screen, IWidget
    {
        public VarKey DocId { get; set; }
        public int ColSpan { get; set; } = 1;
        public int RowSpan { get; set; } = 1;
        public Size Size { get; set; } = new Size(100.0, 100.0);
        public HorizontalAlignment HorizontalAlignment { get; set; } = HorizontalAlignment.Left;
        public VerticalAlignment VerticalAlignment { get; set; } = VerticalAlignment.Top;
        public double CanvasLeft { get; set; } = double.NaN;
        public double CanvasRight { get; set; } = double.NaN;
        public double CanvasBottom { get; set; } = double.NaN;
    }

    public class Document : LightDocument, IDocument
    {
        public override string DisplayName
        {
            get { return GetShortDisplayName(); }
            set { base.DisplayName = value; }
        }

        public string FullDisplayName
        {
            get { return GetFullDisplayName(); }
        }

        protected virtual string GetShortDisplayName()
        {
            return base.DisplayName;
        }

        protected virtual string GetFullDisplayName()
        {
            return GetShortDisplayName();
        }

        public IModalService GetModalService()
        {
            return InfrastractureNs.Infrastructure.Instance.WindowModalService;
        }
    }

    /// <summary>The shell window: the documents and widgets that can be made on the left, the open ones in tabs.</summary>
    public class ShellViewModel : Conductor<IScreen>.Collection.OneActive
    {
        private readonly InfrastractureNs.Infrastructure _infrastructure;

        public ShellViewModel(InfrastractureNs.Infrastructure infrastructure)
        {
            _infrastructure = infrastructure;
            DisplayName = "ОИК";
        }

        public IEnumerable<IDocFactory> DocumentFactories
        {
            get { return _infrastructure.RegularDocFactoryService.Factories.Concat(_infrastructure.WidgetFactoryService.Factories).Where(f => f.Name != "" && f.CanCreate); }
        }

        public void ShowLiveEvents()
        {
            _infrastructure.ShowDocumentForLiveTmEventSet();
        }

        public InfrastractureNs.SidePanelManager SidePanelManager
        {
            get { return _infrastructure.SidePanelManager; }
        }

        public IWorkspaceHolder ActiveWorkspaceHolder { get; private set; }

        public void Open(IDocFactory factory)
        {
            ShowDocument(factory);
        }

        public void ShowDocument(IDocFactory factory, IWorkspaceHolder preferredHolder = null, VarKey docId = null)
        {
            if (preferredHolder != null)
                ActivateTabWorkspaceHolder(preferredHolder);
            ActivateItem(factory.Create(docId));
        }

        public void ActivateTabWorkspaceHolder(IWorkspaceHolder holder)
        {
            ActiveWorkspaceHolder = holder;
        }

        protected override void OnViewLoaded(object view)
        {
            base.OnViewLoaded(view);
            ActivateItem(_infrastructure.CreateStartPage());
            _infrastructure.ShellLoaded();
        }
    }

    /// <summary>Shows each document in a window of its own through Caliburn's WindowManager.</summary>
    public class WindowModalService : IModalService
    {
        private sealed class ModalDialog : IModalDialog
        {
            public string Caption { get; set; }
        }

        /// <summary>Titles the window with the dialog's caption, in place of Caliburn's binding to DisplayName.</summary>
        private sealed class DialogWindowManager : WindowManager
        {
            protected override Window CreateWindow(object rootModel, bool isDialog, object context, IDictionary<string, object> settings)
            {
                var window = base.CreateWindow(rootModel, isDialog, context, null);
                BindingOperations.ClearBinding(window, Window.TitleProperty);
                window.Title = (string)settings["Title"];
                return window;
            }
        }

        private readonly IWindowManager _windowManager = new DialogWindowManager();

        public void ShowModal<T>(T doc, Action<bool, T> closed, Action<IModalDialog> configure = null) where T : class, IDocument
        {
            var result = Show(doc, configure);
            closed?.Invoke(result == true, doc);
        }

        public Task<bool?> ShowModalAsync<T>(T doc, Action<IModalDialog> configure = null) where T : class, IDocument
        {
            return Task.FromResult(Show(doc, configure));
        }

        public Task<T> ShowModalAsync<T>(VarKey key, Action<IModalDialog, T> configure = null) where T : class, IDocument
        {
            var doc = InfrastractureNs.Infrastructure.Instance.MakeDocument<T>(key);
            var result = Show(doc, dialog => configure?.Invoke(dialog, doc));
            return Task.FromResult(result == true ? doc : null);
        }

        public async Task<string> InputStringAsync(string caption, string label, string value)
        {
            var doc = (IInputStringDocument)InfrastractureNs.Infrastructure.Instance.GetExport(typeof(IInputStringDocument));
            doc.Caption = caption;
            doc.ValueLabel = label;
            doc.Value = value;
            return await ShowModalAsync(doc) == true ? doc.Value : null;
        }

        private bool? Show(IDocument doc, Action<IModalDialog> configure)
        {
            var dialog = new ModalDialog { Caption = (doc as Document)?.FullDisplayName ?? doc.DisplayName };
            configure?.Invoke(dialog);
            return _windowManager.ShowDialog(doc, null, new Dictionary<string, object> { { "Title", dialog.Caption } });
        }
    }

    /// <summary>One registered factory: its settings, and how it makes its document.</summary>
    public class DocFactory<T> : IDocFactory, IDocFactorySettings<T>, IDocFactoryConf<T> where T : class, IWidget
    {
        private Func<T> _creator;
        private Action<T> _processor;
        private VarKey _docId;

        public DocFactory(VarKey key, string name)
        {
            Key = key;
            Name = name;
        }

        public VarKey Key { get; }
        public string Name { get; }
        public bool IsShownInLists { get; private set; } = true;
        public Uri IconUri { get; private set; }
        public int GroupId { get; private set; }
        public char Glyph { get; private set; }
        public DocumentRoles Roles { get; private set; }

        public bool CanCreate
        {
            get { return _creator != null || InfrastractureNs.Infrastructure.Instance.HasExport(typeof(T)); }
        }

        public IDocFactorySettings<T> ShowInLists(bool show)
        {
            IsShownInLists = show;
            return this;
        }

        public IDocFactorySettings<T> SetIconUri(Uri iconUri)
        {
            IconUri = iconUri;
            return this;
        }

        public IDocFactorySettings<T> SetGroupId(int groupId)
        {
            GroupId = groupId;
            return this;
        }

        public IDocFactorySettings<T> SetGlyph(char glyph)
        {
            Glyph = glyph;
            return this;
        }

        public IDocFactorySettings<T> SetRoles(DocumentRoles roles)
        {
            Roles = roles;
            return this;
        }

        public IDocFactorySettings<T> SetConf(Action<IDocFactoryConf<T>> configure)
        {
            configure(this);
            return this;
        }

        public IDocFactory AsFactory()
        {
            return this;
        }

        public IDocFactoryConf GetConfUnsafe()
        {
            return this;
        }

        public void SetDocId(VarKey docId)
        {
            _docId = docId;
        }

        public void SetCreator(Func<T> creator)
        {
            _creator = creator;
        }

        public void SetCreatorByIoC<TImpl>() where TImpl : class, T
        {
            _creator = () => (TImpl)InfrastractureNs.Infrastructure.Instance.GetExport(typeof(TImpl));
        }

        public void SetProcessor(Action<T> processor)
        {
            _processor = processor;
        }

        public IWidget Create(VarKey docId = null)
        {
            var doc = _creator != null ? _creator() : (T)InfrastractureNs.Infrastructure.Instance.GetExport(typeof(T));
            _processor?.Invoke(doc);
            if ((docId ?? _docId) != null)
                doc.DocId = docId ?? _docId;
            return doc;
        }
    }

    public class DocFactoryService<T> : IDocFactoryService<T> where T : class, IWidget
    {
        private readonly List<IDocFactory> _factories = new List<IDocFactory>();

        public IEnumerable<IDocFactory> Factories
        {
            get { return _factories; }
        }

        public IDocFactorySettings<TDoc> RegisterFactory<TDoc>(VarKey key, string name) where TDoc : class, T
        {
            RemoveFactory(key);
            var factory = new DocFactory<TDoc>(key, name);
            _factories.Add(factory);
            return factory;
        }

        public IDocFactorySettings<T> RegisterFactory(VarKey key, string name)
        {
            return RegisterFactory<T>(key, name);
        }

        public IDocFactory FindFactory(VarKey key)
        {
            return _factories.FirstOrDefault(f => f.Key.Equals(key));
        }

        public void RemoveFactory(VarKey key)
        {
            _factories.RemoveAll(f => f.Key.Equals(key));
        }
    }
}

namespace AppBaseNs.InfrastractureNs
{
    public static class VarKeys
    {
        public static readonly VarKey StartPage = new VarKey(1U);
        public static readonly VarKey BarsManager = new VarKey(2U);
        public static readonly VarKey MainMenu = new VarKey(3U);
        public static readonly VarKey ExtraWindowList = new VarKey(4U);
        public static readonly VarKey AboutServer = new VarKey(5U);
        public static readonly VarKey About = new VarKey(6U);
        public static readonly VarKey WidgetSettings = new VarKey(7U);
        public static readonly VarKey WorkspaceSettings = new VarKey(8U);
        public static readonly VarKey BookmarkManager = new VarKey(9U);
        public static readonly VarKey BookmarkList = new VarKey(10U);
        public static readonly VarKey SchemeCatalog = new VarKey(11U);
        public static readonly VarKey SchemeTm = new VarKey(12U);
        public static readonly VarKey SchemeTmStatus = new VarKey(13U);
        public static readonly VarKey SchemeTmAnalog = new VarKey(14U);
        public static readonly VarKey SchemeMenu = new VarKey(15U);
        public static readonly VarKey SchemePages = new VarKey(16U);
        public static readonly VarKey SchemeObjectBindings = new VarKey(17U);
        public static readonly VarKey SchemeObjectBindingsEditor = new VarKey(18U);
        public static readonly VarKey Dummy = new VarKey(19U);
        public static readonly VarKey Scheme = new VarKey(20U);
        public static readonly VarKey EventsConfigurator = new VarKey(21U);
        public static readonly VarKey LiveEvents = new VarKey(22U);
        public static readonly VarKey ArchEvents = new VarKey(23U);
        public static readonly VarKey ArchEventsFilter = new VarKey(24U);
        public static readonly VarKey OldMap = new VarKey(25U);
        public static readonly VarKey Map = new VarKey(26U);
        public static readonly VarKey MapVz = new VarKey(27U);
        public static readonly VarKey Web = new VarKey(28U);
        public static readonly VarKey TmTreeBrowser = new VarKey(29U);
        public static readonly VarKey Aps = new VarKey(30U);
        public static readonly VarKey Alarms = new VarKey(31U);
        public static readonly VarKey Abnormal = new VarKey(32U);
        public static readonly VarKey GraphX = new VarKey(33U);
        public static readonly VarKey ExcelDashboard = new VarKey(34U);
        public static readonly VarKey Report = new VarKey(35U);
        public static readonly VarKey Chart = new VarKey(36U);
    }

    public static class FactoryIds
    {
        public static string BuildDocFactoryIdForEventSet(string setId)
        {
            return "EventSet:" + setId;
        }
    }

    /// <summary>The captions and glyphs of the scheme menu's items, by id.</summary>
    public class PresentationDataContext
    {
        private readonly Dictionary<int, Tuple<string, char>> _items = new Dictionary<int, Tuple<string, char>>();

        public void ReplacePresentationItem(int id, string caption, char glyph = '\0')
        {
            _items[id] = Tuple.Create(caption, glyph);
        }
    }

    public class SidePanelManager
    {
        private readonly Dictionary<string, bool> _open = new Dictionary<string, bool>();

        public void AddItem(string id, IDocFactory factory, Sides side)
        {
            _open[id ?? factory.Name] = false;
        }

        public void AddItemAsStaysOpenRight(string id, IDocFactory factory, string caption, bool isOpen)
        {
            _open[id ?? caption] = isOpen;
        }

        public void CloseItems()
        {
            foreach (var id in _open.Keys.ToList())
                _open[id] = false;
        }
    }

    public class PopupManager
    {
        private readonly Dictionary<string, IDocFactory> _items = new Dictionary<string, IDocFactory>();

        public void AddItem(string id, IDocFactory factory, Uri iconUri, string caption)
        {
            _items[id ?? caption] = factory;
        }
    }

    public class WorkspaceSingletonManager
    {
        private readonly Dictionary<string, IDocFactory> _items = new Dictionary<string, IDocFactory>();

        public void AddItem(string id, IDocFactory factory)
        {
            _items[id ?? factory.Name] = factory;
        }

        public void RemoveItem(string id)
        {
            _items.Remove(id);
        }
    }

    public class Workspace
    {
        public Workspace(string kind, IEnumerable<IDocFactory> tools = null)
        {
            Kind = kind;
            Tools = tools?.ToList() ?? new List<IDocFactory>();
        }

        public Guid Id { get; set; } = Guid.NewGuid();
        public string Kind { get; }
        public List<IDocFactory> Tools { get; }
    }

    public class WorkspaceHolder : IWorkspaceHolder
    {
        public Workspace Workspace { get; set; }
    }

    public abstract class Infrastructure : IInfrastructure
    {
        private CompositionContainer _container;

        protected Infrastructure()
        {
            Instance = this;
            Shell = new ShellViewModel(this);
        }

        public static Infrastructure Instance { get; private set; }

        public IDocFactoryService<IDocument> RegularDocFactoryService { get; } = new DocFactoryService<IDocument>();
        public IDocFactoryService<IWidget> WidgetFactoryService { get; } = new DocFactoryService<IWidget>();
        public IModalService WindowModalService { get; } = new WindowModalService();
        public SidePanelManager SidePanelManager { get; } = new SidePanelManager();
        public PopupManager PopupManager { get; } = new PopupManager();
        public WorkspaceSingletonManager WorkspaceSingletonManager { get; } = new WorkspaceSingletonManager();
        public ShellViewModel Shell { get; }
        public bool IsLayoutFixed { get; set; }
        protected PresentationDataContext DataContext { get; } = new PresentationDataContext();
        protected TmEventHub TmEventHubProtected { get; } = new TmEventHub();

        public string CommonDataPath
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Belbeno.Oik"); }
        }

        public static string BuildWorkspaceCollectionFileName(string id)
        {
            return "workspaces-" + id + ".txt";
        }

        /// <summary>Composes the framework into the container and runs the application's overrides.</summary>
        public void Initialize(CompositionContainer container)
        {
            _container = container;
            var batch = new CompositionBatch();
            OnInitialize(batch);
            container.Compose(batch);
            PopulateRegularDocFactories(RegularDocFactoryService);
            PopulateWidgetFactories(WidgetFactoryService);
            OnInitialize2();
            TmEventHubProtected.Load(CreateOikSqlConnection());
            ProceedDbBasedConfiguration();
        }

        protected virtual void OnInitialize(CompositionBatch batch)
        {
            AttributedModelServices.AddExportedValue<IInfrastructure>(batch, this);
        }

        /// <summary>Views: a view model marked with ViewType gets that view.</summary>
        protected virtual void OnInitialize2()
        {
            var locate = ViewLocator.LocateTypeForModelType;
            ViewLocator.LocateTypeForModelType = (modelType, displayLocation, context) =>
            {
                var attribute = (ViewTypeAttribute)Attribute.GetCustomAttribute(modelType, typeof(ViewTypeAttribute));
                return attribute?.ViewType ?? locate(modelType, displayLocation, context);
            };
        }

        protected abstract void PopulateRegularDocFactories(IDocFactoryService<IDocument> fs);

        protected abstract void PopulateWidgetFactories(IDocFactoryService<IWidget> fs);

        protected abstract IEnumerable<IDocFactory> GetCanvasWorkspaceToolFactories(Sides side);

        protected abstract void ProceedDbBasedConfiguration();

        public abstract IDocument CreateStartPage();

        public abstract void ShowDocumentForLiveTmEventSet(string setId = null, bool useSingleton = true, IWorkspaceHolder preferredHolder = null);

        /// <summary>Called once the shell window is loaded and shows the start page.</summary>
        protected virtual void OnShellLoadedHook1()
        {
            GlobalUtil.ConsoleDebug("Shell loaded");
        }

        internal void ShellLoaded()
        {
            OnShellLoadedHook1();
        }

        public IDocument MakeDocument(VarKey key)
        {
            return (IDocument)RegularDocFactoryService.FindFactory(key)?.Create();
        }

        public T MakeDocument<T>(VarKey key) where T : class, IDocument
        {
            return (T)MakeDocument(key);
        }

        public ICommonOikSqlConnection CreateOikSqlConnection()
        {
            return new CommonOikSqlConnection();
        }

        public Workspace CreateCanvasWorkspace()
        {
            var tools = (GetCanvasWorkspaceToolFactories(Sides.Left) ?? Enumerable.Empty<IDocFactory>())
                .Concat(GetCanvasWorkspaceToolFactories(Sides.Right) ?? Enumerable.Empty<IDocFactory>());
            return new Workspace("Canvas", tools);
        }

        public Workspace CreateTilesWorkspace()
        {
            return new Workspace("Tiles");
        }

        public IWorkspaceHolder CreateWorkspaceHolder(Workspace workspace)
        {
            return new WorkspaceHolder { Workspace = workspace };
        }

        public Task BuildAndActivateWorkspaceAsyncOld(IWorkspaceHolder holder, Guid id, bool activate)
        {
            var workspace = CreateCanvasWorkspace();
            workspace.Id = id;
            holder = holder ?? CreateWorkspaceHolder(workspace);
            holder.Workspace = workspace;
            if (activate)
                Shell.ActivateTabWorkspaceHolder(holder);
            return Task.FromResult(0);
        }

        public void CloseApplication()
        {
            Application.Current.Shutdown();
        }

        internal object GetExport(Type type)
        {
            return _container.GetExportedValue<object>(AttributedModelServices.GetContractName(type));
        }

        internal bool HasExport(Type type)
        {
            return _container.GetExports(typeof(object), null, AttributedModelServices.GetContractName(type)).Any();
        }
    }
}
