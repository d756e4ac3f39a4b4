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
    static string Shipped(string page)
    {
        return File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "dictionaries", page + ".xml"));
    }

    // Each Text field textX shows the text of element x in the given language block.
    static void AssertShows(MonoBehaviour page, string xml, int language)
    {
        XmlDocument document = new XmlDocument();
        document.LoadXml(xml);
        XmlNode block = document.GetElementsByTagName("language")[language];
        foreach (FieldInfo field in page.GetType().GetFields())
        {
            if (field.FieldType != typeof(Text)) continue;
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
        AssertShows(menu, Shipped("xmlMenu"), 0);

        menu.selectDropdown.value = 1;
        menu.ValueChangeCheck();
        Scene.Call(menu, "Update");
        AssertShows(menu, Shipped("xmlMenu"), 1);

        xmlMenu next = (xmlMenu)Scene.Open("xmlMenu");
        Assert.Equal(1, next.selectDropdown.value);
        AssertShows(next, Shipped("xmlMenu"), 1);
    }
}
