using Obberio.UI.Core.Queries;
using Xunit;

namespace Obberio.UI.Core.Tests
{
    public class CurrencySymbolTests
    {
        // The positions screen shows the account's currency by its symbol; a device whose cultures include
        // custom ones (no LCID of their own) must still build the table.
        [Fact]
        public void IsoCode_GivesTheCurrencySymbol()
        {
            Assert.Equal("$", "USD".ToGetByIsoCode());
        }
    }
}
