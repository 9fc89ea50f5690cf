/*
 * Code-behind of the three bar-item views B1, B2 and B3; each constructor only loads that view's
 * XAML.
 */
using System.Windows.Controls;

namespace AppNs.Ui.BarItems
{
	public partial class B1View : UserControl
	{
		public B1View()
		{
			InitializeComponent();
		}
	}

	public partial class B2View : UserControl
	{
		public B2View()
		{
			InitializeComponent();
		}
	}

	public partial class B3View : UserControl
	{
		public B3View()
		{
			InitializeComponent();
		}
	}
}
