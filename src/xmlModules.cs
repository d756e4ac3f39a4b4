/*
 * Fills 47 UI Text labels in the player's chosen language from an XML asset. Awake takes the
 * language index saved in PlayerPrefs under "langue", 0 if none, and has Reader parse the asset
 * into a list of dictionaries, one per language element, each mapping the known keys to their
 * text. Each frame Update reads the title, additions and intro strings and the 22 exe/doexe pairs
 * from the dictionary at that index into string fields, then copies them into the matching Texts.
 * The saved index is read only on wake, so a language chosen through xmlMenu's ValueChangeCheck
 * appears here after this component wakes again.
 */
using System.Collections.Generic;
using System.Xml;
using UnityEngine;
using UnityEngine.UI;

public class xmlModules : MonoBehaviour
{
    /// <summary>
    /// Reader parses this asset's text during Awake.
    /// </summary>
    public TextAsset dictionary;
    /// <summary>
    /// Set each frame from the current language's Name entry; it is null if that language has no
    /// Name child.
    /// </summary>
    public string languageName;
    public int currentLanguage;
    /// <summary>
    /// Three heading strings, then 22 exe/doexe pairs. Adding a pair means a field here, a Text
    /// field, a lookup and an assignment in Update, and a test in Reader, all using the same key.
    /// </summary>
    private string title, additions, texteintro, exe1, doexe1, exe2, doexe2, exe3, doexe3, exe4, doexe4, exe5, doexe5, exe6, doexe6, exe7, doexe7, exe8, doexe8, exe9, doexe9, exe10, doexe10, exe11, doexe11, exe12, doexe12, exe13, doexe13, exe14, doexe14, exe15, doexe15, exe16, doexe16, exe17, doexe17, exe18, doexe18, exe19, doexe19, exe20, doexe20, exe21, doexe21, exe22, doexe22;
    private List<Dictionary<string, string>> languages = new List<Dictionary<string, string>>();
    /// <summary>
    /// Each Text must be assigned in the Inspector. An unset one makes its assignment in Update
    /// throw, which skips the rest of that frame's assignments.
    /// </summary>
    public Text textTitle, textAdditions, textTexteintro, textExe1, textDoexe1, textExe2, textDoexe2, textExe3, textDoexe3, textExe4, textDoexe4, textExe5, textDoexe5, textExe6, textDoexe6, textExe7, textDoexe7, textExe8, textDoexe8, textExe9, textDoexe9, textExe10, textDoexe10, textExe11, textDoexe11, textExe12, textDoexe12, textExe13, textDoexe13, textExe14, textDoexe14, textExe15, textDoexe15, textExe16, textDoexe16, textExe17, textDoexe17, textExe18, textDoexe18, textExe19, textDoexe19, textExe20, textDoexe20, textExe21, textDoexe21, textExe22, textDoexe22;
    /// <summary>
    /// Scratch reference used while Reader fills each language; after Reader it still points at the
    /// last language's dictionary.
    /// </summary>
    Dictionary<string, string> obj;
    void Awake()
    {
        // Defaults to 0, the first language element in the asset, when no choice has been saved.
        currentLanguage = PlayerPrefs.GetInt("langue", 0);
        // Awake runs before this component's first Update, so the list is built before any lookup
        // indexes into it.
        Reader();
    }

