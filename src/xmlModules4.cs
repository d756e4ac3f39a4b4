/*
 * Builds a table of strings for each language from an XML text asset and keeps a fixed set of Text
 * labels showing the strings of one chosen language. Awake takes the language index saved in
 * PlayerPrefs and then has Reader turn every language element into a dictionary appended to
 * languages. From then on, each frame, Update pulls title, additions, texteintro and the exe/doexe
 * pairs numbered 73 to 96 out of languages[currentLanguage] and copies them into the matching
 * labels. The list is written only in Reader and read only in Update, which relies on it being
 * filled first and on currentLanguage staying within its bounds.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The set of supported keys lives in three places that must match: the name tests in Reader, the
/// TryGetValue calls in Update, and the Text fields. Changing the range means editing all three
/// together.
/// </summary>
public class xmlModules4 : MonoBehaviour
{
	/// <summary>
	/// Parsed once during Awake. It must be assigned in the Inspector and hold well-formed XML, or
	/// Reader fails before any language is stored.
	/// </summary>
	public TextAsset dictionary;
	/// <summary>
	/// Set each frame from the Name entry of the selected language, and set to null when that entry
	/// is absent.
	/// </summary>
	public string languageName;
	/// <summary>
	/// Position in languages, not a language code. If the XML has three language elements and the
	/// saved preference is 3, the first Update indexes past the end and throws. Setting this field
	/// at runtime switches every label on the next frame.
	/// </summary>
	public int currentLanguage;


	/// <summary>
	/// Scratch strings that receive the TryGetValue results each frame before being copied to the
	/// labels.
	/// </summary>
	private string title;
	private string additions;
	private string texteintro;
	/// <summary>
	/// Pairs run from 73 to 96, which is 24 pairs, plus the three single entries above. Any element
	/// outside this range in the XML is ignored by this component.
	/// </summary>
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
	private string exe95;
	private string doexe95;
	private string exe96;
	private string doexe96;

	/// <summary>
	/// Each label must be wired in the Inspector. Update writes to all of them unconditionally, so
	/// one empty slot makes the frame's update fail at that line.
	/// </summary>
	public Text textTitle;
	public Text textAdditions;
	public Text textTexteintro;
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
	public Text textExe95;
	public Text textDoexe95;
	public Text textExe96;
	public Text textDoexe96;

	/// <summary>
	/// Entries appear in the order their language elements occur in the XML, and that order is what
	/// currentLanguage counts. For example, the third language element is index 2.
	/// </summary>
	List<Dictionary<string,string>> languages = new List<Dictionary<string,string>>();
	/// <summary>
	/// Rebound to a fresh dictionary for each language element in Reader, so every list entry is
	/// its own object.
	/// </summary>
	Dictionary<string,string> obj;

	/// <summary>
	/// Unity calls this before the first Update, which is why the table already exists when Update
	/// first indexes into it.
	/// </summary>
	void Awake()
	{
		// The default of 0 selects the first language element whenever no preference has been
		// saved under langue.
		currentLanguage = PlayerPrefs.GetInt("langue", 0);
		
		Reader();
	}


	/// <summary>
	/// Copies every string from the selected dictionary to its label each frame, so the labels
	/// always follow currentLanguage. Each frame this costs 52 lookups and 51 text writes.
	/// </summary>
	void Update ()
	{
		languages[currentLanguage].TryGetValue ("Name", out languageName);

		// On a missing key the out variable becomes null, and that null, not the previous frame's
		// text, is what the label receives below.
		languages[currentLanguage].TryGetValue("title", out title);
		languages[currentLanguage].TryGetValue("additions", out additions);
		languages[currentLanguage].TryGetValue("texteintro", out texteintro);
		// Lookup keys must match the element names exactly, including case, or the value is never
		// found.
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
		languages[currentLanguage].TryGetValue("exe95", out exe95);
		languages[currentLanguage].TryGetValue("doexe95", out doexe95);
		languages[currentLanguage].TryGetValue("exe96", out exe96);
		languages[currentLanguage].TryGetValue("doexe96", out doexe96);

		textTitle.text = title;
		textAdditions.text = additions;
		textTexteintro.text = texteintro;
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
		textExe95.text = exe95;
		textDoexe95.text = doexe95;
		textExe96.text = exe96;
		textDoexe96.text = doexe96;
	}
	
	/// <summary>
	/// Builds languages from the dictionary asset. It only adds entries, and Awake calls it once,
	/// giving exactly one entry per language element.
	/// </summary>
	void Reader()
	{
		XmlDocument xmlDoc = new XmlDocument(); // xmlDoc is the new xml document.
		// Clearing the resolver stops the parser from fetching any external DTD or entity the XML
		// refers to.
		xmlDoc.XmlResolver = null;

        // A malformed asset makes LoadXml throw here, so Reader stops and languages stays empty.
        xmlDoc.LoadXml(dictionary.text); // load the file.

        // Matches language elements anywhere in the tree and returns them in document order. With
        // none present, Reader adds nothing.
        foreach(XmlNode node in xmlDoc.GetElementsByTagName("language"))
        {
        	// Only direct children are examined. Text and comment nodes among them carry names
        	// such as #text or #comment, so no test below matches them.
        	XmlNodeList paragraphList = node.ChildNodes;

        	obj = new Dictionary<string,string>();

	        // A child is stored only if its name equals one of the tested names. An element named
	        // exe97 or exe72 falls through every test and is dropped.
	        foreach (XmlNode paragraphInfo in paragraphList)
	        {
	            // The key stored is the element name itself. Adding the same name twice within one
	            // language throws, which aborts Reader after the earlier languages have been
	            // added.
	            if (paragraphInfo.Name == "Name")
	            {
	            	obj.Add(paragraphInfo.Name, paragraphInfo.InnerText);
	            }

									// InnerText concatenates all nested text, so child elements
									// inside an entry lose their tags and keep only their text.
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



									// Every exe/doexe test follows this same shape. Removing one
									// leaves its key absent from the dictionary, so the matching
									// label shows null every frame.
									if (paragraphInfo.Name == "exe73")
									{
										obj.Add(paragraphInfo.Name, paragraphInfo.InnerText);
									}



									if (paragraphInfo.Name == "doexe73")
									{
										obj.Add(paragraphInfo.Name, paragraphInfo.InnerText);
									}



									if (paragraphInfo.Name == "exe74")
									{
										obj.Add(paragraphInfo.Name, paragraphInfo.InnerText);
									}



									if (paragraphInfo.Name == "doexe74")
									{
										obj.Add(paragraphInfo.Name, paragraphInfo.InnerText);
									}



									if (paragraphInfo.Name == "exe75")
									{
										obj.Add(paragraphInfo.Name, paragraphInfo.InnerText);
									}



									if (paragraphInfo.Name == "doexe75")
									{
										obj.Add(paragraphInfo.Name, paragraphInfo.InnerText);
									}



									if (paragraphInfo.Name == "exe76")
									{
										obj.Add(paragraphInfo.Name, paragraphInfo.InnerText);
									}



									if (paragraphInfo.Name == "doexe76")
									{
										obj.Add(paragraphInfo.Name, paragraphInfo.InnerText);
									}



									if (paragraphInfo.Name == "exe77")
									{
										obj.Add(paragraphInfo.Name, paragraphInfo.InnerText);
									}



									if (paragraphInfo.Name == "doexe77")
									{
										obj.Add(paragraphInfo.Name, paragraphInfo.InnerText);
									}



									if (paragraphInfo.Name == "exe78")
									{
										obj.Add(paragraphInfo.Name, paragraphInfo.InnerText);
									}



									if (paragraphInfo.Name == "doexe78")
									{
										obj.Add(paragraphInfo.Name, paragraphInfo.InnerText);
									}



									if (paragraphInfo.Name == "exe79")
									{
										obj.Add(paragraphInfo.Name, paragraphInfo.InnerText);
									}



									if (paragraphInfo.Name == "doexe79")
									{
										obj.Add(paragraphInfo.Name, paragraphInfo.InnerText);
									}



									if (paragraphInfo.Name == "exe80")
									{
										obj.Add(paragraphInfo.Name, paragraphInfo.InnerText);
									}



									if (paragraphInfo.Name == "doexe80")
									{
										obj.Add(paragraphInfo.Name, paragraphInfo.InnerText);
									}



									if (paragraphInfo.Name == "exe81")
									{
										obj.Add(paragraphInfo.Name, paragraphInfo.InnerText);
									}



									if (paragraphInfo.Name == "doexe81")
									{
										obj.Add(paragraphInfo.Name, paragraphInfo.InnerText);
									}



									if (paragraphInfo.Name == "exe82")
									{
										obj.Add(paragraphInfo.Name, paragraphInfo.InnerText);
									}



									if (paragraphInfo.Name == "doexe82")
									{
										obj.Add(paragraphInfo.Name, paragraphInfo.InnerText);
									}



									if (paragraphInfo.Name == "exe83")
									{
										obj.Add(paragraphInfo.Name, paragraphInfo.InnerText);
									}



									if (paragraphInfo.Name == "doexe83")
									{
										obj.Add(paragraphInfo.Name, paragraphInfo.InnerText);
									}



									if (paragraphInfo.Name == "exe84")
									{
										obj.Add(paragraphInfo.Name, paragraphInfo.InnerText);
									}



									if (paragraphInfo.Name == "doexe84")
									{
										obj.Add(paragraphInfo.Name, paragraphInfo.InnerText);
									}



									if (paragraphInfo.Name == "exe85")
									{
										obj.Add(paragraphInfo.Name, paragraphInfo.InnerText);
									}



									if (paragraphInfo.Name == "doexe85")
									{
										obj.Add(paragraphInfo.Name, paragraphInfo.InnerText);
									}



									if (paragraphInfo.Name == "exe86")
									{
										obj.Add(paragraphInfo.Name, paragraphInfo.InnerText);
									}



									if (paragraphInfo.Name == "doexe86")
									{
										obj.Add(paragraphInfo.Name, paragraphInfo.InnerText);
									}



									if (paragraphInfo.Name == "exe87")
									{
										obj.Add(paragraphInfo.Name, paragraphInfo.InnerText);
									}



									if (paragraphInfo.Name == "doexe87")
									{
										obj.Add(paragraphInfo.Name, paragraphInfo.InnerText);
									}



									if (paragraphInfo.Name == "exe88")
									{
										obj.Add(paragraphInfo.Name, paragraphInfo.InnerText);
									}



									if (paragraphInfo.Name == "doexe88")
									{
										obj.Add(paragraphInfo.Name, paragraphInfo.InnerText);
									}



									if (paragraphInfo.Name == "exe89")
									{
										obj.Add(paragraphInfo.Name, paragraphInfo.InnerText);
									}



									if (paragraphInfo.Name == "doexe89")
									{
										obj.Add(paragraphInfo.Name, paragraphInfo.InnerText);
									}



									if (paragraphInfo.Name == "exe90")
									{
										obj.Add(paragraphInfo.Name, paragraphInfo.InnerText);
									}



									if (paragraphInfo.Name == "doexe90")
									{
										obj.Add(paragraphInfo.Name, paragraphInfo.InnerText);
									}



									if (paragraphInfo.Name == "exe91")
									{
										obj.Add(paragraphInfo.Name, paragraphInfo.InnerText);
									}



									if (paragraphInfo.Name == "doexe91")
									{
										obj.Add(paragraphInfo.Name, paragraphInfo.InnerText);
									}



									if (paragraphInfo.Name == "exe92")
									{
										obj.Add(paragraphInfo.Name, paragraphInfo.InnerText);
									}



									if (paragraphInfo.Name == "doexe92")
									{
										obj.Add(paragraphInfo.Name, paragraphInfo.InnerText);
									}



									if (paragraphInfo.Name == "exe93")
									{
										obj.Add(paragraphInfo.Name, paragraphInfo.InnerText);
									}



									if (paragraphInfo.Name == "doexe93")
									{
										obj.Add(paragraphInfo.Name, paragraphInfo.InnerText);
									}



									if (paragraphInfo.Name == "exe94")
									{
										obj.Add(paragraphInfo.Name, paragraphInfo.InnerText);
									}



									if (paragraphInfo.Name == "doexe94")
									{
										obj.Add(paragraphInfo.Name, paragraphInfo.InnerText);
									}



									if (paragraphInfo.Name == "exe95")
									{
										obj.Add(paragraphInfo.Name, paragraphInfo.InnerText);
									}



									if (paragraphInfo.Name == "doexe95")
									{
										obj.Add(paragraphInfo.Name, paragraphInfo.InnerText);
									}



									if (paragraphInfo.Name == "exe96")
									{
										obj.Add(paragraphInfo.Name, paragraphInfo.InnerText);
									}



									// Final tested name. The tests are separate ifs with no else,
									// so each child is checked against all of them even after a
									// match.
									if (paragraphInfo.Name == "doexe96")
									{
										obj.Add(paragraphInfo.Name, paragraphInfo.InnerText);
									}


	        }

	        // The dictionary is added even when it is empty, so a language element with no
	        // recognised children still claims an index and yields null for every label when
	        // selected.
	        languages.Add(obj);
        }
	}

}
