/*
 * Shows five localized strings from an XML TextAsset in UI Text components and unlocks the Steam
 * achievement TOTAL when the component starts. Awake loads the saved language index and parses one
 * dictionary per language element, Start records the achievement, and Update copies the chosen
 * language's strings to the Text fields every frame.
 */
using System.Collections.Generic;
using System.Xml;
using UnityEngine;
using UnityEngine.UI;
using Steamworks;
public class xmlInfo2: MonoBehaviour{

    public TextAsset dictionary;

    private List<Dictionary<string, string>> languages = new List<Dictionary<string, string>>();

    public string languageName; //nom du language
    /// <summary>
    /// Must index an existing language, because Update reads languages at this position every
    /// frame.
    /// </summary>
    public int currentLanguage; //numéro du langue

    private string title;
    private string about;
    private string additions;
    private string addtable;
    private string subtractions;

    public Text textTitle;
    public Text textAbout;
    public Text textAdditions;
    public Text textAddtable;
    public Text textSubtractions;

    Dictionary<string, string> obj;
    void Awake()
    {
        // With no saved "langue" value, index 0, the first language element, is used.
        currentLanguage = PlayerPrefs.GetInt("langue", 0);
        Reader();
    }

    void Start()
    {
// This runs once when the component is first enabled, after Awake, so every visit to this screen
// sets the achievement again; the returned bool is not checked.
SteamUserStats.SetAchievement("TOTAL");
        SteamUserStats.StoreStats();    }

    void Update()
    {
        // A key absent from the chosen language yields null here, and that null is then assigned
        // to the Text.
        languages[currentLanguage].TryGetValue("Name", out languageName);
        languages[currentLanguage].TryGetValue("title", out title);
        languages[currentLanguage].TryGetValue("about", out about);
        languages[currentLanguage].TryGetValue("additions", out additions);
        languages[currentLanguage].TryGetValue("addtable", out addtable);
        languages[currentLanguage].TryGetValue("subtractions", out subtractions);
        textTitle.text = title;
        textAbout.text = about;
        textAdditions.text = additions;
        textAddtable.text = addtable;
        textSubtractions.text = subtractions;
    
    }    void Reader()
    {
        XmlDocument xmlDocument = new XmlDocument();
        xmlDocument.XmlResolver = null;
        xmlDocument.LoadXml(dictionary.text);

        // Each language element, at any depth and in document order, becomes one entry.
        foreach (XmlNode nodeLanguage in xmlDocument.GetElementsByTagName("language"))
        {
            XmlNodeList languageAttributes = nodeLanguage.ChildNodes;

            obj = new Dictionary<string, string>();

            foreach (XmlNode item in languageAttributes)
            {
                // Name
                if (item.Name == "Name")
                {
                    // A duplicate key within one language element makes Add throw and ends Reader.
                    obj.Add(item.Name, item.InnerText);
                }

                // title
                if (item.Name == "title")
                {
                    obj.Add(item.Name, item.InnerText);
                }

                // about
                if (item.Name == "about")
                {
                    obj.Add(item.Name, item.InnerText);
                }
                // additions
                if (item.Name == "additions")
                {
                    obj.Add(item.Name, item.InnerText);
                }


                // addtable

                if (item.Name == "addtable")
                {
                    obj.Add(item.Name, item.InnerText);
                }

                // subtractions

                if (item.Name == "subtractions")
                {
                    obj.Add(item.Name, item.InnerText);
                }



            }

            // The list index follows the order of language elements in the XML.
            languages.Add(obj);
        }
    }
}
