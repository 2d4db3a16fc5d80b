/*
 * Checks the Functions helpers that dialogs rely on: conversion between slider steps 1–57 and DPI
 * level bytes, name shortening, macro lookup from the static EEPROM arrays, and raw input parsing.
 * The macro test writes static EEPROM fields, so it shares that state with any other code reading
 * them.
 */
using System;
using System.Text;
using MainPage;
using Xunit;

public class FunctionsTests
{
    [Fact]
    public void EveryDpiStepSurvivesTheLevelByte()
    {
        // Each step must map into 0x01–0x3F and back to itself, with step 57 reaching the top byte
        // 0x3F.
        for (int Step = 1; Step <= 57; Step++)
        {
            byte Level = Functions.A95PathDPIValue(Step);
            Assert.InRange(Level, 0x01, 0x3F);
            Assert.Equal(Step, Functions.A95PathSliderValue(Level));
        }
        Assert.Equal(0x3F, Functions.A95PathDPIValue(57));
        Assert.Equal("1600", Functions.PathDPIValue(16));
    }

    [Fact]
    public void LevelBytesOfNoStepThrowAsTheDialogsExpect()
    {
        // 0 and 0x40 fall just outside the level range, so looking them up throws instead of
        // returning a step.
        Assert.ThrowsAny<SystemException>(() => Functions.A95PathSliderValue(0));
        Assert.ThrowsAny<SystemException>(() => Functions.A95PathSliderValue(0x40));
    }

    [Fact]
    public void SmallerStringKeepsNamesThatFitAndCutsTheOthers()
    {
        Assert.Equal("NewMacro01", Functions.SmallerString("NewMacro01", 28));
        // Forty characters exceed the limit of 28, so the result is cut to exactly 28 and keeps
        // its start.
        string Cut = Functions.SmallerString(new string('a', 40), 28);
        Assert.Equal(28, Cut.Length);
        Assert.StartsWith("aaaa", Cut);
    }

    [Fact]
    public void GetMacroReadsTheNameAndRepeatModeTheButtonDialogsCache()
    {
        byte[] Name = Encoding.Unicode.GetBytes("Reload");
        byte[] Data = new byte[240];
        // Byte 0 reads back as repeat mode "12", byte 5 gives the UTF-16 name length (12 bytes for
        // "Reload"), and the name itself starts at offset 6.
        Data[0] = 0x0C;
        Data[5] = (byte)Name.Length;
        Array.Copy(Name, 0, Data, 6, Name.Length);
        EEPROM.EEPROMAddress.Profile2Macro3 = Data;
        EEPROM.EEPROMAddress.Profile1Macro1 = null;

        // Indexes are zero-based, so (1, 2) reads Profile2Macro3, and the null Profile1Macro1
        // yields two empty strings.
        Assert.Equal(new[] { "Reload", "12" }, Functions.GetMacro(1, 2));
        Assert.Equal(new[] { "", "" }, Functions.GetMacro(0, 0));
    }

    [Fact]
    public void HidReportHeadFormatsAsTheWindowsReadIt()
    {
        // A 64-bit RAWINPUT: a 24-byte header, then dwSizeHid, dwCount and the report 03 A3 01 0A 0C.
        byte[] Packet = new byte[24 + 8 + 5];
        // dwType 2 is RIM_TYPEHID and dwSize is the full 37 bytes.
        BitConverter.GetBytes(2).CopyTo(Packet, 0);
        BitConverter.GetBytes(Packet.Length).CopyTo(Packet, 4);
        BitConverter.GetBytes(5).CopyTo(Packet, 24);
        BitConverter.GetBytes(1).CopyTo(Packet, 28);
        new byte[] { 0x03, 0xA3, 0x01, 0x0A, 0x0C }.CopyTo(Packet, 32);

        var Data = Functions.ParseRawInput(Packet, 8);

        Assert.Equal(2, Convert.ToInt32(Data[0][1]));
        // The five report bytes are read back as a little-endian number, so 03 A3 01 0A 0C prints
        // as 0C0A01A303.
        Assert.Equal("0C0A01A303", string.Format("{0:X10}", Data[3][0]));
        Assert.Equal(1, Convert.ToInt32(Data[3][1].ToString()));
    }
}
