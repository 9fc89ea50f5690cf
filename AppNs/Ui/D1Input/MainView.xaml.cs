using System.Windows;
using System.Windows.Controls;

namespace AppNs.Ui.D1Input
{
	/// <summary>
	/// Логика взаимодействия для MainView.xaml
	/// </summary>
	public partial class MainView : UserControl
	{
		public MainView()
		{
			InitializeComponent();
		}
	}
}
