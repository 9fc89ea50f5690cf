using AppBaseNs.Interfaces;

namespace AppNs
{
    /// <summary>
    /// Инфраструктура этого приложения; экспортируется MyInfrastructure
    /// </summary>
    public interface IMyInfrastructure : IInfrastructure
    {
    }
}