    // Update is called once per frame
    void Update()
    {
        // The index must lie within languages, or the indexer throws; with three language
        // elements, only 0 to 2 work.
        languages[currentLanguage].TryGetValue("Name", out languageName);
        // Keys are case-sensitive and must equal the element names exactly, so "title" and "Title"
        // are different keys.
        languages[currentLanguage].TryGetValue("title", out title);
        languages[currentLanguage].TryGetValue("additions", out additions);
        languages[currentLanguage].TryGetValue("texteintro", out texteintro);
        // A missing exeN key leaves only that slot null and does not affect its doexeN partner.
        languages[currentLanguage].TryGetValue("exe1", out exe1);
        languages[currentLanguage].TryGetValue("doexe1", out doexe1);
        languages[currentLanguage].TryGetValue("exe2", out exe2);
        languages[currentLanguage].TryGetValue("doexe2", out doexe2);
        languages[currentLanguage].TryGetValue("exe3", out exe3);
        languages[currentLanguage].TryGetValue("doexe3", out doexe3);
        languages[currentLanguage].TryGetValue("exe4", out exe4);
        languages[currentLanguage].TryGetValue("doexe4", out doexe4);
        languages[currentLanguage].TryGetValue("exe5", out exe5);
        languages[currentLanguage].TryGetValue("doexe5", out doexe5);
        languages[currentLanguage].TryGetValue("exe6", out exe6);
        languages[currentLanguage].TryGetValue("doexe6", out doexe6);
        languages[currentLanguage].TryGetValue("exe7", out exe7);
        languages[currentLanguage].TryGetValue("doexe7", out doexe7);
        languages[currentLanguage].TryGetValue("exe8", out exe8);
        languages[currentLanguage].TryGetValue("doexe8", out doexe8);
        languages[currentLanguage].TryGetValue("exe9", out exe9);
        languages[currentLanguage].TryGetValue("doexe9", out doexe9);
        // Each key is a whole element name, so the lookup for "exe10" never matches an element
        // named "exe1", nor the reverse.
        languages[currentLanguage].TryGetValue("exe10", out exe10);
        languages[currentLanguage].TryGetValue("doexe10", out doexe10);
        languages[currentLanguage].TryGetValue("exe11", out exe11);
        languages[currentLanguage].TryGetValue("doexe11", out doexe11);
        languages[currentLanguage].TryGetValue("exe12", out exe12);
        languages[currentLanguage].TryGetValue("doexe12", out doexe12);
        languages[currentLanguage].TryGetValue("exe13", out exe13);
        languages[currentLanguage].TryGetValue("doexe13", out doexe13);
        languages[currentLanguage].TryGetValue("exe14", out exe14);
        languages[currentLanguage].TryGetValue("doexe14", out doexe14);
        languages[currentLanguage].TryGetValue("exe15", out exe15);
        languages[currentLanguage].TryGetValue("doexe15", out doexe15);
        languages[currentLanguage].TryGetValue("exe16", out exe16);
        languages[currentLanguage].TryGetValue("doexe16", out doexe16);
        languages[currentLanguage].TryGetValue("exe17", out exe17);
        languages[currentLanguage].TryGetValue("doexe17", out doexe17);
        languages[currentLanguage].TryGetValue("exe18", out exe18);
        languages[currentLanguage].TryGetValue("doexe18", out doexe18);
        languages[currentLanguage].TryGetValue("exe19", out exe19);
        languages[currentLanguage].TryGetValue("doexe19", out doexe19);
        languages[currentLanguage].TryGetValue("exe20", out exe20);
        languages[currentLanguage].TryGetValue("doexe20", out doexe20);
        languages[currentLanguage].TryGetValue("exe21", out exe21);
        languages[currentLanguage].TryGetValue("doexe21", out doexe21);
        // A language element without exe22 or doexe22 children leaves these slots null.
        languages[currentLanguage].TryGetValue("exe22", out exe22);
        languages[currentLanguage].TryGetValue("doexe22", out doexe22);


        // Every lookup finishes before any Text changes, so all strings written in one frame come
        // from the same index.
        textTitle.GetComponent<Text>().text = title;
        textAdditions.GetComponent<Text>().text = additions;
        textTexteintro.GetComponent<Text>().text = texteintro;
        // Each Text is rewritten every frame, even when the language has not changed.
        textExe1.GetComponent<Text>().text = exe1;
        textDoexe1.GetComponent<Text>().text = doexe1;
        textExe2.GetComponent<Text>().text = exe2;
        textDoexe2.GetComponent<Text>().text = doexe2;
        textExe3.GetComponent<Text>().text = exe3;
        textDoexe3.GetComponent<Text>().text = doexe3;
        textExe4.GetComponent<Text>().text = exe4;
        textDoexe4.GetComponent<Text>().text = doexe4;
        textExe5.GetComponent<Text>().text = exe5;
        textDoexe5.GetComponent<Text>().text = doexe5;
        textExe6.GetComponent<Text>().text = exe6;
        textDoexe6.GetComponent<Text>().text = doexe6;
        textExe7.GetComponent<Text>().text = exe7;
        textDoexe7.GetComponent<Text>().text = doexe7;
        textExe8.GetComponent<Text>().text = exe8;
        textDoexe8.GetComponent<Text>().text = doexe8;
        textExe9.GetComponent<Text>().text = exe9;
        textDoexe9.GetComponent<Text>().text = doexe9;
        textExe10.GetComponent<Text>().text = exe10;
        textDoexe10.GetComponent<Text>().text = doexe10;
        textExe11.GetComponent<Text>().text = exe11;
        textDoexe11.GetComponent<Text>().text = doexe11;
        textExe12.GetComponent<Text>().text = exe12;
        textDoexe12.GetComponent<Text>().text = doexe12;
        textExe13.GetComponent<Text>().text = exe13;
        textDoexe13.GetComponent<Text>().text = doexe13;
        textExe14.GetComponent<Text>().text = exe14;
        textDoexe14.GetComponent<Text>().text = doexe14;
        textExe15.GetComponent<Text>().text = exe15;
        textDoexe15.GetComponent<Text>().text = doexe15;
        textExe16.GetComponent<Text>().text = exe16;
        textDoexe16.GetComponent<Text>().text = doexe16;
        textExe17.GetComponent<Text>().text = exe17;
        textDoexe17.GetComponent<Text>().text = doexe17;
        textExe18.GetComponent<Text>().text = exe18;
        textDoexe18.GetComponent<Text>().text = doexe18;
        textExe19.GetComponent<Text>().text = exe19;
        textDoexe19.GetComponent<Text>().text = doexe19;
        textExe20.GetComponent<Text>().text = exe20;
        textDoexe20.GetComponent<Text>().text = doexe20;
        textExe21.GetComponent<Text>().text = exe21;
        textDoexe21.GetComponent<Text>().text = doexe21;
        textExe22.GetComponent<Text>().text = exe22;
        textDoexe22.GetComponent<Text>().text = doexe22;

        
    }

