/*
 * Reads the translations of one screen from an XML TextAsset and shows the selected one in UI Text
 * components, covering the exercise pairs numbered 23 to 47. On Awake, the language index saved
 * under the PlayerPrefs key "langue" is restored, and then Reader turns each language element into
 * a dictionary from element name to inner text, stored in order in languages. Update then runs
 * every frame: it reads each key from the dictionary at currentLanguage into a private string and
 * copies that string to its Text. The parse happens once, and the per-frame copy lets texts follow
 * any later change to currentLanguage.
 */
using System.Collections.Generic;
using System.Xml;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Every text is named in four places that must agree: its XML tag, a private string, a public Text
/// field and a branch in Reader.
/// </summary>
public class xmlModules2 : MonoBehaviour {
	/// <summary>
	/// Asset parsed by Reader; it has to be assigned before Awake runs, because its text is read
	/// directly.
	/// </summary>
	public TextAsset dictionary;
	/// <summary>
	/// Receives the "Name" entry of the selected language each frame; it is public, but this class
	/// never writes it to any Text.
	/// </summary>
	public string languageName;
	/// <summary>
	/// Position in languages, counted from 0 in the order the language elements appear. Awake
	/// replaces it with the saved value, and Update reads it fresh each frame.
	/// </summary>
	public int currentLanguage;

	//list

	private string title;
	private string additions;
	private string texteintro;
	/// <summary>
	/// Pairs exeNN and doexeNN run from 23 to 47, 25 pairs, and each field shares its name with the
	/// XML key it is loaded from.
	/// </summary>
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
	private string exe47;
	private string doexe47;


	// list UI

	public Text textTitle;
	public Text textAdditions;
	public Text textTexteintro;
	/// <summary>
	/// Each Text gets the private string of the same suffix; a reference left empty in the
	/// inspector throws when Update assigns it.
	/// </summary>
	public  Text textExe23;
    public  Text textDoexe23;
    public  Text textExe24;
    public  Text textDoexe24;
    public  Text textExe25;
    public  Text textDoexe25;
    public  Text textExe26;
    public  Text textDoexe26;
    public  Text textExe27;
    public  Text textDoexe27;
    public  Text textExe28;
    public  Text textDoexe28;
    public  Text textExe29;
    public  Text textDoexe29;
    public  Text textExe30;
    public  Text textDoexe30;
    public  Text textExe31;
    public  Text textDoexe31;
    public  Text textExe32;
    public  Text textDoexe32;
    public  Text textExe33;
    public  Text textDoexe33;
    public  Text textExe34;
    public  Text textDoexe34;
    public  Text textExe35;
    public  Text textDoexe35;
    public  Text textExe36;
    public  Text textDoexe36;
    public  Text textExe37;
    public  Text textDoexe37;
    public  Text textExe38;
    public  Text textDoexe38;
    public  Text textExe39;
    public  Text textDoexe39;
    public  Text textExe40;
    public  Text textDoexe40;
    public  Text textExe41;
    public  Text textDoexe41;
    public  Text textExe42;
    public  Text textDoexe42;
    public  Text textExe43;
    public  Text textDoexe43;
    public  Text textExe44;
    public  Text textDoexe44;
    public  Text textExe45;
    public  Text textDoexe45;
    public  Text textExe46;
    public  Text textDoexe46;
    public  Text textExe47;
    public  Text textDoexe47;

	//xml

	List<Dictionary<string, string>> languages = new List<Dictionary<string, string>>();
	/// <summary>
	/// Only Reader uses it, as the dictionary being filled; when the load ends it still refers to
	/// the final entry in languages.
	/// </summary>
	Dictionary<string, string> obj;

	/// <summary>
	/// Restoring the index and parsing both happen here, which Unity runs before the first Update,
	/// so Update never sees an empty list from a successful load.
	/// </summary>
	void Awake()
	{
		//listest

		currentLanguage=PlayerPrefs.GetInt("langue", 0);

		// If parsing throws here, languages stays empty and every later Update fails on the
		// indexer.
		Reader();

	}

