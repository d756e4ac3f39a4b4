/*
 * Reads an XML TextAsset into one dictionary of strings per <language> element and, on every
 * frame, shows the entries of the selected language in a panel of UI Text components. Awake takes
 * the language index from the PlayerPrefs key "langue" (0 by default) and then runs Reader, which
 * is the only place the XML is parsed. Update relies on that order: it indexes the finished
 * languages list with currentLanguage, copies title, additions, texteintro and the exe21–exe46 and
 * doexe21–doexe46 pairs into private fields, and assigns each field to its Text. The index, the
 * list and the Text references are the state shared by the three methods.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.Xml;

/// <summary>
/// Each instance parses its own dictionary asset in Awake and keeps the result in its own languages
/// list, so two components with this script do not share parsed data.
/// </summary>
public class xmlModules6 : MonoBehaviour
{
  // Reference de la source dite dictionnaire
  public TextAsset dictionary;
  // Variables recuperees depuis l'xml
  public string languageName;
  /// <summary>
  /// Chooses which parsed language is shown; it counts &lt;language&gt; elements in document order
  /// starting at 0. If the saved "langue" value is 2 but the XML holds only two blocks (indices 0
  /// and 1), every Update throws ArgumentOutOfRangeException. Because Update reads the field each
  /// frame, assigning a valid value at runtime switches the displayed language on the next frame
  /// without reparsing.
  /// </summary>
  public int currentLanguage;

  /// <summary>
  /// Filled by Update from the current language's dictionary and used only to feed the Text
  /// components in the same frame. A key the language does not define sets its field to null rather
  /// than to the earlier value.
  /// </summary>
  private string title;
  private string additions;
  private string texteintro;
  private string exe21;
  private string doexe21;
  private string exe22;
  private string doexe22;
  private string exe23;
  private string doexe23;
  private string exe24;
  private string doexe24;
  private string exe25;
  private string doexe25;
  private string exe26;
  private string doexe26;
  private string exe27;
  private string doexe27;
  private string exe28;
  private string doexe28;
  private string exe29;
  private string doexe29;
  private string exe30;
  private string doexe30;
  private string exe31;
  private string doexe31;
  private string exe32;
  private string doexe32;
  private string exe33;
  private string doexe33;
  private string exe34;
  private string doexe34;
  private string exe35;
  private string doexe35;
  private string exe36;
  private string doexe36;
  private string exe37;
  private string doexe37;
  private string exe38;
  private string doexe38;
  private string exe39;
  private string doexe39;
  private string exe40;
  private string doexe40;
  private string exe41;
  private string doexe41;
  private string exe42;
  private string doexe42;
  private string exe43;
  private string doexe43;
  private string exe44;
  private string doexe44;
  private string exe45;
  private string doexe45;
  private string exe46;
  private string doexe46;




  // Reference aux textes recuperes depuis le dictionnaire
  public Text textTitle;
  public Text textAdditions;
  public Text textTexteintro;
  /// <summary>
  /// Pairs run from 21 to 46, so 26 exe/doexe pairs plus title, additions and texteintro give 55
  /// Text fields. All of them must be assigned in the Inspector for Update to reach the end of its
  /// assignments.
  /// </summary>
  public Text textExe21;
  public Text textDoexe21;
  public Text textExe22;
  public Text textDoexe22;
  public Text textExe23;
  public Text textDoexe23;
  public Text textExe24;
  public Text textDoexe24;
  public Text textExe25;
  public Text textDoexe25;
  public Text textExe26;
  public Text textDoexe26;
  public Text textExe27;
  public Text textDoexe27;
  public Text textExe28;
  public Text textDoexe28;
  public Text textExe29;
  public Text textDoexe29;
  public Text textExe30;
  public Text textDoexe30;
  public Text textExe31;
  public Text textDoexe31;
  public Text textExe32;
  public Text textDoexe32;
  public Text textExe33;
  public Text textDoexe33;
  public Text textExe34;
  public Text textDoexe34;
  public Text textExe35;
  public Text textDoexe35;
  public Text textExe36;
  public Text textDoexe36;
  public Text textExe37;
  public Text textDoexe37;
  public Text textExe38;
  public Text textDoexe38;
  public Text textExe39;
  public Text textDoexe39;
  public Text textExe40;
  public Text textDoexe40;
  public Text textExe41;
  public Text textDoexe41;
  public Text textExe42;
  public Text textDoexe42;
  public Text textExe43;
  public Text textDoexe43;
  public Text textExe44;
  public Text textDoexe44;
  public Text textExe45;
  public Text textDoexe45;
  public Text textExe46;
  public Text textDoexe46;

  // Dictionnaire de la langue en cours de lecture
  private Dictionary<string, string> obj;

  // Collection de toutes les langues du fichier xml
  private List<Dictionary<string, string>> languages = new List<Dictionary<string, string>>();

  // On charge direct au debut
  void Awake()
  {
    // on recupere la langue choisie au menu
    currentLanguage = PlayerPrefs.GetInt("langue", 0);
    // On lance la fonction Reader pour passer tous les textes dans un tableau de dictionnaires
    Reader();
  }

  /// <summary>
  /// Repeats every lookup and Text assignment on each frame, even when nothing has changed. Its
  /// only input is currentLanguage and the list Reader built, so it depends on Awake having
  /// completed without throwing.
  /// </summary>
  void Update()
  {
    // On va chercher dans le dictionnaire les textes en fonction de la langue chosie
    languages[currentLanguage].TryGetValue("Name", out languageName);
    // The lookup order here differs from the assignment order below and from Reader's checks,
    // which is harmless because each value is fetched by its own key. A missing key is not an
    // error: TryGetValue returns false, which is ignored, and the field becomes null. For example,
    // a language defining exe21 but not doexe21 shows its exe21 text and passes null for doexe21.
    languages[currentLanguage].TryGetValue("title", out title);
    languages[currentLanguage].TryGetValue("additions", out additions);
    languages[currentLanguage].TryGetValue("texteintro", out texteintro);
    languages[currentLanguage].TryGetValue("exe21", out exe21);
    languages[currentLanguage].TryGetValue("doexe21", out doexe21);
    languages[currentLanguage].TryGetValue("exe22", out exe22);
    languages[currentLanguage].TryGetValue("doexe22", out doexe22);
    languages[currentLanguage].TryGetValue("exe23", out exe23);
    languages[currentLanguage].TryGetValue("doexe23", out doexe23);
    languages[currentLanguage].TryGetValue("exe24", out exe24);
    languages[currentLanguage].TryGetValue("doexe24", out doexe24);
    languages[currentLanguage].TryGetValue("exe25", out exe25);
    languages[currentLanguage].TryGetValue("doexe25", out doexe25);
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




    // On applique les textes
    textTitle.text = title;
    // Assignments run top to bottom, from title down to doexe46. A Text reference left empty
    // throws at its own line, so the texts after it are not updated in that frame, while those
    // before it already are.
    textAdditions.text = additions;
    textTexteintro.text = texteintro;
    textExe21.text = exe21;
    textDoexe21.text = doexe21;
    textExe22.text = exe22;
    textDoexe22.text = doexe22;
    textExe23.text = exe23;
    textDoexe23.text = doexe23;
    textExe24.text = exe24;
    textDoexe24.text = doexe24;
    textExe25.text = exe25;
    textDoexe25.text = doexe25;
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
  }

  // Fonction de lecture du fichier xml
  void Reader()
  {
    // On charge le fichier depuis la source (dictionnaire)
    XmlDocument xmlDoc = new XmlDocument();
    // Clearing the resolver keeps the parser from fetching any external resource, such as a DTD or
    // entity, that the XML refers to, so only the asset's own text is parsed.
    xmlDoc.XmlResolver = null;
    // dictionary must be assigned and must hold well-formed XML. An XmlException thrown here ends
    // Awake before any language is added, and an unassigned dictionary throws before parsing
    // starts.
    xmlDoc.LoadXml(dictionary.text);
    // On lit chaque langue dans le fichier xml
    foreach (XmlNode node in xmlDoc.GetElementsByTagName("language"))
    {
      // Only immediate children are considered. A key element wrapped in another element inside
      // <language> is not found, and whitespace, text or comment nodes have names like "#text"
      // that match no key.
      XmlNodeList itemcontent = node.ChildNodes;
      // On remplit un dictionnaire avec tous les textes de la langue
      obj = new Dictionary<string, string>();
      // The loop runs every if below for each child, since the tests are separate ifs rather than
      // an else chain. At most one of them can match a given name, so each child is still added at
      // most once.
      foreach (XmlNode item in itemcontent)
      {
        // Matching is exact and case-sensitive, so <name> is ignored while <Name> is stored. Of
        // the 56 names checked here, Name is stored but not shown by Update.
        if (item.Name == "Name")
        {
          // Add refuses a key that is already present and throws ArgumentException. A second
          // <Name>, or any repeated listed element in the same block, aborts Reader, and the
          // current block is not added to languages.
          obj.Add(item.Name, item.InnerText);
        }
        if (item.Name == "title")
        {
          obj.Add(item.Name, item.InnerText);
        }
        if (item.Name == "texteintro")
        {
          obj.Add(item.Name, item.InnerText);
        }
        if (item.Name == "additions")
        {
          obj.Add(item.Name, item.InnerText);
        }
        // From here on, only exe21 to exe46 and doexe21 to doexe46 are kept. Entries numbered
        // outside that range, such as exe05, fall through every test and are not stored for this
        // panel.
        if (item.Name == "exe21")
        {
          // InnerText concatenates all text beneath the element, dropping any inner tags. <exe21/>
          // stores an empty string, which Update then writes as the Text's content.
          obj.Add(item.Name, item.InnerText);
        }
        if (item.Name == "doexe21")
        {
          obj.Add(item.Name, item.InnerText);
        }
        if (item.Name == "exe22")
        {
          obj.Add(item.Name, item.InnerText);
        }
        if (item.Name == "doexe22")
        {
          obj.Add(item.Name, item.InnerText);
        }
        if (item.Name == "exe23")
        {
          obj.Add(item.Name, item.InnerText);
        }
        if (item.Name == "doexe23")
        {
          obj.Add(item.Name, item.InnerText);
        }
        if (item.Name == "exe24")
        {
          obj.Add(item.Name, item.InnerText);
        }
        if (item.Name == "doexe24")
        {
          obj.Add(item.Name, item.InnerText);
        }
        if (item.Name == "exe25")
        {
          obj.Add(item.Name, item.InnerText);
        }
        if (item.Name == "doexe25")
        {
          obj.Add(item.Name, item.InnerText);
        }
        if (item.Name == "exe26")
        {
          obj.Add(item.Name, item.InnerText);
        }
        if (item.Name == "doexe26")
        {
          obj.Add(item.Name, item.InnerText);
        }
        if (item.Name == "exe27")
        {
          obj.Add(item.Name, item.InnerText);
        }
        if (item.Name == "doexe27")
        {
          obj.Add(item.Name, item.InnerText);
        }
        if (item.Name == "exe28")
        {
          obj.Add(item.Name, item.InnerText);
        }
        if (item.Name == "doexe28")
        {
          obj.Add(item.Name, item.InnerText);
        }
        if (item.Name == "exe29")
        {
          obj.Add(item.Name, item.InnerText);
        }
        if (item.Name == "doexe29")
        {
          obj.Add(item.Name, item.InnerText);
        }
        if (item.Name == "exe30")
        {
          obj.Add(item.Name, item.InnerText);
        }
        if (item.Name == "doexe30")
        {
          obj.Add(item.Name, item.InnerText);
        }
        if (item.Name == "exe31")
        {
          obj.Add(item.Name, item.InnerText);
        }
        if (item.Name == "doexe31")
        {
          obj.Add(item.Name, item.InnerText);
        }
        if (item.Name == "exe32")
        {
          obj.Add(item.Name, item.InnerText);
        }
        if (item.Name == "doexe32")
        {
          obj.Add(item.Name, item.InnerText);
        }
        if (item.Name == "exe33")
        {
          obj.Add(item.Name, item.InnerText);
        }
        if (item.Name == "doexe33")
        {
          obj.Add(item.Name, item.InnerText);
        }
        if (item.Name == "exe34")
        {
          obj.Add(item.Name, item.InnerText);
        }
        if (item.Name == "doexe34")
        {
          obj.Add(item.Name, item.InnerText);
        }
        if (item.Name == "exe35")
        {
          obj.Add(item.Name, item.InnerText);
        }
        if (item.Name == "doexe35")
        {
          obj.Add(item.Name, item.InnerText);
        }
        if (item.Name == "exe36")
        {
          obj.Add(item.Name, item.InnerText);
        }
        if (item.Name == "doexe36")
        {
          obj.Add(item.Name, item.InnerText);
        }
        if (item.Name == "exe37")
        {
          obj.Add(item.Name, item.InnerText);
        }
        if (item.Name == "doexe37")
        {
          obj.Add(item.Name, item.InnerText);
        }
        if (item.Name == "exe38")
        {
          obj.Add(item.Name, item.InnerText);
        }
        if (item.Name == "doexe38")
        {
          obj.Add(item.Name, item.InnerText);
        }
        if (item.Name == "exe39")
        {
          obj.Add(item.Name, item.InnerText);
        }
        if (item.Name == "doexe39")
        {
          obj.Add(item.Name, item.InnerText);
        }
        if (item.Name == "exe40")
        {
          obj.Add(item.Name, item.InnerText);
        }
        if (item.Name == "doexe40")
        {
          obj.Add(item.Name, item.InnerText);
        }
        if (item.Name == "exe41")
        {
          obj.Add(item.Name, item.InnerText);
        }
        if (item.Name == "doexe41")
        {
          obj.Add(item.Name, item.InnerText);
        }
        if (item.Name == "exe42")
        {
          obj.Add(item.Name, item.InnerText);
        }
        if (item.Name == "doexe42")
        {
          obj.Add(item.Name, item.InnerText);
        }
        if (item.Name == "exe43")
        {
          obj.Add(item.Name, item.InnerText);
        }
        if (item.Name == "doexe43")
        {
          obj.Add(item.Name, item.InnerText);
        }
        if (item.Name == "exe44")
        {
          obj.Add(item.Name, item.InnerText);
        }
        if (item.Name == "doexe44")
        {
          obj.Add(item.Name, item.InnerText);
        }
        if (item.Name == "exe45")
        {
          obj.Add(item.Name, item.InnerText);
        }
        if (item.Name == "doexe45")
        {
          obj.Add(item.Name, item.InnerText);
        }
        if (item.Name == "exe46")
        {
          obj.Add(item.Name, item.InnerText);
        }
        // doexe46 is the final key checked. After the loop the dictionary is appended to
        // languages, so its index equals the number of blocks read before it. obj is overwritten
        // for each block and afterwards refers to the last language's dictionary, while Update
        // reads only through languages.
        if (item.Name == "doexe46")
        {
          obj.Add(item.Name, item.InnerText);
        }
      }
      // On ajoute tous les dictionnaires dans la collection de toutes les langues
      languages.Add(obj);
    }
  }
}
