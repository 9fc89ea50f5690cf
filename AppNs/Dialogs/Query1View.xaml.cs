/*
 * Backs a window with two buttons that fill the same grid. Btn1 loads the oik_retro table
 * directly. Btn2 compiles a C# script, runs it against a ScriptGate that holds an open database
 * connection, and shows the gate's t1 table. A static counter numbers each Btn2 click, and each
 * run writes its own number into the grid, so runs that overlap during their delays can be told
 * apart. Script variables and return values are printed to the console.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using System.Windows;
using Caliburn.Micro;
using Belbeno.Oik.Tm.Interfaces;
using Microsoft.CodeAnalysis.CSharp.Scripting;
using Microsoft.CodeAnalysis.Scripting;
using AppNs.Scripts;

namespace AppNs.Dialogs {
    /// <summary>
    /// Interaction logic for Query1View.xaml
    /// </summary>
    public partial class Query1View : Window {

        /// <summary>
        /// Shared by all instances of this window; incremented on each Btn2 click and read once at
        /// the start of a run.
        /// </summary>
        static int _callNum;

        public Query1View() {
            InitializeComponent();
        }

        /// <summary>
        /// Runs synchronously on the UI thread; the using block disposes the connection and the
        /// finally block disposes the command, even when Fill throws.
        /// </summary>
        private void Btn1_Click(object sender, RoutedEventArgs e) {
            MyInfrastructure infr = MyInfrastructure.Instance;
            Npgsql.NpgsqlCommand cmd = null;
            System.Data.DataTable dt=new System.Data.DataTable();
            using (ICommonOikSqlConnection sqlConnection = infr.CreateOikSqlConnection()) {
                try {
                    sqlConnection.Open();
                    Npgsql.NpgsqlConnection conn = sqlConnection.DbConnection;
                    cmd = new Npgsql.NpgsqlCommand("SELECT * FROM oik_retro", conn);
                    Npgsql.NpgsqlDataAdapter adp = new Npgsql.NpgsqlDataAdapter(cmd);
                    adp.Fill(dt);
                    // Columns are generated from the DataTable's columns, since the grid binds to
                    // its DefaultView.
                    this.DataGrid.AutoGenerateColumns = true;
                    this.DataGrid.ItemsSource = dt.DefaultView;
                } catch (Exception ex) {
                    // An unreachable database leaves the grid as it was.
                    Console.WriteLine(ex);
                } finally {
                    if (cmd != null) cmd.Dispose();
                }
            }
        }

        private void Btn2_Click(object sender, RoutedEventArgs e) {
            // Incremented before the run starts so the run captures the new value; two clicks
            // within the delay give runs numbered 1 and 2.
            _callNum++;
            Test002();
        }

        private async void Test001() {
            // Captured once so later awaits keep this run's number even if more clicks happen
            // meanwhile.
            int memCallNum = _callNum;

            MyInfrastructure infr = MyInfrastructure.Instance;
            //---  CSharp script
            string path = @"Scripts\script001.csx";
            try {
                // The relative path resolves against the process's current directory.
                string scriptText = File.ReadAllText(path);
                // The references let the script use this assembly's types, DataTable and Npgsql; the
                // imports spare the script its own using directives.
                var scriptOptions = ScriptOptions.Default
                    .WithReferences(this.GetType().Assembly, typeof(System.Data.DataTable).Assembly, typeof(Npgsql.NpgsqlConnection).Assembly)
                    .AddImports("AppNs", "AppNs.Scripts", "System.Data", "Npgsql");
                // ScriptGate's public members become the script's global variables.
                var script = CSharpScript.Create(scriptText, scriptOptions, globalsType: typeof(ScriptGate));
                using (var gate = new ScriptGate()) {
                    gate.X = 1;
                    gate.Y = 2;

                    // The connection is nested inside the gate's using block, so it stays open
                    // across the delay and is disposed before the gate.
                    using (ICommonOikSqlConnection sqlConnection = infr.CreateOikSqlConnection()) {
                        sqlConnection.Open();
                        gate.DbConnection = sqlConnection.DbConnection;

                        // RunAsync returns a state whose variables and return value ToConsole
                        // prints.
                        ScriptState<object> state = await script.RunAsync(gate);
                        this.ToConsole(memCallNum + ": state ", state);
                        await this.DoScriptLogic(memCallNum, state, gate);
                        //- Delay
                        await Task.Delay(5000);
                        await this.DoScriptLogic(memCallNum, state, gate);
                    }
                }
            } catch (CompilationErrorException ex) {
                // Compilation diagnostics are printed one per line.
                Console.WriteLine(string.Join(Environment.NewLine, ex.Diagnostics));
            } catch (Exception ex) {
                // A missing script file, an unreachable database or a script that throws ends
                // this run only.
                Console.WriteLine(ex);
            }
        }

        private async void Test002() {
            int memCallNum = _callNum;

            MyInfrastructure infr = MyInfrastructure.Instance;
            //---  CSharp script
            string path = @"Scripts\script001.csx";
            try {
                string scriptText = File.ReadAllText(path);
                var scriptOptions = ScriptOptions.Default
                    .WithReferences(this.GetType().Assembly, typeof(System.Data.DataTable).Assembly, typeof(Npgsql.NpgsqlConnection).Assembly)
                    .AddImports("AppNs", "AppNs.Scripts", "System.Data", "Npgsql");
                var script = CSharpScript.Create(scriptText, scriptOptions, globalsType: typeof(ScriptGate));
                using (var gate = new ScriptGate()) {
                    gate.X = 1;
                    gate.Y = 2;

                    using (ICommonOikSqlConnection sqlConnection = infr.CreateOikSqlConnection()) {
                        sqlConnection.Open();
                        gate.DbConnection = sqlConnection.DbConnection;

                        // Compiles once; each runner call runs the whole script again against the
                        // same gate and its open connection.
                        ScriptRunner<object> runner = script.CreateDelegate();
                        await runner(gate);
                        // No state is passed here, so DoScriptLogic prints nothing for these
                        // calls.
                        await this.DoScriptLogic(memCallNum, null, gate);
                        //- Delay
                        await Task.Delay(5000);
                        await this.DoScriptLogic(memCallNum, null, gate);
                        await runner(gate);
                        await this.DoScriptLogic(memCallNum, null, gate);
                        await this.DoScriptLogic(memCallNum, null, gate);
                        await runner(gate);
                    }
                }
            } catch (CompilationErrorException ex) {
                Console.WriteLine(string.Join(Environment.NewLine, ex.Diagnostics));
            } catch (Exception ex) {
                Console.WriteLine(ex);
            }
        }

        private async Task<bool> DoScriptLogic(int callNum, ScriptState state, ScriptGate gate) {
            // The grid is touched only when TryFillDataAsync reports true; otherwise the method
            // returns false.
            bool result = await gate.TryFillDataAsync();
            if (state != null) {
                this.ToConsole(callNum + ": state ", state);
            }
            if (!result) return false;
            // Grid changes must run on the UI thread.
            Execute.OnUIThread(() => {
                System.Data.DataTable t1 = gate.OutTableDictionary["t1"];
                // Adds a row holding the click number and a label, so t1 needs columns that accept
                // these two values in order.
                t1.Rows.Add(callNum, "this is button click counter");
                this.DataGrid.AutoGenerateColumns = true;
                this.DataGrid.ItemsSource = t1.DefaultView;
            });
            return true;
        }


        private void ToConsole(string title, ScriptState state) {
            Console.WriteLine("=====" + title + "=====");
            foreach (var v in state.Variables) {
                // {0,10} right-aligns the name in ten characters; for example, a variable n
                // holding 5 prints as "         n = 5 of type System.Int32".
                Console.WriteLine(string.Format("{0,10} = {1} of type {2}", v.Name, v.Value, v.Type));
            }
            if (state.ReturnValue != null) {
                Console.WriteLine(state.ReturnValue);
            }
        }


    }
}
