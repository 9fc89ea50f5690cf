/*
 * The globals of a Query 1 script. The script reads X and Y and asks for tables with Select; the window
 * then calls TryFillDataAsync, which runs those queries over DbConnection and fills OutTableDictionary.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using Npgsql;

namespace AppNs.Scripts {
    public class ScriptGate : IDisposable {

        readonly List<Tuple<string, string, object[]>> _requests = new List<Tuple<string, string, object[]>>();

        public int X {
            get;
            set;
        }

        public int Y {
            get;
            set;
        }

        public NpgsqlConnection DbConnection {
            get;
            set;
        }

        /// <summary>
        /// Tables by name; a table asked for again gets the new rows appended.
        /// </summary>
        public Dictionary<string, DataTable> OutTableDictionary {
            get;
        } = new Dictionary<string, DataTable>();

        /// <summary>
        /// Asks for the rows of a query in the named table; the values take the parameters @p0, @p1 and on.
        /// </summary>
        public void Select(string tableName, string sql, params object[] values) {
            lock (_requests) {
                _requests.Add(Tuple.Create(tableName, sql, values));
            }
        }

        /// <summary>
        /// Runs the queries the script asked for since the last call; false when there was none.
        /// </summary>
        public async Task<bool> TryFillDataAsync() {
            Tuple<string, string, object[]>[] requests;
            lock (_requests) {
                requests = _requests.ToArray();
                _requests.Clear();
            }
            if (requests.Length == 0) return false;
            foreach (var request in requests) {
                using (var cmd = new NpgsqlCommand(request.Item2, this.DbConnection)) {
                    for (int i = 0; i < request.Item3.Length; i++) {
                        cmd.Parameters.AddWithValue("p" + i, request.Item3[i]);
                    }
                    using (var reader = await cmd.ExecuteReaderAsync()) {
                        if (!this.OutTableDictionary.TryGetValue(request.Item1, out DataTable table)) {
                            table = new DataTable(request.Item1);
                            this.OutTableDictionary.Add(request.Item1, table);
                        }
                        table.Load(reader);
                    }
                }
            }
            return true;
        }

        public void Dispose() {
            foreach (var table in this.OutTableDictionary.Values) {
                table.Dispose();
            }
            this.OutTableDictionary.Clear();
        }
    }
}
