/*
 * Round-trips macro steps through the Ventus X and Sonix byte layouts, checks the names and codes
 * of the modifier keys, and records steps from keyboard packets. English is selected in the
 * constructor, so S75 and S76 hold the press and release labels before any test reads them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using MainPage;
using Xunit;

public class MacroTests
{
    public MacroTests()
    {
        Language.LanguageSelect(0);
    }

    /// <summary>
    /// Press Shift, press A, release A, release Shift; every delay divides evenly, and 2560 ms
    /// becomes 256 tens, which exercises the high byte.
    /// </summary>
    private static List<Macro.Macrox> Steps()
    {
        return new List<Macro.Macrox>
        {
            new Macro.Macrox { No = "1", Button = "L-Shift", Action = Language.S75, Delay = "120ms" },
            new Macro.Macrox { No = "2", Button = "A", Action = Language.S75, Delay = "40ms" },
            new Macro.Macrox { No = "3", Button = "A", Action = Language.S76, Delay = "2560ms" },
            new Macro.Macrox { No = "4", Button = "L-Shift", Action = Language.S76, Delay = "0ms" },
        };
    }

    [Fact]
    public void AVentusXMacroReadsBackAsItWasWritten()
    {
        List<Macro.Macrox> Written = Steps();
        byte[] MacroData = new byte[240];
        for (int i = 0; i < Written.Count; i++)
        {
            // Ventus X stores four bytes per step from offset 40: the key code, 1, then the delay
            // in 10 ms units as low and high bytes.
            int Delay = Convert.ToInt32(Written[i].Delay.Replace("ms", "")) / 10;
            MacroData[40 + i * 4] = Macro.GetKeyScanCode(Written[i].Button, Written[i].Action);
            MacroData[41 + i * 4] = 1;
            MacroData[42 + i * 4] = (byte)(Delay % 256);
            MacroData[43 + i * 4] = (byte)(Delay / 256);
        }
        for (int i = 0; i < Written.Count; i++)
        {
            // i + 1 becomes the step's No, and 10 scales the stored delay back to milliseconds.
            Macro.Macrox Read = Macro.GetMacroxData(MacroData[40 + i * 4], MacroData[41 + i * 4], MacroData[42 + i * 4], MacroData[43 + i * 4], i + 1, 10);
            AssertSame(Written[i], Read);
        }
    }

    [Fact]
    public void ASonixMacroReadsBackAsItWasWritten()
    {
        List<Macro.Macrox> Written = Steps();
        // Sonix keeps one delay byte in 20 ms units, so 2000 ms is stored as 100.
        Written[2].Delay = "2000ms";
        byte[] MacroData = new byte[292];
        for (int i = 0; i < Written.Count; i++)
        {
            MacroData[40 + i * 3] = Macro.GetKeyScanCode(Written[i].Button, Written[i].Action);
            MacroData[41 + i * 3] = 1;
            MacroData[42 + i * 3] = (byte)(Convert.ToInt32(Written[i].Delay.Replace("ms", "")) / 20);
        }
        for (int i = 0; i < Written.Count; i++)
            AssertSame(Written[i], Macro.GetSonixMacroxData(MacroData[40 + i * 3], MacroData[41 + i * 3], MacroData[42 + i * 3], i + 1, 20));
    }

    [Fact]
    public void ModifierCodesNameTheKeysTheButtonDialogsCompare()
    {
        // Codes 0x70 to 0x77 name the eight modifiers in this order.
        string[] Names = { "L-Ctrl", "L-Shift", "L-Alt", "L-Win", "R-Ctrl", "R-Shift", "R-Alt", "R-Win" };
        for (int i = 0; i < Names.Length; i++)
            Assert.Equal(Names[i], Macro.GetKeyData((byte)(0x70 + i))[0]);
        // 0xF4 is R-Ctrl's 0x74 plus 0x80, the code its release action produces.
        Assert.Equal(0xF4, Macro.GetKeyScanCode("R-Ctrl", Language.S76));
    }

    [Fact]
    public void RecordingTurnsKeyPacketsIntoStepsAndIgnoresTheRest()
    {
        // Before StartRecord, neither a key-down message nor a type-0 packet produces a step, so
        // No stays null.
        Macro.initKeyDatax();
        Assert.Null(Macro.RecordMacro(IntPtr.Zero, 0x0100, IntPtr.Zero, IntPtr.Zero).No);
        Assert.Null(Macro.RecordKey(Packet(0, 0, 0, 0)).No);

        // StartRecord(5) starts the numbering, so the press becomes step 5 and the release step 6.
        Macro.StartRecord(5);
        // Make code 0x1D with RI_KEY_E0 (2) is the right Ctrl, and adding RI_KEY_BREAK (3) turns
        // the same key into a release.
        Macro.Macrox Press = Macro.RecordKey(Packet(1, 0x1D, 0x02, 0x11));
        Macro.Macrox Release = Macro.RecordKey(Packet(1, 0x1D, 0x03, 0x11));
        Macro.StopRecord();

        Assert.Equal(new[] { "5", "R-Ctrl", Language.S75 }, new[] { Press.No, Press.Button, Press.Action });
        Assert.Equal(new[] { "6", "R-Ctrl", Language.S76 }, new[] { Release.No, Release.Button, Release.Action });
        // The release delay is measured time, so the test only requires that it is non-negative.
        Assert.True(Convert.ToInt32(Release.Delay) >= 0);
    }

    private static ArrayList[] Packet(int Type, int MakeCode, int Flags, int VKey)
    {
        // Builds the array shape the recorder reads: the type at Data[0][1] and, for keyboard
        // packets, MakeCode, Flags, Reserved, VKey, Message and ExtraInformation in Data[1].
        ArrayList[] Data = { new ArrayList { 0, Type, IntPtr.Zero, IntPtr.Zero }, new ArrayList(), new ArrayList(), new ArrayList() };
        if (Type == 1)
            Data[1].AddRange(new object[] { (ushort)MakeCode, (ushort)Flags, (ushort)0, (ushort)VKey, 0x100u, 0u });
        return Data;
    }

    private static void AssertSame(Macro.Macrox Expected, Macro.Macrox Actual)
    {
        // All four displayed fields must match, delay text included.
        Assert.Equal(new[] { Expected.No, Expected.Button, Expected.Action, Expected.Delay },
                     new[] { Actual.No, Actual.Button, Actual.Action, Actual.Delay });
    }
}
