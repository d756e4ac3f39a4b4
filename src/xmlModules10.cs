/*
 * Loads the text of one screen from an XML text asset and shows the selected language's strings in
 * uGUI Text elements. Awake takes the saved language index from the PlayerPrefs key "langue" and
 * then calls Reader, which turns each language element into one string dictionary and appends it
 * to languages in document order. On every frame, Update looks up 54 fixed keys in
 * languages[currentLanguage] and copies 53 of them into the matching Text fields. The languages
 * list and currentLanguage are the only state the two phases share, and Unity runs Awake before
 * the first Update, so the list is filled before it is read.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Xml;
using UnityEngine.UI;
/// <summary>
/// The component expects dictionary and every Text field to be assigned in the Inspector, because
/// Reader and Update use them without null checks.
/// </summary>
public class xmlModules10 : MonoBehaviour {
    public TextAsset dictionary; //Sert à lire notre fichier XML
    /// <summary>
    /// Holds one dictionary per language element, indexed by position in the XML, so the first
    /// language element is index 0. Reader fills it once, and Update only reads it.
    /// </summary>
    List<Dictionary<string, string>> languages = new List<Dictionary<string, string>>();
    /// <summary>
    /// Points at the dictionary Reader is currently filling. Each language gets a new instance, so
    /// no two list entries share one; after Reader it still points at the last language's
    /// dictionary.
    /// </summary>
    Dictionary<string, string> obj;
// Les différents attributs d'une langue
    public string languageName;
    /// <summary>
    /// The index must be between 0 and languages.Count - 1, or the indexer in Update throws
    /// ArgumentOutOfRangeException on every frame. Update reads it again each frame, so changing it
    /// at runtime switches the shown language on the next frame.
    /// </summary>
    public int currentLanguage;
    /// <summary>
    /// These are per-frame copies of the dictionary values. TryGetValue sets any of them to null
    /// when the current language lacks its key, so text from a previously selected language never
    /// lingers.
    /// </summary>
    string title, additions, texteintro, exe26, doexe26, exe27, doexe27;
    string exe28, doexe28, exe29, doexe29, exe30, doexe30, exe31, doexe31;
    string exe32, doexe32, exe33, doexe33, exe34, doexe34, exe35, doexe35;
    string exe36, doexe36, exe37, doexe37, exe38, doexe38, exe39, doexe39;
    string exe40, doexe40, exe41, doexe41, exe42, doexe42, exe43, doexe43;
    string exe44, doexe44, exe45, doexe45, exe46, doexe46, exe47, doexe47;
    string exe48, doexe48, exe49, doexe49, exe50, doexe50;
// Les variables qui doivent contenir le texte
    public Text textTitle, textAdditions, textTexteintro, textExe26, textDoexe26, textExe27, textDoexe27;
    /// <summary>
    /// The Text targets continue here, one per exe or doexe key. An unassigned one makes its
    /// assignment in Update throw, and the assignments after it are skipped for that frame.
    /// </summary>
    public Text textExe28, textDoexe28, textExe29, textDoexe29, textExe30, textDoexe30, textExe31, textDoexe31;
    public Text textExe32, textDoexe32, textExe33, textDoexe33, textExe34, textDoexe34, textExe35, textDoexe35;
    public Text textExe36, textDoexe36, textExe37, textDoexe37, textExe38, textDoexe38, textExe39, textDoexe39;
    public Text textExe40, textDoexe40, textExe41, textDoexe41, textExe42, textDoexe42, textExe43, textDoexe43;
    public Text textExe44, textDoexe44, textExe45, textDoexe45, textExe46, textDoexe46, textExe47, textDoexe47;
    public Text textExe48, textDoexe48, textExe49, textDoexe49, textExe50, textDoexe50;

    /// <summary>
    /// Both steps happen once, before any Update, so the lookups always see a populated list unless
    /// Reader failed.
    /// </summary>
    void Awake ()
    {
        // GetInt returns 0 when "langue" was never saved, which selects the first language element
        // in the file.
        currentLanguage = PlayerPrefs.GetInt ("langue", 0);
        // If Reader throws, languages keeps only the languages added before the failure. Update
        // may then index a list that is shorter than the saved index expects.
        Reader();
    }

// Dans la fonction Update on initialise les variables et on affecte les textes aux éléments du canvas correspondants
    void Update() {
        // Every lookup repeats each frame even when nothing changed. languageName is refreshed
        // here for other readers, but no Text field in this class receives it.
        languages[currentLanguage].TryGetValue("Name", out languageName);
        // The dictionary uses the default case-sensitive ordinal string comparison, so each key
        // here must match, character for character, a tag that Reader accepts.
        languages[currentLanguage].TryGetValue("title", out title);
        languages[currentLanguage].TryGetValue("additions", out additions);
        languages[currentLanguage].TryGetValue("texteintro", out texteintro);
        // Keys exe26 through exe50 are read in pairs with their doexe counterparts. Those 25 pairs
        // plus Name, title, additions and texteintro give 54 lookups.
        languages[currentLanguage].TryGetValue("exe26", out exe26);
        languages[currentLanguage].TryGetValue("doexe26", out doexe26);
        languages[currentLanguage].TryGetValue("exe27", out exe27);
        languages[currentLanguage].TryGetValue("doexe27", out doexe27);
        languages[currentLanguage].TryGetValue("exe28", out exe28);
        languages[currentLanguage].TryGetValue("doexe28", out doexe28);
        languages[currentLanguage].TryGetValue("exe29", out exe29);
        languages[currentLanguage].TryGetValue("doexe29", out doexe29);
        languages[currentLanguage].TryGetValue("exe30", out exe30);
        languages[currentLanguage].TryGetValue("doexe30", out doexe30);
        languages[currentLanguage].TryGetValue("exe31", out exe31);
        languages[currentLanguage].TryGetValue("doexe31", out doexe31);
        languages[currentLanguage].TryGetValue("exe32", out exe32);
        languages[currentLanguage].TryGetValue("doexe32", out doexe32);
        languages[currentLanguage].TryGetValue("exe33", out exe33);
        languages[currentLanguage].TryGetValue("doexe33", out doexe33);
        languages[currentLanguage].TryGetValue("exe34", out exe34);
        languages[currentLanguage].TryGetValue("doexe34", out doexe34);
        languages[currentLanguage].TryGetValue("exe35", out exe35);
        languages[currentLanguage].TryGetValue("doexe35", out doexe35);
        languages[currentLanguage].TryGetValue("exe36", out exe36);
        languages[currentLanguage].TryGetValue("doexe36", out doexe36);
        languages[currentLanguage].TryGetValue("exe37", out exe37);
        languages[currentLanguage].TryGetValue("doexe37", out doexe37);
        languages[currentLanguage].TryGetValue("exe38", out exe38);
        languages[currentLanguage].TryGetValue("doexe38", out doexe38);
        languages[currentLanguage].TryGetValue("exe39", out exe39);
        languages[currentLanguage].TryGetValue("doexe39", out doexe39);
        languages[currentLanguage].TryGetValue("exe40", out exe40);
        languages[currentLanguage].TryGetValue("doexe40", out doexe40);
        languages[currentLanguage].TryGetValue("exe41", out exe41);
        languages[currentLanguage].TryGetValue("doexe41", out doexe41);
        languages[currentLanguage].TryGetValue("exe42", out exe42);
        languages[currentLanguage].TryGetValue("doexe42", out doexe42);
        languages[currentLanguage].TryGetValue("exe43", out exe43);
        languages[currentLanguage].TryGetValue("doexe43", out doexe43);
        languages[currentLanguage].TryGetValue("exe44", out exe44);
        languages[currentLanguage].TryGetValue("doexe44", out doexe44);
        languages[currentLanguage].TryGetValue("exe45", out exe45);
        languages[currentLanguage].TryGetValue("doexe45", out doexe45);
        languages[currentLanguage].TryGetValue("exe46", out exe46);
        languages[currentLanguage].TryGetValue("doexe46", out doexe46);
        languages[currentLanguage].TryGetValue("exe47", out exe47);
        languages[currentLanguage].TryGetValue("doexe47", out doexe47);
        languages[currentLanguage].TryGetValue("exe48", out exe48);
        languages[currentLanguage].TryGetValue("doexe48", out doexe48);
        languages[currentLanguage].TryGetValue("exe49", out exe49);
        languages[currentLanguage].TryGetValue("doexe49", out doexe49);
        languages[currentLanguage].TryGetValue("exe50", out exe50);
        languages[currentLanguage].TryGetValue("doexe50", out doexe50);

        // The Text fields are written in declaration order. If one is unassigned, the exception
        // ends this Update before the later fields are written, and the same thing happens on the
        // next frame.
        textTitle.text = title;
        textAdditions.text = additions;
        textTexteintro.text = texteintro;
        // Each exercise number feeds two fields. For example, exe26 goes to textExe26 and doexe26
        // goes to textDoexe26, and the same pattern continues up to 50.
        textExe26.text = exe26;
        textDoexe26.text = doexe26;
        textExe27.text = exe27;
        textDoexe27.text = doexe27;
        textExe28.text = exe28;
        textDoexe28.text = doexe28;
        textExe29.text = exe29;
        textDoexe29.text = doexe29;
        textExe30.text = exe30;
        textDoexe30.text = doexe30;
        textExe31.text = exe31;
        textDoexe31.text = doexe31;
        textExe32.text = exe32;
        textDoexe32.text = doexe32;
        textExe33.text = exe33;
        textDoexe33.text = doexe33;
        textExe34.text = exe34;
        textDoexe34.text = doexe34;
        textExe35.text = exe35;
        textDoexe35.text = doexe35;
        textExe36.text = exe36;
        textDoexe36.text = doexe36;
        textExe37.text = exe37;
        textDoexe37.text = doexe37;
        textExe38.text = exe38;
        textDoexe38.text = doexe38;
        textExe39.text = exe39;
        textDoexe39.text = doexe39;
        textExe40.text = exe40;
        textDoexe40.text = doexe40;
        textExe41.text = exe41;
        textDoexe41.text = doexe41;
        textExe42.text = exe42;
        textDoexe42.text = doexe42;
        textExe43.text = exe43;
        textDoexe43.text = doexe43;
        textExe44.text = exe44;
        textDoexe44.text = doexe44;
        textExe45.text = exe45;
        textDoexe45.text = doexe45;
        textExe46.text = exe46;
        textDoexe46.text = doexe46;
        textExe47.text = exe47;
        textDoexe47.text = doexe47;
        textExe48.text = exe48;
        textDoexe48.text = doexe48;
        textExe49.text = exe49;
        textDoexe49.text = doexe49;
        textExe50.text = exe50;
        // After this line Update returns, and the whole lookup-and-assign pass runs again on the
        // next frame.
        textDoexe50.text = doexe50;
    }

    //On cherche ici à lire notre fichier XML afin d'en récupérer les différentes informations dont nous avons besoin
    void Reader() {
        // The whole text asset is parsed in memory. Nothing guards against a second call, so
        // calling Reader again would append a second copy of every language to languages.
        XmlDocument xmldoc = new XmlDocument();
        // With a null resolver, external DTDs and entities referenced by the XML are not fetched
        // while the document loads.
        xmldoc.XmlResolver = null;
        // Malformed XML raises XmlException here, before any language is added, so languages stays
        // empty.
        xmldoc.LoadXml(dictionary.text);
        // GetElementsByTagName matches language elements at any depth, in document order. With
        // three language elements in the file, they become languages[0], languages[1] and
        // languages[2].
        foreach (XmlNode node in xmldoc.GetElementsByTagName("language")) {
            // Only direct children are tested. Markup nested inside an accepted child still
            // contributes, because InnerText joins the text of all its descendants.
            XmlNodeList languageContent = node.ChildNodes;
            obj = new Dictionary<string, string>();
            // Text and comment nodes are named #text and #comment, so they match no test below and
            // are skipped. Elements with unlisted tags are skipped too.
            foreach (XmlNode content in languageContent) {
                // Each test compares the tag name case-sensitively, so a tag such as "title"
                // written with a capital letter would not match. Add throws ArgumentException when
                // a language has two children with the same accepted tag, which aborts Reader and
                // leaves that language and every later one out of the list.
                if (content.Name == "Name") {
                    obj.Add(content.Name,content.InnerText);
                }
                if (content.Name == "title") {
                    obj.Add(content.Name, content.InnerText);
                }
                if (content.Name == "additions") {
                    obj.Add(content.Name, content.InnerText);
                }
                if (content.Name == "texteintro") {
                    obj.Add(content.Name, content.InnerText);
                }
                // The accepted tags mirror the keys Update looks up. A key that has no accepted
                // tag here would always come back null.
                if (content.Name == "exe26") {
                    obj.Add(content.Name, content.InnerText);
                }
                if (content.Name == "doexe26") {
                    obj.Add(content.Name, content.InnerText);
                }
                if (content.Name == "exe27") {
                    obj.Add(content.Name, content.InnerText);
                }
                if (content.Name == "doexe27") {
                    obj.Add(content.Name, content.InnerText);
                }
                if (content.Name == "exe28") {
                    obj.Add(content.Name, content.InnerText);
                }
                if (content.Name == "doexe28") {
                    obj.Add(content.Name, content.InnerText);
                }
                if (content.Name == "exe29") {
                    obj.Add(content.Name, content.InnerText);
                }
                if (content.Name == "doexe29") {
                    obj.Add(content.Name, content.InnerText);
                }
                if (content.Name == "exe30") {
                    obj.Add(content.Name, content.InnerText);
                }
                if (content.Name == "doexe30") {
                    obj.Add(content.Name, content.InnerText);
                }
                if (content.Name == "exe31") {
                    obj.Add(content.Name, content.InnerText);
                }
                if (content.Name == "doexe31") {
                    obj.Add(content.Name, content.InnerText);
                }
                if (content.Name == "exe32") {
                    obj.Add(content.Name, content.InnerText);
                }
                if (content.Name == "doexe32") {
                    obj.Add(content.Name, content.InnerText);
                }
                if (content.Name == "exe33") {
                    obj.Add(content.Name, content.InnerText);
                }
                if (content.Name == "doexe33") {
                    obj.Add(content.Name, content.InnerText);
                }
                if (content.Name == "exe34") {
                    obj.Add(content.Name, content.InnerText);
                }
                if (content.Name == "doexe34") {
                    obj.Add(content.Name, content.InnerText);
                }
                if (content.Name == "exe35") {
                    obj.Add(content.Name, content.InnerText);
                }
                if (content.Name == "doexe35") {
                    obj.Add(content.Name, content.InnerText);
                }
                if (content.Name == "exe36") {
                    obj.Add(content.Name, content.InnerText);
                }
                if (content.Name == "doexe36") {
                    obj.Add(content.Name, content.InnerText);
                }
                if (content.Name == "exe37") {
                    obj.Add(content.Name, content.InnerText);
                }
                if (content.Name == "doexe37") {
                    obj.Add(content.Name, content.InnerText);
                }
                if (content.Name == "exe38") {
                    obj.Add(content.Name, content.InnerText);
                }
                if (content.Name == "doexe38") {
                    obj.Add(content.Name, content.InnerText);
                }
                if (content.Name == "exe39") {
                    obj.Add(content.Name, content.InnerText);
                }
                if (content.Name == "doexe39") {
                    obj.Add(content.Name, content.InnerText);
                }
                if (content.Name == "exe40") {
                    obj.Add(content.Name, content.InnerText);
                }
                if (content.Name == "doexe40") {
                    obj.Add(content.Name, content.InnerText);
                }
                if (content.Name == "exe41") {
                    obj.Add(content.Name, content.InnerText);
                }
                if (content.Name == "doexe41") {
                    obj.Add(content.Name, content.InnerText);
                }
                if (content.Name == "exe42") {
                    obj.Add(content.Name, content.InnerText);
                }
                if (content.Name == "doexe42") {
                    obj.Add(content.Name, content.InnerText);
                }
                if (content.Name == "exe43") {
                    obj.Add(content.Name, content.InnerText);
                }
                if (content.Name == "doexe43") {
                    obj.Add(content.Name, content.InnerText);
                }
                if (content.Name == "exe44") {
                    obj.Add(content.Name, content.InnerText);
                }
                if (content.Name == "doexe44") {
                    obj.Add(content.Name, content.InnerText);
                }
                if (content.Name == "exe45") {
                    obj.Add(content.Name, content.InnerText);
                }
                if (content.Name == "doexe45") {
                    obj.Add(content.Name, content.InnerText);
                }
                if (content.Name == "exe46") {
                    obj.Add(content.Name, content.InnerText);
                }
                if (content.Name == "doexe46") {
                    obj.Add(content.Name, content.InnerText);
                }
                if (content.Name == "exe47") {
                    obj.Add(content.Name, content.InnerText);
                }
                if (content.Name == "doexe47") {
                    obj.Add(content.Name, content.InnerText);
                }
                if (content.Name == "exe48") {
                    obj.Add(content.Name, content.InnerText);
                }
                if (content.Name == "doexe48") {
                    obj.Add(content.Name, content.InnerText);
                }
                if (content.Name == "exe49") {
                    obj.Add(content.Name, content.InnerText);
                }
                if (content.Name == "doexe49") {
                    obj.Add(content.Name, content.InnerText);
                }
                if (content.Name == "exe50") {
                    obj.Add(content.Name, content.InnerText);
                }
                // doexe50 is the last accepted tag. Exercise tags with other numbers are ignored.
                if (content.Name == "doexe50") {
                    obj.Add(content.Name, content.InnerText);
                }
            }
            // The dictionary is appended even if no child matched. An empty language element
            // therefore still takes an index and shifts the languages after it.
            languages.Add(obj);
        }
    }
}
