using System;
using System.IO;
using System.Linq;
using MainPage;
using Xunit;

public class ResourceTests
{
    private static byte[] Read(string Name)
    {
        return File.ReadAllBytes(Path.Combine(AppContext.BaseDirectory, "Resources", Name));
    }

    [Fact]
    public void VentusXDefaultHoldsTheRestoreSettingsAndDecodes()
    {
        byte[] Default = Read("Default.pf");
        byte[] Restore = Read("Restore.bin");
        Assert.Equal(2101, Default.Length);
        Assert.Equal(Restore, Default.Skip(6).Take(61).ToArray());

        // Restore[k] is ProfileData[4 + k]: four levels at byte 7, X/Y per level from byte 8.
        byte[] ProfileData = new byte[78];
        Array.Copy(Restore, 0, ProfileData, 4, 61);
        Assert.Equal(4, ProfileData[7] >> 4);
        for (int i = 8; i < 16; i++)
            Assert.InRange(Functions.A95PathSliderValue(ProfileData[i]), 1, 57);
        // Each button holds what its dialog's first function item writes: type at 27 + 5n, then
        // four parameters.
        AssertButtons(new byte[] { 1, 1, 1, 2, 1, 4, 1, 8, 1, 0x10, 0x0B, 0, 0, 0, 0, 1 }, ProfileData, 27, 5, 28, 5);
        Assert.True(ProfileData[23] != 0 && ProfileData[25] != 0);
    }

    [Theory]
    [InlineData("V2DefauleProfile.pf", "V2Restore.bin", new byte[] { 1, 1, 1, 2, 1, 4, 1, 0x10, 1, 8, 0x0D, 0, 0x0B, 0, 0, 0, 0, 1 })]
    [InlineData("VENTUSDefauleProfile.pf", "VENTUSRestore.bin", new byte[] { 1, 1, 1, 2, 1, 4, 1, 8, 1, 0x10, 0x0D, 0, 0x0B, 0, 0, 0, 0, 1 })]
    public void SonixDefaultsHoldTheirRestoreSettingsAndDecode(string ProfileFile, string RestoreFile, byte[] Buttons)
    {
        byte[] Default = Read(ProfileFile);
        byte[] ProfileData = Read(RestoreFile);
        Assert.Equal(2809, Default.Length);
        Assert.Equal(ProfileData, Default.Skip(6).Take(78).ToArray());

        // Byte 0: level count in bits 7-5; X levels at 1-4, Y levels at 6-9; types from 14.
        Assert.Equal(4, ProfileData[0] >> 5);
        foreach (int i in new[] { 1, 2, 3, 4, 6, 7, 8, 9 })
            Assert.InRange(Functions.A95PathSliderValue(ProfileData[i]), 1, 57);
        // Each button holds what its dialog's first function item writes: type at 14 + n, four
        // parameters at 25 + 4n.
        AssertButtons(Buttons, ProfileData, 14, 1, 25, 4);
        Assert.True(ProfileData[11] != 0 && ProfileData[13] != 0);
    }

    /// <summary>
    /// Buttons holds a type and a first parameter per button; the other three parameters are 0.
    /// </summary>
    private static void AssertButtons(byte[] Buttons, byte[] ProfileData, int Type, int TypeStep, int Parameters, int ParameterStep)
    {
        for (int n = 0; n < Buttons.Length / 2; n++)
        {
            Assert.Equal(Buttons[2 * n], ProfileData[Type + TypeStep * n]);
            Assert.Equal(new byte[] { Buttons[2 * n + 1], 0, 0, 0 }, ProfileData.Skip(Parameters + ParameterStep * n).Take(4).ToArray());
        }
    }

    [Fact]
    public void TheNewMacroIsEmptyAndFitsEveryEditor()
    {
        byte[] Macro = Read("Macro.mac");
        Assert.Equal(240, Macro.Length);
        Assert.Equal(0, Macro[3] + Macro[4] * 256);
        Assert.Equal(0, Macro[5]);
    }
}
