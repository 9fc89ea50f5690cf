using System.ComponentModel.Composition;
using System.Windows.Media;
using AppBaseNs.Interfaces;
using AppBaseNs.InfrastractureNs;
using AppBaseNs.ShellServices;
using Belbeno.Oik.Utils;
using Caliburn.Micro;
using Telerik.Windows.Controls;

namespace AppNs.Ui.Aaa
{
	/// <summary>
	/// Документ с наложениями: наложения Over1, Over2 и Over3 делают их фабрики виджетов
	/// </summary>
	[Export]
	[PartCreationPolicy(CreationPolicy.NonShared)]
	public class A1ViewModel : Document
	{
		public A1ViewModel()
		{
			DisplayName = "A1";
			Overlays = new BindableCollection<IWidget>();
			foreach (var key in new[] { "Over1", "Over2", "Over3" })
			{
				var factory = MyInfrastructure.Instance.WidgetFactoryService.FindFactory(new VarKey(key));
				if (factory != null)
					Overlays.Add(factory.Create());
			}
		}

		public BindableCollection<IWidget> Overlays { get; }
	}

	/// <summary>
	/// Наложение: текст цвета Foreground на фоне Background
	/// </summary>
	public class Over1ViewModel : LightDocument
	{
		public Color Foreground { get; set; }

		public Color Background { get; set; }
	}

	/// <summary>
	/// Плитка; её размер задает CustomTileType
	/// </summary>
	[Export]
	[PartCreationPolicy(CreationPolicy.NonShared)]
	public class T1ViewModel : LightDocument
	{
		public T1ViewModel()
		{
			DisplayName = "Tile";
		}

		public TileType CustomTileType { get; set; } = TileType.Single;
	}
}
