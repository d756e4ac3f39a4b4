/*
 * Shows UI text in one of several languages taken from an XML asset. On wake it reads the saved
 * language index from PlayerPrefs under "langue", then Reader parses the asset once into a list
 * holding one key-to-text dictionary per language element. Every frame Update looks up a fixed set
 * of keys in the dictionary at that index and copies each string into its matching UI Text. Awake
 * reads the index and builds the list before the first Update.
 */
using System.Collections.Generic;
using System.Xml;
using UnityEngine;
using UnityEngine.UI;

public class xmlInfo4 : MonoBehaviour
{
    public TextAsset dictionary;
    public string languageName;
    public int currentLanguage;
    /// <summary>
    /// Holding slots filled by the lookups in Update and copied to the Texts straight after; a key
    /// absent from the current language leaves its slot null.
    /// </summary>
    private string title, about, additions, addtable, subtractions, theaddition, iadd, sweets, iadvance, isummarize, three, iremember, texte;
    /// <summary>
    /// One dictionary per language element, in document order, so list index i is the language that
    /// a saved "langue" value of i selects.
    /// </summary>
    private List<Dictionary<string, string>> languages = new List<Dictionary<string, string>>();
    public Text textTitle, textAbout, textAdditions, textAddtable, textSubtractions, textTheaddition, textIadd, textSweets, textIadvance, textIsummarize, textThree, textIremember, textTexte;
    Dictionary<string, string> obj;
    void Awake()
    {
        // Defaults to 0, the first language element, when nothing is saved. This class reads the
        // key only here, so a choice saved later by xmlMenu shows here only after this component
        // wakes again.
        currentLanguage = PlayerPrefs.GetInt("langue", 0);
        Reader();
    }

    // Update is called once per frame
    void Update()
    {
        // The index must lie within languages, or the indexer throws before any text is set; with
        // two language elements, only 0 and 1 work.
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
        // GetComponent finds the Text on the same GameObject as each referenced Text, and that
        // component receives the string.
        textTitle.GetComponent<Text>().text = title;
        textAbout.GetComponent<Text>().text = about;
        textAdditions.GetComponent<Text>().text = additions;
        textAddtable.GetComponent<Text>().text = addtable;
        textSubtractions.GetComponent<Text>().text = subtractions;
        textTheaddition.GetComponent<Text>().text = theaddition;
        textIadd.GetComponent<Text>().text = iadd;
        textSweets.GetComponent<Text>().text = sweets;
        textIadvance.GetComponent<Text>().text = iadvance;
        textIsummarize.GetComponent<Text>().text = isummarize;
        textThree.GetComponent<Text>().text = three;
        textIremember.GetComponent<Text>().text = iremember;
        textTexte.GetComponent<Text>().text = texte;

        
    }

    void Reader()
    {
        XmlDocument xmlDoc = new XmlDocument();
        // Malformed XML throws an XmlException here, which stops Awake with languages still empty.
        xmlDoc.LoadXml(dictionary.text);
        // Matches language elements at any depth, in document order, and that order fixes each
        // language's list index.
        XmlNodeList languageList = xmlDoc.GetElementsByTagName("language");
        foreach (XmlNode languageInfo in languageList)
        {
            XmlNodeList languageContent = languageInfo.ChildNodes;
            obj = new Dictionary<string, string>();
            // Only direct children are visited. Text, comment and whitespace nodes have names such
            // as "#text" and fail every test below, as do unknown element names and keys that
            // differ in case.
            foreach (XmlNode langItems in languageContent)
            {
                if (langItems.Name == "Name")
                {
                    // Add throws if a language repeats a key, which aborts Reader and leaves out
                    // that language and every later one.
                    obj.Add(langItems.Name, langItems.InnerText);
                }
                if (langItems.Name == "title")
                {
                    obj.Add(langItems.Name, langItems.InnerText);
                }
                if (langItems.Name == "about")
                {
                    obj.Add(langItems.Name, langItems.InnerText);
                }
                if (langItems.Name == "additions")
                {
                    obj.Add(langItems.Name, langItems.InnerText);
                }
                if (langItems.Name == "addtable")
                {
                    obj.Add(langItems.Name, langItems.InnerText);
                }
                if (langItems.Name == "subtractions")
                {
                    obj.Add(langItems.Name, langItems.InnerText);
                }
                if (langItems.Name == "theaddition")
                {
                    obj.Add(langItems.Name, langItems.InnerText);
                }
                if (langItems.Name == "iadd")
                {
                    obj.Add(langItems.Name, langItems.InnerText);
                }
                if (langItems.Name == "sweets")
                {
                    obj.Add(langItems.Name, langItems.InnerText);
                }
                if (langItems.Name == "iadvance")
                {
                    obj.Add(langItems.Name, langItems.InnerText);
                }
                if (langItems.Name == "isummarize")
                {
                    obj.Add(langItems.Name, langItems.InnerText);
                }
                if (langItems.Name == "three")
                {
                    obj.Add(langItems.Name, langItems.InnerText);
                }
                if (langItems.Name == "iremember")
                {
                    obj.Add(langItems.Name, langItems.InnerText);
                }
                if (langItems.Name == "texte")
                {
                    obj.Add(langItems.Name, langItems.InnerText);
                }
            }
            // A language element with none of the known children still adds an empty dictionary,
            // which keeps later indexes aligned with document order.
            languages.Add(obj);
        }
    }
}
