/*
 * Supplies a SQL connection whose string comes from application settings, and defines a
 * MEF-exported document that pairs with a JoView and hosts a side screen. Once imports are
 * satisfied, the document takes the shared infrastructure and registers two left-side panels built
 * by factories. ShowSideItem1 and ShowSideItem2 later open these panels by key. Activation and
 * deactivation are forwarded to the side screen.
 */
using AppBaseNs.Interfaces;
using Belbeno.Oik.Tm.Helpers;
using Belbeno.Oik.Utils;
using AppBaseNs.UiServices;
using System.Windows;
using AppBaseNs.ShellServices;
using System.ComponentModel.Composition;
using AppBaseNs.InfrastractureNs;
using Tin.App.Core;

namespace AppNs.Ui.Aaa
{
	public sealed class DirectSqlConnection : CommonOikSqlConnection
	{
		public DirectSqlConnection()
		{
		}

		protected override string BuildConnectionString()
		{
			return Properties.Settings.Default.JoSettingConnString;
		}
	}

	[ViewType(typeof(JoView))]
	[Export]
	[PartCreationPolicy(CreationPolicy.NonShared)]
	public class JoDoc : Document, IPartImportsSatisfiedNotification
	{
		public IInfrastructure Infr { get; private set; }
		public SideScreen SideScreen { get; private set; }

		public JoDoc()
		{
			SideScreen = new SideScreen();
		}

		void IPartImportsSatisfiedNotification.OnImportsSatisfied()
		{
			Infr = MyInfrastructure.Instance;

			SideScreen.AddItem("item1", Infr.RegularDocFactoryService.FindFactory(VarKeys.SchemeCatalog), Sides.Left);
			var f = Infr.RegularDocFactoryService.FindFactory(VarKeys.BookmarkList);
			SideScreen.AddItem("item2", f, Sides.Left);
		}

		protected JoView View { get; private set; }

		protected override void OnViewAttached(object view, object context)
		{
			// Only one view may be attached: re-attaching the same instance is accepted, but
			// attaching a different one after the first raises an error.
			if (View != null && view != View)
				Throws.Error();
			View = (JoView)view;
			Requires.Reference.NotNull(View, nameof(View));
		}

		protected override void OnViewLoaded(object view)
		{
			base.OnViewLoaded(view);

			View.OnModelLoaded(this);
		}

		public override object GetView(object context = null)
		{
			return View;
		}

		protected override void OnActivate()
		{
			base.OnActivate();
			((InnerScreen)SideScreen).Activate();
		}

		/// <summary>
		/// Deactivates the side screen before the base document, the reverse of the order used in
		/// OnActivate.
		/// </summary>
		protected override void OnDeactivate(bool close)
		{
			((InnerScreen)SideScreen).Deactivate(close);
			base.OnDeactivate(close);
		}

		public void ShowSideItem1()
		{
			SideScreen.ShowPanel("item1");
		}


		public void ShowSideItem2()
		{
			SideScreen.ShowPanel("item2");
		}

	}
}
