/*
 * Loads localized UI strings from an XML TextAsset and shows one language's strings in a fixed set
 * of Unity UI Text components. Awake reads the saved language index from PlayerPrefs under
 * "langue" and then calls Reader. Reader turns each "language" element into a string dictionary
 * and appends it to languages in document order. Every frame, Update takes the dictionary at index
 * currentLanguage, copies the known keys into private string fields and assigns those fields to
 * the matching Text fields. Reader has to fill languages before the first Update runs, because
 * Update indexes the list directly with no bounds check.
 */
using System.Collections.Generic;
using System.Xml;
using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// The Inspector must supply the dictionary asset and every public Text field. Update writes to all
/// of them each frame, so one unassigned Text reference makes that frame's assignments stop at the
/// point where it is reached.
/// </summary>
public class xmlModules9 : MonoBehaviour
{

    /// <summary>
    /// Reader parses the text of this asset as XML. It expects "language" elements whose direct
    /// child elements are named after the keys used below, such as "Name", "title" or "exe01". If
    /// the text is not well-formed XML, LoadXml throws inside Awake and languages stays empty.
    /// </summary>
    public TextAsset dictionary;

    /// <summary>
    /// Holds one dictionary per "language" element, in the order the elements appear in the
    /// document. Index 0 is the first element. currentLanguage selects from this list.
    /// </summary>
    private List<Dictionary<string, string>> languages = new List<Dictionary<string, string>>();

    /// <summary>
    /// Rewritten every frame from the selected language's "Name" entry. It becomes null when that
    /// language has no "Name" child.
    /// </summary>
    public string languageName;
    /// <summary>
    /// Index into languages, valid from 0 to languages.Count - 1. With three "language" elements
    /// the valid values are 0, 1 and 2, and a value of 3 makes every Update throw an
    /// ArgumentOutOfRangeException. It is public, and Update reads it each frame, so changing it
    /// takes effect on the next frame with no other call.
    /// </summary>
    public int currentLanguage;

    //start
    private string title; private string additions; private string texteintro; private string exe01; private string doexe01; private string exe02; private string doexe02; private string exe03; private string doexe03; private string exe04; private string doexe04; private string exe05; private string doexe05; private string exe06; private string doexe06; private string exe07; private string doexe07; private string exe08; private string doexe08; private string exe09; private string doexe09; private string exe10; private string doexe10; private string exe11; private string doexe11; private string exe12; private string doexe12; private string exe13; private string doexe13; private string exe14; private string doexe14; private string exe15; private string doexe15; private string exe16; private string doexe16; private string exe17; private string doexe17; private string exe18; private string doexe18; private string exe19; private string doexe19; private string exe20; private string doexe20; private string exe21; private string doexe21; private string exe22; private string doexe22; private string exe23; private string doexe23; private string exe24; private string doexe24; private string exe25; private string doexe25;
    //end

    public Text textTitle; public Text textAdditions; public Text textTexteintro; public Text textExe01; public Text textDoexe01; public Text textExe02; public Text textDoexe02; public Text textExe03; public Text textDoexe03; public Text textExe04; public Text textDoexe04; public Text textExe05; public Text textDoexe05; public Text textExe06; public Text textDoexe06; public Text textExe07; public Text textDoexe07; public Text textExe08; public Text textDoexe08; public Text textExe09; public Text textDoexe09; public Text textExe10; public Text textDoexe10; public Text textExe11; public Text textDoexe11; public Text textExe12; public Text textDoexe12; public Text textExe13; public Text textDoexe13; public Text textExe14; public Text textDoexe14; public Text textExe15; public Text textDoexe15; public Text textExe16; public Text textDoexe16; public Text textExe17; public Text textDoexe17; public Text textExe18; public Text textDoexe18; public Text textExe19; public Text textDoexe19; public Text textExe20; public Text textDoexe20; public Text textExe21; public Text textDoexe21; public Text textExe22; public Text textDoexe22; public Text textExe23; public Text textDoexe23; public Text textExe24; public Text textDoexe24; public Text textExe25; public Text textDoexe25;

    /// <summary>
    /// Working reference for the dictionary Reader is currently filling. Reader gives it a new
    /// instance for each language element, so the list entries never share a dictionary. Once
    /// Reader finishes, it still points at the last language's dictionary.
    /// </summary>
    private Dictionary<string, string> obj;
    

    /// <summary>
    /// Awake runs before the first Update on this component, so languages is filled before Update
    /// first indexes it.
    /// </summary>
    void Awake()
    {
        // Returns 0 when the "langue" key has never been saved, which selects the first "language"
        // element in the XML.
        currentLanguage = PlayerPrefs.GetInt("langue", 0);         
          // Must run before Update. If it throws, languages stays empty or partly filled, and
          // Update's indexing then fails for an index that has no entry.
          Reader();        
    }

