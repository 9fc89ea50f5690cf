/*
 * A WPF user control whose click handlers run shell-level actions through the MyInfrastructure
 * singleton: opening workspaces and modal documents, closing side panels and switching the main
 * window between maximized and normal. It also stores WAV audio as bytea rows in the oik_d2 table
 * and plays it back. OnModelLoaded must run first, because it stores the view model and caches
 * named parts of the TabControl template. TabControl_OnLayoutUpdated uses those cached parts to
 * switch the tab header column between Auto and star width. DoAsync1 and its helpers write thread,
 * scheduler and task ids to the console to show where Task.Run and await continuations run.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Media;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using AppBaseNs.Interfaces;
using AppBaseNs.InfrastractureNs;
using AppBaseNs.UiServices;
using Belbeno.Oik.Tm.Interfaces;
using Belbeno.Oik.Utils;

using Microsoft.Win32;
using Npgsql;
using NpgsqlTypes;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.MaterialControls;
using Control = System.Windows.Controls.Control;
using FrameworkElement = System.Windows.FrameworkElement;
using Telerik.Windows.Controls.Map;
using Telerik.Windows.Persistence;
using Telerik.Windows.Persistence.Services;
using Telerik.Windows.Persistence.Storage;


namespace AppNs.Ui.Aaa
{
	/// <summary>
	/// Логика взаимодействия для JoView.xaml
	/// </summary>
	public partial class JoView : UserControl
	{
		private static int _tmp = 0;

		/// <summary>
		/// Set only by OnModelLoaded; Side1Button_OnClick and Side2Button_OnClick dereference it,
		/// so those buttons need OnModelLoaded to have run.
		/// </summary>
		private JoDoc _viewModel;
		/// <summary>
		/// These four template parts stay null if the template has no part of that name or the part
		/// is of another type, because of the `as` casts in OnModelLoaded; the layout handler does
		/// nothing unless all four were found.
		/// </summary>
		private ColumnDefinition _myColumnDefinition;
		private Grid _myGrid;
		private Button _addButton;
		private UIElement _rightScrollButtonElement;

		// --------------------------------------------------------------------------------
		public JoView()
		{
			InitializeComponent();
		}

		// --------------------------------------------------------------------------------
		public void OnModelLoaded(JoDoc viewModel)
		{
		    _viewModel = viewModel;

			// Template.FindName resolves names only inside the applied template of TabControl, so
			// this needs the template to be applied already.
			var temp = TabControl.Template.FindName("MyColumnDefinition", TabControl);
			_myColumnDefinition = temp as ColumnDefinition;
			temp = TabControl.Template.FindName("AddButton", TabControl);
			_addButton = temp as Button;
			temp = TabControl.Template.FindName("MyGrid", TabControl);
			_myGrid = temp as Grid;
			temp = TabControl.Template.FindName("RightScrollButtonElement", TabControl);
			_rightScrollButtonElement = temp as UIElement;
		}

		// --------------------------------------------------------------------------------
		private void Button3_Click(object sender, RoutedEventArgs e)
		{
		}

		// --------------------------------------------------------------------------------
		private void Button4_Click(object sender, RoutedEventArgs e)
		{
			var infra = MyInfrastructure.Instance;
			// Each click flips the global flag, so two clicks restore the original state.
			infra.IsLayoutFixed = !infra.IsLayoutFixed;
		}

		// --------------------------------------------------------------------------------
		private void Button_Click(object sender, RoutedEventArgs e)
		{
		}

		// --------------------------------------------------------------------------------
		private void Button_Click_4(object sender, RoutedEventArgs e)
		{
		}

		// --------------------------------------------------------------------------------
		// Модальное окно
		private void Button_Click_7(object sender, RoutedEventArgs e)
		{
			var infra = MyInfrastructure.Instance;

			var doc = infra.MakeDocument(new VarKey("D1Input"));
			// The returned task is not awaited, so the handler returns while the modal document is
			// still open.
			infra.WindowModalService.ShowModalAsync(doc);
		}

		// --------------------------------------------------------------------------------
		private void Query1Button_Click(object sender, RoutedEventArgs e)
		{
			// A new WindowManager is created on each click, and the view model is resolved from
			// the Caliburn.Micro IoC container.
			new Caliburn.Micro.WindowManager().ShowWindow(Caliburn.Micro.IoC.Get<Dialogs.Query1ViewModel>());
		}

		// --------------------------------------------------------------------------------
		private void Button_Click_6(object sender, RoutedEventArgs e)
		{
			// Close/Hide All SidePage
			MyInfrastructure.Instance.Shell.SidePanelManager.CloseItems();
			// Forces a full collection right after the side panel items are closed.
			GC.Collect();
		}

		// --------------------------------------------------------------------------------
		private void Button_Click_21(object sender, RoutedEventArgs e)
		{
			var infra = MyInfrastructure.Instance;

			var workspace = infra.CreateCanvasWorkspace();
			// The new canvas workspace is wrapped in a holder, and that holder is what the shell
			// activates as a tab.
			var workspaceHolder = infra.CreateWorkspaceHolder(workspace);
			MyInfrastructure.Instance.Shell.ActivateTabWorkspaceHolder(workspaceHolder);
		}

		// --------------------------------------------------------------------------------
		private void Button_Click_22(object sender, RoutedEventArgs e)
		{
			var infra = MyInfrastructure.Instance;

			var workspace = infra.CreateTilesWorkspace();
			// Same sequence as Button_Click_21, but with a tiles workspace.
			var workspaceHolder = infra.CreateWorkspaceHolder(workspace);
			MyInfrastructure.Instance.Shell.ActivateTabWorkspaceHolder(workspaceHolder);
		}

		// --------------------------------------------------------------------------------
		async private void LoadWsButton_Click(object sender, RoutedEventArgs e)
		{
			var infra = MyInfrastructure.Instance;

			var collectionId = await infra.WindowModalService.InputStringAsync("Восполнить коллекцию экранов", "ИД коллекции", "1");
			// A null result means the input dialog was dismissed, and then nothing is loaded.
			if (collectionId == null)
				return;

			// The collection file sits in CommonDataPath under a name built from the entered id; a
			// missing or empty file ends the handler silently.
			var fileName = Path.Combine(infra.CommonDataPath, Infrastructure.BuildWorkspaceCollectionFileName(collectionId));
			if (!File.Exists(fileName))
				return;
			var lines = File.ReadAllLines(fileName);
			if (lines.Length == 0)
				return;
			foreach (var line in lines)
			{
				Guid uuid;
				// A line counts only if it has at least 36 characters, does not start with '-',
				// and its first 36 characters parse as a GUID; the rest of the line is ignored.
				// For example, "3f2504e0-4f89-11d3-9a0c-0305e82c3301 extra" yields that GUID,
				// while "-3f2504e0-…" is skipped.
				if (line.Length >= 36 && line[0] != '-' && Guid.TryParse(line.Substring(0, 36), out uuid)) // GUID?
				{
					try
					{
						// Workspaces are built one at a time in file order, because each await
						// finishes before the next line is examined.
						await infra.BuildAndActivateWorkspaceAsyncOld(null, uuid, true);
					}
					catch (Exception er)
					{
						Console.WriteLine(er);
						// Rethrowing after logging stops processing of the remaining lines, and
						// from this async void handler the exception goes to the dispatcher's
						// synchronization context.
						throw;
					}
				}
			}
		}

		// --------------------------------------------------------------------------------
		private void SaveBarButton_Click(object sender, RoutedEventArgs e)
		{
		}

		// --------------------------------------------------------------------------------
		async private void LoadBarButton_Click(object sender, RoutedEventArgs e)
		{
		}

		// --------------------------------------------------------------------------------
		private void MenuItem1_Click(object sender, RoutedEventArgs e)
		{}

		// --------------------------------------------------------------------------------
		private void SettingsMenuItem_Click(object sender, RoutedEventArgs e)
		{}

		// --------------------------------------------------------------------------------
		private void FullScreenMenuItem_Click(object sender, RoutedEventArgs e)
		{
			var win = System.Windows.Application.Current.MainWindow;
			if (win == null)
				return;
			// Any state other than Maximized, including Minimized, becomes Maximized; Maximized
			// becomes Normal.
			win.WindowState = (win.WindowState != WindowState.Maximized ? WindowState.Maximized : WindowState.Normal);
		}

		// --------------------------------------------------------------------------------
		private void ExitMenuItem_Click(object sender, RoutedEventArgs e)
		{
			Infrastructure.Instance.CloseApplication();
		}

		// --------------------------------------------------------------------------------

		private RadPathButton CreateButton()
		{
			var retval = new RadPathButton() { Width = 50, Height = 50 };
			return retval;
		}

		// --------------------------------------------------------------------------------

		private string GetGlyph(string hexCode)
		{
			// The four characters at indexes 3–6 are read as hex. For example, "&#xE700;" gives
			// "E700", which is 59136, and that returns the single character U+E700. Input shorter
			// than seven characters throws ArgumentOutOfRangeException.
			int decValue = int.Parse(hexCode.Substring(3, 4), System.Globalization.NumberStyles.HexNumber);
			return ((char)decValue).ToString();
		}

		private void StartTextBox1Drag()
		{
			// The handler is added on every call, so repeated calls subscribe it again; DoDragDrop
			// blocks until the drag operation ends.
			TextBox1Element.DragEnter += TextBox1OnDragEnter;
			DragDrop.DoDragDrop(TextBox1Element, "123", DragDropEffects.Copy);
		}
		private void TextBox1OnDragEnter(object sender, DragEventArgs dragEventArgs)
		{
		}

		// --------------------------------------------------------------------------------
		private void MenuItem2_OnClick(object sender, RoutedEventArgs e)
		{
			Application.Current.MainWindow?.Activate();
		}

		// --------------------------------------------------------------------------------
		private async void MenuItem3_OnClick(object sender, RoutedEventArgs e)
		{
			// The control is recolored only if the template has a part with this name that is a
			// Control.
			var control = TabControl.Template.FindName("LeftScrollButtonElement", TabControl) as Control;
			if (control != null)
				control.Foreground = Brushes.Yellow;
		}

		private RadWindow _radWindow;
		private Window _window;

		private void _radWindow_PreviewClosed(object sender, WindowPreviewClosedEventArgs e)
		{
		}

		private void _radWindow_Closed(object sender, WindowClosedEventArgs e)
		{
		}

		private void _window_Closed(object sender, EventArgs e)
		{
		}

		private void _window_Closing(object sender, CancelEventArgs e)
		{
		}

		private void TryApis()
		{
			var focusBrushProperty = MaterialAssist.FocusBrushProperty;
			Style style0 = null;
			var setter0 = style0.Setters.FirstOrDefault() as Setter;
			var setterValue = setter0.Value;
			Control control0 = null;
			var foreground = control0.Foreground;
			var hotSpotProperty = MapLayer.HotSpotProperty;

			// https://docs.telerik.com/devtools/wpf/controls/radmap/how-to/add-map-layers/how-to-add-kml-map-layer
			KmlReader.Read(string.Empty);

			Task.Factory.StartNew(() => { });

			Task.Run(() => { });

			TaskScheduler.FromCurrentSynchronizationContext();

			var storageIdProperty = PersistenceManager.StorageIdProperty;

			var mgr = PersistenceManager.GetStorage();
			mgr.AddItemToStorage("joView", this);
			ServiceProvider.RegisterPersistenceProvider<IPersistenceProvider>(null, null);
			var persistenceManager = new PersistenceManager();
			persistenceManager.Save(this);
            var provider = new IsolatedStorageProvider();
            provider.LoadFromStorage();
            provider.SaveToStorage();
		}

		private void Side1Button_OnClick(object sender, RoutedEventArgs e)
		{
			// Delegates to the view model.
			_viewModel.ShowSideItem1();
		}


		private void Side2Button_OnClick(object sender, RoutedEventArgs e)
		{
			_viewModel.ShowSideItem2();
		}

		// --------------------------------------------------------------------------------
		private void TabControl_OnLayoutUpdated(object sender, EventArgs e)
		{
			// Does nothing until OnModelLoaded has found all four template parts.
			if (_myColumnDefinition != null && _addButton != null && _myGrid != null && _rightScrollButtonElement != null)
			{
				if (_myColumnDefinition.Width.IsAuto)
				{
					// Maps a point 10 pixels left of the add button's right edge into grid
					// coordinates. For example, a 30-wide button at x=500 in a grid 480 wide gives
					// x=520, which exceeds 480 and switches the column to star.
					var point = _addButton.TransformToAncestor(_myGrid);
					var transform = point.Transform(new Point(_addButton.ActualWidth - 10, 0));
					if (_myGrid.ActualWidth < transform.X)
					{
						// A star column is limited to the grid's available width; changing Width
						// starts another layout pass, which calls this handler again.
						_myColumnDefinition.Width = new GridLength(1, GridUnitType.Star);
						return;
					}
				}
				else if (_rightScrollButtonElement.Visibility != Visibility.Visible)
				{
					// Once in star mode, the column goes back to Auto when the right scroll button
					// is hidden.
					_myColumnDefinition.Width = GridLength.Auto;
				}
			}
		}

		private void Button_Click_8(object sender, RoutedEventArgs e)
		{
			var infra = MyInfrastructure.Instance;

			int num = -1;
			// The id is taken from the text before the first '|'. For example, "7|note" gives 7.
			// Text that does not parse, including empty text, falls back to _nextId, which then
			// increments (2, then 3, and so on).
			var split = TextBox1Element.Text.Split('|');
			if (split.Length != 0)
			{
				try
				{
					num = int.Parse(split[0]);
				}
				catch (Exception exception)
				{
					num = _nextId++;
				}	
			}

			var wav1 = new OpenFileDialog();

			// Set filter for file extension
			wav1.Filter = "Wav-files (*.wav)|*.wav|All files (*.*)|*.*";
			wav1.InitialDirectory = @"c:\temp\";

			byte[] bytes;
			// Cancelling the file dialog returns before any database access.
			if (wav1.ShowDialog() == true)
				bytes = File.ReadAllBytes(wav1.FileName);
			else
				return;

			try
			{
				// The using block disposes the connection even if the insert throws; the catch
				// below only logs the error.
				using (var oikSqlConnection = infra.CreateOikSqlConnection())
				{
					oikSqlConnection.Open();
					var conn = oikSqlConnection.DbConnection;

					using (var command = new NpgsqlCommand("INSERT INTO oik_d2(id, contenttype, bin1) VALUES(@id, @contenttype, @bin1)", conn))
					{
						// Values are sent as parameters of the insert rather than concatenated
						// into the SQL, and contenttype is always 1 for these rows.
						command.Parameters.AddWithValue("id", NpgsqlDbType.Integer, num);
						command.Parameters.AddWithValue("contenttype", NpgsqlDbType.Integer, (short)1);
						command.Parameters.AddWithValue("bin1", NpgsqlDbType.Bytea, bytes.Length, bytes);
						command.ExecuteNonQuery();
					}
				}
			}
			catch (Exception er)
			{
				// An unreachable database leaves the file unsaved.
				Console.WriteLine(er);
			}

		}

		/// <summary>
		/// Static, so the fallback id counter is shared by every JoView instance for the process
		/// lifetime.
		/// </summary>
		static int _nextId = 2;
		/// <summary>
		/// Keeps the audio stream alive after the handler returns, because SoundPlayer.Play loads
		/// and plays it on another thread.
		/// </summary>
		private MemoryStream _memoryStream;
		/// <summary>
		/// Numbers each playback so that the BEG/END debug lines of one click can be paired.
		/// </summary>
		private int _num2;

		private void Button_Click_1(object sender, RoutedEventArgs e)
		{
			var infra = MyInfrastructure.Instance;

			int num = -1;
			try
			{
				num = int.Parse(TextBox1Element.Text);
			}
			catch (Exception exception)
			{
				// Any parse failure reads id 2 instead.
				num = 2;
			}

			try
			{
				using (var oikSqlConnection = infra.CreateOikSqlConnection())
				{
					oikSqlConnection.Open();
					var conn = oikSqlConnection.DbConnection;

					using (var command = new NpgsqlCommand("SELECT bin1 FROM oik_d2 WHERE id=@id AND contenttype=@contenttype", conn))
					{
						command.Parameters.AddWithValue("id", NpgsqlDbType.Integer, num);
						command.Parameters.AddWithValue("contenttype", NpgsqlDbType.Integer, 1);
						GlobalUtil.ConsoleDebug("1");
						using (var reader = command.ExecuteReader())
						{
							GlobalUtil.ConsoleDebug("2");
							// Only the first row matching id and contenttype 1 is used; when no
							// row matches, nothing is played.
							if (reader.Read())
							{
								GlobalUtil.ConsoleDebug("GetAllBytes BEG ");
								// Playback uses these bytes, which hold the whole bin1 value.
								byte[] allBytes = reader.GetAllBytes(0);
								GlobalUtil.ConsoleDebug("GetAllBytes END ");
								var buffer0 = new Byte[2048];
								reader.GetBytes(0, 0, buffer0, 0, buffer0.Length);

								// GetBytes
								var stream1 = reader.GetStream(0);
								var mstream = new MemoryStream();
								stream1.CopyTo(mstream);

								var allBytes2 = mstream.ToArray();
								// The previous click's stream is disposed before it is replaced,
								// so only one stream is held at a time.
								_memoryStream?.Dispose();
								_memoryStream = new MyMemoryStream(allBytes);
								int num2 = _num2++;
								var player2 = new SoundPlayer(_memoryStream);
								GlobalUtil.ConsoleDebug("Play BEG " + num2);
								player2.Play();
								GlobalUtil.ConsoleDebug("Play END " + num2);
							}
						}
					}
				}
			}
			catch (Exception er)
			{
				Console.WriteLine(er);
			}
		}

		async private void Button_Click_5(object sender, RoutedEventArgs e)
		{
			int num;
			// Text that is not an integer ends the handler without any read.
			if (!int.TryParse(TextBox1Element.Text, out num))
				return;

			try
			{
				// Reads the same row first through a DirectSqlConnection, then through the
				// infrastructure connection; debug markers 1–4 bracket each read, and the returned
				// bytes are discarded.
				using (var directConnection = new DirectSqlConnection())
				{
					GlobalUtil.ConsoleDebug("1");
					ReadSoundFile(directConnection, num);
					GlobalUtil.ConsoleDebug("2");
				}

				using (var oikSqlConnection = MyInfrastructure.Instance.CreateOikSqlConnection())
				{
					GlobalUtil.ConsoleDebug("3");
					ReadSoundFile(oikSqlConnection, num);
					GlobalUtil.ConsoleDebug("4");
				}
			}
			catch (Exception er)
			{
				Console.WriteLine(er);
			}
		}

		/// <summary>
		/// Writes a console line at each step, showing which thread and task runs before and after
		/// each await.
		/// </summary>
		private async Task DoAsync1()
		{
			var funcName = "  DoAsync1";
			ConsoleWrite(funcName + " === 0 ===");
			// DoJob1 only starts DoSpinOff and does not wait for it, so task1 can complete before
			// DoSpinOff runs.
			Task task1 = Task.Run(DoJob1);
			ConsoleTask(funcName, task1);
			// ConfigureAwait(false) lets the rest of this method continue on a thread-pool thread
			// instead of the caller's context.
			await task1.ConfigureAwait(false);
			ConsoleWrite(funcName + " === 1 ===");
			// Task.Run with an async lambda returns a task that unwraps to the lambda's own task,
			// so awaiting it waits for both DoJob2 calls.
			Task task = Task.Run(async () =>
			{
				var subName = "   lambda";
				ConsoleWrite(subName + " === 0 ===");
				var task2 = DoJob2();
				ConsoleTask(subName, task2);
				await task2;
				ConsoleWrite(subName + " === 1 ===");
				var task3 = DoJob2();
				ConsoleTask(subName, task3);
				await task3;
				ConsoleWrite(subName + " === 2 ===");
			});
			ConsoleTask(funcName, task);
			await task;
			ConsoleWrite(funcName + " === 2 ===");
		}

		private void DoJob1()
		{
			ConsoleWrite("    DoJob1");
			Task task = Task.Run(DoSpinOff);
		}

		/// <summary>
		/// Runs two 100 ms sleeps on the thread pool one after another, so it takes about 200 ms.
		/// </summary>
		private async Task DoJob2()
		{
			var funcName = "    DoJob2";
			ConsoleWrite(funcName + " === 0 ===");
			Task task1 = Task.Run(DoSleep);
			ConsoleTask(funcName, task1);
			await task1;
			ConsoleWrite(funcName + " === 1 ===");
			Task task2 = Task.Run(DoSleep);
			ConsoleTask(funcName, task2);
			await task2;
			ConsoleWrite(funcName + " === 2 ===");
		}

		private void DoSleep()
		{
			ConsoleWrite("       DoSleep");
			Thread.Sleep(100);
		}

		private void DoSpinOff()
		{
			ConsoleWrite("       DoSpinOff");
		}

		static void ConsoleWrite(string message)
		{
			// Task.CurrentId is null outside a running task, and the scheduler id shows which
			// scheduler is current.
			string text = string.Format("Thread {0} {1} IsBackground={2}", Thread.CurrentThread.ManagedThreadId, Thread.CurrentThread.Name, Thread.CurrentThread.IsBackground);
			var currentId = Task.CurrentId;
			var current = TaskScheduler.Current;
			var curId = current?.Id;

			Console.WriteLine(string.Format("{0} curSch={1} curTask={2} {3}",
				message, curId, currentId, text));
		}

		static void ConsoleTask(string message, Task task)
		{
			// Logs the task's id, status and creation options at the moment it is reported.
			Console.WriteLine(string.Format("{0} NEW TASK Id={1} Status={2} CO={3}",
				message, task.Id, task.Status, task.CreationOptions));
		}

		private void Button_Click_3(object sender, RoutedEventArgs e)
		{
			// Lost files are deleted first, then all files of the IsolatedStorage singleton.
			IsolatedStorage.Instance.DeleteLostFiles();
			IsolatedStorage.Instance.DeleteAllFiles();
		}

		/// <summary>
		/// Opens the given connection but leaves disposing it to the caller. Returns the bin1 bytes
		/// of the first row with this id and contenttype 1, or null when there is no such row.
		/// </summary>
		byte[] ReadSoundFile(ICommonOikSqlConnection connection, int fileId)
		{
			connection.Open();

			using (var command = connection.CreateCommand())
			{
				command.CommandText = "SELECT bin1 FROM oik_d2 WHERE id=@id AND contenttype=@contenttype";
				command.Parameters.AddWithValue("id", NpgsqlDbType.Integer, fileId);
				command.Parameters.AddWithValue("contenttype", NpgsqlDbType.Integer, 1);

				GlobalUtil.ConsoleDebug("-");
				using (var reader = command.ExecuteReader())
				{
					GlobalUtil.ConsoleDebug("--");
					var hasRow = reader.Read();
					GlobalUtil.ConsoleDebug("---");
					if (hasRow)
					{
						return reader.GetAllBytes(0);
					}
				}
			}
			return null;
		}
	}
}
