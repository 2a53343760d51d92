/*
 * Tests Registration: encryption round trips, the computer code format, and refusal of empty,
 * malformed or other-computer codes. Refusal also leaves the default feature flags.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

[Collection("registry")]
public class RegistrationTests
{
    [Fact]
    public void EncryptionRoundTrips()
    {
        Registration registration = new Registration();
        // Decrypt can leave trailing NUL characters, which are stripped before comparing.
        Assert.Equal("12-7-2026", registration.Decrypt(registration.Encrypt("12-7-2026")).TrimEnd('\0'));

        byte[] bytes = { 1, 2, 3, 250, 0, 9, 8, 7 };
        byte[] back = registration.DecryptBytes(registration.EncryptBytes(bytes));
        // The decrypted array can be longer than the input, so only the first eight bytes are
        // compared.
        Assert.Equal(bytes, back.Take(8));

        // This hand-written string decrypts to a single zero byte.
        Assert.Equal(new byte[1], registration.DecryptBytes("1-2-3-4-5-6-7-8"));
    }

    [Fact]
    public void ComputerCodeIsSixNumbers()
    {
        // Six groups of one to three digits joined by dashes.
        Assert.Matches(new Regex(@"^\d{1,3}(-\d{1,3}){5}$"), new Registration().GetMAC());
    }

    [Fact]
    public void CodesForNoOrAnotherComputerAreRefused()
    {
        Registration registration = new Registration();
        Assert.False(registration.ValidateUserCode(""));
        Assert.False(registration.ValidateUserCode("abc"));

        // Adapter mask 0, then year 2000, 1 January, bourse file, menus off, tampering check off.
        string otherComputer = registration.Encrypt("0-0-0-0-0-0-7-208-1-1-1-0-0-0");
        Assert.False(registration.ValidateUserCode(otherComputer));
        // A refused code leaves menus on and the bourse feature off.
        Assert.True(registration.UseMenus());
        Assert.False(registration.IsBourseActivated);
    }

    [Fact]
    public void VerifyRegistrationRefusesMissingAndWrongKeys()
    {
        Registration registration = new Registration();
        // A KeyFile value naming a file that does not exist makes verification fail.
        RegistryFixture.SetKeyFile(RegistryFixture.Folder + "missing.txt", null);
        Assert.False(registration.VerifyRegistration());

        string wrong = registration.Encrypt("0-0-0-0-0-0-7-208-1-1-1-0-0-0");
        // Neither a malformed line nor a key for another computer registers it.
        RegistryFixture.SetKeyFile(RegistryFixture.KeyFile, "abc\n" + wrong + "\n");
        Assert.False(registration.VerifyRegistration());
    }
}
