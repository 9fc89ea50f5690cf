/*
 * Bar-item view models with no logic of their own: B1 exposes an icon resource URI, and B3 spans
 * two columns and two rows.
 */
using AppBaseNs.ShellServices;
using System;

namespace AppNs.Ui.BarItems
{
	public class B1ViewModel : LightDocument
	{
		public Uri Open
		{ get; } = new Uri("pack://application:,,,/Belbeno.Oik.AppBase;component/Resources/Icons/Open.png");
	}

	public class B2ViewModel : LightDocument
	{
	}

	public class B3ViewModel : LightDocument
	{
		public B3ViewModel()
		{
			ColSpan = 2;
			RowSpan = 2;
		}
	}

}