    /// <summary>
    /// Copies the selected language's strings into the UI every frame instead of once. This keeps
    /// the Texts in step with currentLanguage without any change callback. TryGetValue sets a field
    /// to null when its key is missing from that language, so a language that lacks an entry passes
    /// null to the matching Text rather than keeping the previous string.
    /// </summary>
    void Update()
    {

       // The display name is read from the same dictionary as the UI strings, so it always matches
       // the language currently shown.
       languages[currentLanguage].TryGetValue("Name", out languageName);

        //start
        languages[currentLanguage].TryGetValue("title", out title);      languages[currentLanguage].TryGetValue("additions", out additions);      languages[currentLanguage].TryGetValue("texteintro", out texteintro);      languages[currentLanguage].TryGetValue("exe01", out exe01);      languages[currentLanguage].TryGetValue("doexe01", out doexe01);      languages[currentLanguage].TryGetValue("exe02", out exe02);      languages[currentLanguage].TryGetValue("doexe02", out doexe02);      languages[currentLanguage].TryGetValue("exe03", out exe03);      languages[currentLanguage].TryGetValue("doexe03", out doexe03);      languages[currentLanguage].TryGetValue("exe04", out exe04);      languages[currentLanguage].TryGetValue("doexe04", out doexe04);      languages[currentLanguage].TryGetValue("exe05", out exe05);      languages[currentLanguage].TryGetValue("doexe05", out doexe05);      languages[currentLanguage].TryGetValue("exe06", out exe06);      languages[currentLanguage].TryGetValue("doexe06", out doexe06);      languages[currentLanguage].TryGetValue("exe07", out exe07);      languages[currentLanguage].TryGetValue("doexe07", out doexe07);      languages[currentLanguage].TryGetValue("exe08", out exe08);      languages[currentLanguage].TryGetValue("doexe08", out doexe08);      languages[currentLanguage].TryGetValue("exe09", out exe09);      languages[currentLanguage].TryGetValue("doexe09", out doexe09);      languages[currentLanguage].TryGetValue("exe10", out exe10);      languages[currentLanguage].TryGetValue("doexe10", out doexe10);      languages[currentLanguage].TryGetValue("exe11", out exe11);      languages[currentLanguage].TryGetValue("doexe11", out doexe11);      languages[currentLanguage].TryGetValue("exe12", out exe12);      languages[currentLanguage].TryGetValue("doexe12", out doexe12);      languages[currentLanguage].TryGetValue("exe13", out exe13);      languages[currentLanguage].TryGetValue("doexe13", out doexe13);      languages[currentLanguage].TryGetValue("exe14", out exe14);      languages[currentLanguage].TryGetValue("doexe14", out doexe14);      languages[currentLanguage].TryGetValue("exe15", out exe15);      languages[currentLanguage].TryGetValue("doexe15", out doexe15);      languages[currentLanguage].TryGetValue("exe16", out exe16);      languages[currentLanguage].TryGetValue("doexe16", out doexe16);      languages[currentLanguage].TryGetValue("exe17", out exe17);      languages[currentLanguage].TryGetValue("doexe17", out doexe17);      languages[currentLanguage].TryGetValue("exe18", out exe18);      languages[currentLanguage].TryGetValue("doexe18", out doexe18);      languages[currentLanguage].TryGetValue("exe19", out exe19);      languages[currentLanguage].TryGetValue("doexe19", out doexe19);      languages[currentLanguage].TryGetValue("exe20", out exe20);      languages[currentLanguage].TryGetValue("doexe20", out doexe20);      languages[currentLanguage].TryGetValue("exe21", out exe21);      languages[currentLanguage].TryGetValue("doexe21", out doexe21);      languages[currentLanguage].TryGetValue("exe22", out exe22);      languages[currentLanguage].TryGetValue("doexe22", out doexe22);      languages[currentLanguage].TryGetValue("exe23", out exe23);      languages[currentLanguage].TryGetValue("doexe23", out doexe23);      languages[currentLanguage].TryGetValue("exe24", out exe24);      languages[currentLanguage].TryGetValue("doexe24", out doexe24);      languages[currentLanguage].TryGetValue("exe25", out exe25);      languages[currentLanguage].TryGetValue("doexe25", out doexe25);
        //end

        textTitle.text = title; textAdditions.text = additions; textTexteintro.text = texteintro; textExe01.text = exe01; textDoexe01.text = doexe01; textExe02.text = exe02; textDoexe02.text = doexe02; textExe03.text = exe03; textDoexe03.text = doexe03; textExe04.text = exe04; textDoexe04.text = doexe04; textExe05.text = exe05; textDoexe05.text = doexe05; textExe06.text = exe06; textDoexe06.text = doexe06; textExe07.text = exe07; textDoexe07.text = doexe07; textExe08.text = exe08; textDoexe08.text = doexe08; textExe09.text = exe09; textDoexe09.text = doexe09; textExe10.text = exe10; textDoexe10.text = doexe10; textExe11.text = exe11; textDoexe11.text = doexe11; textExe12.text = exe12; textDoexe12.text = doexe12; textExe13.text = exe13; textDoexe13.text = doexe13; textExe14.text = exe14; textDoexe14.text = doexe14; textExe15.text = exe15; textDoexe15.text = doexe15; textExe16.text = exe16; textDoexe16.text = doexe16; textExe17.text = exe17; textDoexe17.text = doexe17; textExe18.text = exe18; textDoexe18.text = doexe18; textExe19.text = exe19; textDoexe19.text = doexe19; textExe20.text = exe20; textDoexe20.text = doexe20; textExe21.text = exe21; textDoexe21.text = doexe21; textExe22.text = exe22; textDoexe22.text = doexe22; textExe23.text = exe23; textDoexe23.text = doexe23; textExe24.text = exe24; textDoexe24.text = doexe24; textExe25.text = exe25; textDoexe25.text = doexe25;
    }


