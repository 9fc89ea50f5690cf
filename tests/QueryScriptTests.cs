/*
 * Runs the Query 1 C# script with a ScriptGate over an open PostgreSQL connection and checks how
 * the two work together. The script runs with the gate as its globals and asks for an output table
 * named t1. After each script run, TryFillDataAsync fills that table from the database once and
 * reports false until the next run. The gate's X and Y feed the query, and the same DataTable
 * instance is kept across runs.
 */
using System.Configuration;
using System.Data;
using System.IO;
using System.Threading.Tasks;
using AppNs.Scripts;
using Microsoft.CodeAnalysis.CSharp.Scripting;
using Microsoft.CodeAnalysis.Scripting;
using Npgsql;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The Query 1 script and its gate against the test database, OikDb in the tests' App.config (.ci/run starts
    /// it).
    /// </summary>
    public class QueryScriptTests
    {
        /// <summary>
        /// Also used by the web module tests; if the OikDb entry is missing, the indexer gives null
        /// and this getter throws NullReferenceException.
        /// </summary>
        internal static string ConnectionString
        {
            get { return ConfigurationManager.ConnectionStrings["OikDb"].ConnectionString; }
        }

        [Fact]
        public async Task ScriptAsksForT1AndTheGateFillsItOnceWithNumberAndText()
        {
            // The options and globals of Query1View's Btn2.
            var options = ScriptOptions.Default
                .WithReferences(typeof(ScriptGate).Assembly, typeof(DataTable).Assembly, typeof(NpgsqlConnection).Assembly)
                .AddImports("AppNs", "AppNs.Scripts", "System.Data", "Npgsql");
            // The script path is relative to the test's working directory; the script is compiled
            // once and run twice.
            var script = CSharpScript.Create(File.ReadAllText(Path.Combine("Scripts", "script001.csx")), options, globalsType: typeof(ScriptGate));

            using (var connection = new NpgsqlConnection(ConnectionString))
            using (var gate = new ScriptGate { X = 1, Y = 2 })
            {
                connection.Open();
                gate.DbConnection = connection;
                // Before any script run nothing is pending, so there is nothing to fill.
                Assert.False(await gate.TryFillDataAsync());

                await script.RunAsync(gate);
                Assert.True(await gate.TryFillDataAsync());
                Assert.False(await gate.TryFillDataAsync());

                var t1 = gate.OutTableDictionary["t1"];
                // Rows added between runs are kept: the next fill appends after them and does not
                // clear the table.
                t1.Rows.Add(7, "this is button click counter");
                await script.RunAsync(gate);
                Assert.True(await gate.TryFillDataAsync());
                // With X = 1 and Y = 2, each fill yields the row 3, "1 + 2"; rows 0 and 2 come
                // from the two fills, and row 1 is the test's own row.
                Assert.Equal(new object[] { 3, "1 + 2" }, t1.Rows[0].ItemArray);
                Assert.Equal(new object[] { 7, "this is button click counter" }, t1.Rows[1].ItemArray);
                Assert.Equal(new object[] { 3, "1 + 2" }, t1.Rows[2].ItemArray);
            }
        }
    }
}
