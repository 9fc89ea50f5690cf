using System;
using AppBaseNs.Interfaces;
using Caliburn.Micro;
using System.Windows;
using AppBaseNs;
using AppBaseNs.ShellServices;
using Belbeno.Oik.Tm;
using AppBaseNs.InfrastractureNs;
using Belbeno.Oik.Utils;
using System.ComponentModel.Composition;
using Belbeno.Oik.Tm.Helpers;
using AppNs.Ui.D1Pages;

namespace AppNs.Ui.D1Input
{
	// -- ViewModel
	[Export(typeof(ID1InputDocument))]
	[Export(typeof(IInputStringDocument))]
	[PartCreationPolicy(CreationPolicy.NonShared)]
	public class MainViewModel : Document, ID1InputDocument, IPartImportsSatisfiedNotification
	{
		[Import]
		IInfrastructure _infr;

		public MainViewModel() :base()
		{ 
			HorizontalAlignment = System.Windows.HorizontalAlignment.Center;
			VerticalAlignment = System.Windows.VerticalAlignment.Center;
		}

		void IPartImportsSatisfiedNotification.OnImportsSatisfied()
		{
		} 

		protected override string GetShortDisplayName()
		{
			return Caption ?? "Ввод строки";
		}


		public string Caption { get; set; }

		public string ValueLabel { get; set; }

		private string _value;
		public string Value
		{
			get { return _value; }
			set
			{
				if (_value == value)
					return;
				_value = value;
				NotifyOfPropertyChange(nameof(Value));
			}
		}

		public int NestedLevel { get; set; }

		public void TestNestedShowModal_v1()
		{
			// Создание вложенного документа. Параметр, определяющий тип документа
			// определяется самим разработчиком. Тут какие - то параметры вложенного
			// документа инициализируем - за пределами экрана Документа они будут
			// недоступны
			var doc = _infr.MakeDocument<ID1InputDocument>(new VarKey("D1Input"));
			// инициализируем документ вложенного уровня, новыми значениями
			doc.NestedLevel = NestedLevel + 1;
			doc.Caption = "Уровень = " + doc.NestedLevel;
			doc.ValueLabel = "Строка";
			doc.Value = doc.NestedLevel.ToString();

			GetModalService().ShowModal<ID1InputDocument>(doc,
				(dialogResult, docx) => {
					if (dialogResult)
					{
						// передаем информацию из Полученного документа, в текущую ViewModel
						Value = doc.Value;
					}
				}
				, dlg => {
					if (NestedLevel > 3)
					{
						dlg.Caption = doc.Caption + " Ай йай";
					}
				});
		}

		public void TestNestedShowModal()
		{
			TestNestedShowModalCore(this.GetModalService());
		}


		public void TestNestedWindow()
		{
			TestNestedShowModalCore(_infr.WindowModalService);
		}

		async void TestNestedShowModalCore(IModalService modalService)
		{
			// Создание вложенного документа. Параметр, определяющий тип документа
			// определяется самим разработчиком. Тут какие - то параметры вложенного
			// документа инициализируем - за пределами экрана Документа они будут
			// недоступны
			var doc = _infr.MakeDocument<ID1InputDocument>(new VarKey("D1Input"));
			// инициализируем документ вложенного уровня, новыми значениями
			doc.NestedLevel = NestedLevel + 1;
			doc.Caption = "Уровень = " + doc.NestedLevel;
			doc.ValueLabel = "Строка";
			doc.Value = doc.NestedLevel.ToString();

			var dialogResult = await modalService.ShowModalAsync(doc,
				dlg => {
					if (NestedLevel > 3)
					{
						dlg.Caption = doc.Caption + " Ай йай";
					}
				});

			if( dialogResult == true)
			{
				// передаем информацию из Полученного документа, в текущую ViewModel
				Value = doc.Value;
			}
		}
		public async void TestPages()
		{
			var doc = _infr.MakeDocument<ID1PagesDocument>(new VarKey("D1Pages"));

			await this.GetModalService().ShowModalAsync(doc);
		}

		public async void Test2()
		{
			var s = await this.GetModalService().InputStringAsync("Ввод пароля", "Пароль", "Выходи");
			if (s == null)
				return;

			Value = s;
		}

		public async void Test3()
		{
			var doc = await this.GetModalService().ShowModalAsync<IInputStringDocument>(new VarKey("InputString"), (dlg, docx) =>
			{
				docx.Caption = "Контрольный вопрос";
				docx.ValueLabel = "Как зовут вашу кошку";
				docx.Value = "Челси";
			});
			if (doc == null)
				return;

			Value = doc.Value;
		}

		public void DoOk()
		{
			this.TryClose(true);
		}
		public void DoCancel()
		{
			this.TryClose(false);
		}
	}
}
