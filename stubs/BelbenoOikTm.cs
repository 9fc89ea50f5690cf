/*
 * Stand-in for the maker's telemetry library Belbeno.Oik.Tm (not to be had) and for its telemetry server:
 * telemetry addresses, statuses and analogs, the data api that the Web module queries, and the SQL
 * connection to the server's database. The server is not rebuilt: OikDataApi answers from the server's
 * current values in its database, the table oik_tm (AppNs/schema.sql).
 */
using System;
using System.ComponentModel.Composition;
using System.Configuration;
using System.Data;
using System.Globalization;
using System.Threading.Tasks;
using Belbeno.Oik.Tm.Helpers;
using Belbeno.Oik.Tm.Interfaces;
using Npgsql;

namespace Belbeno.Oik.Tm.Interfaces
{
    public enum TmType
    {
        Unknown,
        Status,
        Analog
    }

    /// <summary>A telemetry address written as ch:rtu:point.</summary>
    public sealed class TmAddr
    {
        public TmAddr(int ch, int rtu, int point, TmType type = TmType.Unknown)
        {
            Ch = ch;
            Rtu = rtu;
            Point = point;
            Type = type;
        }

        public int Ch { get; }
        public int Rtu { get; }
        public int Point { get; }
        public TmType Type { get; }

        public static bool TryParse(string s, out TmAddr addr)
        {
            return TryParse(s, out addr, TmType.Unknown);
        }

        public static bool TryParse(string s, out TmAddr addr, TmType type)
        {
            addr = null;
            var parts = (s ?? string.Empty).Trim().Split(':');
            if (parts.Length != 3)
                return false;
            var numbers = new int[3];
            for (var i = 0; i < 3; i++)
            {
                if (!int.TryParse(parts[i], NumberStyles.None, CultureInfo.InvariantCulture, out numbers[i]))
                    return false;
            }
            addr = new TmAddr(numbers[0], numbers[1], numbers[2], type);
            return true;
        }

        public override string ToString()
        {
            return Ch + ":" + Rtu + ":" + Point;
        }
    }

    /// <summary>A telemetry value at an address; its name comes with the tag properties.</summary>
    public abstract class TmTag
    {
        protected TmTag(TmAddr addr)
        {
            Addr = addr;
        }

        public TmAddr Addr { get; }
        public string Name { get; set; }

        protected string Describe(string value)
        {
            return Name == null ? Addr + " = " + value : Addr + " " + Name + " = " + value;
        }
    }

    public class TmStatus : TmTag
    {
        public const string InvalidStatusCaption = "???";

        public TmStatus(TmAddr addr) : base(addr)
        {
        }

        public int Status { get; set; }

        public override string ToString()
        {
            return Describe(Status.ToString(CultureInfo.InvariantCulture));
        }
    }

    public class TmAnalog : TmTag
    {
        public const string InvalidValueString = "---";

        public TmAnalog(TmAddr addr) : base(addr)
        {
        }

        public float Value { get; set; }

        public override string ToString()
        {
            return Describe(Value.ToString(CultureInfo.InvariantCulture));
        }
    }

    public interface IOikDataApi
    {
        Task<int> GetStatus(int ch, int rtu, int point);
        Task<float> GetAnalog(int ch, int rtu, int point);
        Task UpdateStatus(TmStatus status);
        Task UpdateAnalog(TmAnalog analog);
        Task UpdateTagPropertiesAndClassData(TmTag tag);
    }

    public interface ICommonOikSqlConnection : IDisposable
    {
        NpgsqlConnection DbConnection { get; }
        void Open();
        NpgsqlCommand CreateCommand();
    }
}

namespace Belbeno.Oik.Tm
{
    /// <summary>
    /// The data api over the server's current values, the table oik_tm of its database (OikDb): an address with
    /// no row answers 0 and has no name. It queries synchronously and hands back finished tasks, so a caller
    /// that blocks on the UI thread never waits for that thread.
    /// </summary>
    [Export(typeof(IOikDataApi))]
    public class OikDataApi : IOikDataApi
    {
        public Task<int> GetStatus(int ch, int rtu, int point)
        {
            var row = Find(ch, rtu, point, false);
            return Task.FromResult(row == null ? 0 : Convert.ToInt32(row[0]));
        }

        public Task<float> GetAnalog(int ch, int rtu, int point)
        {
            var row = Find(ch, rtu, point, true);
            return Task.FromResult(row == null ? 0f : Convert.ToSingle(row[0]));
        }

        public Task UpdateStatus(TmStatus status)
        {
            status.Status = GetStatus(status.Addr.Ch, status.Addr.Rtu, status.Addr.Point).Result;
            return Task.FromResult(0);
        }

        public Task UpdateAnalog(TmAnalog analog)
        {
            analog.Value = GetAnalog(analog.Addr.Ch, analog.Addr.Rtu, analog.Addr.Point).Result;
            return Task.FromResult(0);
        }

        public Task UpdateTagPropertiesAndClassData(TmTag tag)
        {
            tag.Name = Find(tag.Addr.Ch, tag.Addr.Rtu, tag.Addr.Point, tag is TmAnalog)?[1] as string;
            return Task.FromResult(0);
        }

        /// <summary>The value and name of the status or analog tag at that address, or null.</summary>
        private static object[] Find(int ch, int rtu, int point, bool analog)
        {
            using (var connection = new CommonOikSqlConnection())
            {
                connection.Open();
                using (var command = connection.CreateCommand())
                {
                    command.CommandText = "SELECT value, name FROM oik_tm WHERE ch = @ch AND rtu = @rtu AND point = @point AND analog = @analog";
                    command.Parameters.AddWithValue("ch", ch);
                    command.Parameters.AddWithValue("rtu", rtu);
                    command.Parameters.AddWithValue("point", point);
                    command.Parameters.AddWithValue("analog", analog);
                    using (var reader = command.ExecuteReader())
                    {
                        if (!reader.Read())
                            return null;
                        var row = new object[2];
                        reader.GetValues(row);
                        return row;
                    }
                }
            }
        }
    }
}

namespace Belbeno.Oik.Tm.Helpers
{
    /// <summary>A connection to the server's database; the connection string comes from App.config (OikDb).</summary>
    public class CommonOikSqlConnection : ICommonOikSqlConnection
    {
        private NpgsqlConnection _connection;

        public NpgsqlConnection DbConnection
        {
            get { return _connection ?? (_connection = new NpgsqlConnection(BuildConnectionString())); }
        }

        public void Open()
        {
            if (DbConnection.State != ConnectionState.Open)
                DbConnection.Open();
        }

        public NpgsqlCommand CreateCommand()
        {
            return DbConnection.CreateCommand();
        }

        protected virtual string BuildConnectionString()
        {
            return ConfigurationManager.ConnectionStrings["OikDb"].ConnectionString;
        }

        public void Dispose()
        {
            _connection?.Dispose();
        }
    }
}
