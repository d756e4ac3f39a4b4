/*
 * Checks each page through Scene, which builds it and runs Awake, Start and one Update, by
 * comparing every Text field with the matching element of the language block picked by the saved
 * "langue" preference. PlayerPrefs and the achievement list are static and shared by the whole
 * process, so each test sets "langue" before opening a page, and a choice made on one page is seen
 * by the next Open. The achievement test reads the stub's StoreStats lines by capturing the
 * console.
 */
using System;
using System.IO;
using System.Reflection;
using System.Xml;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// PlayerPrefs is one store for the whole process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class PageTests
{
    // Each Text field textX shows the text of element x in the given language block.
    static void AssertShows(MonoBehaviour page, string xml, int language)
    {
        XmlDocument document = new XmlDocument();
        document.LoadXml(xml);
        // The index counts language elements in document order, so 0 is the first block and 1 the
        // second.
        XmlNode block = document.GetElementsByTagName("language")[language];
        foreach (FieldInfo field in page.GetType().GetFields())
        {
            if (field.FieldType != typeof(Text)) continue;
            // Drops the four-letter prefix and lowers the next letter: textTitle gives title, and
            // textAdditions gives additions.
            string element = char.ToLower(field.Name[4]) + field.Name.Substring(5);
            Assert.True(block[element] != null, page.GetType().Name + " has no " + element);
            Assert.Equal(block[element].InnerText, ((Text)field.GetValue(page)).text);
        }
    }

    [Fact]
    public void MenuShowsTheSavedLanguageAndSwitchesOnAChoice()
    {
        PlayerPrefs.SetInt("langue", 0);
        xmlMenu menu = (xmlMenu)Scene.Open("xmlMenu");
        AssertShows(menu, Scene.Dictionary("xmlMenu"), 0);

        // Acts out a click as Main does: set the value, run the handler, then Update so the labels
        // change.
        menu.selectDropdown.value = 1;
        menu.ValueChangeCheck();
        Scene.Call(menu, "Update");
        AssertShows(menu, Scene.Dictionary("xmlMenu"), 1);

        // A fresh Open must start on option 1, so the choice outlives the page through
        // PlayerPrefs.
        xmlMenu next = (xmlMenu)Scene.Open("xmlMenu");
        Assert.Equal(1, next.selectDropdown.value);
        AssertShows(next, Scene.Dictionary("xmlMenu"), 1);

        // An option the drop-down lacks is refused, and the saved choice stays.
        Assert.Equal(1, typeof(Scene).Assembly.EntryPoint.Invoke(null, new object[] { new[] { "xmlMenu", "2" } }));
        // Main refused the option before setting any drop-down, so the stored language is still
        // the 1 chosen above.
        Assert.Equal(1, PlayerPrefs.GetInt("langue", 0));
    }

    [Fact]
    public void EveryPageShowsTheTextsOfTheSavedLanguage()
    {
        string[] pages = { "xmlInfo", "xmlInfo1", "xmlInfo2", "xmlInfo3", "xmlInfo4", "xmlModules", "xmlModules2",
            "xmlModules3", "xmlModules4", "xmlModules5", "xmlModules6", "xmlModules7", "xmlModules8", "xmlModules9",
            "xmlModules10", "xmlModules11", "xmlModules12", "xmlBonus" };
        foreach (string page in pages)
        {
            for (int language = 0; language < 2; language++)
            {
                // Set before Open, because Open runs Awake, Start and Update at once.
                PlayerPrefs.SetInt("langue", language);
                AssertShows(Scene.Open(page), Scene.Dictionary(page), language);
            }
        }
    }

    [Theory]
    [InlineData("xmlInfo1", "PLUS")]
    [InlineData("xmlInfo2", "TOTAL")]
    [InlineData("xmlInfo3", "MINUS")]
    public void LessonPagesStoreTheirAchievement(string page, string achievement)
    {
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        // The achievement list is process-wide, so earlier achievements may print too; hence
        // Contains rather than Equal.
        Console.SetOut(output);
        try
        {
            Scene.Open(page);
        }
        finally
        {
            // Restored in finally so a throwing Open still gives the console back to later tests.
            Console.SetOut(console);
        }
        Assert.Contains("achievement stored: " + achievement, output.ToString());
    }

    [Fact]
    public void ALanguageLackingAnElementLeavesThatLabelEmpty()
    {
        PlayerPrefs.SetInt("langue", 1);
        // The second block has title and additions but no about, so textAbout is expected to stay
        // empty.
        string xml = "<languages><language><Name>English</Name><title>Table</title><about>About</about></language>"
            + "<language><Name>Français</Name><title>Tableau</title><additions>Additions</additions></language></languages>";
        xmlInfo2 page = (xmlInfo2)Scene.Open("xmlInfo2", xml);
        Assert.Equal("Tableau", page.textTitle.text);
        Assert.Equal("Additions", page.textAdditions.text);
        Assert.True(string.IsNullOrEmpty(page.textAbout.text));
    }
}
