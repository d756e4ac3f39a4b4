/*
 * Reads translated strings from an XML TextAsset and displays the selected language's strings in a
 * fixed set of UI Text components. Awake takes the language index saved in PlayerPrefs and has
 * Reader parse the asset. Reader builds one key-to-text dictionary per language element and
 * appends it to the languages list. Update then runs every frame, fetching each key from the
 * dictionary at currentLanguage into a private string and assigning it to its Text. Awake always
 * precedes Update in Unity, so the list exists and is filled before first use.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Xml;
using System.Collections.Generic;

public class xmlModules8 : MonoBehaviour
{
	/// <summary>
	/// Parsed a single time in Reader. Malformed XML makes LoadXml throw, leaving the languages
	/// list empty.
	/// </summary>
	public TextAsset dictionary;
	/// <summary>
	/// Set every frame from the Name entry of the chosen language. It is stored here but not shown
	/// by any Text in this class.
	/// </summary>
	public string languageName;
	/// <summary>
	/// Index into languages, matching the order in which language elements appear in the XML. Since
	/// Update re-reads it each frame, assigning a new value switches the displayed text one frame
	/// later. A value at or beyond the number of parsed languages makes the indexing throw.
	/// </summary>
	public int currentLanguage;
	/// <summary>
	/// Strings cached per frame. TryGetValue in Update replaces each of them every frame.
	/// </summary>
	private string title;
	private string additions;
	private string texteintro;
	private string exe71;
	private string doexe71;
	private string exe72;
	private string doexe72;
	private string exe73;
	private string doexe73;
	private string exe74;
	private string doexe74;
	private string exe75;
	private string doexe75;
	private string exe76;
	private string doexe76;
	private string exe77;
	private string doexe77;
	private string exe78;
	private string doexe78;
	private string exe79;
	private string doexe79;
	private string exe80;
	private string doexe80;
	private string exe81;
	private string doexe81;
	private string exe82;
	private string doexe82;
	private string exe83;
	private string doexe83;
	private string exe84;
	private string doexe84;
	private string exe85;
	private string doexe85;
	private string exe86;
	private string doexe86;
	private string exe87;
	private string doexe87;
	private string exe88;
	private string doexe88;
	private string exe89;
	private string doexe89;
	private string exe90;
	private string doexe90;
	private string exe91;
	private string doexe91;
	private string exe92;
	private string doexe92;
	private string exe93;
	private string doexe93;
	private string exe94;
	private string doexe94;
	/// <summary>
	/// Holds the dictionary under construction. Reader creates a new one per language element, so
	/// no two list entries share an instance. After Reader returns, it still points at the final
	/// language.
	/// </summary>
	private Dictionary<string, string> obj;
	/// <summary>
	/// Display targets, one per private string of the same name. Every reference needs assigning,
	/// since Update writes to all of them each frame and a missing one throws.
	/// </summary>
	public Text textTitle;
	public Text textAdditions;
	public Text textTexteintro;
	public Text textExe71;
	public Text textDoexe71;
	public Text textExe72;
	public Text textDoexe72;
	public Text textExe73;
	public Text textDoexe73;
	public Text textExe74;
	public Text textDoexe74;
	public Text textExe75;
	public Text textDoexe75;
	public Text textExe76;
	public Text textDoexe76;
	public Text textExe77;
	public Text textDoexe77;
	public Text textExe78;
	public Text textDoexe78;
	public Text textExe79;
	public Text textDoexe79;
	public Text textExe80;
	public Text textDoexe80;
	public Text textExe81;
	public Text textDoexe81;
	public Text textExe82;
	public Text textDoexe82;
	public Text textExe83;
	public Text textDoexe83;
	public Text textExe84;
	public Text textDoexe84;
	public Text textExe85;
	public Text textDoexe85;
	public Text textExe86;
	public Text textDoexe86;
	public Text textExe87;
	public Text textDoexe87;
	public Text textExe88;
	public Text textDoexe88;
	public Text textExe89;
	public Text textDoexe89;
	public Text textExe90;
	public Text textDoexe90;
	public Text textExe91;
	public Text textDoexe91;
	public Text textExe92;
	public Text textDoexe92;
	public Text textExe93;
	public Text textDoexe93;
	public Text textExe94;
	public Text textDoexe94;

    void Awake()
    {
		// Falls back to 0, the first language element, if "langue" has not been stored. Example: a
		// stored 2 with three language elements picks the third.
		currentLanguage = PlayerPrefs.GetInt ("langue", 0);
        Reader();
    }
    /// <summary>
    /// Performs all lookups and assignments each frame regardless of change. A runtime edit to
    /// currentLanguage therefore needs no extra refresh call.
    /// </summary>
    void Update()
    {
		// When a key is missing, TryGetValue writes null to the out field. An absent entry thus
		// blanks the field instead of leaving the earlier language's value in place.
		languages[currentLanguage].TryGetValue("Name", out languageName);
		languages[currentLanguage].TryGetValue("title", out title);
		languages[currentLanguage].TryGetValue("additions", out additions);
		languages[currentLanguage].TryGetValue("texteintro", out texteintro);
		// Keys run from exe71 to exe94, each with a doexe twin, giving 24 pairs. Keys must be
		// spelled exactly as in Reader, since string comparison here is case-sensitive.
		languages[currentLanguage].TryGetValue("exe71", out exe71);
		languages[currentLanguage].TryGetValue("doexe71", out doexe71);
		languages[currentLanguage].TryGetValue("exe72", out exe72);
		languages[currentLanguage].TryGetValue("doexe72", out doexe72);
		languages[currentLanguage].TryGetValue("exe73", out exe73);
		languages[currentLanguage].TryGetValue("doexe73", out doexe73);
		languages[currentLanguage].TryGetValue("exe74", out exe74);
		languages[currentLanguage].TryGetValue("doexe74", out doexe74);
		languages[currentLanguage].TryGetValue("exe75", out exe75);
		languages[currentLanguage].TryGetValue("doexe75", out doexe75);
		languages[currentLanguage].TryGetValue("exe76", out exe76);
		languages[currentLanguage].TryGetValue("doexe76", out doexe76);
		languages[currentLanguage].TryGetValue("exe77", out exe77);
		languages[currentLanguage].TryGetValue("doexe77", out doexe77);
		languages[currentLanguage].TryGetValue("exe78", out exe78);
		languages[currentLanguage].TryGetValue("doexe78", out doexe78);
		languages[currentLanguage].TryGetValue("exe79", out exe79);
		languages[currentLanguage].TryGetValue("doexe79", out doexe79);
		languages[currentLanguage].TryGetValue("exe80", out exe80);
		languages[currentLanguage].TryGetValue("doexe80", out doexe80);
		languages[currentLanguage].TryGetValue("exe81", out exe81);
		languages[currentLanguage].TryGetValue("doexe81", out doexe81);
		languages[currentLanguage].TryGetValue("exe82", out exe82);
		languages[currentLanguage].TryGetValue("doexe82", out doexe82);
		languages[currentLanguage].TryGetValue("exe83", out exe83);
		languages[currentLanguage].TryGetValue("doexe83", out doexe83);
		languages[currentLanguage].TryGetValue("exe84", out exe84);
		languages[currentLanguage].TryGetValue("doexe84", out doexe84);
		languages[currentLanguage].TryGetValue("exe85", out exe85);
		languages[currentLanguage].TryGetValue("doexe85", out doexe85);
		languages[currentLanguage].TryGetValue("exe86", out exe86);
		languages[currentLanguage].TryGetValue("doexe86", out doexe86);
		languages[currentLanguage].TryGetValue("exe87", out exe87);
		languages[currentLanguage].TryGetValue("doexe87", out doexe87);
		languages[currentLanguage].TryGetValue("exe88", out exe88);
		languages[currentLanguage].TryGetValue("doexe88", out doexe88);
		languages[currentLanguage].TryGetValue("exe89", out exe89);
		languages[currentLanguage].TryGetValue("doexe89", out doexe89);
		languages[currentLanguage].TryGetValue("exe90", out exe90);
		languages[currentLanguage].TryGetValue("doexe90", out doexe90);
		languages[currentLanguage].TryGetValue("exe91", out exe91);
		languages[currentLanguage].TryGetValue("doexe91", out doexe91);
		languages[currentLanguage].TryGetValue("exe92", out exe92);
		languages[currentLanguage].TryGetValue("doexe92", out doexe92);
		languages[currentLanguage].TryGetValue("exe93", out exe93);
		languages[currentLanguage].TryGetValue("doexe93", out doexe93);
		languages[currentLanguage].TryGetValue("exe94", out exe94);
		languages[currentLanguage].TryGetValue("doexe94", out doexe94);
		// Every lookup finishes before any Text is written, so one frame never mixes two
		// languages.
		textTitle.text = title;
		textAdditions.text = additions;
		textTexteintro.text = texteintro;
		// Texts are matched by number, e.g. textExe71 shows exe71 and textDoexe71 shows doexe71.
		textExe71.text = exe71;
		textDoexe71.text = doexe71;
		textExe72.text = exe72;
		textDoexe72.text = doexe72;
		textExe73.text = exe73;
		textDoexe73.text = doexe73;
		textExe74.text = exe74;
		textDoexe74.text = doexe74;
		textExe75.text = exe75;
		textDoexe75.text = doexe75;
		textExe76.text = exe76;
		textDoexe76.text = doexe76;
		textExe77.text = exe77;
		textDoexe77.text = doexe77;
		textExe78.text = exe78;
		textDoexe78.text = doexe78;
		textExe79.text = exe79;
		textDoexe79.text = doexe79;
		textExe80.text = exe80;
		textDoexe80.text = doexe80;
		textExe81.text = exe81;
		textDoexe81.text = doexe81;
		textExe82.text = exe82;
		textDoexe82.text = doexe82;
		textExe83.text = exe83;
		textDoexe83.text = doexe83;
		textExe84.text = exe84;
		textDoexe84.text = doexe84;
		textExe85.text = exe85;
		textDoexe85.text = doexe85;
		textExe86.text = exe86;
		textDoexe86.text = doexe86;
		textExe87.text = exe87;
		textDoexe87.text = doexe87;
		textExe88.text = exe88;
		textDoexe88.text = doexe88;
		textExe89.text = exe89;
		textDoexe89.text = doexe89;
		textExe90.text = exe90;
		textDoexe90.text = doexe90;
		textExe91.text = exe91;
		textDoexe91.text = doexe91;
		textExe92.text = exe92;
		textDoexe92.text = doexe92;
		textExe93.text = exe93;
		textDoexe93.text = doexe93;
		textExe94.text = exe94;
		textDoexe94.text = doexe94;
    }
    /// <summary>
    /// Produces one dictionary per language element and adds them in document order, so list
    /// position equals element position. Only direct child elements whose names appear in the fixed
    /// key set are stored. Whitespace, text and comment nodes and any other elements match no test
    /// and are ignored.
    /// </summary>
    void Reader()
    {
		XmlDocument doc = new XmlDocument();
		// Setting the resolver to null prevents external DTDs or entities referenced by the XML
		// from being loaded, so the result comes only from the asset text.
		doc.XmlResolver = null;
        doc.LoadXml(dictionary.text);
        
		// Language elements are found at any nesting depth, in the order they appear in the
		// document.
		foreach (XmlNode node in doc.GetElementsByTagName("language"))
		{
			XmlNodeList nodeList = node.ChildNodes;
			obj = new Dictionary<string, string>();
			foreach (XmlNode node2 in nodeList)
			{
				if(node2.Name == "Name"){
					// InnerText concatenates all descendant text, so nested tags inside an entry
					// vanish from the stored string. Add throws for a key already in the
					// dictionary, so a language element repeating a listed child name aborts the
					// parse there.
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
				// Accepted numbers are 71 to 94 only; any element outside that range is discarded.
				if(node2.Name == "exe71"){
					obj.Add(node2.Name, node2.InnerText);
				}
				if(node2.Name == "doexe71"){
					obj.Add(node2.Name, node2.InnerText);
				}
				if(node2.Name == "exe72"){
					obj.Add(node2.Name, node2.InnerText);
				}
				if(node2.Name == "doexe72"){
					obj.Add(node2.Name, node2.InnerText);
				}
				if(node2.Name == "exe73"){
					obj.Add(node2.Name, node2.InnerText);
				}
				if(node2.Name == "doexe73"){
					obj.Add(node2.Name, node2.InnerText);
				}
				if(node2.Name == "exe74"){
					obj.Add(node2.Name, node2.InnerText);
				}
				if(node2.Name == "doexe74"){
					obj.Add(node2.Name, node2.InnerText);
				}
				if(node2.Name == "exe75"){
					obj.Add(node2.Name, node2.InnerText);
				}
				if(node2.Name == "doexe75"){
					obj.Add(node2.Name, node2.InnerText);
				}
				if(node2.Name == "exe76"){
					obj.Add(node2.Name, node2.InnerText);
				}
				if(node2.Name == "doexe76"){
					obj.Add(node2.Name, node2.InnerText);
				}
				if(node2.Name == "exe77"){
					obj.Add(node2.Name, node2.InnerText);
				}
				if(node2.Name == "doexe77"){
					obj.Add(node2.Name, node2.InnerText);
				}
				if(node2.Name == "exe78"){
					obj.Add(node2.Name, node2.InnerText);
				}
				if(node2.Name == "doexe78"){
					obj.Add(node2.Name, node2.InnerText);
				}
				if(node2.Name == "exe79"){
					obj.Add(node2.Name, node2.InnerText);
				}
				if(node2.Name == "doexe79"){
					obj.Add(node2.Name, node2.InnerText);
				}
				if(node2.Name == "exe80"){
					obj.Add(node2.Name, node2.InnerText);
				}
				if(node2.Name == "doexe80"){
					obj.Add(node2.Name, node2.InnerText);
				}
				if(node2.Name == "exe81"){
					obj.Add(node2.Name, node2.InnerText);
				}
				if(node2.Name == "doexe81"){
					obj.Add(node2.Name, node2.InnerText);
				}
				if(node2.Name == "exe82"){
					obj.Add(node2.Name, node2.InnerText);
				}
				if(node2.Name == "doexe82"){
					obj.Add(node2.Name, node2.InnerText);
				}
				if(node2.Name == "exe83"){
					obj.Add(node2.Name, node2.InnerText);
				}
				if(node2.Name == "doexe83"){
					obj.Add(node2.Name, node2.InnerText);
				}
				if(node2.Name == "exe84"){
					obj.Add(node2.Name, node2.InnerText);
				}
				if(node2.Name == "doexe84"){
					obj.Add(node2.Name, node2.InnerText);
				}
				if(node2.Name == "exe85"){
					obj.Add(node2.Name, node2.InnerText);
				}
				if(node2.Name == "doexe85"){
					obj.Add(node2.Name, node2.InnerText);
				}
				if(node2.Name == "exe86"){
					obj.Add(node2.Name, node2.InnerText);
				}
				if(node2.Name == "doexe86"){
					obj.Add(node2.Name, node2.InnerText);
				}
				if(node2.Name == "exe87"){
					obj.Add(node2.Name, node2.InnerText);
				}
				if(node2.Name == "doexe87"){
					obj.Add(node2.Name, node2.InnerText);
				}
				if(node2.Name == "exe88"){
					obj.Add(node2.Name, node2.InnerText);
				}
				if(node2.Name == "doexe88"){
					obj.Add(node2.Name, node2.InnerText);
				}
				if(node2.Name == "exe89"){
					obj.Add(node2.Name, node2.InnerText);
				}
				if(node2.Name == "doexe89"){
					obj.Add(node2.Name, node2.InnerText);
				}
				if(node2.Name == "exe90"){
					obj.Add(node2.Name, node2.InnerText);
				}
				if(node2.Name == "doexe90"){
					obj.Add(node2.Name, node2.InnerText);
				}
				if(node2.Name == "exe91"){
					obj.Add(node2.Name, node2.InnerText);
				}
				if(node2.Name == "doexe91"){
					obj.Add(node2.Name, node2.InnerText);
				}
				if(node2.Name == "exe92"){
					obj.Add(node2.Name, node2.InnerText);
				}
				if(node2.Name == "doexe92"){
					obj.Add(node2.Name, node2.InnerText);
				}
				if(node2.Name == "exe93"){
					obj.Add(node2.Name, node2.InnerText);
				}
				if(node2.Name == "doexe93"){
					obj.Add(node2.Name, node2.InnerText);
				}
				if(node2.Name == "exe94"){
					obj.Add(node2.Name, node2.InnerText);
				}
				if(node2.Name == "doexe94"){
					obj.Add(node2.Name, node2.InnerText);
				}
			}
			// Appended even if no child matched; such an empty dictionary makes every lookup at
			// its index return null.
			languages.Add(obj);
		} 
    }

	/// <summary>
	/// Created by its field initializer, so it exists before Awake calls Reader. Update indexes it
	/// without a bounds check, so an index with no matching language throws
	/// ArgumentOutOfRangeException.
	/// </summary>
	List<Dictionary<string,string>> languages = new List<Dictionary<string, string>>();

}
