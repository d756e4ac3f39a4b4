/*
 * Reads the text of one screen for every language in an XML text asset and shows the chosen
 * language's strings in uGUI Text elements. Awake loads the language index saved under the
 * PlayerPrefs key "langue", then Reader builds the languages list with one dictionary per language
 * element, in document order. Update runs on every frame and reads 52 keys from
 * languages[currentLanguage] into string fields, then assigns 51 of them to Text fields. Reader
 * has to complete before Update indexes the list, and Awake running first provides that order.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Xml;
using UnityEngine.UI;
/// <summary>
/// dictionary and all the Text references have to be set in the Inspector, because nothing here
/// checks them for null before use.
/// </summary>
public class xmlModules11 : MonoBehaviour {
    public TextAsset dictionary; //Sert à lire notre fichier XML
    /// <summary>
    /// Position in this list follows the order of the language elements in the file, and
    /// currentLanguage selects one entry by that position.
    /// </summary>
    List<Dictionary<string, string>> languages = new List<Dictionary<string, string>>();
    /// <summary>
    /// Reader assigns a new dictionary to this field for each language, so the list entries stay
    /// independent. Once parsing ends, it still refers to the final language's dictionary.
    /// </summary>
    Dictionary<string, string> obj;
// Les différents attributs d'une langue
    public string languageName;
    /// <summary>
    /// The index has to be in range for languages. For example, a saved value of 2 with only two
    /// language elements makes languages[2] throw ArgumentOutOfRangeException at the top of each
    /// Update. A new value set at runtime takes effect on the next frame.
    /// </summary>
    public int currentLanguage;
    /// <summary>
    /// A missing key leaves the matching field null after TryGetValue, rather than keeping the
    /// previous language's value.
    /// </summary>
    string title, additions, texteintro, exe51, doexe51, exe52, doexe52, exe53, doexe53, exe54, doexe54;
    string exe55, doexe55, exe56, doexe56, exe57, doexe57, exe58, doexe58, exe59, doexe59;
    string exe60, doexe60, exe61, doexe61, exe62, doexe62, exe63, doexe63, exe64, doexe64;
    string exe65, doexe65, exe66, doexe66, exe67, doexe67, exe68, doexe68, exe69, doexe69;
    string exe70, doexe70, exe71, doexe71, exe72, doexe72, exe73, doexe73, exe74, doexe74;
// Les variables qui doivent contenir le texte
    public Text textTitle, textAdditions, textTexteintro, textExe51, textDoexe51, textExe52, textDoexe52, textExe53, textDoexe53, textExe54, textDoexe54 ;
    /// <summary>
    /// The Text references continue here, one per exe or doexe key. An empty reference makes its
    /// assignment throw and cuts short the rest of that frame's pass.
    /// </summary>
    public Text textExe55, textDoexe55, textExe56, textDoexe56, textExe57, textDoexe57, textExe58, textDoexe58, textExe59, textDoexe59;
    public Text textExe60, textDoexe60, textExe61, textDoexe61, textExe62, textDoexe62, textExe63, textDoexe63, textExe64, textDoexe64;
    public Text textExe65, textDoexe65, textExe66, textDoexe66, textExe67, textDoexe67, textExe68, textDoexe68, textExe69, textDoexe69;
    public Text textExe70, textDoexe70, textExe71, textDoexe71, textExe72, textDoexe72, textExe73, textDoexe73, textExe74, textDoexe74;

    /// <summary>
    /// Unity calls this once before the first Update, so Update always starts with Reader's result.
    /// </summary>
    void Awake ()
    {
        // The default of 0 applies when no language was ever saved, and it selects the first
        // language element.
        currentLanguage = PlayerPrefs.GetInt ("langue", 0);
        // A failure inside Reader stops Awake here and keeps only the languages parsed so far in
        // the list.
        Reader();
    }

// Dans la fonction Update on initialise les variables et on affecte les textes aux éléments du canvas correspondants
    void Update() {
        // The lookups run again on every frame whether or not currentLanguage changed.
        // languageName receives the Name entry but is not shown by any Text in this class.
        languages[currentLanguage].TryGetValue("Name", out languageName);
        // Lookups use case-sensitive ordinal matching, so each key must be spelled exactly like
        // the tag accepted in Reader.
        languages[currentLanguage].TryGetValue("title", out title);
        languages[currentLanguage].TryGetValue("additions", out additions);
        languages[currentLanguage].TryGetValue("texteintro", out texteintro);
        // Exercises 51 to 74 form 24 exe/doexe pairs. Adding Name, title, additions and texteintro
        // gives 52 keys per frame.
        languages[currentLanguage].TryGetValue("exe51", out exe51);
        languages[currentLanguage].TryGetValue("doexe51", out doexe51);
        languages[currentLanguage].TryGetValue("exe52", out exe52);
        languages[currentLanguage].TryGetValue("doexe52", out doexe52);
        languages[currentLanguage].TryGetValue("exe53", out exe53);
        languages[currentLanguage].TryGetValue("doexe53", out doexe53);
        languages[currentLanguage].TryGetValue("exe54", out exe54);
        languages[currentLanguage].TryGetValue("doexe54", out doexe54);
        languages[currentLanguage].TryGetValue("exe55", out exe55);
        languages[currentLanguage].TryGetValue("doexe55", out doexe55);
        languages[currentLanguage].TryGetValue("exe56", out exe56);
        languages[currentLanguage].TryGetValue("doexe56", out doexe56);
        languages[currentLanguage].TryGetValue("exe57", out exe57);
        languages[currentLanguage].TryGetValue("doexe57", out doexe57);
        languages[currentLanguage].TryGetValue("exe58", out exe58);
        languages[currentLanguage].TryGetValue("doexe58", out doexe58);
        languages[currentLanguage].TryGetValue("exe59", out exe59);
        languages[currentLanguage].TryGetValue("doexe59", out doexe59);
        languages[currentLanguage].TryGetValue("exe60", out exe60);
        languages[currentLanguage].TryGetValue("doexe60", out doexe60);
        languages[currentLanguage].TryGetValue("exe61", out exe61);
        languages[currentLanguage].TryGetValue("doexe61", out doexe61);
        languages[currentLanguage].TryGetValue("exe62", out exe62);
        languages[currentLanguage].TryGetValue("doexe62", out doexe62);
        languages[currentLanguage].TryGetValue("exe63", out exe63);
        languages[currentLanguage].TryGetValue("doexe63", out doexe63);
        languages[currentLanguage].TryGetValue("exe64", out exe64);
        languages[currentLanguage].TryGetValue("doexe64", out doexe64);
        languages[currentLanguage].TryGetValue("exe65", out exe65);
        languages[currentLanguage].TryGetValue("doexe65", out doexe65);
        languages[currentLanguage].TryGetValue("exe66", out exe66);
        languages[currentLanguage].TryGetValue("doexe66", out doexe66);
        languages[currentLanguage].TryGetValue("exe67", out exe67);
        languages[currentLanguage].TryGetValue("doexe67", out doexe67);
        languages[currentLanguage].TryGetValue("exe68", out exe68);
        languages[currentLanguage].TryGetValue("doexe68", out doexe68);
        languages[currentLanguage].TryGetValue("exe69", out exe69);
        languages[currentLanguage].TryGetValue("doexe69", out doexe69);
        languages[currentLanguage].TryGetValue("exe70", out exe70);
        languages[currentLanguage].TryGetValue("doexe70", out doexe70);
        languages[currentLanguage].TryGetValue("exe71", out exe71);
        languages[currentLanguage].TryGetValue("doexe71", out doexe71);
        languages[currentLanguage].TryGetValue("exe72", out exe72);
        languages[currentLanguage].TryGetValue("doexe72", out doexe72);
        languages[currentLanguage].TryGetValue("exe73", out exe73);
        languages[currentLanguage].TryGetValue("doexe73", out doexe73);
        languages[currentLanguage].TryGetValue("exe74", out exe74);
        languages[currentLanguage].TryGetValue("doexe74", out doexe74);

        // Every value is read before any Text is written. The Text fields are then set in order,
        // so an exception on one leaves the fields after it unchanged for that frame.
        textTitle.text = title;
        textAdditions.text = additions;
        textTexteintro.text = texteintro;
        // Each exercise number writes two fields: exe51 goes to textExe51 and doexe51 goes to
        // textDoexe51.
        textExe51.text = exe51;
        textDoexe51.text = doexe51;
        textExe52.text = exe52;
        textDoexe52.text = doexe52;
        textExe53.text = exe53;
        textDoexe53.text = doexe53;
        textExe54.text = exe54;
        textDoexe54.text = doexe54;
        textExe55.text = exe55;
        textDoexe55.text = doexe55;
        textExe56.text = exe56;
        textDoexe56.text = doexe56;
        textExe57.text = exe57;
        textDoexe57.text = doexe57;
        textExe58.text = exe58;
        textDoexe58.text = doexe58;
        textExe59.text = exe59;
        textDoexe59.text = doexe59;
        textExe60.text = exe60;
        textDoexe60.text = doexe60;
        textExe61.text = exe61;
        textDoexe61.text = doexe61;
        textExe62.text = exe62;
        textDoexe62.text = doexe62;
        textExe63.text = exe63;
        textDoexe63.text = doexe63;
        textExe64.text = exe64;
        textDoexe64.text = doexe64;
        textExe65.text = exe65;
        textDoexe65.text = doexe65;
        textExe66.text = exe66;
        textDoexe66.text = doexe66;
        textExe67.text = exe67;
        textDoexe67.text = doexe67;
        textExe68.text = exe68;
        textDoexe68.text = doexe68;
        textExe69.text = exe69;
        textDoexe69.text = doexe69;
        textExe70.text = exe70;
        textDoexe70.text = doexe70;
        textExe71.text = exe71;
        textDoexe71.text = doexe71;
        textExe72.text = exe72;
        textDoexe72.text = doexe72;
        textExe73.text = exe73;
        textDoexe73.text = doexe73;
        textExe74.text = exe74;
        // This is the final write, and the full pass starts again on the next frame.
        textDoexe74.text = doexe74;
    }

    //On cherche ici à lire notre fichier XML afin d'en récupérer les différentes informations dont nous avons besoin
    void Reader() {
        // The whole asset is parsed at once, and the result is appended to languages. A second
        // call would duplicate every language in the list.
        XmlDocument xmldoc = new XmlDocument();
        // Clearing the resolver stops the loader from fetching external DTDs or entities named in
        // the XML.
        xmldoc.XmlResolver = null;
        // Badly formed XML throws XmlException here, before the loop, so no language is stored.
        xmldoc.LoadXml(dictionary.text);
        // Matches language elements at any nesting depth, in file order, so the second language
        // element in the file becomes index 1.
        foreach (XmlNode node in xmldoc.GetElementsByTagName("language")) {
            // Only the direct children of each language element are considered. InnerText still
            // includes text nested inside an accepted child.
            XmlNodeList languageContent = node.ChildNodes;
            obj = new Dictionary<string, string>();
            // Text and comment nodes carry the names #text and #comment, so no test matches them.
            // Unlisted element tags are passed over the same way.
            foreach (XmlNode content in languageContent) {
                // The tag name is compared case-sensitively. A duplicate accepted tag within one
                // language makes Add throw ArgumentException, so Reader stops, and that language
                // and the ones after it never reach the list.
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
                // This tag set must stay aligned with the keys in Update. Any key that Update
                // requests but no accepted tag supplies is always null.
                if (content.Name == "exe51") {
                    obj.Add(content.Name, content.InnerText);
                }
                if (content.Name == "doexe51") {
                    obj.Add(content.Name, content.InnerText);
                }
                if (content.Name == "exe52") {
                    obj.Add(content.Name, content.InnerText);
                }
                if (content.Name == "doexe52") {
                    obj.Add(content.Name, content.InnerText);
                }
                if (content.Name == "exe53") {
                    obj.Add(content.Name, content.InnerText);
                }
                if (content.Name == "doexe53") {
                    obj.Add(content.Name, content.InnerText);
                }
                if (content.Name == "exe54") {
                    obj.Add(content.Name, content.InnerText);
                }
                if (content.Name == "doexe54") {
                    obj.Add(content.Name, content.InnerText);
                }
                if (content.Name == "exe55") {
                    obj.Add(content.Name, content.InnerText);
                }
                if (content.Name == "doexe55") {
                    obj.Add(content.Name, content.InnerText);
                }
                if (content.Name == "exe56") {
                    obj.Add(content.Name, content.InnerText);
                }
                if (content.Name == "doexe56") {
                    obj.Add(content.Name, content.InnerText);
                }
                if (content.Name == "exe57") {
                    obj.Add(content.Name, content.InnerText);
                }
                if (content.Name == "doexe57") {
                    obj.Add(content.Name, content.InnerText);
                }
                if (content.Name == "exe58") {
                    obj.Add(content.Name, content.InnerText);
                }
                if (content.Name == "doexe58") {
                    obj.Add(content.Name, content.InnerText);
                }
                if (content.Name == "exe59") {
                    obj.Add(content.Name, content.InnerText);
                }
                if (content.Name == "doexe59") {
                    obj.Add(content.Name, content.InnerText);
                }
                if (content.Name == "exe60") {
                    obj.Add(content.Name, content.InnerText);
                }
                if (content.Name == "doexe60") {
                    obj.Add(content.Name, content.InnerText);
                }
                if (content.Name == "exe61") {
                    obj.Add(content.Name, content.InnerText);
                }
                if (content.Name == "doexe61") {
                    obj.Add(content.Name, content.InnerText);
                }
                if (content.Name == "exe62") {
                    obj.Add(content.Name, content.InnerText);
                }
                if (content.Name == "doexe62") {
                    obj.Add(content.Name, content.InnerText);
                }
                if (content.Name == "exe63") {
                    obj.Add(content.Name, content.InnerText);
                }
                if (content.Name == "doexe63") {
                    obj.Add(content.Name, content.InnerText);
                }
                if (content.Name == "exe64") {
                    obj.Add(content.Name, content.InnerText);
                }
                if (content.Name == "doexe64") {
                    obj.Add(content.Name, content.InnerText);
                }
                if (content.Name == "exe65") {
                    obj.Add(content.Name, content.InnerText);
                }
                if (content.Name == "doexe65") {
                    obj.Add(content.Name, content.InnerText);
                }
                if (content.Name == "exe66") {
                    obj.Add(content.Name, content.InnerText);
                }
                if (content.Name == "doexe66") {
                    obj.Add(content.Name, content.InnerText);
                }
                if (content.Name == "exe67") {
                    obj.Add(content.Name, content.InnerText);
                }
                if (content.Name == "doexe67") {
                    obj.Add(content.Name, content.InnerText);
                }
                if (content.Name == "exe68") {
                    obj.Add(content.Name, content.InnerText);
                }
                if (content.Name == "doexe68") {
                    obj.Add(content.Name, content.InnerText);
                }
                if (content.Name == "exe69") {
                    obj.Add(content.Name, content.InnerText);
                }
                if (content.Name == "doexe69") {
                    obj.Add(content.Name, content.InnerText);
                }
                if (content.Name == "exe70") {
                    obj.Add(content.Name, content.InnerText);
                }
                if (content.Name == "doexe70") {
                    obj.Add(content.Name, content.InnerText);
                }
                if (content.Name == "exe71") {
                    obj.Add(content.Name, content.InnerText);
                }
                if (content.Name == "doexe71") {
                    obj.Add(content.Name, content.InnerText);
                }
                if (content.Name == "exe72") {
                    obj.Add(content.Name, content.InnerText);
                }
                if (content.Name == "doexe72") {
                    obj.Add(content.Name, content.InnerText);
                }
                if (content.Name == "exe73") {
                    obj.Add(content.Name, content.InnerText);
                }
                if (content.Name == "doexe73") {
                    obj.Add(content.Name, content.InnerText);
                }
                if (content.Name == "exe74") {
                    obj.Add(content.Name, content.InnerText);
                }
                // doexe74 closes the accepted range. Tags for other exercise numbers are dropped.
                if (content.Name == "doexe74") {
                    obj.Add(content.Name, content.InnerText);
                }
            }
            // The dictionary is appended even when no child matched. A language element with no
            // accepted children still occupies an index and shifts every later language by one.
            languages.Add(obj);
        }
    }
}
