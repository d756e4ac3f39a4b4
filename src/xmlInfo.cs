/*
 * Loads localized strings for an information screen from an XML TextAsset and shows the selected
 * language's texts in nine UI Text components. Awake takes the saved language index from
 * PlayerPrefs and calls Reader, which builds one dictionary per language element in document
 * order. Update looks up ten keys in the chosen dictionary every frame and writes all of them
 * except Name to the Text fields.
 */
using System.Collections.Generic;
using System.Xml;
using UnityEngine;
using UnityEngine.UI;
public class xmlInfo: MonoBehaviour{

    public TextAsset dictionary;

    private List<Dictionary<string, string>> languages = new List<Dictionary<string, string>>();

    public string languageName; //nom du language
    /// <summary>
    /// Must be a valid index into languages, because Update uses it every frame without a range
    /// check; setting it at runtime changes the texts on the next frame.
    /// </summary>
    public int currentLanguage; //numéro du langue

    /// <summary>
    /// A key missing from the current language leaves its field null, since TryGetValue always
    /// overwrites its out argument.
    /// </summary>
    private string title;
    private string about;
    private string additions;
    private string addtable;
    private string subtractions;
    private string texte;
    private string thanks;
    private string texte2;
    private string reset;

    public Text textTitle;
    public Text textAbout;
    public Text textAdditions;
    public Text textAddtable;
    public Text textSubtractions;
    public Text textTexte;
    public Text textThanks;
    public Text textTexte2;
    public Text textReset;

    Dictionary<string, string> obj;
    void Awake()
    {
        // Key "langue", default 0, so with no saved choice the first language element is shown.
        currentLanguage = PlayerPrefs.GetInt("langue", 0);
        Reader();
    }

    /// <summary>
    /// Each frame repeats the ten lookups and nine assignments; every Text field must be assigned
    /// or the assignments throw.
    /// </summary>
    void Update()
    {
        languages[currentLanguage].TryGetValue("Name", out languageName);
        languages[currentLanguage].TryGetValue("title", out title);
        languages[currentLanguage].TryGetValue("about", out about);
        languages[currentLanguage].TryGetValue("additions", out additions);
        languages[currentLanguage].TryGetValue("addtable", out addtable);
        languages[currentLanguage].TryGetValue("subtractions", out subtractions);
        languages[currentLanguage].TryGetValue("texte", out texte);
        languages[currentLanguage].TryGetValue("thanks", out thanks);
        languages[currentLanguage].TryGetValue("texte2", out texte2);
        languages[currentLanguage].TryGetValue("reset", out reset);

 

  

        textTitle.text = title;
        textAbout.text = about;
        textAdditions.text = additions;
        textAddtable.text = addtable;
        textSubtractions.text = subtractions;
        textTexte.text = texte;
        textThanks.text = thanks;
        textTexte2.text = texte2;
        textReset.text = reset;
    
    }    void Reader()
    {
        XmlDocument xmlDocument = new XmlDocument();
        // With no resolver, external entities and DTDs are not fetched during LoadXml.
        xmlDocument.XmlResolver = null;
        xmlDocument.LoadXml(dictionary.text);

        // Matches language elements at any depth in document order, and each one yields one list
        // entry.
        foreach (XmlNode nodeLanguage in xmlDocument.GetElementsByTagName("language"))
        {
            XmlNodeList languageAttributes = nodeLanguage.ChildNodes;

            obj = new Dictionary<string, string>();

            foreach (XmlNode item in languageAttributes)
            {
                // Name
                if (item.Name == "Name")
                {
                    // A repeated key inside one language element makes Add throw
                    // ArgumentException, which stops Reader before that language is appended.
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

                // texte

                if (item.Name == "texte")
                {
                    obj.Add(item.Name, item.InnerText);
                }

                // thanks

                if (item.Name == "thanks")
                {
                    obj.Add(item.Name, item.InnerText);
                }
                // texte2

                if (item.Name == "texte2")
                {
                    obj.Add(item.Name, item.InnerText);
                }

                // reset

                if (item.Name == "reset")
                {
                    obj.Add(item.Name, item.InnerText);
                }



            }

            // Appending after the child loop makes the list index equal to the language's order in
            // the XML.
            languages.Add(obj);
        }
    }
}
