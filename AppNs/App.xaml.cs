using System.Windows;

namespace AppNs
{
    /// <summary>
    /// Приложение; запуск выполняет AppBootstrapper из ресурсов App.xaml
    /// </summary>
    public partial class App : Application
    {
    }
}
