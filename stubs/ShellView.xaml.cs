/*
 * Part of the shell framework's stand-in (AppBase.cs): the shell window.
 */
using System.Windows;

namespace AppBaseNs.ShellServices
{
    public partial class ShellView : Window
    {
        public ShellView()
        {
            InitializeComponent();
        }
    }
}
