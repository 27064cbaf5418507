/*
 * Checks the static encryption round trip and the validator's string rules without touching a
 * database.
 */
using allutilities;
using salesperson;
using Xunit;

public class EncryptionTests
{
    [Fact]
    public void EncryptThenDecryptGivesTheTextBack()
    {
        string code = encryption.encrypt("Ab9 x~");
        // For this six-character text the code comes out three times as long.
        Assert.Equal(18, code.Length);
        Assert.Equal("Ab9 x~", encryption.decrypt(code));
    }

    [Fact]
    public void DecryptAnswersEmptyForTextItCannotRead()
    {
        // Text that is not in the code's form, whether too short or unreadable, decrypts to an
        // empty string instead of raising an error.
        Assert.Equal("", encryption.decrypt("not a code"));
        Assert.Equal("", encryption.decrypt("12"));
    }
}

public class ValidatorTests
{
    [Fact]
    public void NumbersAreDigitsOnly()
    {
        Assert.True(validator.isNumber("042"));
        // A decimal point fails isNumber and so does null, while isNumberAllowNull accepts blank
        // text but still rejects a minus sign.
        Assert.False(validator.isNumber("1.5"));
        Assert.False(validator.isNumber(null));
        Assert.True(validator.isNumberAllowNull("  "));
        Assert.False(validator.isNumberAllowNull("-1"));
    }

    [Fact]
    public void DecimalsParseOrFail()
    {
        Assert.True(validator.isDecimal("-3.25"));
        Assert.False(validator.isDecimal("abc"));
        Assert.False(validator.isDecimal(null));
    }

    [Fact]
    public void CleanStringsAddressesAndPasswords()
    {
        Assert.True(validator.isCleanString("Kofi Mensah"));
        Assert.False(validator.isCleanString("a; b"));
        // The dots are removed first, so the commas, spaces and digits are what is tested; angle
        // brackets fail.
        Assert.True(validator.isCleanAddress("P.O Box 12, Accra".Replace(".", "")));
        Assert.False(validator.isCleanAddress("box <12>"));
        Assert.True(validator.isCleanPassword("Adm1n@shop!"));
        // The quote and semicolon are rejected, while @ and ! pass in a password.
        Assert.False(validator.isCleanPassword("pass'word;"));
    }
}
