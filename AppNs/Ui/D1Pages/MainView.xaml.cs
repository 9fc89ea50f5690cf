using System.Windows.Controls;

namespace AppNs.Ui.D1Pages {
    /// <summary>
    /// Hosts the current page: Caliburn finds the view Main.P1 to Main.P3 from the context CurrentPageId.
    /// </summary>
    public partial class MainView : UserControl {
        public MainView() {
            InitializeComponent();
        }
    }
}
