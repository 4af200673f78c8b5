using DrabeTia.Core.Data;
using Xunit;

namespace DrabeTia.Tests;

/// <summary>
/// The project's currency: the setup form lists CurrencyInfo.AllCurrencies, and prices are
/// formatted with the number format of the currency's culture (CurrencyConverter, which needs WPF,
/// so the test reads the CurrencyInfo it uses).
/// </summary>
public class CurrencyTests
{
    [Fact]
    public void Currency_IsFoundByItsIsoNumber_AndFormatsInItsCountrysLanguage()
    {
        Assert.Equal("AUD", CurrencyInfo.GetCurrencyByNumber(36).GetCode());
        Assert.Equal("BMD", CurrencyInfo.GetCurrencyByNumber(60).GetCode());
        Assert.Equal(["az", "ja", "ko", "ko"], new[] { "AZN", "JPY", "KRW", "KPW" }
            .Select(code => CurrencyInfo.GetCurrencyByCode(code).GetCulture().TwoLetterISOLanguageName));
    }
}
