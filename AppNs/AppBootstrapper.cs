/*
 * Starts the WPF application with Caliburn.Micro on top of a single MEF container. The three
 * selected assemblies become catalogs in one CompositionContainer. Caliburn's service lookups,
 * multi-lookups and build-up calls are all answered from that container. At startup the exported
 * IMyInfrastructure is cast to Infrastructure, initialized with the container, and its Shell is
 * shown as a window.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Linq;
using System.Reflection;
using System.Windows;
using AppBaseNs.InfrastractureNs;
using Belbeno.Oik.Modules.Web.ViewModels;
using Caliburn.Micro;

namespace AppNs
{
    /// <summary>
    /// Собирает приложение, модуль Web и оболочку в один контейнер MEF, создает MyInfrastructure
    /// через его экспорт, инициализирует ее и показывает окно оболочки
    /// </summary>
    public class AppBootstrapper : BootstrapperBase
    {
        private CompositionContainer _container;

        public AppBootstrapper()
        {
            // Initialize makes Caliburn call SelectAssemblies and then Configure, so the container
            // exists before any lookup reaches it.
            Initialize();
        }

        protected override IEnumerable<Assembly> SelectAssemblies()
        {
            return new[] { typeof(AppBootstrapper).Assembly, typeof(WebViewModel).Assembly, typeof(Infrastructure).Assembly };
        }

        protected override void Configure()
        {
            // Reads AssemblySource.Instance, which Caliburn fills from SelectAssemblies, so
            // editing that array changes what can be exported.
            _container = new CompositionContainer(new AggregateCatalog(AssemblySource.Instance.Select(a => new AssemblyCatalog(a))));
        }

        protected override object GetInstance(Type service, string key)
        {
            // An empty key falls back to the type's contract name; MEF throws when it finds no
            // export, or more than one.
            return _container.GetExportedValue<object>(string.IsNullOrEmpty(key) ? AttributedModelServices.GetContractName(service) : key);
        }

        protected override IEnumerable<object> GetAllInstances(Type service)
        {
            return _container.GetExportedValues<object>(AttributedModelServices.GetContractName(service));
        }

        protected override void BuildUp(object instance)
        {
            _container.SatisfyImportsOnce(instance);
        }

        protected override void OnStartup(object sender, StartupEventArgs e)
        {
            // The cast throws if the export is not an Infrastructure, and Initialize must run
            // before Shell is read.
            var infrastructure = (Infrastructure)_container.GetExportedValue<IMyInfrastructure>();
            infrastructure.Initialize(_container);
            new WindowManager().ShowWindow(infrastructure.Shell);
        }
    }
}
