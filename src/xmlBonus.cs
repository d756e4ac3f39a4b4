/*
 * Loads localized strings for a screen with a title, an intro and twenty numbered pairs of exe and
 * doexe texts from an XML TextAsset, then shows the chosen language's strings in UI Text
 * components. Awake reads the saved language index from PlayerPrefs and calls Reader. Reader turns
 * each language element into one dictionary and appends it to the languages list in document
 * order. Update then looks up every key in the dictionary at currentLanguage and assigns the
 * results to the matching Text fields, repeating this each frame. The stored index therefore has
 * to match the order of language elements in the XML.
 */
using System.Collections.Generic;
using System.Xml;
using UnityEngine;
using UnityEngine.UI;
public class xmlBonus: MonoBehaviour{

    /// <summary>
    /// The XML source is parsed once in Awake, so it must be assigned before the object wakes;
    /// otherwise reading its text fails and no language is loaded.
    /// </summary>
    public TextAsset dictionary;

    /// <summary>
    /// Holds one dictionary per matched language element, in document order, so entry 0 is the
    /// first language element and entry 1 the second; Reader fills it and Update only reads it.
    /// </summary>
    private List<Dictionary<string, string>> languages = new List<Dictionary<string, string>>();

    /// <summary>
    /// Overwritten every frame from the current language's Name entry, or set to null if that entry
    /// is missing, so a value typed in the Inspector does not last; no Text field displays it.
    /// </summary>
    public string languageName; //nom du language
    /// <summary>
    /// Must stay between 0 and languages.Count - 1 because Update indexes the list with it every
    /// frame; a saved value of 3 with only two language elements throws ArgumentOutOfRangeException
    /// on each frame. Since it is public and read every frame, changing it at runtime switches the
    /// shown texts on the next Update.
    /// </summary>
    public int currentLanguage; //numéro du langue

    /// <summary>
    /// These fields are per-frame copies of the looked-up strings. TryGetValue rewrites each one
    /// before it is shown, so a key absent from the current language leaves its field null rather
    /// than holding text from another language.
    /// </summary>
    private string title;
    private string additions;
    private string texteintro;
    private string exe1;
    private string doexe1;
    private string exe2;
    private string doexe2;
    private string exe3;
    private string doexe3;
    private string exe4;
    private string doexe4;
    private string exe5;
    private string doexe5;
    private string exe6;
    private string doexe6;
    private string exe7;
    private string doexe7;
    private string exe8;
    private string doexe8;
    private string exe9;
    private string doexe9;
    private string exe10;
    private string doexe10;
    private string exe11;
    private string doexe11;
    private string exe12;
    private string doexe12;
    private string exe13;
    private string doexe13;
    private string exe14;
    private string doexe14;
    private string exe15;
    private string doexe15;
    private string exe16;
    private string doexe16;
    private string exe17;
    private string doexe17;
    private string exe18;
    private string doexe18;
    private string exe19;
    private string doexe19;
    private string exe20;
    private string doexe20;
   

    /// <summary>
    /// These are the targets for the strings, paired by name with the private fields above. Each
    /// must be assigned, because Update writes to every one without a null check, and a missing
    /// reference throws before the remaining assignments run.
    /// </summary>
    public Text textTitle;
    public Text textAdditions;
    public Text textTexteintro;
    public Text textExe1;
    public Text textDoexe1;
    public Text textExe2;
    public Text textDoexe2;
    public Text textExe3;
    public Text textDoexe3;
    public Text textExe4;
    public Text textDoexe4;
    public Text textExe5;
    public Text textDoexe5;
    public Text textExe6;
    public Text textDoexe6;
    public Text textExe7;
    public Text textDoexe7;
    public Text textExe8;
    public Text textDoexe8;
    public Text textExe9;
    public Text textDoexe9;
    public Text textExe10;
    public Text textDoexe10;
    public Text textExe11;
    public Text textDoexe11;
    public Text textExe12;
    public Text textDoexe12;
    public Text textExe13;
    public Text textDoexe13;
    public Text textExe14;
    public Text textDoexe14;
    public Text textExe15;
    public Text textDoexe15;
    public Text textExe16;
    public Text textDoexe16;
    public Text textExe17;
    public Text textDoexe17;
    public Text textExe18;
    public Text textDoexe18;
    public Text textExe19;
    public Text textDoexe19;
    public Text textExe20;
    public Text textDoexe20;

    

    /// <summary>
    /// Scratch reference for the dictionary that Reader is building. It gets a fresh dictionary for
    /// each language element, so every list entry is a separate object, and after Reader it still
    /// points at the last language's dictionary.
    /// </summary>
    Dictionary<string, string> obj;
    /// <summary>
    /// Both steps run in Awake, so the index and the language list are ready before the first
    /// Update reads them.
    /// </summary>
    void Awake()
    {
        // Uses the key "langue" with a default of 0, so a player with no saved choice gets the
        // first language element in the XML.
        currentLanguage = PlayerPrefs.GetInt("langue", 0);
        Reader();
    }

