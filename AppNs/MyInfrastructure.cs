/*
 * Extends the shared infrastructure for this application. It exports itself as IMyInfrastructure,
 * retitles the scheme-menu groups, and fills the document and widget factory services with
 * everything the shell can create. Some document factories are also attached to the popup,
 * side-panel or workspace-singleton managers so buttons can open them. The live-events document
 * factory and five event widget factories are kept in properties. ProceedDbBasedConfiguration
 * later retargets them to the sound event set, after rebuilding one singleton live-events factory
 * per event set. ShowDocumentForLiveTmEventSet tries those per-set factories first and falls back
 * to the generic live-events factory.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using Belbeno.Oik.Tm;
using AppBaseNs;
using AppBaseNs.InfrastractureNs;
using AppBaseNs.WorkspaceOccupants.Buttons;
using AppBaseNs.Interfaces;
using AppBaseNs.Resources;
using AppBaseNs.TmServices;
using Belbeno.Oik.Modules.Scheme.Interfaces;
using Belbeno.Oik.Modules.Dummy.Interfaces;
using Belbeno.Oik.Modules.Events.Interfaces;
using Belbeno.Oik.Modules.GeneralWidgets.Interfaces;
using Belbeno.Oik.Modules.Map.Interfaces;
using Belbeno.Oik.Modules.Web.Interfaces;
using Belbeno.Oik.Modules.TmBrowser.Interfaces;
using Belbeno.Oik.Modules.Chart.Interfaces;
using Belbeno.Oik.Utils;
using AppNs.Ui.D1Input;
using AppNs.Ui.D1Pages;

using AppNs.Ui.BarItems;
using AppNs.Ui.Aaa;

namespace AppNs
{
    /// <summary>
    /// The attribute exports this class under the IMyInfrastructure contract, and OnInitialize also
    /// adds the running instance to the composition batch under the same contract.
    /// </summary>
    [Export(typeof(IMyInfrastructure))]
    // Добавляем методы с фичами, нужными для этого приложения с данным мастер-файлом
    // Также переопределяем PopulateDocFactories
    public class MyInfrastructure : Infrastructure, IMyInfrastructure
    {
        /// <summary>
        /// Holds the keys of the per-event-set live-events factories registered by the last
        /// ProceedDbBasedConfiguration run. Each run removes these from the factory service and the
        /// singleton manager before registering the current sets, so repeated runs do not stack
        /// stale factories.
        /// </summary>
        private readonly List<VarKey> _tmEventSetDocFactoryKeys = new List<VarKey>();

        /// <summary>
        /// Hides the base Instance with a typed view. The cast throws InvalidCastException if the
        /// base singleton is a different Infrastructure type, and yields null if the base value is
        /// null.
        /// </summary>
        new public static MyInfrastructure Instance
        {
            get { return (MyInfrastructure)Infrastructure.Instance; }
        }

        /// <summary>
        /// "Живой" документ журнала событий встроенного набора событий.
        /// Нужен для его транслирования в любую панель (через ISidePanel)
        /// </summary>
        public IDocFactory LiveEventsDocumentFactory { get; private set; }

        /// <summary>
        /// Фабрика виджета с событиями для встроенного набор в формате 4х1.
        /// Нужен для регистрации плавающего виджета в воркспейсе Control+B
        /// </summary>
        public IDocFactory EventsBarsWidgetFactory { get; private set; }
        /// <summary>
        /// Фабрика виджета с событиями для встроенного набор в формате 6х1.
        /// Нужен для регистрации плавающего виджета в воркспейсе Control+B
        /// </summary>
        public IDocFactory EventsLatest6X1WidgetFactory { get; private set; }
        /// <summary>
        /// Фабрика виджета с событиями для встроенного набор в формате 6х2.
        /// Нужен для регистрации плавающего виджета в воркспейсе Control+B
        /// </summary>
        public IDocFactory EventsLatest6X2WidgetFactory { get; private set; }
        /// <summary>
        /// Фабрика виджета с событиями для встроенного набор в формате 8х1.
        /// Нужен для регистрации плавающего виджета в воркспейсе Control+B
        /// </summary>
        public IDocFactory EventsLatest8X1WidgetFactory { get; private set; }
        /// <summary>
        /// Фабрика виджета с событиями для встроенного набор в формате 8х2.
        /// Нужен для регистрации плавающего виджета в воркспейсе Control+B
        /// </summary>
        public IDocFactory EventsLatest8X2WidgetFactory { get; private set; }

        /// <summary>
        /// Lets the base add its exports first, then adds this instance to the same batch as
        /// IMyInfrastructure, so parts importing that contract get this object rather than a new
        /// one.
        /// </summary>
        protected override void OnInitialize(CompositionBatch batch)
        {
            base.OnInitialize(batch);
            AttributedModelServices.AddExportedValue<IMyInfrastructure>(batch, this);
        }

        protected override void OnInitialize2()
        {
            // The base runs first, so the titles and glyphs set below are the values left in place
            // when this method returns.
            base.OnInitialize2();

            // поменяем заголовок пунктов в меню схемы
            DataContext.ReplacePresentationItem(10, "Дата/Время", '\xe107'); // icon_time
            DataContext.ReplacePresentationItem(11, "Телеметрия", '\xe021'); // photo_flag
            DataContext.ReplacePresentationItem(12, "Графики", '\xe501'); // monitor_undo
            DataContext.ReplacePresentationItem(13, "События", '\xe665'); // ticket
            DataContext.ReplacePresentationItem(14, "Ссылки", '\xe135'); // click
            // Group 15 gets a new title only; no glyph argument is passed for it.
            DataContext.ReplacePresentationItem(15, "Разное");
        }

        /// <summary>
        /// Registers the regular document types. Each RegisterFactory returns a fluent builder.
        /// ShowInLists(false) keeps a factory out of the user-visible lists, and AsFactory turns
        /// the builder into the IDocFactory that the popup, side-panel and singleton managers
        /// accept. Every manager attachment in this method passes null as its first argument.
        /// </summary>
        protected override void PopulateRegularDocFactories(IDocFactoryService<IDocument> fs)
        {
            // The three managers are read once into locals and reused for every attachment below.
            var sidePanelManager = SidePanelManager;
            var popupManager = PopupManager;
            var singletonManager = WorkspaceSingletonManager;

            // "Стартовая страница" будет создаваться вне общего списка
            fs.RegisterFactory<IStartPage>(VarKeys.StartPage, "")
                .ShowInLists(false);

            // "Свойства панелей" есть в тулбаре, обеспечиваем его привязку
            {
                // Goes to the singleton manager with a null key. The per-set live-events
                // factories, by contrast, are added under their factory id string.
                var factory = fs.RegisterFactory<IBarsManagerDocument>(VarKeys.BarsManager, "Настройка панелей")
                    .AsFactory();
                singletonManager.AddItem(null, factory);
            }

            // настройка внешнего вида разными фабриками (объединено на уровне формирования фабрик)
            // Панели боковые пристыкованные снизу-слева
            // "Главное меню" находится в пристоянном тулбаре
            // Значок открытия появиться в Popup-панели
            {
                var factory = fs.RegisterFactory<IMainMenuDocument>(VarKeys.MainMenu, "Main Menu")
                    .ShowInLists(false)
                    .AsFactory();
                // The last argument is the caption used by the popup manager; it is separate from
                // the factory's own display name ("Main Menu").
                popupManager.AddItem(null, factory, null, "Главное меню");
            }

            // "Окна" находится в пристоянном тулбаре
            // Значок открытия появится в Popup-панели
            {
                var factory = fs.RegisterFactory<IExtraWindowListDocument>(VarKeys.ExtraWindowList, "Окна")
                    .ShowInLists(false)
                    .AsFactory();
                popupManager.AddItem(null, factory, null, "Окна");
            }

            // "Информация о сервере..." находится в постоянном тулбаре
            // Значок открытия появится в Popup-панели
            {
                var factory = fs.RegisterFactory<IAboutServerDocument>(VarKeys.AboutServer, "Сведения о сервере")
                    .ShowInLists(false)
                    .AsFactory();
                popupManager.AddItem(null, factory, null, "Сведения о сервере");
            }

            // "О программе" находится в постоянном тулбаре
            // Значок открытия появится в Popup-панели
            {
                var factory = fs.RegisterFactory<IAboutDocument>(VarKeys.About, "О программе")
                    .ShowInLists(false)
                    .AsFactory();
                popupManager.AddItem(null, factory, null, "О программе");
            }

            // "Свойства виджета" есть в боковой панели, следовательно обеспечиваем привязку
            {
                var factory = fs.RegisterFactory<IWidgetSettingsDocument>(VarKeys.WidgetSettings, "Widget Settings")
                    .ShowInLists(false)
                    .AsFactory();
                // Attached on the right side; the overlay-list factory registered at the end of
                // this method is attached on the left.
                sidePanelManager.AddItem(null, factory, Sides.Right);
            }

            // "Свойства страницы" есть в тулбаре, обеспечиваем его привязку
            {
                var factory = fs.RegisterFactory<IWorkspaceSettingsDocument>(VarKeys.WorkspaceSettings, "Workspace Settings")
                    .ShowInLists(false)
                    .AsFactory();
                popupManager.AddItem(null, factory, null, "Свойства страницы");
            }

            // "Диспетчер страниц" есть в боковой панели, следовательно обеспечиваем ее привязку
            // Минимизирован по умолчанию. Это также означает, что вызов произойдет справа-снизу минимизированой панели
            {
                var factory = fs.RegisterFactory<IBookmarkManagerDocument>(VarKeys.BookmarkManager, "Диспетчер закладок")
                    .ShowInLists(false)
                    .AsFactory();
                sidePanelManager.AddItemAsStaysOpenRight(null, factory, "Диспетчер страниц", false);
            }

            // "Закладки" находится в тулбаре, обеспечиваем его привязку
            {
                var factory = fs.RegisterFactory<IBookmarkListDocument>(VarKeys.BookmarkList, "Закладки")
                    .ShowInLists(false)
                    .AsFactory();
                popupManager.AddItem(null, factory, null, "Закладки");
            }

            fs.RegisterFactory<ISchemeCatalogDocument>(VarKeys.SchemeCatalog, "Список схем")
                .SetIconUri(ImageUri.Schemes);

            fs.RegisterFactory<ISchemeTmDocument>(VarKeys.SchemeTm, "Телеметрия схемы")
                .ShowInLists(false); // убрать из списка

            fs.RegisterFactory<ISchemeTmStatusDocument>(VarKeys.SchemeTmStatus, "Сигнал на схеме")
                .ShowInLists(false); // убрать из списка

            fs.RegisterFactory<ISchemeTmAnalogDocument>(VarKeys.SchemeTmAnalog, "Измерение на схеме")
                .ShowInLists(false); // убрать из списка

            fs.RegisterFactory<ISchemeMenuDocument>(VarKeys.SchemeMenu, "Меню схемы")
                .ShowInLists(false); // убрать из списка

            fs.RegisterFactory<ISchemePagesDocument>(VarKeys.SchemePages, "Страницы схемы")
                .ShowInLists(false); // убрать из списка

            fs.RegisterFactory<ISchemeObjectBindingsDocument>(VarKeys.SchemeObjectBindings, "Вызывная информация объекта")
                .ShowInLists(false); // убрать из списка

            fs.RegisterFactory<ISchemeObjectBindingsEditorDocument>(VarKeys.SchemeObjectBindingsEditor, "Редактор привязок")
                .ShowInLists(false); // убрать из списка

            fs.RegisterFactory<IDummyDocument>(VarKeys.Dummy, "Dummy");

            // Uses a literal numeric key instead of a VarKeys constant; like every key here, it
            // must not collide with another registration in the same service.
            fs.RegisterFactory<IBenchmarkDocument>(new VarKey(100003U), "Тест производительности");

            // Основной тип документа, способный включать другие типы наложений
            fs.RegisterFactory<ISchemeDocument>(VarKeys.Scheme, "Схема").SetIconUri(ImageUri.Schemes);

            {
                var factory = fs.RegisterFactory<IEventsConfiguratorDocument>(VarKeys.EventsConfigurator, "Настройка журналов событий").AsFactory();
                singletonManager.AddItem(null, factory);
            }

            // Stored so ProceedDbBasedConfiguration can set its document id to the sound set,
            // since no document id is configured here. ShowDocumentForLiveTmEventSet also looks it
            // up by VarKeys.LiveEvents when no per-set singleton exists.
            LiveEventsDocumentFactory = fs.RegisterFactory<ILiveEventsDocument>(VarKeys.LiveEvents, "Журнал событий [ID]")
                .SetIconUri(ImageUri.EventsCurrentSmall)
                .AsFactory();

            // Примитивная фильтрация через открытие новых окон с учетом фильтра
            fs.RegisterFactory<IArchEventsDocument>(VarKeys.ArchEvents, "Архив событий")
                .SetIconUri(ImageUri.EventsArchive);

            // Проработанная фильтрация через открытие общего окна
            fs.RegisterFactory<IArchEventsFilterDocument>(VarKeys.ArchEventsFilter, "Фильтр архива событий")
                .ShowInLists(false)
                .AsFactory();

            // Карта на WPF Earth
            fs.RegisterFactory<IOldMapDocument>(VarKeys.OldMap, "Карта X")
                .SetIconUri(ImageUri.MapSmall);

            // Карта на базе управляемого интерфейса
            // Настраиваем фабрику для того, чтобы она всегда создавала документ с идентификатором 999
            fs.RegisterFactory<IMapDocument>(VarKeys.Map, "Карта")
                .SetIconUri(ImageUri.MapSmall)
                .SetConf(conf => conf.SetDocId(new VarKey(999U)));

            // Карта для режима виртуализации
            fs.RegisterFactory<IMapVzDocument>(VarKeys.MapVz, "Карта (Virtulization)")
                .SetIconUri(ImageUri.MapSmall)
                .SetConf(conf => conf.SetDocId(new VarKey(999U)));

            fs.RegisterFactory<IWebDocument>(VarKeys.Web, "Web-страница");

            fs.RegisterFactory<ITmTreeBrowser>(VarKeys.TmTreeBrowser, "База данных телеметрии")
                .SetIconUri(ImageUri.TmTree);

            fs.RegisterFactory<IApsDocument>(VarKeys.Aps, "Активные АПС")
                .SetIconUri(ImageUri.Aps);

            fs.RegisterFactory<IAlarmsDocument>(VarKeys.Alarms, "ТИ, вышедшие за уставки")
                .SetIconUri(ImageUri.Alarms);

            fs.RegisterFactory<IAbnormalDocument>(VarKeys.Abnormal, "ТС с отклонением от нормального режима");

            fs.RegisterFactory<IGraphX>(VarKeys.GraphX, "Графики ActiveX")
                .SetIconUri(ImageUri.Chart);

            fs.RegisterFactory<IExcelDashboard>(VarKeys.ExcelDashboard, "Шаблоны Excel")
                .SetIconUri(ImageUri.ExcelSmall);

            fs.RegisterFactory<IReport>(VarKeys.Report, "Отчеты Telerik")
                .SetIconUri(ImageUri.ExcelSmall);

            // создание группового графика
            fs.RegisterFactory<IChart>(VarKeys.Chart, "График")
                .SetConf(c => c.SetDocId(new VarKey("20:1:1")));

            // These demo documents are registered under string VarKeys; numeric and string keys
            // are both used as factory ids in this class.
            fs.RegisterFactory<ID1InputDocument>(new VarKey("D1Input"), "Demo Input");
            fs.RegisterFactory<ID1PagesDocument>(new VarKey("D1Pages"), "Demo Input Data Of Multiple Pages");
            // overlays
            fs.RegisterFactory<A1ViewModel>(new VarKey("A1"), "Document with overlays");
            fs.RegisterFactory<IInputStringDocument>(new VarKey("InputString"), "Input String");
            // Hidden from lists, so it is reachable through its key rather than through a list.
            fs.RegisterFactory<JoDoc>(new VarKey("JoDoc"), "John Trash")
                .ShowInLists(false);
            {
                // Attached to the left side panel, opposite the widget settings on the right.
                var factory = fs.RegisterFactory<IWidgetList4CanvasDocument>(new VarKey("WidgetList4Canvas"), "Добавление наложений")
                    .ShowInLists(false)
                    .AsFactory();
                sidePanelManager.AddItem(null, factory, Sides.Left);
            }
        }

        /// <summary>
        /// Registers widget factories. SetGroupId places each widget in one of groups 10 to 15,
        /// which OnInitialize2 retitles. SetGlyph supplies an icon; widgets without it get none
        /// from here. The five event widgets (group 13) are stored in properties for retargeting to
        /// the sound set. Of those five, only the 6x2 one is also given the Occupant and Canvasable
        /// roles. Overlay, bar, tile and button factories follow, mostly built with explicit
        /// creators or processors.
        /// </summary>
        protected override void PopulateWidgetFactories(IDocFactoryService<IWidget> fs)
        {
            // Это участок дает тулбар с виджетами в настройках схемы

            // Дата/Время
            //// Дата и время
            fs.RegisterFactory<IDateAndTimeWidget>(new VarKey(1001U), "Дата и время")
                .SetGroupId(10)
                .SetGlyph('\xe107'); // icon_time
            //// Время
            fs.RegisterFactory<ITimeWidget>(new VarKey(1003U), "Время")
                .SetGroupId(10)
                .SetGlyph('\xe107');
            //// Дата
            fs.RegisterFactory<IDateWidget>(new VarKey(1002U), "Дата")
                .SetGroupId(10);

            // Телеметрия
            //// АПС
            fs.RegisterFactory<IApsWidget>(new VarKey(554U), "Активные АПС")
                .SetGroupId(11)
                .SetGlyph('\xe403'); // complain
            //// Уставки
            fs.RegisterFactory<IAlarmsWidget>(new VarKey(555U), "Активные уставки")
                .SetGroupId(11)
                .SetGlyph('\xe400'); // compulink
            //// ТС
            fs.RegisterFactory<ITmStatusWidget>(new VarKey(550U), "ТС")
                .SetGroupId(11);
            //// ТС с именем
            fs.RegisterFactory<ITmStatusWithNameWidget>(new VarKey(551U), "ТС с именем")
                .SetGroupId(11);
            //// ТИ
            fs.RegisterFactory<ITmAnalogWidget>(new VarKey(552U), "ТИ")
                .SetGroupId(11);
            //// ТИ с именем
            fs.RegisterFactory<ITmAnalogWithNameWidget>(new VarKey(553U), "ТИ с именем")
                .SetGroupId(11);

            // События
            //// Последние 6х2
            EventsLatest6X2WidgetFactory = fs.RegisterFactory<IEventsLatest6X2Widget>(new VarKey(351U), "Последние 6х2")
                .SetGroupId(13)
                .SetRoles(DocumentRoles.Occupant | DocumentRoles.Canvasable)
                .AsFactory();
            //// Последние 6х1
            EventsLatest6X1WidgetFactory = fs.RegisterFactory<IEventsLatest6X1Widget>(new VarKey(352U), "Последние 6х1")
                .SetGroupId(13)
                .AsFactory();
            //// Последние 8х1
            EventsLatest8X1WidgetFactory = fs.RegisterFactory<IEventsLatest8X1Widget>(new VarKey(354U), "Последние 8х1")
                .SetGroupId(13)
                .AsFactory();
            //// Последние 8х2
            EventsLatest8X2WidgetFactory = fs.RegisterFactory<IEventsLatest8X2Widget>(new VarKey(353U), "Последние 8х2")
                .SetGroupId(13)
                .AsFactory();
            //// 4 полоски событий
            EventsBarsWidgetFactory = fs.RegisterFactory<IEventsBarsWidget>(new VarKey(350U), "4 полоски")
                .SetGroupId(13)
                .AsFactory();

            // Графики
            //// Пятиминутный
            fs.RegisterFactory<IChartLive5MinWidget>(new VarKey(450U), "График 5 минут")
                .SetGroupId(12)
                .SetRoles(DocumentRoles.Occupant | DocumentRoles.Canvasable);
            //// Часовой
            fs.RegisterFactory<IChartLive60MinWidget>(new VarKey(451U), "График 60 минут")
                .SetGroupId(12)
                .SetRoles(DocumentRoles.Occupant | DocumentRoles.Canvasable);

            // Ссылки
            //// Открыть схему 
            fs.RegisterFactory<IOpenSchemeWidget>(new VarKey(1100U), "Схема")
                .SetGroupId(14)
                .SetGlyph('\xe906'); // Layout
            //// Открыть архив событий 
            fs.RegisterFactory<IOpenEventsArchiveWidget>(new VarKey(1101U), "Архив событий")
                .SetGroupId(14)
                .SetGlyph('\xe665'); // ticket
            //// Открыть базу данных ТМ
            fs.RegisterFactory<IOpenTmTreeBrowserWidget>(new VarKey(1102U), "База ТМ")
                .SetGroupId(14)
                .SetGlyph('\xe904'); // containers
            //// Открыть страницу с графиками
            fs.RegisterFactory<IOpenChartWidget>(new VarKey(1103U), "Графики")
                .SetGroupId(14)
                .SetGlyph('\xe501'); // monitor_undo

            // Разное
            //// Состояние сервера 
            fs.RegisterFactory<IConnectivityWidget>(new VarKey(1004U), "Состояние сервера")
                .SetGroupId(15)
                .SetGlyph('\xe118'); // truck
            //// Выход 
            fs.RegisterFactory<ILogoutWidget>(new VarKey(1005U), "Выход из системы")
                .SetGroupId(15)
                .SetGlyph('\xe131'); // arrow_left2
            //// ФСК
            fs.RegisterFactory<IFskStaticWidget>(new VarKey(1006U), "ФСК")
                .SetGroupId(15);
            //// ФСК Анимированный
            fs.RegisterFactory<IFskDynamicWidget>(new VarKey(1007U), "ФСК аним.")
                .SetGroupId(15);
            //// Пользователь
            fs.RegisterFactory<IUserNameWidget>(new VarKey(1000U), "Польз-ель")
                .SetGroupId(15)
                .SetGlyph('\xe801'); // user
            // Uses the same glyph as the user-name widget registered just before it.
            fs.RegisterFactory<IUserCategoryWidget>(new VarKey(1009U), "Категория польз-еля")
                .SetGroupId(15)
                .SetGlyph('\xe801'); // user
            //// Звуковое
            fs.RegisterFactory<ISoundWidget>(new VarKey(1008U), "Звук")
                .SetGroupId(15)
                .SetGlyph('\xe206'); // music
            // Hidden from lists but still assigned to group 15.
            fs.RegisterFactory<IDummyWidget>(new VarKey(100002U), "Dummy")
                .SetGroupId(15)
                .ShowInLists(false);

            // Overlays
            // фабрика с заданным размером
            fs.RegisterFactory(new VarKey("Over1"), "White On Blue - default size")
                .SetRoles(DocumentRoles.Canvasable)
                .SetIconUri(ImageUri.Open)
                .ShowInLists(false)
                .SetConf(c => c.SetCreator(() =>
                    {
                        // The creator runs for each new overlay, so every instance gets its own
                        // view model. Its name comes from GlobalUtil.NextRuntimeId at creation
                        // time, not at registration. Size and alignment stay at the view model's
                        // defaults, which is what "default size" in the title refers to.
                        var item = new Over1ViewModel();
                        item.DisplayName = GlobalUtil.NextRuntimeId().ToString();
                        item.Foreground = System.Windows.Media.Colors.White;
                        item.Background = System.Windows.Media.Colors.Blue;
                        return item;
                    }));
            // фабрика с изменяемым размером
            fs.RegisterFactory(new VarKey("Over2"), "White On Navy - 150, Content=Stretch")
                .SetRoles(DocumentRoles.Canvasable)
                .ShowInLists(false)
                .SetConf(c => c.SetCreator(() =>
                {
                    var item = new Over1ViewModel();
                    item.DisplayName = GlobalUtil.NextRuntimeId().ToString();
                    item.Foreground = System.Windows.Media.Colors.White;
                    item.Background = System.Windows.Media.Colors.Navy;
                    // Sized 150 by 150 with Stretch on both axes, and offset 50 from the left and
                    // bottom canvas edges.
                    item.Size = new System.Windows.Size(150.0, 150.0);
                    item.HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch;
                    item.VerticalAlignment = System.Windows.VerticalAlignment.Stretch;
                    item.CanvasLeft = 50;
                    item.CanvasBottom = 50;
                    return item;
                }));
            // фабрика с заданным размером
            fs.RegisterFactory(new VarKey("Over3"), "Red On Blue - 150, BottomRight")
                .SetRoles(DocumentRoles.Canvasable)
                .ShowInLists(false)
                .SetConf(c => c.SetCreator(() =>
                {
                    var item = new Over1ViewModel();
                    item.DisplayName = GlobalUtil.NextRuntimeId().ToString();
                    item.Foreground = System.Windows.Media.Colors.Red;
                    item.Background = System.Windows.Media.Colors.Blue;
                    // Same 150 by 150 size as Over2, but anchored 50 from the right and bottom
                    // edges, with alignment left at its defaults.
                    item.Size = new System.Windows.Size(150.0, 150.0);
                    item.CanvasRight = 50;
                    item.CanvasBottom = 50;
                    return item;
                }));

            // Workspace bar or panel widget
            fs.RegisterFactory(new VarKey("B1"), "B1")
                .SetRoles(DocumentRoles.Barable)
                .SetConf(c => c.SetCreator(() => new B1ViewModel()))
                .ShowInLists(false);
            // Same pattern as B1: the Barable role and a creator that constructs the view model
            // directly.
            fs.RegisterFactory(new VarKey("B2"), "B2")
                .SetRoles(DocumentRoles.Barable)
                .SetConf(c => c.SetCreator(() => new B2ViewModel()))
                .ShowInLists(false);
            fs.RegisterFactory(new VarKey("B3"), "B3")
                .SetRoles(DocumentRoles.Barable)
                .SetConf(c => c.SetCreator(() => new B3ViewModel()))
                .ShowInLists(false);

            // Workspace Widgets For Canvas
            fs.RegisterFactory(new VarKey("T1"), "Tile")
                .SetRoles(DocumentRoles.Occupant)
                .SetConf(c => c.SetCreatorByIoC<T1ViewModel>());
            // T1 is resolved through SetCreatorByIoC, but these three variants construct
            // T1ViewModel directly and set CustomTileType. As a result, they do not pass through
            // that container path.
            fs.RegisterFactory(new VarKey("T-S"), "Tile Single")
                .SetRoles(DocumentRoles.Occupant)
                .SetConf(c => c.SetCreator(() => new T1ViewModel() { CustomTileType = Telerik.Windows.Controls.TileType.Single }));
            fs.RegisterFactory(new VarKey("T-D"), "Tile Double")
                .SetRoles(DocumentRoles.Occupant)
                .SetConf(c => c.SetCreator(() => new T1ViewModel() { CustomTileType = Telerik.Windows.Controls.TileType.Double }));
            fs.RegisterFactory(new VarKey("T-Q"), "Tile Quadruple")
                .SetRoles(DocumentRoles.Occupant)
                .SetConf(c => c.SetCreator(() => new T1ViewModel() { CustomTileType = Telerik.Windows.Controls.TileType.Quadruple }));

            // Workspace Buttons
            fs.RegisterFactory<IOpenSideItemButton>(new VarKey(5011U), "")
                .ShowInLists(false);
            // Button factories get empty display names and are hidden from lists; they are reached
            // by their numeric keys.
            fs.RegisterFactory<IOpenPopupItemButton>(new VarKey(5013U), "")
                .ShowInLists(false);
            fs.RegisterFactory<ILoadWorkspaceButton>(new VarKey(5010U), "")
                .ShowInLists(false);
            fs.RegisterFactory<IOpenDocumentButton>(new VarKey(5012U), "")
                .ShowInLists(false);
            fs.RegisterFactory<IOpenSingletonTabButton>(new VarKey(5014U), "")
                .ShowInLists(false);

            // It does not include a known id
            fs.RegisterFactory<IOpenDocumentButton>(new VarKey(5999U), "Test Button")
                .ShowInLists(false)
                .SetConf(conf => conf.SetProcessor(obj =>
                {
                    // The processor is applied to buttons from this factory. It points the button
                    // at factory key Test01, a key not registered anywhere in this class, and sets
                    // the glyph, caption and top text placement.
                    obj.TargetDocFactoryId = new VarKey("Test01");
                    obj.Glyph = '\xe81f'; // glyphicon
                    obj.DisplayName = "Test Button";
                    obj.TextPlacement = System.Windows.Controls.Dock.Top;
                }));
        }

        /// <summary>
        /// Returns null for every side, so this override contributes no canvas workspace tool
        /// factories.
        /// </summary>
        protected override IEnumerable<IDocFactory> GetCanvasWorkspaceToolFactories(Sides side)
        {
            return null;
        }

        public override IDocument CreateStartPage()
        {
            // Uses the factory registered under VarKeys.StartPage, which is hidden from lists and
            // has an empty name, so creation goes through this method.
            return MakeDocument(VarKeys.StartPage);
        }

        protected override void OnShellLoadedHook1()
        {
            // Adds nothing to the base hook.
            base.OnShellLoadedHook1();
        }

        /// <summary>
        /// Rebuilds the per-set live-events factories from TmEventHubProtected.Sets: the old ones
        /// are removed by their recorded keys, then one factory per current set is registered and
        /// added to the singleton manager. Example: sets A and B yield two factories titled "Журнал
        /// событий [A]" and "[B]". A later run seeing only B removes both and re-adds B. Finally
        /// the built-in events factories are pointed at the sound set.
        /// </summary>
        protected override void ProceedDbBasedConfiguration()
        {
            // Два основных действия:
            //   Удалить все фабрики для набора события
            //       (в том числе и встроенный, который выглядит по-другому)
            //   Добавить фабрики; эти фабрики будут иметь присоединенные к ним 'VarKey'
            foreach (var varKey in _tmEventSetDocFactoryKeys)
            {
                // Each factory is removed from both the factory service and the singleton manager
                // so the two stay in step; the singleton item is looked up by the key's AsString
                // form.
                RegularDocFactoryService.RemoveFactory(varKey);
                WorkspaceSingletonManager.RemoveItem(varKey.AsString());
            }
            // Cleared only after removal, so the list holds nothing but keys registered by this
            // run.
            _tmEventSetDocFactoryKeys.Clear();
            foreach (var setId in TmEventHubProtected.Sets.Select(eventSet => eventSet.Id))
            {
                // FactoryIds.BuildDocFactoryIdForEventSet is the same builder
                // ShowDocumentForLiveTmEventSet uses, so both sides derive an identical key from a
                // set id.
                var factoryId = FactoryIds.BuildDocFactoryIdForEventSet(setId);
                var varKey = new VarKey(factoryId);
                // SetDocId fixes each factory to its own set, so every document it opens shows
                // that set's events.
                var factory = RegularDocFactoryService.RegisterFactory<ILiveEventsDocument>(
                        varKey, $"Журнал событий [{setId}]")
                    .SetIconUri(ImageUri.EventsCurrentSmall)
                    .SetConf(conf => conf.SetDocId(new VarKey(setId)))
                    .AsFactory();
                // Added under the factory id string; the next run removes it through the recorded
                // VarKey's AsString.
                WorkspaceSingletonManager.AddItem(factoryId, factory);
                // The key is recorded only after registration and the singleton add have both
                // returned; if either throws, the key for that set is not tracked.
                _tmEventSetDocFactoryKeys.Add(varKey);
            }

            // The sound set serves as the default set. With no sound set, the null-conditional
            // yields null, nothing below runs, and the six factories keep whatever document id
            // they already had.
            var soundSetId = TmEventHubProtected.SoundSet?.Id;
            if (soundSetId != null)
            {
                var setIdKey = new VarKey(soundSetId);
                // Each property is null until the matching Populate method has assigned it, which
                // is why these calls use the null-conditional operator.
                LiveEventsDocumentFactory?.GetConfUnsafe().SetDocId(setIdKey);
                EventsBarsWidgetFactory?.GetConfUnsafe().SetDocId(setIdKey);
                EventsLatest6X1WidgetFactory?.GetConfUnsafe().SetDocId(setIdKey);
                EventsLatest6X2WidgetFactory?.GetConfUnsafe().SetDocId(setIdKey);
                EventsLatest8X1WidgetFactory?.GetConfUnsafe().SetDocId(setIdKey);
                EventsLatest8X2WidgetFactory?.GetConfUnsafe().SetDocId(setIdKey);
            }
        }

        /// <summary>
        /// Opens the live event log for a set. A null or empty setId falls back to the sound set's
        /// id. Example: with useSingleton true and setId "7", the per-set factory from
        /// ProceedDbBasedConfiguration is shown if it exists, and preferredHolder is ignored.
        /// Otherwise the generic LiveEvents factory is shown in preferredHolder with document id
        /// "7".
        /// </summary>
        public override void ShowDocumentForLiveTmEventSet(
            string setId = null, bool useSingleton = true,
            IWorkspaceHolder preferredHolder = null)
        {

            if (string.IsNullOrEmpty(setId))
            {
                // Default set used
                setId = TmEventHubProtected.SoundSet?.Id;
            }

            // Still empty only when no id was passed and there is no sound set or its id is empty;
            // in that case nothing is shown.
            if (string.IsNullOrEmpty(setId))
            {
                return;
            }

            // Сначала попробуем показать синглтон для этого набора
            if (useSingleton)
            {
                // Builds the same key ProceedDbBasedConfiguration registers, so this lookup
                // succeeds only after that method has run for a set with this id.
                var keyForEventSet = new VarKey(FactoryIds.BuildDocFactoryIdForEventSet(setId));
                var factory = RegularDocFactoryService.FindFactory(keyForEventSet);
                if (factory != null)
                {
                    // The per-set factory already carries its set as document id, so neither a
                    // holder nor an id is passed.
                    Shell.ShowDocument(factory);
                    return;
                }
            }

            // Если синглтона не существует, то используем обычный документ
            var liveEventsFactory = RegularDocFactoryService.FindFactory(VarKeys.LiveEvents);
            // If the generic factory is not registered either, the method returns without showing
            // anything.
            if (liveEventsFactory != null)
            {
                Shell.ShowDocument(liveEventsFactory, preferredHolder, new VarKey(setId));
            }
        }
    }
}
