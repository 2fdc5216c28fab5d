/*
 * Checks Inflater through hex-encoded inputs: CopyTo must rebuild the expected ASCII text and
 * throw on bad or cut-short input, and InflateStream must let a reader skip output before reading.
 */
using System;
using System.IO;
using System.Text;
using Xunit;

namespace Plugins.AutoDeskInventor.Tests;

public class InflaterTests
{
    private const string Stored = "1808d048656c6c6f2c20190ad0776f726c64";

    [Theory]
    [InlineData(Stored, "Hello, world")]
    [InlineData("29312919822200", "abcabcabcX")]
    [InlineData("7515a706000020080067f5a90a91f1e9a4ab9ebd075319", "abcdmnopabcdmnopabcdmnopx")]
    public void CopyToDecompressesEachBlockType(string input, string expected)
    {
        Assert.Equal(expected, Inflate(input));
    }

    [Fact]
    public void CopyToRejectsBadInput()
    {
        Assert.Throws<InvalidDataException>(() => Inflate("1500089000"));
        // These are the abcabcabcX input's bytes minus the last one, so the cut-short stream must
        // fail with OverflowException rather than InvalidDataException.
        Assert.Throws<OverflowException>(() => Inflate("293129198222"));
    }

    [Fact]
    public void SkipPassesOverOutput()
    {
        var stream = new Inflater.InflateStream(new MemoryStream(Convert.FromHexString(Stored)));
        var buffer = new byte[16];

        // Skipping 7 of the 12 output bytes leaves 5, so one Read returns exactly world and a
        // further Skip(1) finds nothing left.
        Assert.True(stream.Skip(7));
        Assert.Equal("world", Encoding.ASCII.GetString(buffer, 0, stream.Read(buffer, 0, buffer.Length)));
        Assert.False(stream.Skip(1));
    }

    private static string Inflate(string hex)
    {
        var output = new MemoryStream();
        Inflater.CopyTo(new MemoryStream(Convert.FromHexString(hex)), output);
        return Encoding.ASCII.GetString(output.ToArray());
    }
}
