using Xunit;

/// <summary>
/// The password set-up stores Common.getSHA256 of the password and offers Common.MaskPassword
/// of it as the hint.
/// </summary>
public class PasswordTests
{
    [Fact]
    public void GetSHA256GivesTheHexDigestOfTheText()
    {
        Assert.Equal("ba7816bf8f01cfea414140de5dae2223b00361a396177a9cb410ff61f20015ad", Common.getSHA256("abc"));
    }

    [Fact]
    public void MaskPasswordHidesAllOfAShortPasswordAndTheMiddleOfALongOne()
    {
        Assert.Equal("", Common.MaskPassword(""));
        Assert.Equal("˜", Common.MaskPassword("abc"));
        Assert.Equal("abc˜", Common.MaskPassword("abcd"));
        Assert.Equal("abc˜˜˜efg", Common.MaskPassword("abcdefg"));
    }
}
