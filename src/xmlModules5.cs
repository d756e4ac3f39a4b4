/*
 * Loads every <language> block of an XML TextAsset into one string dictionary per language, then
 * copies the texts of the chosen language into UI Text components on each frame. Awake must run
 * first: it reads the saved language index from the PlayerPrefs key "langue" and calls Reader,
 * which fills the languages list in document order. Update then indexes that list with
 * currentLanguage, pulls the title, intro, additions and the exe01–exe20 and doexe01–doexe20
 * entries into private string fields, and writes each one to its matching Text. The XML is parsed
 * once; the lookups and Text writes repeat every frame.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.Xml;

/// <summary>
/// PlayerPrefs is read only in Awake, so a later change to the saved "langue" value is not picked
/// up until this component is created again or currentLanguage is set directly.
/// </summary>
public class xmlModules5 : MonoBehaviour
{
  // Reference de la source dite dictionnaire
  public TextAsset dictionary;
  // Variables recuperees depuis l'xml
  public string languageName;
  /// <summary>
  /// Zero-based index into languages, which matches the position of the &lt;language&gt; element in
  /// the XML: with two blocks, 0 selects the first and 1 the second. Awake overwrites it from
  /// PlayerPrefs, or with 0 if the key was never saved. Update reads it every frame, so changing it
  /// later switches all texts on the next frame. A value outside 0 to count-1 makes every Update
  /// throw ArgumentOutOfRangeException.
  /// </summary>
  public int currentLanguage;

  /// <summary>
  /// Scratch copies refreshed from the selected dictionary on every Update; a key absent from that
  /// language leaves the matching field null.
  /// </summary>
  private string title;
  private string additions;
  private string texteintro;
  private string exe01;
  private string doexe01;
  private string exe02;
  private string doexe02;
  private string exe03;
  private string doexe03;
  private string exe04;
  private string doexe04;
  private string exe05;
  private string doexe05;
  private string exe06;
  private string doexe06;
  private string exe07;
  private string doexe07;
  private string exe08;
  private string doexe08;
  private string exe09;
  private string doexe09;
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




  // Reference aux textes recuperes depuis le dictionnaire
  public Text textTitle;
  public Text textAdditions;
  public Text textTexteintro;
  /// <summary>
  /// Each textExeNN receives the exeNN entry and each textDoexeNN receives the doexeNN entry with
  /// the same number, so a Text and its XML element must share the same two-digit suffix.
  /// </summary>
  public Text textExe01;
  public Text textDoexe01;
  public Text textExe02;
  public Text textDoexe02;
  public Text textExe03;
  public Text textDoexe03;
  public Text textExe04;
  public Text textDoexe04;
  public Text textExe05;
  public Text textDoexe05;
  public Text textExe06;
  public Text textDoexe06;
  public Text textExe07;
  public Text textDoexe07;
  public Text textExe08;
  public Text textDoexe08;
  public Text textExe09;
  public Text textDoexe09;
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
  /// Rebuilds languageName and all 43 texts from scratch on each frame, so a new currentLanguage
  /// needs no other call to take effect. If Reader found no &lt;language&gt; element, the list is
  /// empty and even index 0 throws here.
  /// </summary>
  void Update()
  {
    // On va chercher dans le dictionnaire les textes en fonction de la langue chosie
    languages[currentLanguage].TryGetValue("Name", out languageName);
    // When the key is missing, TryGetValue writes null into the out field instead of keeping the
    // previous value. A language that lacks doexe07, for example, therefore passes null to that
    // Text rather than leaving the earlier language's wording in place. languageName, read just
    // above, is only stored in the public field and is not written to any Text in this class.
    languages[currentLanguage].TryGetValue("title", out title);
    languages[currentLanguage].TryGetValue("texteintro", out texteintro);
    languages[currentLanguage].TryGetValue("additions", out additions);
    languages[currentLanguage].TryGetValue("exe01", out exe01);
    languages[currentLanguage].TryGetValue("doexe01", out doexe01);
    languages[currentLanguage].TryGetValue("exe02", out exe02);
    languages[currentLanguage].TryGetValue("doexe02", out doexe02);
    languages[currentLanguage].TryGetValue("exe03", out exe03);
    languages[currentLanguage].TryGetValue("doexe03", out doexe03);
    languages[currentLanguage].TryGetValue("exe04", out exe04);
    languages[currentLanguage].TryGetValue("doexe04", out doexe04);
    languages[currentLanguage].TryGetValue("exe05", out exe05);
    languages[currentLanguage].TryGetValue("doexe05", out doexe05);
    languages[currentLanguage].TryGetValue("exe06", out exe06);
    languages[currentLanguage].TryGetValue("doexe06", out doexe06);
    languages[currentLanguage].TryGetValue("exe07", out exe07);
    languages[currentLanguage].TryGetValue("doexe07", out doexe07);
    languages[currentLanguage].TryGetValue("exe08", out exe08);
    languages[currentLanguage].TryGetValue("doexe08", out doexe08);
    languages[currentLanguage].TryGetValue("exe09", out exe09);
    languages[currentLanguage].TryGetValue("doexe09", out doexe09);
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




    // On applique les textes
    textTitle.text = title;
    // Writes run in a fixed order from title down to doexe20, so the first Text left unassigned in
    // the Inspector throws and skips every assignment below it for that frame.
    textAdditions.text = additions;
    textTexteintro.text = texteintro;
    textExe01.text = exe01;
    textDoexe01.text = doexe01;
    textExe02.text = exe02;
    textDoexe02.text = doexe02;
    textExe03.text = exe03;
    textDoexe03.text = doexe03;
    textExe04.text = exe04;
    textDoexe04.text = doexe04;
    textExe05.text = exe05;
    textDoexe05.text = doexe05;
    textExe06.text = exe06;
    textDoexe06.text = doexe06;
    textExe07.text = exe07;
    textDoexe07.text = doexe07;
    textExe08.text = exe08;
    textDoexe08.text = doexe08;
    textExe09.text = exe09;
    textDoexe09.text = doexe09;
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
  }

  // Fonction de lecture du fichier xml
  void Reader()
  {
    // On charge le fichier depuis la source (dictionnaire)
    XmlDocument xmlDoc = new XmlDocument();
    // With no resolver, references in the XML to external resources, such as an external DTD or
    // entity, are not fetched, and parsing relies only on the asset text.
    xmlDoc.XmlResolver = null;
    // Parses the whole asset at once. Malformed XML throws XmlException out of Awake and leaves
    // languages empty, so Update has no entry to index.
    xmlDoc.LoadXml(dictionary.text);
    // On lit chaque langue dans le fichier xml
    foreach (XmlNode node in xmlDoc.GetElementsByTagName("language"))
    {
      // GetElementsByTagName searches the whole document, so a <language> element at any depth
      // gets its own dictionary and index. Only the direct children of that element are examined
      // here. Nested elements are not visited separately, and text or comment nodes between
      // elements are skipped because their names never match a key.
      XmlNodeList itemcontent = node.ChildNodes;
      // On remplit un dictionnaire avec tous les textes de la langue
      obj = new Dictionary<string, string>();
      // Each child is compared with all 44 names in turn, using exact, case-sensitive matching:
      // <title> is kept, but <Title> or any unlisted element is dropped without notice.
      foreach (XmlNode item in itemcontent)
      {
        // Dictionary.Add throws ArgumentException when the key is already present. A <language>
        // block with two children of the same listed name, such as two <exe03>, stops Reader at
        // that point, and only the languages completed before it remain in the list.
        if (item.Name == "Name")
        {
          // InnerText joins the text of all descendants of the child, so any markup inside an
          // entry is flattened to plain text; an empty element stores an empty string, not null.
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
        if (item.Name == "exe01")
        {
          obj.Add(item.Name, item.InnerText);
        }
        if (item.Name == "doexe01")
        {
          obj.Add(item.Name, item.InnerText);
        }
        if (item.Name == "exe02")
        {
          obj.Add(item.Name, item.InnerText);
        }
        if (item.Name == "doexe02")
        {
          obj.Add(item.Name, item.InnerText);
        }
        if (item.Name == "exe03")
        {
          obj.Add(item.Name, item.InnerText);
        }
        if (item.Name == "doexe03")
        {
          obj.Add(item.Name, item.InnerText);
        }
        if (item.Name == "exe04")
        {
          obj.Add(item.Name, item.InnerText);
        }
        if (item.Name == "doexe04")
        {
          obj.Add(item.Name, item.InnerText);
        }
        if (item.Name == "exe05")
        {
          obj.Add(item.Name, item.InnerText);
        }
        if (item.Name == "doexe05")
        {
          obj.Add(item.Name, item.InnerText);
        }
        if (item.Name == "exe06")
        {
          obj.Add(item.Name, item.InnerText);
        }
        if (item.Name == "doexe06")
        {
          obj.Add(item.Name, item.InnerText);
        }
        if (item.Name == "exe07")
        {
          obj.Add(item.Name, item.InnerText);
        }
        if (item.Name == "doexe07")
        {
          obj.Add(item.Name, item.InnerText);
        }
        if (item.Name == "exe08")
        {
          obj.Add(item.Name, item.InnerText);
        }
        if (item.Name == "doexe08")
        {
          obj.Add(item.Name, item.InnerText);
        }
        if (item.Name == "exe09")
        {
          obj.Add(item.Name, item.InnerText);
        }
        if (item.Name == "doexe09")
        {
          obj.Add(item.Name, item.InnerText);
        }
        if (item.Name == "exe10")
        {
          obj.Add(item.Name, item.InnerText);
        }
        if (item.Name == "doexe10")
        {
          obj.Add(item.Name, item.InnerText);
        }
        if (item.Name == "exe11")
        {
          obj.Add(item.Name, item.InnerText);
        }
        if (item.Name == "doexe11")
        {
          obj.Add(item.Name, item.InnerText);
        }
        if (item.Name == "exe12")
        {
          obj.Add(item.Name, item.InnerText);
        }
        if (item.Name == "doexe12")
        {
          obj.Add(item.Name, item.InnerText);
        }
        if (item.Name == "exe13")
        {
          obj.Add(item.Name, item.InnerText);
        }
        if (item.Name == "doexe13")
        {
          obj.Add(item.Name, item.InnerText);
        }
        if (item.Name == "exe14")
        {
          obj.Add(item.Name, item.InnerText);
        }
        if (item.Name == "doexe14")
        {
          obj.Add(item.Name, item.InnerText);
        }
        if (item.Name == "exe15")
        {
          obj.Add(item.Name, item.InnerText);
        }
        if (item.Name == "doexe15")
        {
          obj.Add(item.Name, item.InnerText);
        }
        if (item.Name == "exe16")
        {
          obj.Add(item.Name, item.InnerText);
        }
        if (item.Name == "doexe16")
        {
          obj.Add(item.Name, item.InnerText);
        }
        if (item.Name == "exe17")
        {
          obj.Add(item.Name, item.InnerText);
        }
        if (item.Name == "doexe17")
        {
          obj.Add(item.Name, item.InnerText);
        }
        if (item.Name == "exe18")
        {
          obj.Add(item.Name, item.InnerText);
        }
        if (item.Name == "doexe18")
        {
          obj.Add(item.Name, item.InnerText);
        }
        if (item.Name == "exe19")
        {
          obj.Add(item.Name, item.InnerText);
        }
        if (item.Name == "doexe19")
        {
          obj.Add(item.Name, item.InnerText);
        }
        if (item.Name == "exe20")
        {
          obj.Add(item.Name, item.InnerText);
        }
        // doexe20 is the last name tested. Once every child has been checked, the dictionary is
        // appended to languages and takes the next index, so the first block becomes 0, the second
        // 1, and so on.
        if (item.Name == "doexe20")
        {
          obj.Add(item.Name, item.InnerText);
        }
      }
      // On ajoute tous les dictionnaires dans la collection de toutes les langues
      languages.Add(obj);
    }
  }
}
