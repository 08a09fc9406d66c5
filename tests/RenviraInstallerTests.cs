/*
 * Checks the installer's language handling and its window against each other: language codes are
 * normalized, labels and terms texts are read per language, and the window markup is matched
 * against the lookups in the installer's source. The window test reads RenviraInstaller.xaml and
 * RenviraInstaller.cs from the test output folder, so both must be copied there.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Xunit;

public class RenviraInstallerTests
{
    /// <summary>
    /// Order matters: the terms texts are checked by index below (0 is Ukrainian, 3 is Polish), and
    /// the language combo's Tag values must list these codes in exactly this order.
    /// </summary>
    private static readonly string[] Codes = { "uk", "ru", "en", "pl", "nl" };

    /// <summary>
    /// Matching ignores case but not spaces or regions, so " pl" and "en-US" fall back to English,
    /// as do null and empty.
    /// </summary>
    [Theory]
    [InlineData("uk", "uk")]
    [InlineData("RU", "ru")]
    [InlineData("Pl", "pl")]
    [InlineData("nl", "nl")]
    [InlineData(null, "en")]
    [InlineData("", "en")]
    [InlineData("en-US", "en")]
    [InlineData(" pl", "en")]
    [InlineData("de", "en")]
    public void NormalizeMatchesAnyCaseAndFallsBackToEnglish(string language, string expected)
    {
        Assert.Equal(expected, RenviraInstallerStrings.Normalize(language));
    }

    [Fact]
    public void GetReadsTheColumnOfTheLanguage()
    {
        Assert.Equal("Далі", RenviraInstallerStrings.Get("uk", "next"));
        Assert.Equal("Dalej", RenviraInstallerStrings.Get("PL", "next"));
        Assert.Equal("Volgende", RenviraInstallerStrings.Get("nl", "next"));
        Assert.Equal("Next", RenviraInstallerStrings.Get("de", "next"));
        var error = Assert.Throws<ArgumentException>(() => RenviraInstallerStrings.Get("en", "nope"));
        Assert.Contains("nope", error.Message);

        var labels = (Dictionary<string, string[]>)typeof(RenviraInstallerStrings)
            .GetField("Labels", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        // The private table is read by reflection; each row must hold one non-empty text per code,
        // so a missing translation fails here.
        Assert.All(labels, row => Assert.Equal(Codes.Length, row.Value.Count(text => !string.IsNullOrEmpty(text))));
    }

    [Fact]
    public void RulesGiveTheHeadingThenNumberedParagraphs()
    {
        var separator = Environment.NewLine + Environment.NewLine;
        var texts = Codes.Select(RenviraInstallerStrings.Rules).ToList();
        Assert.Equal(Codes.Length, texts.Distinct().Count());
        Assert.StartsWith("УМОВИ", texts[0]);
        Assert.StartsWith("WARUNKI", texts[3]);
        foreach (var text in texts)
        {
            // Part 0 is the heading; each later part must start with its one-based number, e.g.
            // part 2 with "2. ".
            var parts = text.Split(separator);
            Assert.Contains("LannoLor", parts[0]);
            for (int i = 1; i < parts.Length; i++) Assert.StartsWith(i + ". ", parts[i]);
            // The last paragraph holds no line break, so the text has no trailing newline.
            Assert.DoesNotContain(Environment.NewLine, parts.Last());
        }
        Assert.Equal(RenviraInstallerStrings.Rules("en"), RenviraInstallerStrings.Rules("xx"));
    }

    [Fact]
    public void WindowNamesEveryElementThatTheCodeLooksUp()
    {
        XNamespace x = "http://schemas.microsoft.com/winfx/2006/xaml";
        var window = XDocument.Load(Path.Combine(AppContext.BaseDirectory, "RenviraInstaller.xaml"));
        var named = window.Descendants().Where(e => e.Attribute(x + "Name") != null)
            .ToDictionary(e => e.Attribute(x + "Name").Value, e => e.Name.LocalName);
        var code = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "RenviraInstaller.cs"));

        // Find<T>("Name") expects an element of type T; SetText("Name", ...) expects a TextBlock.
        var lookups = Regex.Matches(code, @"Find<(\w+)>\(""(\w+)""\)").Select(m => (m.Groups[2].Value, m.Groups[1].Value))
            .Concat(Regex.Matches(code, @"SetText\(""(\w+)""").Select(m => (m.Groups[1].Value, "TextBlock"))).ToList();
        // Guards against the patterns silently matching nothing.
        Assert.True(lookups.Count > 30);
        foreach (var (name, type) in lookups)
        {
            Assert.True(named.TryGetValue(name, out var found), "missing " + name);
            Assert.Equal(type, found);
        }
        // Every text the start applies must exist, or the constructor throws.
        foreach (Match key in Regex.Matches(code, @"(?:T|SetText)\((?:""\w+"", )?""(\w+)""\)"))
            Assert.NotEmpty(RenviraInstallerStrings.Get("en", key.Groups[1].Value));

        var combo = window.Descendants().Single(e => (string)e.Attribute(x + "Name") == "LanguageCombo");
        Assert.Equal(Codes, combo.Elements().Select(item => (string)item.Attribute("Tag")));
    }
}