	/// <summary>
	/// Refreshes all texts every frame from the current dictionary. currentLanguage must be at
	/// least 0 and below languages.Count: with three language elements, indexes 0 to 2 work, and a
	/// saved value of 3 throws in every frame.
	/// </summary>
	void Update () {

		//listest

		languages[currentLanguage].TryGetValue ("Name", out languageName);

		// A missing key makes TryGetValue write null, so the Text for that key receives null
		// rather than keeping a previous language's string.
		languages[currentLanguage].TryGetValue ("title", out title);
        languages[currentLanguage].TryGetValue ("additions", out additions);
        languages[currentLanguage].TryGetValue ("texteintro", out texteintro);
        // Key strings are compared exactly, so "Exe23" in the XML would not be found by this
        // lookup.
        languages[currentLanguage].TryGetValue ("exe23", out exe23);
        languages[currentLanguage].TryGetValue ("doexe23", out doexe23);
        languages[currentLanguage].TryGetValue ("exe24", out exe24);
        languages[currentLanguage].TryGetValue ("doexe24", out doexe24);
        languages[currentLanguage].TryGetValue ("exe25", out exe25);
        languages[currentLanguage].TryGetValue ("doexe25", out doexe25);
        languages[currentLanguage].TryGetValue ("exe26", out exe26);
        languages[currentLanguage].TryGetValue ("doexe26", out doexe26);
        languages[currentLanguage].TryGetValue ("exe27", out exe27);
        languages[currentLanguage].TryGetValue ("doexe27", out doexe27);
        languages[currentLanguage].TryGetValue ("exe28", out exe28);
        languages[currentLanguage].TryGetValue ("doexe28", out doexe28);
        languages[currentLanguage].TryGetValue ("exe29", out exe29);
        languages[currentLanguage].TryGetValue ("doexe29", out doexe29);
        languages[currentLanguage].TryGetValue ("exe30", out exe30);
        languages[currentLanguage].TryGetValue ("doexe30", out doexe30);
        languages[currentLanguage].TryGetValue ("exe31", out exe31);
        languages[currentLanguage].TryGetValue ("doexe31", out doexe31);
        languages[currentLanguage].TryGetValue ("exe32", out exe32);
        languages[currentLanguage].TryGetValue ("doexe32", out doexe32);
        languages[currentLanguage].TryGetValue ("exe33", out exe33);
        languages[currentLanguage].TryGetValue ("doexe33", out doexe33);
        languages[currentLanguage].TryGetValue ("exe34", out exe34);
        languages[currentLanguage].TryGetValue ("doexe34", out doexe34);
        languages[currentLanguage].TryGetValue ("exe35", out exe35);
        languages[currentLanguage].TryGetValue ("doexe35", out doexe35);
        languages[currentLanguage].TryGetValue ("exe36", out exe36);
        languages[currentLanguage].TryGetValue ("doexe36", out doexe36);
        languages[currentLanguage].TryGetValue ("exe37", out exe37);
        languages[currentLanguage].TryGetValue ("doexe37", out doexe37);
        languages[currentLanguage].TryGetValue ("exe38", out exe38);
        languages[currentLanguage].TryGetValue ("doexe38", out doexe38);
        languages[currentLanguage].TryGetValue ("exe39", out exe39);
        languages[currentLanguage].TryGetValue ("doexe39", out doexe39);
        languages[currentLanguage].TryGetValue ("exe40", out exe40);
        languages[currentLanguage].TryGetValue ("doexe40", out doexe40);
        languages[currentLanguage].TryGetValue ("exe41", out exe41);
        languages[currentLanguage].TryGetValue ("doexe41", out doexe41);
        languages[currentLanguage].TryGetValue ("exe42", out exe42);
        languages[currentLanguage].TryGetValue ("doexe42", out doexe42);
        languages[currentLanguage].TryGetValue ("exe43", out exe43);
        languages[currentLanguage].TryGetValue ("doexe43", out doexe43);
        languages[currentLanguage].TryGetValue ("exe44", out exe44);
        languages[currentLanguage].TryGetValue ("doexe44", out doexe44);
        languages[currentLanguage].TryGetValue ("exe45", out exe45);
        languages[currentLanguage].TryGetValue ("doexe45", out doexe45);
        languages[currentLanguage].TryGetValue ("exe46", out exe46);
        languages[currentLanguage].TryGetValue ("doexe46", out doexe46);
        languages[currentLanguage].TryGetValue ("exe47", out exe47);
        languages[currentLanguage].TryGetValue ("doexe47", out doexe47);


        // listest UI

        textTitle.text=title;
        // All lookups finish before any assignment, so one frame never mixes strings from two
        // languages.
        textAdditions.text=additions;
        textTexteintro.text = texteintro;
        // Same order as the declarations; a new pair needs entries in the fields, the lookups,
        // these assignments and Reader's branches.
        textExe23.text=exe23;
    	textDoexe23.text=doexe23;
    	textExe24.text=exe24;
   		textDoexe24.text=doexe24;
   		textExe25.text=exe25;
    	textDoexe25.text=doexe25;
    	textExe26.text=exe26;
    	textDoexe26.text=doexe26;
    	textExe27.text=exe27;
    	textDoexe27.text=doexe27;
    	textExe28.text=exe28;
    	textDoexe28.text=doexe28;
    	textExe29.text=exe29;
    	textDoexe29.text=doexe29;
    	textExe30.text=exe30;
    	textDoexe30.text=doexe30;
    	textExe31.text=exe31;
    	textDoexe31.text=doexe31;
    	textExe32.text=exe32;
    	textDoexe32.text=doexe32;
    	textExe33.text=exe33;
    	textDoexe33.text=doexe33;
    	textExe34.text=exe34;
    	textDoexe34.text=doexe34;
    	textExe35.text=exe35;
    	textDoexe35.text=doexe35;
    	textExe36.text=exe36;
    	textDoexe36.text=doexe36;
    	textExe37.text=exe37;
    	textDoexe37.text=doexe37;
    	textExe38.text=exe38;
    	textDoexe38.text=doexe38;
    	textExe39.text=exe39;
    	textDoexe39.text=doexe39;
    	textExe40.text=exe40;
    	textDoexe40.text=doexe40;
    	textExe41.text=exe41;
    	textDoexe41.text=doexe41;
    	textExe42.text=exe42;
    	textDoexe42.text=doexe42;
    	textExe43.text=exe43;
    	textDoexe43.text=doexe43;
    	textExe44.text=exe44;
    	textDoexe44.text=doexe44;
    	textExe45.text=exe45;
    	textDoexe45.text=doexe45;
    	textExe46.text=exe46;
    	textDoexe46.text=doexe46;
    	textExe47.text=exe47;
    	// Closes the 25 pairs; a complete language gives 54 keys here: Name, title, additions,
    	// texteintro and 50 exercise strings.
    	textDoexe47.text=doexe47;
	}

