/*
 * The Web module's document: a tab that shows index.html and answers its telemetry queries.
 */
using AppBaseNs.Interfaces;

namespace Belbeno.Oik.Modules.Web.Interfaces
{
    public interface IWebDocument : IDocument
    {
    }
}
