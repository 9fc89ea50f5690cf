/*
 * Tests JavascriptHelper's text lookups of statuses and analogs by a ch:rtu:point address, against
 * rows that the test class itself writes to oik_tm. xUnit builds a new instance for every test. So
 * before each test the constructor inserts a status row (value 1, Breaker) and an analog row
 * (value 12.5, Current) at 20:1:5, and after it Dispose deletes them. The facts check the plain,
 * address and named formats of each kind. The theory checks that all six getters give their kind's
 * invalid text for malformed addresses.
 */
using System;
using Belbeno.Oik.Modules.Web.ViewModels;
using Belbeno.Oik.Tm;
using Belbeno.Oik.Tm.Interfaces;
using Npgsql;
using Xunit;

namespace Tests
{
    /// <summary>The page's helper over the stand-in server, with a status and an analog at 20:1:5 in oik_tm.</summary>
    public class JavascriptHelperTests : IDisposable
    {
        public JavascriptHelperTests()
        {
            // Both rows share address 20:1:5 and differ only in the analog flag, so the helper
            // must choose the row by kind.
            Execute("INSERT INTO oik_tm (ch, rtu, point, analog, value, name) VALUES (@ch, @rtu, @point, false, @value, @name)", 1f, "Breaker");
            Execute("INSERT INTO oik_tm (ch, rtu, point, analog, value, name) VALUES (@ch, @rtu, @point, true, @value, @name)", 12.5f, "Current");
        }

        public void Dispose()
        {
            Execute("DELETE FROM oik_tm WHERE ch = @ch AND rtu = @rtu AND point = @point");
        }

        /// <summary>
        /// Opens its own connection for each statement and always binds the address 20, 1, 5; a
        /// null name is sent as DBNull.Value, which ADO.NET parameters need for SQL NULL.
        /// </summary>
        static void Execute(string sql, float value = 0f, string name = null)
        {
            using (var connection = new NpgsqlConnection(QueryScriptTests.ConnectionString))
            using (var command = new NpgsqlCommand(sql, connection))
            {
                command.Parameters.AddWithValue("ch", 20);
                command.Parameters.AddWithValue("rtu", 1);
                command.Parameters.AddWithValue("point", 5);
                command.Parameters.AddWithValue("value", value);
                command.Parameters.AddWithValue("name", (object)name ?? DBNull.Value);
                connection.Open();
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Each test gets a new helper over a new OikDataApi, so tests share no lookup state.
        /// </summary>
        static JavascriptHelper Helper()
        {
            return new JavascriptHelper(new OikDataApi());
        }

        [Fact]
        public void ValidAddressGivesThatStatusAndItsFullRecord()
        {
            var helper = Helper();

            Assert.Equal("1", helper.GetStatusValueOnly("20:1:5"));
            // A valid address with no row gives 0, not the invalid caption.
            Assert.Equal("0", helper.GetStatusValueOnly("20:1:6"));
            // The plain form is the address, an equals sign and the value; the full form adds the
            // row's name after the address.
            Assert.Equal("20:1:5 = 1", helper.GetStatus("20:1:5"));
            Assert.Equal("20:1:5 Breaker = 1", helper.GetStatusFull("20:1:5"));
        }

        [Fact]
        public void ValidAddressGivesThatAnalogAndItsFullRecord()
        {
            var helper = Helper();

            // Spaces around the address are ignored.
            Assert.Equal("12.5", helper.GetAnalogValueOnly(" 20:1:5 "));
            Assert.Equal("20:1:5 = 12.5", helper.GetAnalog("20:1:5"));
            Assert.Equal("20:1:5 Current = 12.5", helper.GetAnalogFull("20:1:5"));
        }

        /// <summary>
        /// The rejected forms are: empty, null, too few parts, too many parts, a non-number and a
        /// negative number.
        /// </summary>
        [Theory]
        [InlineData("")]
        [InlineData(null)]
        [InlineData("20:1")]
        [InlineData("20:1:1:1")]
        [InlineData("20:x:1")]
        [InlineData("20:-1:1")]
        public void AddressThatDoesNotParseGivesTheInvalidCaption(string address)
        {
            var helper = Helper();

            Assert.Equal(TmStatus.InvalidStatusCaption, helper.GetStatusValueOnly(address));
            Assert.Equal(TmStatus.InvalidStatusCaption, helper.GetStatus(address));
            Assert.Equal(TmStatus.InvalidStatusCaption, helper.GetStatusFull(address));
            Assert.Equal(TmAnalog.InvalidValueString, helper.GetAnalogValueOnly(address));
            Assert.Equal(TmAnalog.InvalidValueString, helper.GetAnalog(address));
            Assert.Equal(TmAnalog.InvalidValueString, helper.GetAnalogFull(address));
        }
    }
}