    /// <summary>
    /// Does all 44 lookups and 43 Text assignments every frame, so a later change to
    /// currentLanguage shows up without reloading anything.
    /// </summary>
    void Update()
    {
        // When the key is missing, TryGetValue sets its out argument to null and returns false,
        // and that result is not checked, so missing keys go unreported.
        languages[currentLanguage].TryGetValue("Name", out languageName);
        languages[currentLanguage].TryGetValue("title", out title);
        languages[currentLanguage].TryGetValue("additions", out additions);
        languages[currentLanguage].TryGetValue("texteintro", out texteintro);
        // The exeN and doexeN keys map one-to-one onto the numbered fields; for example, exe7 and
        // doexe7 come from the child elements named exe7 and doexe7 of the current language
        // element.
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



        // The Name entry is never displayed; only the 43 other strings reach the UI.
        textTitle.text = title;
        textAdditions.text = additions;
        textTexteintro.text = texteintro;
        textExe1.text = exe1;
        textDoexe1.text = doexe1;
        textExe2.text = exe2;
        textDoexe2.text = doexe2;
        textExe3.text = exe3;
        textDoexe3.text = doexe3;
        textExe4.text = exe4;
        textDoexe4.text = doexe4;
        textExe5.text = exe5;
        textDoexe5.text = doexe5;
        textExe6.text = exe6;
        textDoexe6.text = doexe6;
        textExe7.text = exe7;
        textDoexe7.text = doexe7;
        textExe8.text = exe8;
        textDoexe8.text = doexe8;
        textExe9.text = exe9;
        textDoexe9.text = doexe9;
        textExe10.text = exe10;
        textDoexe10.text = doexe10;
        textExe11.text = exe11;
        textDoexe11.text = doexe11;
        textExe12.text = exe12;
        textDoexe12.text = doexe12;
        textExe13.text = exe13;
        textDoexe13.text = doexe13;
        textExe14.text = exe14;
        textDoexe14.text = doexe14;
        textExe15.text = exe15;
        textDoexe15.text = doexe15;
        textExe16.text = exe16;
        textDoexe16.text = doexe16;
        textExe17.text = exe17;
        textDoexe17.text = doexe17;
        textExe18.text = exe18;
        textDoexe18.text = doexe18;
        textExe19.text = exe19;
        textDoexe19.text = doexe19;
        textExe20.text = exe20;
        textDoexe20.text = doexe20;
    
    }    void Reader()
    {
        // Parses the whole TextAsset in memory and appends to languages without clearing it. In
        // the shown code, Awake is its only caller.
        XmlDocument xmlDocument = new XmlDocument();
        // With the resolver set to null, external DTDs and entities referenced by the XML are not
        // fetched, so only the TextAsset's own content is read.
        xmlDocument.XmlResolver = null;
        // If the document is malformed, LoadXml throws XmlException before anything is appended,
        // leaving languages empty, so every later Update fails on its index.
        xmlDocument.LoadXml(dictionary.text);

        // GetElementsByTagName matches language elements at any depth, in document order, with a
        // case-sensitive name test. Each match becomes exactly one list entry, even when none of
        // its children are recognized. For example, two top-level language elements plus one
        // nested elsewhere give three entries, at indices 0 to 2.
        foreach (XmlNode nodeLanguage in xmlDocument.GetElementsByTagName("language"))
        {
            // Only direct children are examined, so deeper elements are not read as keys. Text,
            // whitespace and comment nodes appear here too, but their names (#text, #comment)
            // match none of the tests below.
            XmlNodeList languageAttributes = nodeLanguage.ChildNodes;

            // A new dictionary per language keeps one language's keys from colliding with
            // another's.
            obj = new Dictionary<string, string>();

            // The tests are separate ifs, but the keys are distinct, so at most one matches a
            // given child; a child with an unlisted name is skipped.
            foreach (XmlNode item in languageAttributes)
            {
                // Name
                if (item.Name == "Name")
                {
                    // Add throws ArgumentException if the same key appears twice in one language
                    // element. That ends Reader, and only the languages appended before it remain.
                    // InnerText joins all descendant text, so any markup inside a value is
                    // flattened to plain text.
                    obj.Add(item.Name, item.InnerText);
                }

                // title
                if (item.Name == "title")
                {
                    obj.Add(item.Name, item.InnerText);
                }

                // additions
                if (item.Name == "additions")
                {
                    obj.Add(item.Name, item.InnerText);
                }
            
                // texteintro

                if (item.Name == "texteintro")
                {
                    obj.Add(item.Name, item.InnerText);
                }

                // exe1

                if (item.Name == "exe1")
                {
                    // The element name is compared literally, so a child named exe01 or Exe1 does
                    // not fill exe1 and its field stays null.
                    obj.Add(item.Name, item.InnerText);
                }

                // doexe1

                if (item.Name == "doexe1")
                {
                    obj.Add(item.Name, item.InnerText);
                }

                // exe2

                if (item.Name == "exe2")
                {
                    obj.Add(item.Name, item.InnerText);
                }

                // doexe2

                if (item.Name == "doexe2")
                {
                    obj.Add(item.Name, item.InnerText);
                }
                // exe3

                if (item.Name == "exe3")
                {
                    obj.Add(item.Name, item.InnerText);
                }

                // doexe3

                if (item.Name == "doexe3")
                {
                    obj.Add(item.Name, item.InnerText);
                }

                // exe4

                if (item.Name == "exe4")
                {
                    obj.Add(item.Name, item.InnerText);
                }

                // doexe4

                if (item.Name == "doexe4")
                {
                    obj.Add(item.Name, item.InnerText);
                }
                // exe5

                if (item.Name == "exe5")
                {
                    obj.Add(item.Name, item.InnerText);
                }

                // doexe5

                if (item.Name == "doexe5")
                {
                    obj.Add(item.Name, item.InnerText);
                }
                // exe6

                if (item.Name == "exe6")
                {
                    obj.Add(item.Name, item.InnerText);
                }

                // doexe6

                if (item.Name == "doexe6")
                {
                    obj.Add(item.Name, item.InnerText);
                }

                // exe7

                if (item.Name == "exe7")
                {
                    obj.Add(item.Name, item.InnerText);
                }

                // doexe7

                if (item.Name == "doexe7")
                {
                    obj.Add(item.Name, item.InnerText);
                }
                // exe8

                if (item.Name == "exe8")
                {
                    obj.Add(item.Name, item.InnerText);
                }

                // doexe8

                if (item.Name == "doexe8")
                {
                    obj.Add(item.Name, item.InnerText);
                }
                // exe9

                if (item.Name == "exe9")
                {
                    obj.Add(item.Name, item.InnerText);
                }

                // doexe9

                if (item.Name == "doexe9")
                {
                    obj.Add(item.Name, item.InnerText);
                }
                // exe10

                if (item.Name == "exe10")
                {
                    obj.Add(item.Name, item.InnerText);
                }

                // doexe10

                if (item.Name == "doexe10")
                {
                    obj.Add(item.Name, item.InnerText);
                }
                // exe11

                if (item.Name == "exe11")
                {
                    obj.Add(item.Name, item.InnerText);
                }

                // doexe11

                if (item.Name == "doexe11")
                {
                    obj.Add(item.Name, item.InnerText);
                }
                // exe12

                if (item.Name == "exe12")
                {
                    obj.Add(item.Name, item.InnerText);
                }

                // doexe12

                if (item.Name == "doexe12")
                {
                    obj.Add(item.Name, item.InnerText);
                }
                // exe13

                if (item.Name == "exe13")
                {
                    obj.Add(item.Name, item.InnerText);
                }

                // doexe13

                if (item.Name == "doexe13")
                {
                    obj.Add(item.Name, item.InnerText);
                }
                // exe14

                if (item.Name == "exe14")
                {
                    obj.Add(item.Name, item.InnerText);
                }

                // doexe14

                if (item.Name == "doexe14")
                {
                    obj.Add(item.Name, item.InnerText);
                }
                // exe15

                if (item.Name == "exe15")
                {
                    obj.Add(item.Name, item.InnerText);
                }

                // doexe15

                if (item.Name == "doexe15")
                {
                    obj.Add(item.Name, item.InnerText);
                }
                // exe16

                if (item.Name == "exe16")
                {
                    obj.Add(item.Name, item.InnerText);
                }

                // doexe16

                if (item.Name == "doexe16")
                {
                    obj.Add(item.Name, item.InnerText);
                }

                // exe17

                if (item.Name == "exe17")
                {
                    obj.Add(item.Name, item.InnerText);
                }

                // doexe17

                if (item.Name == "doexe17")
                {
                    obj.Add(item.Name, item.InnerText);
                }
                // exe18

                if (item.Name == "exe18")
                {
                    obj.Add(item.Name, item.InnerText);
                }

                // doexe18

                if (item.Name == "doexe18")
                {
                    obj.Add(item.Name, item.InnerText);
                }
                // exe19

                if (item.Name == "exe19")
                {
                    obj.Add(item.Name, item.InnerText);
                }

                // doexe19

                if (item.Name == "doexe19")
                {
                    obj.Add(item.Name, item.InnerText);
                }
                // exe20

                if (item.Name == "exe20")
                {
                    obj.Add(item.Name, item.InnerText);
                }

                // doexe20

                if (item.Name == "doexe20")
                {
                    // This is the last recognized key; 44 names in all are accepted per language
                    // element.
                    obj.Add(item.Name, item.InnerText);
                }


            }

            // The dictionary is appended only after all its children are read, so a language's
            // list index equals its position among the matched language elements.
            languages.Add(obj);
        }
    }
}
