/*
 * Code-behind of the Over1 view; its constructor only loads the XAML.
 */
using System.Windows.Controls;

namespace AppNs.Ui.Aaa
{
	public partial class Over1View : UserControl
	{
		public Over1View()
		{
			InitializeComponent();
		}
	}
}
