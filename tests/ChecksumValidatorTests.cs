using Xunit;

public class ChecksumValidatorTests
{
    [Fact]
    public void RejectsCodesOfTheWrongLengthOrWithForeignSegments()
    {
        Assert.False(ChecksumValidator.IsValid(null));
        Assert.False(ChecksumValidator.IsValid("1234"));
        // Right length, but the fixed segments are not the program's and the check digit is off.
        Assert.False(ChecksumValidator.IsValid("00000000000000010000000000000000"));
    }
}
