/*
 * Checks that selecting English (0) fills every public static text of Language, that the 28
 * compared texts are distinct, and that selecting 1 throws.
 */
using System;
using System.Linq;
using System.Reflection;
using MainPage;
using Xunit;

public class LanguageTests
{
    [Fact]
    public void EnglishFillsEveryTextAndTheComparedTextsDiffer()
    {
        Language.LanguageSelect(0);
        FieldInfo[] Texts = typeof(Language).GetFields(BindingFlags.Public | BindingFlags.Static);
        Assert.All(Texts, f => Assert.False(string.IsNullOrEmpty((string)f.GetValue(null)), f.Name));

        string[] Compared = Texts.Where(f => IsCompared(f.Name)).Select(f => (string)f.GetValue(null)).ToArray();
        Assert.Equal(28, Compared.Length);
        Assert.Equal(Compared.Length, Compared.Distinct().Count());
    }

    [Fact]
    public void AnotherLanguageThrows()
    {
        Assert.ThrowsAny<SystemException>(() => Language.LanguageSelect(1));
    }

    private static bool IsCompared(string Name)
    {
        if (Name == "S75" || Name == "S76")
            return true;
        int No;
        // Text16 through Text214, and any name whose suffix is not a number, are left out of the
        // comparison.
        return Name.StartsWith("Text") && int.TryParse(Name.Substring(4), out No) && (No <= 15 || No >= 215);
    }
}
