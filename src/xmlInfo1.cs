/*
 * Shows thirteen localized strings for one screen from an XML TextAsset and unlocks the Steam
 * achievement PLUS when the component starts. Awake loads the saved language index and has Reader
 * build one dictionary per language element in document order. Start runs after every Awake and
 * records the achievement. Update then copies the chosen language's strings into the Text fields
 * every frame.
 */
using System.Collections.Generic;
using System.Xml;
using UnityEngine;
using UnityEngine.UI;
using Steamworks;
public class xmlInfo1: MonoBehaviour{

    public TextAsset dictionary;

    private List<Dictionary<string, string>> languages = new List<Dictionary<string, string>>();

    public string languageName; //nom du language
    /// <summary>
    /// Has to lie between 0 and the number of language elements minus one, since Update indexes the
    /// list with it on every frame.
    /// </summary>
    public int currentLanguage; //numéro du langue

    /// <summary>
    /// These fields are refreshed each frame; a key the current language lacks becomes null here.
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
    /// Each one must be assigned, because Update sets its text without a null check.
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
        // Defaults to 0 when no "langue" preference is saved, which selects the first language
        // element in the XML.
        currentLanguage = PlayerPrefs.GetInt("langue", 0);
        Reader();
    }

    void Start()
    {
    // Start runs once, the first time this component is enabled, so the achievement is set every
    // time this screen is loaded. SetAchievement marks it unlocked in Steam's local state, and its
    // bool result is not used.
    SteamUserStats.SetAchievement("PLUS");
        // StoreStats uploads the locally changed stats and achievements; without it the unlock
        // from the previous line is not sent.
        SteamUserStats.StoreStats();    }

    void Update()
    {
        // TryGetValue writes null for any missing key and its result is not checked.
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



        // Name is looked up but not shown; only the thirteen other strings reach the UI.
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
        // External entities and DTDs are not resolved, because the resolver is null.
        xmlDocument.XmlResolver = null;
        xmlDocument.LoadXml(dictionary.text);

        // Language elements are found at any depth and in document order, each giving one list
        // entry.
        foreach (XmlNode nodeLanguage in xmlDocument.GetElementsByTagName("language"))
        {
            XmlNodeList languageAttributes = nodeLanguage.ChildNodes;

            obj = new Dictionary<string, string>();

            // Only direct children are checked; text and comment nodes match no key and are
            // skipped.
            foreach (XmlNode item in languageAttributes)
            {
                // Name
                if (item.Name == "Name")
                {
                    // If one language element repeats a key, Add throws ArgumentException and
                    // Reader stops before appending that language. InnerText flattens any nested
                    // markup to plain text.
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

            // Adding after the inner loop makes the list position equal to the language's order in
            // the XML.
            languages.Add(obj);
        }
    }
}
