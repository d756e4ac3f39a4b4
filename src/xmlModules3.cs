/*
 * Loads a table of UI strings for each language from an XML text asset and keeps a fixed set of
 * Text components showing the strings of one chosen language. Awake reads the saved language index
 * from PlayerPrefs and then calls Reader. Reader builds one dictionary per language element and
 * adds them to the languages list in document order. Every frame after that, Update looks up
 * title, additions, texteintro and the exe/doexe pairs numbered 48 to 72 in the dictionary at
 * currentLanguage and writes each result to its matching Text. Reader must therefore have filled
 * the list before the first Update, and currentLanguage must stay a valid index into it.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Each string this component shows has to be listed in three places that must agree: a branch in
/// Reader that stores it, a lookup in Update, and a Text field that displays it. A key added to
/// only some of them is either never stored or never shown.
/// </summary>
public class xmlModules3 : MonoBehaviour
{
	/// <summary>
	/// XML source, parsed once in Reader. It must be assigned before Awake runs, because its text
	/// is read there without a check.
	/// </summary>
	public TextAsset dictionary;
	/// <summary>
	/// Overwritten every frame from the current language's Name entry. It becomes null when that
	/// language has no Name child, because TryGetValue assigns the default value on a miss.
	/// </summary>
	public string languageName;
	/// <summary>
	/// Index into languages, starting from the saved preference. Because the field is public it can
	/// be changed at runtime, and Update uses the new value on its next frame. With two language
	/// elements the valid values are 0 and 1; a value of 2 or any negative number makes the list
	/// indexer in Update throw.
	/// </summary>
	public int currentLanguage;


	/// <summary>
	/// Holds each looked-up string between its TryGetValue call and its Text assignment in Update.
	/// Every one is rewritten each frame, so none carries state from one frame to the next.
	/// </summary>
	private string title;
	private string additions;
	private string texteintro;
	/// <summary>
	/// Strings come in pairs, exeN and doexeN, for N from 48 to 72, which makes 25 pairs. Reader,
	/// Update and the Text fields below all cover exactly this range.
	/// </summary>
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
	private string exe71;
	private string doexe71;
	private string exe72;
	private string doexe72;

	/// <summary>
	/// UI targets assigned in the Inspector, one per string. Every one must be set, because Update
	/// writes .text on each of them without a null check.
	/// </summary>
	public Text textTitle;
	public Text textAdditions;
	public Text textTexteintro;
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
	public Text textExe71;
	public Text textDoexe71;
	public Text textExe72;
	public Text textDoexe72;

	/// <summary>
	/// One dictionary per language element, in the order Reader met them, so index 0 is the first
	/// language in the XML. Only Reader adds to this list, and nothing removes from it.
	/// </summary>
	List<Dictionary<string,string>> languages = new List<Dictionary<string,string>>();
	/// <summary>
	/// Dictionary currently being built by Reader. A new instance is created for each language
	/// before it is added, so no two list entries share a dictionary. After Reader finishes, this
	/// still refers to the last language's dictionary.
	/// </summary>
	Dictionary<string,string> obj;

	void Awake()
	{
		// Reads the saved index stored under the key langue, falling back to 0 (the first
		// language) when no value is stored. The preference is read only here, so a later change
		// to it takes effect only if currentLanguage is set directly.
		currentLanguage = PlayerPrefs.GetInt("langue", 0);
		
		Reader();
	}


	/// <summary>
	/// Refreshes every label from the dictionary at currentLanguage, so changing the index needs no
	/// other call. Each frame this costs 54 dictionary lookups and 53 text writes.
	/// </summary>
	void Update ()
	{
		languages[currentLanguage].TryGetValue ("Name", out languageName);

		// A missing key does not keep the old text, because TryGetValue sets the string to null
		// and that null is assigned below. For example, if the second language lacks additions,
		// switching currentLanguage from 0 to 1 replaces the first language's additions with null.
		languages[currentLanguage].TryGetValue("title", out title);
		languages[currentLanguage].TryGetValue("additions", out additions);
		languages[currentLanguage].TryGetValue("texteintro", out texteintro);
		// Keys are matched exactly, including case, so the XML element must be named exe48, not
		// Exe48, to be stored by Reader and found here.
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
		languages[currentLanguage].TryGetValue("exe71", out exe71);
		languages[currentLanguage].TryGetValue("doexe71", out doexe71);
		languages[currentLanguage].TryGetValue("exe72", out exe72);
		languages[currentLanguage].TryGetValue("doexe72", out doexe72);

		textTitle.text = title;
		textAdditions.text = additions;
		textTexteintro.text = texteintro;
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
		textExe71.text = exe71;
		textDoexe71.text = doexe71;
		textExe72.text = exe72;
		textDoexe72.text = doexe72;
	}
	
	/// <summary>
	/// Only appends to languages and never clears it. Awake calls it once, so the list holds
	/// exactly one entry per language element.
	/// </summary>
	void Reader()
	{
		XmlDocument xmlDoc = new XmlDocument(); // xmlDoc is the new xml document.
		// With no resolver, any external DTD or entity the document refers to is not fetched, so
		// parsing uses only the asset's own text.
		xmlDoc.XmlResolver = null;

        // LoadXml throws on malformed XML, which ends Reader before any language is added and
        // leaves the list empty for Update.
        xmlDoc.LoadXml(dictionary.text); // load the file.

        // GetElementsByTagName matches language elements at any depth, not only directly under the
        // root, and returns them in document order; that order fixes each language's index. A
        // document with no language elements leaves the list empty.
        foreach(XmlNode node in xmlDoc.GetElementsByTagName("language"))
        {
        	// ChildNodes holds only direct children and includes text and comment nodes. Those
        	// have names such as #text, match no branch below, and are skipped.
        	XmlNodeList paragraphList = node.ChildNodes;

        	obj = new Dictionary<string,string>();

	        // Only children whose names appear in the branches below are stored. Any other
	        // element, such as exe47 or exe73, is ignored without error, and this component never
	        // sees its value.
	        foreach (XmlNode paragraphInfo in paragraphList)
	        {
	            // Each branch stores the value under the element's own name, so the key equals the
	            // name tested. Dictionary.Add throws on a duplicate key: a language element with
	            // two title children stops Reader there, with the earlier languages already in the
	            // list and this one missing.
	            if (paragraphInfo.Name == "Name")
	            {
	            	obj.Add(paragraphInfo.Name, paragraphInfo.InnerText);
	            }

									// InnerText joins the text of all descendants, so any elements
									// nested inside an entry are reduced to their plain text.
									if (paragraphInfo.Name == "title")
									{
										obj.Add(paragraphInfo.Name, paragraphInfo.InnerText);
									}



									if (paragraphInfo.Name == "additions")
									{
										obj.Add(paragraphInfo.Name, paragraphInfo.InnerText);
									}



									if (paragraphInfo.Name == "texteintro")
									{
										obj.Add(paragraphInfo.Name, paragraphInfo.InnerText);
									}



									// If a number has no branch here, its key is never stored, so
									// Update's lookup for it always yields null even when the XML
									// contains the element.
									if (paragraphInfo.Name == "exe48")
									{
										obj.Add(paragraphInfo.Name, paragraphInfo.InnerText);
									}



									if (paragraphInfo.Name == "doexe48")
									{
										obj.Add(paragraphInfo.Name, paragraphInfo.InnerText);
									}



									if (paragraphInfo.Name == "exe49")
									{
										obj.Add(paragraphInfo.Name, paragraphInfo.InnerText);
									}



									if (paragraphInfo.Name == "doexe49")
									{
										obj.Add(paragraphInfo.Name, paragraphInfo.InnerText);
									}



									if (paragraphInfo.Name == "exe50")
									{
										obj.Add(paragraphInfo.Name, paragraphInfo.InnerText);
									}



									if (paragraphInfo.Name == "doexe50")
									{
										obj.Add(paragraphInfo.Name, paragraphInfo.InnerText);
									}



									if (paragraphInfo.Name == "exe51")
									{
										obj.Add(paragraphInfo.Name, paragraphInfo.InnerText);
									}



									if (paragraphInfo.Name == "doexe51")
									{
										obj.Add(paragraphInfo.Name, paragraphInfo.InnerText);
									}



									if (paragraphInfo.Name == "exe52")
									{
										obj.Add(paragraphInfo.Name, paragraphInfo.InnerText);
									}



									if (paragraphInfo.Name == "doexe52")
									{
										obj.Add(paragraphInfo.Name, paragraphInfo.InnerText);
									}



									if (paragraphInfo.Name == "exe53")
									{
										obj.Add(paragraphInfo.Name, paragraphInfo.InnerText);
									}



									if (paragraphInfo.Name == "doexe53")
									{
										obj.Add(paragraphInfo.Name, paragraphInfo.InnerText);
									}



									if (paragraphInfo.Name == "exe54")
									{
										obj.Add(paragraphInfo.Name, paragraphInfo.InnerText);
									}



									if (paragraphInfo.Name == "doexe54")
									{
										obj.Add(paragraphInfo.Name, paragraphInfo.InnerText);
									}



									if (paragraphInfo.Name == "exe55")
									{
										obj.Add(paragraphInfo.Name, paragraphInfo.InnerText);
									}



									if (paragraphInfo.Name == "doexe55")
									{
										obj.Add(paragraphInfo.Name, paragraphInfo.InnerText);
									}



									if (paragraphInfo.Name == "exe56")
									{
										obj.Add(paragraphInfo.Name, paragraphInfo.InnerText);
									}



									if (paragraphInfo.Name == "doexe56")
									{
										obj.Add(paragraphInfo.Name, paragraphInfo.InnerText);
									}



									if (paragraphInfo.Name == "exe57")
									{
										obj.Add(paragraphInfo.Name, paragraphInfo.InnerText);
									}



									if (paragraphInfo.Name == "doexe57")
									{
										obj.Add(paragraphInfo.Name, paragraphInfo.InnerText);
									}



									if (paragraphInfo.Name == "exe58")
									{
										obj.Add(paragraphInfo.Name, paragraphInfo.InnerText);
									}



									if (paragraphInfo.Name == "doexe58")
									{
										obj.Add(paragraphInfo.Name, paragraphInfo.InnerText);
									}



									if (paragraphInfo.Name == "exe59")
									{
										obj.Add(paragraphInfo.Name, paragraphInfo.InnerText);
									}



									if (paragraphInfo.Name == "doexe59")
									{
										obj.Add(paragraphInfo.Name, paragraphInfo.InnerText);
									}



									if (paragraphInfo.Name == "exe60")
									{
										obj.Add(paragraphInfo.Name, paragraphInfo.InnerText);
									}



									if (paragraphInfo.Name == "doexe60")
									{
										obj.Add(paragraphInfo.Name, paragraphInfo.InnerText);
									}



									if (paragraphInfo.Name == "exe61")
									{
										obj.Add(paragraphInfo.Name, paragraphInfo.InnerText);
									}



									if (paragraphInfo.Name == "doexe61")
									{
										obj.Add(paragraphInfo.Name, paragraphInfo.InnerText);
									}



									if (paragraphInfo.Name == "exe62")
									{
										obj.Add(paragraphInfo.Name, paragraphInfo.InnerText);
									}



									if (paragraphInfo.Name == "doexe62")
									{
										obj.Add(paragraphInfo.Name, paragraphInfo.InnerText);
									}



									if (paragraphInfo.Name == "exe63")
									{
										obj.Add(paragraphInfo.Name, paragraphInfo.InnerText);
									}



									if (paragraphInfo.Name == "doexe63")
									{
										obj.Add(paragraphInfo.Name, paragraphInfo.InnerText);
									}



									if (paragraphInfo.Name == "exe64")
									{
										obj.Add(paragraphInfo.Name, paragraphInfo.InnerText);
									}



									if (paragraphInfo.Name == "doexe64")
									{
										obj.Add(paragraphInfo.Name, paragraphInfo.InnerText);
									}



									if (paragraphInfo.Name == "exe65")
									{
										obj.Add(paragraphInfo.Name, paragraphInfo.InnerText);
									}



									if (paragraphInfo.Name == "doexe65")
									{
										obj.Add(paragraphInfo.Name, paragraphInfo.InnerText);
									}



									if (paragraphInfo.Name == "exe66")
									{
										obj.Add(paragraphInfo.Name, paragraphInfo.InnerText);
									}



									if (paragraphInfo.Name == "doexe66")
									{
										obj.Add(paragraphInfo.Name, paragraphInfo.InnerText);
									}



									if (paragraphInfo.Name == "exe67")
									{
										obj.Add(paragraphInfo.Name, paragraphInfo.InnerText);
									}



									if (paragraphInfo.Name == "doexe67")
									{
										obj.Add(paragraphInfo.Name, paragraphInfo.InnerText);
									}



									if (paragraphInfo.Name == "exe68")
									{
										obj.Add(paragraphInfo.Name, paragraphInfo.InnerText);
									}



									if (paragraphInfo.Name == "doexe68")
									{
										obj.Add(paragraphInfo.Name, paragraphInfo.InnerText);
									}



									if (paragraphInfo.Name == "exe69")
									{
										obj.Add(paragraphInfo.Name, paragraphInfo.InnerText);
									}



									if (paragraphInfo.Name == "doexe69")
									{
										obj.Add(paragraphInfo.Name, paragraphInfo.InnerText);
									}



									if (paragraphInfo.Name == "exe70")
									{
										obj.Add(paragraphInfo.Name, paragraphInfo.InnerText);
									}



									if (paragraphInfo.Name == "doexe70")
									{
										obj.Add(paragraphInfo.Name, paragraphInfo.InnerText);
									}



									if (paragraphInfo.Name == "exe71")
									{
										obj.Add(paragraphInfo.Name, paragraphInfo.InnerText);
									}



									if (paragraphInfo.Name == "doexe71")
									{
										obj.Add(paragraphInfo.Name, paragraphInfo.InnerText);
									}



									if (paragraphInfo.Name == "exe72")
									{
										obj.Add(paragraphInfo.Name, paragraphInfo.InnerText);
									}



									// Last recognised name. The tests are independent ifs rather
									// than an else chain, so each child is compared against every
									// name, although at most one can match.
									if (paragraphInfo.Name == "doexe72")
									{
										obj.Add(paragraphInfo.Name, paragraphInfo.InnerText);
									}


	        }

	        // Added even when none of its children matched, so an empty language element still
	        // takes an index, and selecting it would set every label to null.
	        languages.Add(obj);
        }
	}

}