    void Reader()
    {
        XmlDocument xmlDoc = new XmlDocument();
        // Malformed XML throws an XmlException here, which stops Awake with languages still empty
        // and makes every Update throw.
        xmlDoc.LoadXml(dictionary.text);
        // Matches language elements at any depth, in document order, and that order fixes each
        // language's list index.
        XmlNodeList languageList = xmlDoc.GetElementsByTagName("language");
        foreach (XmlNode languageInfo in languageList)
        {
            // ChildNodes holds only direct children, so keys nested deeper inside a language
            // element are not collected.
            XmlNodeList languageContent = languageInfo.ChildNodes;
            // Each language gets its own dictionary, so keys from one language never carry into
            // the next.
            obj = new Dictionary<string, string>();
            foreach (XmlNode langItems in languageContent)
            {
                // The tests are separate ifs rather than else-ifs, so each child is compared
                // against all 47 names. At most one name matches because the names are distinct.
                // Text, comment and whitespace nodes match none.
                if (langItems.Name == "Name")
                {
                    // Add throws if a language repeats a key, which aborts Reader and drops that
                    // language and every later one from the list.
                    obj.Add(langItems.Name, langItems.InnerText);
                }
                if (langItems.Name == "title")
                {
                    obj.Add(langItems.Name, langItems.InnerText);
                }
                if (langItems.Name == "additions")
                {
                    obj.Add(langItems.Name, langItems.InnerText);
                }
                if (langItems.Name == "texteintro")
                {
                    obj.Add(langItems.Name, langItems.InnerText);
                }
                if (langItems.Name == "exe1")
                {
                    // InnerText joins the text of all descendants, so any markup inside an
                    // exercise element is dropped and only its text is stored.
                    obj.Add(langItems.Name, langItems.InnerText);
                }
                if (langItems.Name == "doexe1")
                {
                    obj.Add(langItems.Name, langItems.InnerText);
                }
                if (langItems.Name == "exe2")
                {
                    obj.Add(langItems.Name, langItems.InnerText);
                }
                if (langItems.Name == "doexe2")
                {
                    obj.Add(langItems.Name, langItems.InnerText);
                }
                if (langItems.Name == "exe3")
                {
                    obj.Add(langItems.Name, langItems.InnerText);
                }
                if (langItems.Name == "doexe3")
                {
                    obj.Add(langItems.Name, langItems.InnerText);
                }
                if (langItems.Name == "exe4")
                {
                    obj.Add(langItems.Name, langItems.InnerText);
                }
                if (langItems.Name == "doexe4")
                {
                    obj.Add(langItems.Name, langItems.InnerText);
                }
                if (langItems.Name == "exe5")
                {
                    obj.Add(langItems.Name, langItems.InnerText);
                }
                if (langItems.Name == "doexe5")
                {
                    obj.Add(langItems.Name, langItems.InnerText);
                }
                if (langItems.Name == "exe6")
                {
                    obj.Add(langItems.Name, langItems.InnerText);
                }
                if (langItems.Name == "doexe6")
                {
                    obj.Add(langItems.Name, langItems.InnerText);
                }
                if (langItems.Name == "exe7")
                {
                    obj.Add(langItems.Name, langItems.InnerText);
                }
                if (langItems.Name == "doexe7")
                {
                    obj.Add(langItems.Name, langItems.InnerText);
                }
                if (langItems.Name == "exe8")
                {
                    obj.Add(langItems.Name, langItems.InnerText);
                }
                if (langItems.Name == "doexe8")
                {
                    obj.Add(langItems.Name, langItems.InnerText);
                }
                if (langItems.Name == "exe9")
                {
                    obj.Add(langItems.Name, langItems.InnerText);
                }
                if (langItems.Name == "doexe9")
                {
                    obj.Add(langItems.Name, langItems.InnerText);
                }
                if (langItems.Name == "exe10")
                {
                    obj.Add(langItems.Name, langItems.InnerText);
                }
                if (langItems.Name == "doexe10")
                {
                    obj.Add(langItems.Name, langItems.InnerText);
                }
                if (langItems.Name == "exe11")
                {
                    obj.Add(langItems.Name, langItems.InnerText);
                }
                if (langItems.Name == "doexe11")
                {
                    obj.Add(langItems.Name, langItems.InnerText);
                }
                if (langItems.Name == "exe12")
                {
                    obj.Add(langItems.Name, langItems.InnerText);
                }
                if (langItems.Name == "doexe12")
                {
                    obj.Add(langItems.Name, langItems.InnerText);
                }
                if (langItems.Name == "exe13")
                {
                    obj.Add(langItems.Name, langItems.InnerText);
                }
                if (langItems.Name == "doexe13")
                {
                    obj.Add(langItems.Name, langItems.InnerText);
                }
                if (langItems.Name == "exe14")
                {
                    obj.Add(langItems.Name, langItems.InnerText);
                }
                if (langItems.Name == "doexe14")
                {
                    obj.Add(langItems.Name, langItems.InnerText);
                }
                if (langItems.Name == "exe15")
                {
                    obj.Add(langItems.Name, langItems.InnerText);
                }
                if (langItems.Name == "doexe15")
                {
                    obj.Add(langItems.Name, langItems.InnerText);
                }
                if (langItems.Name == "exe16")
                {
                    obj.Add(langItems.Name, langItems.InnerText);
                }
                if (langItems.Name == "doexe16")
                {
                    obj.Add(langItems.Name, langItems.InnerText);
                }
                if (langItems.Name == "exe17")
                {
                    obj.Add(langItems.Name, langItems.InnerText);
                }
                if (langItems.Name == "doexe17")
                {
                    obj.Add(langItems.Name, langItems.InnerText);
                }
                if (langItems.Name == "exe18")
                {
                    obj.Add(langItems.Name, langItems.InnerText);
                }
                if (langItems.Name == "doexe18")
                {
                    obj.Add(langItems.Name, langItems.InnerText);
                }
                if (langItems.Name == "exe19")
                {
                    obj.Add(langItems.Name, langItems.InnerText);
                }
                if (langItems.Name == "doexe19")
                {
                    obj.Add(langItems.Name, langItems.InnerText);
                }
                if (langItems.Name == "exe20")
                {
                    obj.Add(langItems.Name, langItems.InnerText);
                }
                if (langItems.Name == "doexe20")
                {
                    obj.Add(langItems.Name, langItems.InnerText);
                }
                if (langItems.Name == "exe21")
                {
                    obj.Add(langItems.Name, langItems.InnerText);
                }
                if (langItems.Name == "doexe21")
                {
                    obj.Add(langItems.Name, langItems.InnerText);
                }
                if (langItems.Name == "exe22")
                {
                    obj.Add(langItems.Name, langItems.InnerText);
                }
                // This is the last accepted name; any other child, such as exe23, is ignored
                // without error.
                if (langItems.Name == "doexe22")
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
