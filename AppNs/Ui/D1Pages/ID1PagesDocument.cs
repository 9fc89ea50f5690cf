using AppBaseNs.Interfaces;

namespace AppNs.Ui.D1Pages {
    /// <summary>
    /// Document that takes its input over several pages.
    /// </summary>
    public interface ID1PagesDocument : IDocument {
    }
}
