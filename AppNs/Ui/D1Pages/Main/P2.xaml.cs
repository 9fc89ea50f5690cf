using System.Windows;
using System.Windows.Controls;

namespace AppNs.Ui.D1Pages.Main
{
	/// <summary>
	/// Логика взаимодействия для P2.xaml
	/// </summary>
	public partial class P2 : UserControl
	{
		public P2()
		{
			InitializeComponent();
		}
	}
}