	//xmlest
	void Reader () {
		// Built anew for each call, with no state kept after Reader returns.
		XmlDocument xmlDoc = new XmlDocument ();
		// A null resolver stops LoadXml from loading any external DTD or entity named in the text.
		xmlDoc.XmlResolver = null;
		// Parses the asset text in one step and throws XmlException on malformed input before
		// languages gets any entry.
		xmlDoc.LoadXml (dictionary.text);

		// Matches language elements at every depth, taking them in document order, and that order
		// becomes the index currentLanguage selects.
		foreach (XmlNode node in xmlDoc.GetElementsByTagName("language")) 
		{
			// Direct children only; grandchildren are reached only through InnerText. Text and
			// comment nodes appear here too, under '#' names that match no branch.
			XmlNodeList nodeList = node.ChildNodes;


			// Each language gets its own dictionary, so the same key can hold different text per
			// language.
			obj = new Dictionary<string, string>();

			// Names are compared one by one against the accepted list, and unknown elements are
			// dropped silently. Repeating an accepted element inside one language makes
			// Dictionary.Add throw ArgumentException and aborts the whole load.
			foreach (XmlNode i in nodeList) {
				//listest


				if(i.Name == "Name")
				{
					// The capitalised key "Name" is the one Update reads into languageName.
					obj.Add(i.Name, i.InnerText);
				}

				// InnerText gives the concatenated text of the element and its descendants,
				// without tags.
				if(i.Name == "title")
				{
					obj.Add(i.Name, i.InnerText);
				}
				if(i.Name == "additions")
				{
					obj.Add(i.Name, i.InnerText);
				}
				if(i.Name == "texteintro")
				{
					obj.Add(i.Name, i.InnerText);
				}
				// Exercise branches follow in field order, from exe23 through doexe47.
				if(i.Name == "exe23")
                {
                    obj.Add(i.Name, i.InnerText);
                }
                if(i.Name == "doexe23")
                {
                    obj.Add(i.Name, i.InnerText);
                }
                if(i.Name == "exe24")
                {
                    obj.Add(i.Name, i.InnerText);
                }
                if(i.Name == "doexe24")
                {
                    obj.Add(i.Name, i.InnerText);
                }
                if(i.Name == "exe25")
                {
                    obj.Add(i.Name, i.InnerText);
                }
                if(i.Name == "doexe25")
                {
                    obj.Add(i.Name, i.InnerText);
                }
                if(i.Name == "exe26")
                {
                    obj.Add(i.Name, i.InnerText);
                }
                if(i.Name == "doexe26")
                {
                    obj.Add(i.Name, i.InnerText);
                }
                if(i.Name == "exe27")
                {
                    obj.Add(i.Name, i.InnerText);
                }
                if(i.Name == "doexe27")
                {
                    obj.Add(i.Name, i.InnerText);
                }
                if(i.Name == "exe28")
                {
                    obj.Add(i.Name, i.InnerText);
                }
                if(i.Name == "doexe28")
                {
                    obj.Add(i.Name, i.InnerText);
                }
                if(i.Name == "exe29")
                {
                    obj.Add(i.Name, i.InnerText);
                }
                if(i.Name == "doexe29")
                {
                    obj.Add(i.Name, i.InnerText);
                }
                if(i.Name == "exe30")
                {
                    obj.Add(i.Name, i.InnerText);
                }
                if(i.Name == "doexe30")
                {
                    obj.Add(i.Name, i.InnerText);
                }
                if(i.Name == "exe31")
                {
                    obj.Add(i.Name, i.InnerText);
                }
                if(i.Name == "doexe31")
                {
                    obj.Add(i.Name, i.InnerText);
                }
                if(i.Name == "exe32")
                {
                    obj.Add(i.Name, i.InnerText);
                }
                if(i.Name == "doexe32")
                {
                    obj.Add(i.Name, i.InnerText);
                }
                if(i.Name == "exe33")
                {
                    obj.Add(i.Name, i.InnerText);
                }
                if(i.Name == "doexe33")
                {
                    obj.Add(i.Name, i.InnerText);
                }
                if(i.Name == "exe34")
                {
                    obj.Add(i.Name, i.InnerText);
                }
                if(i.Name == "doexe34")
                {
                    obj.Add(i.Name, i.InnerText);
                }
                if(i.Name == "exe35")
                {
                    obj.Add(i.Name, i.InnerText);
                }
                if(i.Name == "doexe35")
                {
                    obj.Add(i.Name, i.InnerText);
                }
                if(i.Name == "exe36")
                {
                    obj.Add(i.Name, i.InnerText);
                }
                if(i.Name == "doexe36")
                {
                    obj.Add(i.Name, i.InnerText);
                }
                if(i.Name == "exe37")
                {
                    obj.Add(i.Name, i.InnerText);
                }
                if(i.Name == "doexe37")
                {
                    obj.Add(i.Name, i.InnerText);
                }
                if(i.Name == "exe38")
                {
                    obj.Add(i.Name, i.InnerText);
                }
                if(i.Name == "doexe38")
                {
                    obj.Add(i.Name, i.InnerText);
                }
                if(i.Name == "exe39")
                {
                    obj.Add(i.Name, i.InnerText);
                }
                if(i.Name == "doexe39")
                {
                    obj.Add(i.Name, i.InnerText);
                }
                if(i.Name == "exe40")
                {
                    obj.Add(i.Name, i.InnerText);
                }
                if(i.Name == "doexe40")
                {
                    obj.Add(i.Name, i.InnerText);
                }
                if(i.Name == "exe41")
                {
                    obj.Add(i.Name, i.InnerText);
                }
                if(i.Name == "doexe41")
                {
                    obj.Add(i.Name, i.InnerText);
                }
                if(i.Name == "exe42")
                {
                    obj.Add(i.Name, i.InnerText);
                }
                if(i.Name == "doexe42")
                {
                    obj.Add(i.Name, i.InnerText);
                }
                if(i.Name == "exe43")
                {
                    obj.Add(i.Name, i.InnerText);
                }
                if(i.Name == "doexe43")
                {
                    obj.Add(i.Name, i.InnerText);
                }
                if(i.Name == "exe44")
                {
                    obj.Add(i.Name, i.InnerText);
                }
                if(i.Name == "doexe44")
                {
                    obj.Add(i.Name, i.InnerText);
                }
                if(i.Name == "exe45")
                {
                    obj.Add(i.Name, i.InnerText);
                }
                if(i.Name == "doexe45")
                {
                    obj.Add(i.Name, i.InnerText);
                }
                if(i.Name == "exe46")
                {
                    obj.Add(i.Name, i.InnerText);
                }
                if(i.Name == "doexe46")
                {
                    obj.Add(i.Name, i.InnerText);
                }
                if(i.Name == "exe47")
                {
                    obj.Add(i.Name, i.InnerText);
                }
                if(i.Name == "doexe47")
                {
                    // A tag looked up in Update without a branch like this one is never stored, so
                    // that lookup always yields null.
                    obj.Add(i.Name, i.InnerText);
                }
            }

			// Appended even if nothing matched, so every language element takes an index in
			// languages whatever its content.
			languages.Add (obj);
		}

	}
	//xmlest fin


}
