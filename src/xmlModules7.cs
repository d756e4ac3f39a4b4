/*
 * Loads a table of translated strings from an XML TextAsset and shows one language of it in a
 * fixed set of UI Text components. Awake reads the saved language index from PlayerPrefs and calls
 * Reader. Reader turns every language element into a key-to-text dictionary and appends it to the
 * languages list. Each frame, Update looks up the selected dictionary, stores each value in a
 * private string field, then copies those fields into the matching Text components. Unity runs
 * Awake before any Update, so the list is filled before it is first indexed.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Xml;
using System.Collections.Generic;

public class xmlModules7 : MonoBehaviour
{
	/// <summary>
	/// Parsed once by Reader. Its text must be well-formed XML, because LoadXml throws otherwise
	/// and no language is added.
	/// </summary>
	public TextAsset dictionary;
	/// <summary>
	/// Refreshed every frame from the Name entry of the selected language. No Text in this class
	/// displays it.
	/// </summary>
	public string languageName;
	/// <summary>
	/// Zero-based position of the selected language element among all language elements, in
	/// document order. Update reads it every frame, so a change at runtime shows on the next frame.
	/// It must stay below the count of parsed languages, or indexing languages throws.
	/// </summary>
	public int currentLanguage;
	/// <summary>
	/// Per-frame cache of looked-up strings. Each field is overwritten by TryGetValue in Update.
	/// </summary>
	private string title;
	private string additions;
	private string texteintro;
	private string exe47;
	private string doexe47;
	private string exe48;
	private string doexe48;
	private string exe49;
	private string doexe49;
	private string exe50;
	private string doexe50;
	private string exe51;
	private string doexe51;
	private string exe52;
	private string doexe52;
	private string exe53;
	private string doexe53;
	private string exe54;
	private string doexe54;
	private string exe55;
	private string doexe55;
	private string exe56;
	private string doexe56;
	private string exe57;
	private string doexe57;
	private string exe58;
	private string doexe58;
	private string exe59;
	private string doexe59;
	private string exe60;
	private string doexe60;
	private string exe61;
	private string doexe61;
	private string exe62;
	private string doexe62;
	private string exe63;
	private string doexe63;
	private string exe64;
	private string doexe64;
	private string exe65;
	private string doexe65;
	private string exe66;
	private string doexe66;
	private string exe67;
	private string doexe67;
	private string exe68;
	private string doexe68;
	private string exe69;
	private string doexe69;
	private string exe70;
	private string doexe70;
	/// <summary>
	/// Working dictionary for the language element being parsed. Reader creates a fresh instance
	/// for each element, so list entries are separate. After parsing, it refers to the last
	/// language read.
	/// </summary>
	private Dictionary<string, string> obj;
	/// <summary>
	/// Each Text pairs with the private string of the same name. All of them must be assigned,
	/// since Update writes to every one of them each frame and an unassigned reference throws
	/// there.
	/// </summary>
	public Text textTitle;
	public Text textAdditions;
	public Text textTexteintro;
	public Text textExe47;
	public Text textDoexe47;
	public Text textExe48;
	public Text textDoexe48;
	public Text textExe49;
	public Text textDoexe49;
	public Text textExe50;
	public Text textDoexe50;
	public Text textExe51;
	public Text textDoexe51;
	public Text textExe52;
	public Text textDoexe52;
	public Text textExe53;
	public Text textDoexe53;
	public Text textExe54;
	public Text textDoexe54;
	public Text textExe55;
	public Text textDoexe55;
	public Text textExe56;
	public Text textDoexe56;
	public Text textExe57;
	public Text textDoexe57;
	public Text textExe58;
	public Text textDoexe58;
	public Text textExe59;
	public Text textDoexe59;
	public Text textExe60;
	public Text textDoexe60;
	public Text textExe61;
	public Text textDoexe61;
	public Text textExe62;
	public Text textDoexe62;
	public Text textExe63;
	public Text textDoexe63;
	public Text textExe64;
	public Text textDoexe64;
	public Text textExe65;
	public Text textDoexe65;
	public Text textExe66;
	public Text textDoexe66;
	public Text textExe67;
	public Text textDoexe67;
	public Text textExe68;
	public Text textDoexe68;
	public Text textExe69;
	public Text textDoexe69;
	public Text textExe70;
	public Text textDoexe70;

    void Awake()
    {
		// Defaults to 0, the first language element, when "langue" was never saved. Example: a
		// saved 1 with two language elements selects the second.
		currentLanguage = PlayerPrefs.GetInt ("langue", 0);
        Reader();
    }
    /// <summary>
    /// Re-reads and re-assigns every string each frame instead of only on change. This is what lets
    /// a new currentLanguage value take effect with no other call.
    /// </summary>
    void Update()
    {
		// TryGetValue sets the out field to null when the key is absent. A language missing an
		// entry therefore clears the field rather than keeping the previous language's text.
		languages[currentLanguage].TryGetValue("Name", out languageName);
		languages[currentLanguage].TryGetValue("title", out title);
		languages[currentLanguage].TryGetValue("additions", out additions);
		languages[currentLanguage].TryGetValue("texteintro", out texteintro);
		// Keys exe47 to exe70 and doexe47 to doexe70 form 24 numbered pairs. Each key must match
		// the element name accepted in Reader exactly, because the comparison is case-sensitive.
		languages[currentLanguage].TryGetValue("exe47", out exe47);
		languages[currentLanguage].TryGetValue("doexe47", out doexe47);
		languages[currentLanguage].TryGetValue("exe48", out exe48);
		languages[currentLanguage].TryGetValue("doexe48", out doexe48);
		languages[currentLanguage].TryGetValue("exe49", out exe49);
		languages[currentLanguage].TryGetValue("doexe49", out doexe49);
		languages[currentLanguage].TryGetValue("exe50", out exe50);
		languages[currentLanguage].TryGetValue("doexe50", out doexe50);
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
		// Assignments follow all lookups, so within one frame every Text shows the same language.
		textTitle.text = title;
		textAdditions.text = additions;
		textTexteintro.text = texteintro;
		// Each Text gets the string of its own number, e.g. textExe47 receives exe47 and
		// textDoexe47 receives doexe47.
		textExe47.text = exe47;
		textDoexe47.text = doexe47;
		textExe48.text = exe48;
		textDoexe48.text = doexe48;
		textExe49.text = exe49;
		textDoexe49.text = doexe49;
		textExe50.text = exe50;
		textDoexe50.text = doexe50;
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
    }
    /// <summary>
    /// Appends one dictionary per language element in document order, so a list index equals the
    /// element's position. Only direct child elements with one of the listed names are kept.
    /// Whitespace, text and comment nodes and unlisted elements fall through every test and are
    /// skipped.
    /// </summary>
    void Reader()
    {
		XmlDocument doc = new XmlDocument();
		// A null resolver keeps the parser from fetching external DTDs or entities, so loading
		// depends only on the asset's text.
		doc.XmlResolver = null;
        doc.LoadXml(dictionary.text);
        
		// GetElementsByTagName matches language elements at any depth, not only directly under the
		// root.
		foreach (XmlNode node in doc.GetElementsByTagName("language"))
		{
			XmlNodeList nodeList = node.ChildNodes;
			obj = new Dictionary<string, string>();
			foreach (XmlNode node2 in nodeList)
			{
				if(node2.Name == "Name"){
					// InnerText joins the text of all descendants, flattening any markup inside an
					// entry. Dictionary.Add throws on a key already present, so two same-named
					// listed children in one language stop parsing there.
					obj.Add(node2.Name, node2.InnerText);
				}
				if(node2.Name == "title"){
					obj.Add(node2.Name, node2.InnerText);
				}
				if(node2.Name == "additions"){
					obj.Add(node2.Name, node2.InnerText);
				}
				if(node2.Name == "texteintro"){
					obj.Add(node2.Name, node2.InnerText);
				}
				// Only numbers 47 through 70 are accepted; elements numbered outside that range
				// are dropped.
				if(node2.Name == "exe47"){
					obj.Add(node2.Name, node2.InnerText);
				}
				if(node2.Name == "doexe47"){
					obj.Add(node2.Name, node2.InnerText);
				}
				if(node2.Name == "exe48"){
					obj.Add(node2.Name, node2.InnerText);
				}
				if(node2.Name == "doexe48"){
					obj.Add(node2.Name, node2.InnerText);
				}
				if(node2.Name == "exe49"){
					obj.Add(node2.Name, node2.InnerText);
				}
				if(node2.Name == "doexe49"){
					obj.Add(node2.Name, node2.InnerText);
				}
				if(node2.Name == "exe50"){
					obj.Add(node2.Name, node2.InnerText);
				}
				if(node2.Name == "doexe50"){
					obj.Add(node2.Name, node2.InnerText);
				}
				if(node2.Name == "exe51"){
					obj.Add(node2.Name, node2.InnerText);
				}
				if(node2.Name == "doexe51"){
					obj.Add(node2.Name, node2.InnerText);
				}
				if(node2.Name == "exe52"){
					obj.Add(node2.Name, node2.InnerText);
				}
				if(node2.Name == "doexe52"){
					obj.Add(node2.Name, node2.InnerText);
				}
				if(node2.Name == "exe53"){
					obj.Add(node2.Name, node2.InnerText);
				}
				if(node2.Name == "doexe53"){
					obj.Add(node2.Name, node2.InnerText);
				}
				if(node2.Name == "exe54"){
					obj.Add(node2.Name, node2.InnerText);
				}
				if(node2.Name == "doexe54"){
					obj.Add(node2.Name, node2.InnerText);
				}
				if(node2.Name == "exe55"){
					obj.Add(node2.Name, node2.InnerText);
				}
				if(node2.Name == "doexe55"){
					obj.Add(node2.Name, node2.InnerText);
				}
				if(node2.Name == "exe56"){
					obj.Add(node2.Name, node2.InnerText);
				}
				if(node2.Name == "doexe56"){
					obj.Add(node2.Name, node2.InnerText);
				}
				if(node2.Name == "exe57"){
					obj.Add(node2.Name, node2.InnerText);
				}
				if(node2.Name == "doexe57"){
					obj.Add(node2.Name, node2.InnerText);
				}
				if(node2.Name == "exe58"){
					obj.Add(node2.Name, node2.InnerText);
				}
				if(node2.Name == "doexe58"){
					obj.Add(node2.Name, node2.InnerText);
				}
				if(node2.Name == "exe59"){
					obj.Add(node2.Name, node2.InnerText);
				}
				if(node2.Name == "doexe59"){
					obj.Add(node2.Name, node2.InnerText);
				}
				if(node2.Name == "exe60"){
					obj.Add(node2.Name, node2.InnerText);
				}
				if(node2.Name == "doexe60"){
					obj.Add(node2.Name, node2.InnerText);
				}
				if(node2.Name == "exe61"){
					obj.Add(node2.Name, node2.InnerText);
				}
				if(node2.Name == "doexe61"){
					obj.Add(node2.Name, node2.InnerText);
				}
				if(node2.Name == "exe62"){
					obj.Add(node2.Name, node2.InnerText);
				}
				if(node2.Name == "doexe62"){
					obj.Add(node2.Name, node2.InnerText);
				}
				if(node2.Name == "exe63"){
					obj.Add(node2.Name, node2.InnerText);
				}
				if(node2.Name == "doexe63"){
					obj.Add(node2.Name, node2.InnerText);
				}
				if(node2.Name == "exe64"){
					obj.Add(node2.Name, node2.InnerText);
				}
				if(node2.Name == "doexe64"){
					obj.Add(node2.Name, node2.InnerText);
				}
				if(node2.Name == "exe65"){
					obj.Add(node2.Name, node2.InnerText);
				}
				if(node2.Name == "doexe65"){
					obj.Add(node2.Name, node2.InnerText);
				}
				if(node2.Name == "exe66"){
					obj.Add(node2.Name, node2.InnerText);
				}
				if(node2.Name == "doexe66"){
					obj.Add(node2.Name, node2.InnerText);
				}
				if(node2.Name == "exe67"){
					obj.Add(node2.Name, node2.InnerText);
				}
				if(node2.Name == "doexe67"){
					obj.Add(node2.Name, node2.InnerText);
				}
				if(node2.Name == "exe68"){
					obj.Add(node2.Name, node2.InnerText);
				}
				if(node2.Name == "doexe68"){
					obj.Add(node2.Name, node2.InnerText);
				}
				if(node2.Name == "exe69"){
					obj.Add(node2.Name, node2.InnerText);
				}
				if(node2.Name == "doexe69"){
					obj.Add(node2.Name, node2.InnerText);
				}
				if(node2.Name == "exe70"){
					obj.Add(node2.Name, node2.InnerText);
				}
				if(node2.Name == "doexe70"){
					obj.Add(node2.Name, node2.InnerText);
				}
			}
			// Added even when no child matched; the dictionary is then empty and every lookup at
			// that index yields null.
			languages.Add(obj);
		} 
    }

	/// <summary>
	/// The field initializer creates the list before Awake runs Reader. It starts empty, and Update
	/// indexes it directly, so an index with no parsed language throws ArgumentOutOfRangeException.
	/// </summary>
	List<Dictionary<string,string>> languages = new List<Dictionary<string, string>>();
}
