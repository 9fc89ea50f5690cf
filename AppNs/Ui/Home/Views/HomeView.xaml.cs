/*
 * Code-behind for the home view; its constructor builds the content declared in XAML through
 * InitializeComponent.
 */
using System.Windows.Controls;

namespace AppNs.Ui.Home.Views
{
    /// <summary>
    /// Interaction logic for HomeView.xaml
    /// </summary>
    public partial class HomeView : UserControl
    {
        public HomeView()
        {
            InitializeComponent();
        }

        private void MeasureEmpty() {
            this.Measure(new System.Windows.Size());
        }
    }
}
