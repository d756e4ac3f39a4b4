/*
 * Shows thirteen localized strings for one screen from an XML TextAsset and unlocks the Steam
 * achievement MINUS when the component starts. Awake reads the saved language index from
 * PlayerPrefs, and Reader turns each language element into a dictionary appended in document
 * order. Start runs after Awake and records the achievement. Update then looks up the keys in the
 * chosen dictionary and fills the Text fields every frame.
 */
using System.Collections.Generic;
using System.Xml;
using UnityEngine;
using UnityEngine.UI;
using Steamworks;
public class xmlInfo3: MonoBehaviour{

    public TextAsset dictionary;

    private List<Dictionary<string, string>> languages = new List<Dictionary<string, string>>();

    public string languageName; //nom du language
    /// <summary>
    /// Valid values run from 0 to the number of language elements minus one; anything else makes
    /// every Update throw ArgumentOutOfRangeException.
    /// </summary>
    public int currentLanguage; //numéro du langue

    /// <summary>
    /// These are refreshed every frame; a key that the current language lacks sets its field to
    /// null.
    /// </summary>
    private string title;
    private string about;
    private string additions;
    private string addtable;
    private string subtractions;
    private string theaddition;
    private string iadd;
    private string sweets;
    private string iadvance;
    private string isummarize;
    private string three;
    private string iremember;
    private string texte;

    /// <summary>
    /// Every Text here must be assigned, because Update writes to each one without checking for
    /// null.
    /// </summary>
    public Text textTitle;
    public Text textAbout;
    public Text textAdditions;
    public Text textAddtable;
    public Text textSubtractions;
    public Text textTheaddition;
    public Text textIadd;
    public Text textSweets;
    public Text textIadvance;
    public Text textIsummarize;
    public Text textThree;
    public Text textIremember;
    public Text textTexte;

    Dictionary<string, string> obj;
    void Awake()
    {
        // Uses key "langue" with default 0, so a player with no saved choice sees the first
        // language element.
        currentLanguage = PlayerPrefs.GetInt("langue", 0);
        Reader();
    }

    void Start()
    {
// Start runs once, when the component is first enabled, so the achievement is set each time this
// screen loads. SetAchievement changes Steam's local state, and its bool result is ignored.
SteamUserStats.SetAchievement("MINUS");
        // StoreStats sends the changed stats and achievements to Steam; without this call the
        // unlock is not uploaded.
        SteamUserStats.StoreStats();    }

    void Update()
    {
        // TryGetValue leaves null in the out field for a missing key and its result is not
        // checked.
        languages[currentLanguage].TryGetValue("Name", out languageName);
        languages[currentLanguage].TryGetValue("title", out title);
        languages[currentLanguage].TryGetValue("about", out about);
        languages[currentLanguage].TryGetValue("additions", out additions);
        languages[currentLanguage].TryGetValue("addtable", out addtable);
        languages[currentLanguage].TryGetValue("subtractions", out subtractions);
        languages[currentLanguage].TryGetValue("theaddition", out theaddition);
        languages[currentLanguage].TryGetValue("iadd", out iadd);        
        languages[currentLanguage].TryGetValue("sweets", out sweets);
        languages[currentLanguage].TryGetValue("iadvance", out iadvance);
        languages[currentLanguage].TryGetValue("isummarize", out isummarize);
        languages[currentLanguage].TryGetValue("three", out three);
        languages[currentLanguage].TryGetValue("iremember", out iremember);
        languages[currentLanguage].TryGetValue("texte", out texte);



        // Thirteen strings are shown; the Name value looked up above is not displayed.
        textTitle.text = title;
        textAbout.text = about;
        textAdditions.text = additions;
        textAddtable.text = addtable;
        textSubtractions.text = subtractions;
        textTheaddition.text = theaddition;
        textIadd.text = iadd;
        textSweets.text = sweets;
        textIadvance.text = iadvance;
        textIsummarize.text = isummarize;
        textThree.text = three;
        textIremember.text = iremember;
        textTexte.text = texte;
    
    }    void Reader()
    {
        XmlDocument xmlDocument = new XmlDocument();
        // A null resolver keeps LoadXml from fetching external DTDs or entities.
        xmlDocument.XmlResolver = null;
        xmlDocument.LoadXml(dictionary.text);

        // Language elements are matched at any depth and in document order; each produces one list
        // entry.
        foreach (XmlNode nodeLanguage in xmlDocument.GetElementsByTagName("language"))
        {
            XmlNodeList languageAttributes = nodeLanguage.ChildNodes;

            obj = new Dictionary<string, string>();

            // Only direct child nodes are tested; text and comment nodes and unknown names are
            // skipped.
            foreach (XmlNode item in languageAttributes)
            {
                // Name
                if (item.Name == "Name")
                {
                    // A repeated key inside one language element makes Add throw ArgumentException
                    // and stops Reader before this language is stored. InnerText flattens any
                    // nested markup.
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

                // theaddition

                if (item.Name == "theaddition")
                {
                    obj.Add(item.Name, item.InnerText);
                }

                // iadd

                if (item.Name == "iadd")
                {
                    obj.Add(item.Name, item.InnerText);
                }

                // sweets

                if (item.Name == "sweets")
                {
                    obj.Add(item.Name, item.InnerText);
                }

                // iadvance

                if (item.Name == "iadvance")
                {
                    obj.Add(item.Name, item.InnerText);
                }

                // isummarize

                if (item.Name == "isummarize")
                {
                    obj.Add(item.Name, item.InnerText);
                }

                // three

                if (item.Name == "three")
                {
                    obj.Add(item.Name, item.InnerText);
                }

                // iremember

                if (item.Name == "iremember")
                {
                    obj.Add(item.Name, item.InnerText);
                }

                // texte

                if (item.Name == "texte")
                {
                    obj.Add(item.Name, item.InnerText);
                }


            }

            // Appending only after the child loop makes each language's index equal to its order
            // in the XML.
            languages.Add(obj);
        }
    }
}
