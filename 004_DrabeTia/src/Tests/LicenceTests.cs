using System.Text;
using DrabeTia.Core.Cryptography;
using DrabeTia.Core.Helpers;
using DrabeTia.Core.Types;
using Xunit;

namespace DrabeTia.Tests;

/// <summary>
/// The licence check that gates the main jobs refuses what it must. The activation dialog and
/// the machine fingerprint need Windows, so the tests call PTLicenseHelper and PTLicenseData, which
/// the dialog and every gated job call. No key or activation code that passes the check is made.
/// </summary>
public class LicenceTests
{
    [Fact]
    public void MissingLicenceKey_IsRefused()
    {
        Assert.False(TestRoot.Instance.LicenseHelper.HasValidLicense((string)null));
        Assert.False(TestRoot.Instance.LicenseHelper.HasValidLicense(" "));
    }

    [Theory]
    [InlineData("abc")]                 // shorter than any activation code
    [InlineData("0OIl0OIl0OIl")]        // letters that Base58 does not use
    public void MalformedActivationCode_IsRefused(string anActivationCode)
    {
        Assert.ThrowsAny<Exception>(() => new PTLicenseData(TestRoot.Instance, anActivationCode));
    }

    [Fact]
    public void ActivationCodeOfAnotherMachine_IsRefused()
    {
        // A well-formed code: the Basic add-on, expiry day 300 of 2099, and a check value ("ZZ")
        // that no licence key and machine key give.
        var activationCode = new Base58().Encode(Encoding.UTF8.GetBytes("ZZ" + "2" + "1" + 99300.ToString("X")));

        var licenceData = new PTLicenseData(TestRoot.Instance, activationCode);

        Assert.True(licenceData.AddOns.IsSet(FeatureType.Basic));
        Assert.Equal(2099, licenceData.ExpirationDate.Value.Year);
        Assert.False(licenceData.IsValid("LICENCE-KEY", "0A1B2C3D", FeatureType.Basic));
    }
}
