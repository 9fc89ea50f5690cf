/*
 * Code-behind of the T1 view; its constructor only loads the XAML.
 */
using System.Windows.Controls;

namespace AppNs.Ui.Aaa
{
	public partial class T1View : UserControl
	{
		public T1View()
		{
			InitializeComponent();
		}
	}
}