    /// <summary>
    /// Builds languages from the XML. For each "language" element, only direct children whose names
    /// equal one of the listed keys are stored, with the child's name as key and its InnerText as
    /// value. Other child names are ignored. Reader adds to the existing list without clearing it,
    /// so calling it a second time appends a second copy of every language after the first.
    /// </summary>
    void Reader()
    {
        // A fresh document is created for each parse, so nothing carries over from an earlier
        // call.
        XmlDocument xml = new XmlDocument();
        // Parses the asset's text as a string. No file path or URL is resolved here.
        xml.LoadXml(dictionary.text);

        // GetElementsByTagName matches elements named "language" at any depth, nested ones
        // included, and returns them in document order. That order decides which index each
        // language gets.
        foreach (XmlNode item in xml.GetElementsByTagName("language"))
        {

            // ChildNodes also contains text, whitespace and comment nodes. Their names begin with
            // "#", so they match none of the keys below and are skipped.
            XmlNodeList list = item.ChildNodes;
            // A new dictionary for each language element stops one language's keys from leaking
            // into another. It also keeps Add from failing on keys that an earlier language
            // already used.
            obj = new Dictionary<string, string>();

            // Dictionary.Add throws ArgumentException when a language element has two children
            // with the same listed name. That aborts Reader: the current language is not added,
            // and no later language is added either.
            foreach (XmlNode item2 in list)
            {
                // Names are compared with ordinal, case-sensitive string equality, so a child
                // named "name" is not stored. The key stored is item2.Name, which is exactly the
                // literal tested, so the keys match what Update looks up.
                if (item2.Name == "Name")
                {
                    // InnerText joins the text of the child and all its descendants. Markup inside
                    // the child is flattened to plain text.
                    obj.Add(item2.Name, item2.InnerText);
                }
                //start
                if (item2.Name == "title")
                {
                    obj.Add(item2.Name, item2.InnerText);
                }
                if (item2.Name == "additions")
                {
                    obj.Add(item2.Name, item2.InnerText);
                }
                if (item2.Name == "texteintro")
                {
                    obj.Add(item2.Name, item2.InnerText);
                }
                // The exercise keys come in pairs, exe and doexe, numbered 01 to 25 with a leading
                // zero. A child named "exe7" matches nothing and is silently dropped.
                if (item2.Name == "exe01")
                {
                    obj.Add(item2.Name, item2.InnerText);
                }
                if (item2.Name == "doexe01")
                {
                    obj.Add(item2.Name, item2.InnerText);
                }
                if (item2.Name == "exe02")
                {
                    obj.Add(item2.Name, item2.InnerText);
                }
                if (item2.Name == "doexe02")
                {
                    obj.Add(item2.Name, item2.InnerText);
                }
                if (item2.Name == "exe03")
                {
                    obj.Add(item2.Name, item2.InnerText);
                }
                if (item2.Name == "doexe03")
                {
                    obj.Add(item2.Name, item2.InnerText);
                }
                if (item2.Name == "exe04")
                {
                    obj.Add(item2.Name, item2.InnerText);
                }
                if (item2.Name == "doexe04")
                {
                    obj.Add(item2.Name, item2.InnerText);
                }
                if (item2.Name == "exe05")
                {
                    obj.Add(item2.Name, item2.InnerText);
                }
                if (item2.Name == "doexe05")
                {
                    obj.Add(item2.Name, item2.InnerText);
                }
                if (item2.Name == "exe06")
                {
                    obj.Add(item2.Name, item2.InnerText);
                }
                if (item2.Name == "doexe06")
                {
                    obj.Add(item2.Name, item2.InnerText);
                }
                if (item2.Name == "exe07")
                {
                    obj.Add(item2.Name, item2.InnerText);
                }
                if (item2.Name == "doexe07")
                {
                    obj.Add(item2.Name, item2.InnerText);
                }
                if (item2.Name == "exe08")
                {
                    obj.Add(item2.Name, item2.InnerText);
                }
                if (item2.Name == "doexe08")
                {
                    obj.Add(item2.Name, item2.InnerText);
                }
                if (item2.Name == "exe09")
                {
                    obj.Add(item2.Name, item2.InnerText);
                }
                if (item2.Name == "doexe09")
                {
                    obj.Add(item2.Name, item2.InnerText);
                }
                if (item2.Name == "exe10")
                {
                    obj.Add(item2.Name, item2.InnerText);
                }
                if (item2.Name == "doexe10")
                {
                    obj.Add(item2.Name, item2.InnerText);
                }
                if (item2.Name == "exe11")
                {
                    obj.Add(item2.Name, item2.InnerText);
                }
                if (item2.Name == "doexe11")
                {
                    obj.Add(item2.Name, item2.InnerText);
                }
                if (item2.Name == "exe12")
                {
                    obj.Add(item2.Name, item2.InnerText);
                }
                if (item2.Name == "doexe12")
                {
                    obj.Add(item2.Name, item2.InnerText);
                }
                if (item2.Name == "exe13")
                {
                    obj.Add(item2.Name, item2.InnerText);
                }
                if (item2.Name == "doexe13")
                {
                    obj.Add(item2.Name, item2.InnerText);
                }
                if (item2.Name == "exe14")
                {
                    obj.Add(item2.Name, item2.InnerText);
                }
                if (item2.Name == "doexe14")
                {
                    obj.Add(item2.Name, item2.InnerText);
                }
                if (item2.Name == "exe15")
                {
                    obj.Add(item2.Name, item2.InnerText);
                }
                if (item2.Name == "doexe15")
                {
                    obj.Add(item2.Name, item2.InnerText);
                }
                if (item2.Name == "exe16")
                {
                    obj.Add(item2.Name, item2.InnerText);
                }
                if (item2.Name == "doexe16")
                {
                    obj.Add(item2.Name, item2.InnerText);
                }
                if (item2.Name == "exe17")
                {
                    obj.Add(item2.Name, item2.InnerText);
                }
                if (item2.Name == "doexe17")
                {
                    obj.Add(item2.Name, item2.InnerText);
                }
                if (item2.Name == "exe18")
                {
                    obj.Add(item2.Name, item2.InnerText);
                }
                if (item2.Name == "doexe18")
                {
                    obj.Add(item2.Name, item2.InnerText);
                }
                if (item2.Name == "exe19")
                {
                    obj.Add(item2.Name, item2.InnerText);
                }
                if (item2.Name == "doexe19")
                {
                    obj.Add(item2.Name, item2.InnerText);
                }
                if (item2.Name == "exe20")
                {
                    obj.Add(item2.Name, item2.InnerText);
                }
                if (item2.Name == "doexe20")
                {
                    obj.Add(item2.Name, item2.InnerText);
                }
                if (item2.Name == "exe21")
                {
                    obj.Add(item2.Name, item2.InnerText);
                }
                if (item2.Name == "doexe21")
                {
                    obj.Add(item2.Name, item2.InnerText);
                }
                if (item2.Name == "exe22")
                {
                    obj.Add(item2.Name, item2.InnerText);
                }
                if (item2.Name == "doexe22")
                {
                    obj.Add(item2.Name, item2.InnerText);
                }
                if (item2.Name == "exe23")
                {
                    obj.Add(item2.Name, item2.InnerText);
                }
                if (item2.Name == "doexe23")
                {
                    obj.Add(item2.Name, item2.InnerText);
                }
                if (item2.Name == "exe24")
                {
                    obj.Add(item2.Name, item2.InnerText);
                }
                if (item2.Name == "doexe24")
                {
                    obj.Add(item2.Name, item2.InnerText);
                }
                if (item2.Name == "exe25")
                {
                    obj.Add(item2.Name, item2.InnerText);
                }
                if (item2.Name == "doexe25")
                {
                    // This is the last key Reader checks. A child such as "exe26" would be skipped
                    // here, and Update has no matching field or Text for it either.
                    obj.Add(item2.Name, item2.InnerText);
                }
                //end

            }


            // The dictionary is added even when no child matched, so the list indices stay aligned
            // with the order of the "language" elements. Update then gets nulls for every key of
            // such an empty language.
            languages.Add(obj);
        }
    }

}
