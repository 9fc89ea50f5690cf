using Belbeno.Oik.Modules.Web.ViewModels;
using Belbeno.Oik.Tm;
using Belbeno.Oik.Tm.Interfaces;
using Xunit;

namespace Tests
{
    public class JavascriptHelperTests
    {
        static JavascriptHelper Helper()
        {
            TmAddr.TryParse("20:1:5", out var address);
            var breaker = new TmStatus(address) { Status = 1, Name = "Breaker" };
            var current = new TmAnalog(address) { Value = 12.5f, Name = "Current" };
            return new JavascriptHelper(new OikDataApi(new TmTag[] { breaker, current }));
        }

        [Fact]
        public void ValidAddressGivesThatStatusAndItsFullRecord()
        {
            var helper = Helper();

            Assert.Equal("1", helper.GetStatusValueOnly("20:1:5"));
            Assert.Equal("0", helper.GetStatusValueOnly("20:1:6"));
            Assert.Equal("20:1:5 = 1", helper.GetStatus("20:1:5"));
            Assert.Equal("20:1:5 Breaker = 1", helper.GetStatusFull("20:1:5"));
        }

        [Fact]
        public void ValidAddressGivesThatAnalogAndItsFullRecord()
        {
            var helper = Helper();

            Assert.Equal("12.5", helper.GetAnalogValueOnly(" 20:1:5 "));
            Assert.Equal("20:1:5 = 12.5", helper.GetAnalog("20:1:5"));
            Assert.Equal("20:1:5 Current = 12.5", helper.GetAnalogFull("20:1:5"));
        }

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
