/*
 * Code-behind of the A1 view; its constructor only loads the XAML.
 */
using System.Windows.Controls;

namespace AppNs.Ui.Aaa
{
	public partial class A1View : UserControl
	{
		public A1View()
		{
			InitializeComponent();
		}
	}
}
