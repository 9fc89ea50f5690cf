using System.Windows;
using System.Windows.Controls;

namespace AppNs.Ui.D1Pages.Main
{
	/// <summary>
	/// Логика взаимодействия для P3.xaml
	/// </summary>
	public partial class P3 : UserControl
	{
		public P3()
		{
			InitializeComponent();
		}
	}
}
