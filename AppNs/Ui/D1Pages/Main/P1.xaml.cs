/*
 * Code-behind class for the P1 user control declared in XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace AppNs.Ui.D1Pages.Main {
    /// <summary>
    /// Interaction logic for P1.xaml
    /// </summary>
    public partial class P1 : UserControl {
        public P1() {
            InitializeComponent();
        }
    }
}
