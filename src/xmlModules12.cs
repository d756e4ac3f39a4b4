/*
 * Loads every translation of one screen's texts from an XML TextAsset and pushes the chosen
 * translation into UI Text components, for the exercise pairs numbered 75 to 98. Awake reads the
 * saved language index from PlayerPrefs and then calls Reader, which parses the asset once into
 * the languages list, one string dictionary per language element. Every frame, Update looks up
 * each key in the dictionary at currentLanguage, stores the result in a private string and copies
 * it to the matching Text field. Reader must have filled languages before the first Update;
 * Unity's ordering of Awake before Update guarantees that here.
 */
using System.Collections.Generic;
using System.Xml;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds three parallel sets for each text: the XML key, a private cache string and a public Text
/// reference, all wired by hand in Reader, Update and the inspector.
/// </summary>
public class xmlModules12 : MonoBehaviour {
	/// <summary>
	/// XML source parsed once in Reader; it must be assigned in the inspector, because Reader reads
	/// its text with no null check.
	/// </summary>
	public TextAsset dictionary;
	/// <summary>
	/// Set each frame from the "Name" key of the selected language; nothing in this class displays
	/// it.
	/// </summary>
	public string languageName;
	/// <summary>
	/// Index into languages, not an id read from the XML: 0 is the first language element in
	/// document order. Awake overwrites any inspector value, and Update re-reads it every frame, so
	/// a change takes effect on the next frame.
	/// </summary>
	public int currentLanguage;

	//list

	private string title;
	private string additions;
	private string texteintro;
	/// <summary>
	/// Each exeNN string is paired with a doexeNN string for NN from 75 to 98, 24 pairs in all, and
	/// each one is filled from the key of the same name.
	/// </summary>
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
	private string exe97;
	private string doexe97;
	private string exe98;
	private string doexe98;


	// list UI

	public Text textTitle;
	public Text textAdditions;
	public Text textTexteintro;
	/// <summary>
	/// Each Text here receives the cache string with the matching name; an unassigned reference
	/// makes Update throw when it reaches that line.
	/// </summary>
	public  Text textExe75;
    public  Text textDoexe75;
    public  Text textExe76;
    public  Text textDoexe76;
    public  Text textExe77;
    public  Text textDoexe77;
    public  Text textExe78;
    public  Text textDoexe78;
    public  Text textExe79;
    public  Text textDoexe79;
    public  Text textExe80;
    public  Text textDoexe80;
    public  Text textExe81;
    public  Text textDoexe81;
    public  Text textExe82;
    public  Text textDoexe82;
    public  Text textExe83;
    public  Text textDoexe83;
    public  Text textExe84;
    public  Text textDoexe84;
    public  Text textExe85;
    public  Text textDoexe85;
    public  Text textExe86;
    public  Text textDoexe86;
    public  Text textExe87;
    public  Text textDoexe87;
    public  Text textExe88;
    public  Text textDoexe88;
    public  Text textExe89;
    public  Text textDoexe89;
    public  Text textExe90;
    public  Text textDoexe90;
    public  Text textExe91;
    public  Text textDoexe91;
    public  Text textExe92;
    public  Text textDoexe92;
    public  Text textExe93;
    public  Text textDoexe93;
    public  Text textExe94;
    public  Text textDoexe94;
    public  Text textExe95;
    public  Text textDoexe95;
    public  Text textExe96;
    public  Text textDoexe96;
    public  Text textExe97;
    public  Text textDoexe97;
    public  Text textExe98;
    public  Text textDoexe98;

	//xml

	List<Dictionary<string, string>> languages = new List<Dictionary<string, string>>();
	/// <summary>
	/// Scratch reference used only inside Reader; after loading it still points at the last
	/// language's dictionary, which is also the last item in languages.
	/// </summary>
	Dictionary<string, string> obj;

	/// <summary>
	/// Loads the saved choice before parsing so that the first Update already has both the index
	/// and the data it needs.
	/// </summary>
	void Awake()
	{
		//listest

		currentLanguage=PlayerPrefs.GetInt("langue", 0);

		// Builds languages; with an empty or malformed asset this throws and Awake stops, leaving
		// languages empty.
		Reader();

	}

	/// <summary>
	/// Re-applies the current language on every frame, so texts follow a change to currentLanguage
	/// without any other call. currentLanguage must be between 0 and languages.Count minus 1; for
	/// example, with two language elements and a saved "langue" of 2, the indexer throws each
	/// frame.
	/// </summary>
	void Update () {

		//listest

		languages[currentLanguage].TryGetValue ("Name", out languageName);

		// TryGetValue writes null into the out field when a key is absent, so a language element
		// that lacks a tag clears that cache string instead of keeping an earlier value.
		languages[currentLanguage].TryGetValue ("title", out title);
        languages[currentLanguage].TryGetValue ("additions", out additions);
        languages[currentLanguage].TryGetValue ("texteintro", out texteintro);
        // The keys here must match the element names accepted in Reader exactly, including case,
        // or the lookup misses and yields null.
        languages[currentLanguage].TryGetValue ("exe75", out exe75);
        languages[currentLanguage].TryGetValue ("doexe75", out doexe75);
        languages[currentLanguage].TryGetValue ("exe76", out exe76);
        languages[currentLanguage].TryGetValue ("doexe76", out doexe76);
        languages[currentLanguage].TryGetValue ("exe77", out exe77);
        languages[currentLanguage].TryGetValue ("doexe77", out doexe77);
        languages[currentLanguage].TryGetValue ("exe78", out exe78);
        languages[currentLanguage].TryGetValue ("doexe78", out doexe78);
        languages[currentLanguage].TryGetValue ("exe79", out exe79);
        languages[currentLanguage].TryGetValue ("doexe79", out doexe79);
        languages[currentLanguage].TryGetValue ("exe80", out exe80);
        languages[currentLanguage].TryGetValue ("doexe80", out doexe80);
        languages[currentLanguage].TryGetValue ("exe81", out exe81);
        languages[currentLanguage].TryGetValue ("doexe81", out doexe81);
        languages[currentLanguage].TryGetValue ("exe82", out exe82);
        languages[currentLanguage].TryGetValue ("doexe82", out doexe82);
        languages[currentLanguage].TryGetValue ("exe83", out exe83);
        languages[currentLanguage].TryGetValue ("doexe83", out doexe83);
        languages[currentLanguage].TryGetValue ("exe84", out exe84);
        languages[currentLanguage].TryGetValue ("doexe84", out doexe84);
        languages[currentLanguage].TryGetValue ("exe85", out exe85);
        languages[currentLanguage].TryGetValue ("doexe85", out doexe85);
        languages[currentLanguage].TryGetValue ("exe86", out exe86);
        languages[currentLanguage].TryGetValue ("doexe86", out doexe86);
        languages[currentLanguage].TryGetValue ("exe87", out exe87);
        languages[currentLanguage].TryGetValue ("doexe87", out doexe87);
        languages[currentLanguage].TryGetValue ("exe88", out exe88);
        languages[currentLanguage].TryGetValue ("doexe88", out doexe88);
        languages[currentLanguage].TryGetValue ("exe89", out exe89);
        languages[currentLanguage].TryGetValue ("doexe89", out doexe89);
        languages[currentLanguage].TryGetValue ("exe90", out exe90);
        languages[currentLanguage].TryGetValue ("doexe90", out doexe90);
        languages[currentLanguage].TryGetValue ("exe91", out exe91);
        languages[currentLanguage].TryGetValue ("doexe91", out doexe91);
        languages[currentLanguage].TryGetValue ("exe92", out exe92);
        languages[currentLanguage].TryGetValue ("doexe92", out doexe92);
        languages[currentLanguage].TryGetValue ("exe93", out exe93);
        languages[currentLanguage].TryGetValue ("doexe93", out doexe93);
        languages[currentLanguage].TryGetValue ("exe94", out exe94);
        languages[currentLanguage].TryGetValue ("doexe94", out doexe94);
        languages[currentLanguage].TryGetValue ("exe95", out exe95);
        languages[currentLanguage].TryGetValue ("doexe95", out doexe95);
        languages[currentLanguage].TryGetValue ("exe96", out exe96);
        languages[currentLanguage].TryGetValue ("doexe96", out doexe96);
        languages[currentLanguage].TryGetValue ("exe97", out exe97);
        languages[currentLanguage].TryGetValue ("doexe97", out doexe97);
        languages[currentLanguage].TryGetValue ("exe98", out exe98);
        languages[currentLanguage].TryGetValue ("doexe98", out doexe98);


        // listest UI

        textTitle.text=title;
        // The copies run only after every lookup above, so all Text components show values from
        // the same language within one frame.
        textAdditions.text=additions;
        textTexteintro.text = texteintro;
        // Order matches the field declarations; adding a new pair means adding a cache field, a
        // Text field, a lookup, an assignment here and a branch in Reader.
        textExe75.text=exe75;
    	textDoexe75.text=doexe75;
    	textExe76.text=exe76;
   		textDoexe76.text=doexe76;
   		textExe77.text=exe77;
    	textDoexe77.text=doexe77;
    	textExe78.text=exe78;
    	textDoexe78.text=doexe78;
    	textExe79.text=exe79;
    	textDoexe79.text=doexe79;
    	textExe80.text=exe80;
    	textDoexe80.text=doexe80;
    	textExe81.text=exe81;
    	textDoexe81.text=doexe81;
    	textExe82.text=exe82;
    	textDoexe82.text=doexe82;
    	textExe83.text=exe83;
    	textDoexe83.text=doexe83;
    	textExe84.text=exe84;
    	textDoexe84.text=doexe84;
    	textExe85.text=exe85;
    	textDoexe85.text=doexe85;
    	textExe86.text=exe86;
    	textDoexe86.text=doexe86;
    	textExe87.text=exe87;
    	textDoexe87.text=doexe87;
    	textExe88.text=exe88;
    	textDoexe88.text=doexe88;
    	textExe89.text=exe89;
    	textDoexe89.text=doexe89;
    	textExe90.text=exe90;
    	textDoexe90.text=doexe90;
    	textExe91.text=exe91;
    	textDoexe91.text=doexe91;
    	textExe92.text=exe92;
    	textDoexe92.text=doexe92;
    	textExe93.text=exe93;
    	textDoexe93.text=doexe93;
    	textExe94.text=exe94;
    	textDoexe94.text=doexe94;
    	textExe95.text=exe95;
    	textDoexe95.text=doexe95;
    	textExe96.text=exe96;
    	textDoexe96.text=doexe96;
    	textExe97.text=exe97;
    	textDoexe97.text=doexe97;
    	textExe98.text=exe98;
    	// Last of the 24 pairs; for a complete language element this frame has read 52 keys: Name,
    	// title, additions, texteintro and 48 exercise strings.
    	textDoexe98.text=doexe98;
	}

	//xmlest
	void Reader () {
		// A fresh document is built on every call, so nothing carries over between parses.
		XmlDocument xmlDoc = new XmlDocument ();
		// With no resolver, LoadXml does not fetch external DTDs or entities the text refers to.
		xmlDoc.XmlResolver = null;
		// Parses the whole asset text at once; malformed XML raises XmlException here before any
		// language is added.
		xmlDoc.LoadXml (dictionary.text);

		// Finds language elements at any depth, in document order, and that order sets their
		// indexes in languages.
		foreach (XmlNode node in xmlDoc.GetElementsByTagName("language")) 
		{
			// ChildNodes includes text, whitespace and comment nodes as well; their names begin
			// with '#', so no branch below matches them and they are skipped.
			XmlNodeList nodeList = node.ChildNodes;


			// A new dictionary per language keeps translations apart; each one is stored in
			// languages at the end of this iteration.
			obj = new Dictionary<string, string>();

			// Each branch tests the element name separately, so child elements with any other name
			// are ignored. A second child with the same accepted name makes Dictionary.Add throw
			// ArgumentException and stops the load.
			foreach (XmlNode i in nodeList) {
				//listest


				if(i.Name == "Name")
				{
					// Stored under "Name" with a capital N, which is the key Update uses to fill
					// languageName.
					obj.Add(i.Name, i.InnerText);
				}

				// InnerText joins the text of all descendants, so markup nested inside the element
				// is flattened into plain text.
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
				// Exercise branches start here and run in the same order as the fields, from exe75
				// to doexe98.
				if(i.Name == "exe75")
                {
                    obj.Add(i.Name, i.InnerText);
                }
                if(i.Name == "doexe75")
                {
                    obj.Add(i.Name, i.InnerText);
                }
                if(i.Name == "exe76")
                {
                    obj.Add(i.Name, i.InnerText);
                }
                if(i.Name == "doexe76")
                {
                    obj.Add(i.Name, i.InnerText);
                }
                if(i.Name == "exe77")
                {
                    obj.Add(i.Name, i.InnerText);
                }
                if(i.Name == "doexe77")
                {
                    obj.Add(i.Name, i.InnerText);
                }
                if(i.Name == "exe78")
                {
                    obj.Add(i.Name, i.InnerText);
                }
                if(i.Name == "doexe78")
                {
                    obj.Add(i.Name, i.InnerText);
                }
                if(i.Name == "exe79")
                {
                    obj.Add(i.Name, i.InnerText);
                }
                if(i.Name == "doexe79")
                {
                    obj.Add(i.Name, i.InnerText);
                }
                if(i.Name == "exe80")
                {
                    obj.Add(i.Name, i.InnerText);
                }
                if(i.Name == "doexe80")
                {
                    obj.Add(i.Name, i.InnerText);
                }
                if(i.Name == "exe81")
                {
                    obj.Add(i.Name, i.InnerText);
                }
                if(i.Name == "doexe81")
                {
                    obj.Add(i.Name, i.InnerText);
                }
                if(i.Name == "exe82")
                {
                    obj.Add(i.Name, i.InnerText);
                }
                if(i.Name == "doexe82")
                {
                    obj.Add(i.Name, i.InnerText);
                }
                if(i.Name == "exe83")
                {
                    obj.Add(i.Name, i.InnerText);
                }
                if(i.Name == "doexe83")
                {
                    obj.Add(i.Name, i.InnerText);
                }
                if(i.Name == "exe84")
                {
                    obj.Add(i.Name, i.InnerText);
                }
                if(i.Name == "doexe84")
                {
                    obj.Add(i.Name, i.InnerText);
                }
                if(i.Name == "exe85")
                {
                    obj.Add(i.Name, i.InnerText);
                }
                if(i.Name == "doexe85")
                {
                    obj.Add(i.Name, i.InnerText);
                }
                if(i.Name == "exe86")
                {
                    obj.Add(i.Name, i.InnerText);
                }
                if(i.Name == "doexe86")
                {
                    obj.Add(i.Name, i.InnerText);
                }
                if(i.Name == "exe87")
                {
                    obj.Add(i.Name, i.InnerText);
                }
                if(i.Name == "doexe87")
                {
                    obj.Add(i.Name, i.InnerText);
                }
                if(i.Name == "exe88")
                {
                    obj.Add(i.Name, i.InnerText);
                }
                if(i.Name == "doexe88")
                {
                    obj.Add(i.Name, i.InnerText);
                }
                if(i.Name == "exe89")
                {
                    obj.Add(i.Name, i.InnerText);
                }
                if(i.Name == "doexe89")
                {
                    obj.Add(i.Name, i.InnerText);
                }
                if(i.Name == "exe90")
                {
                    obj.Add(i.Name, i.InnerText);
                }
                if(i.Name == "doexe90")
                {
                    obj.Add(i.Name, i.InnerText);
                }
                if(i.Name == "exe91")
                {
                    obj.Add(i.Name, i.InnerText);
                }
                if(i.Name == "doexe91")
                {
                    obj.Add(i.Name, i.InnerText);
                }
                if(i.Name == "exe92")
                {
                    obj.Add(i.Name, i.InnerText);
                }
                if(i.Name == "doexe92")
                {
                    obj.Add(i.Name, i.InnerText);
                }
                if(i.Name == "exe93")
                {
                    obj.Add(i.Name, i.InnerText);
                }
                if(i.Name == "doexe93")
                {
                    obj.Add(i.Name, i.InnerText);
                }
                if(i.Name == "exe94")
                {
                    obj.Add(i.Name, i.InnerText);
                }
                if(i.Name == "doexe94")
                {
                    obj.Add(i.Name, i.InnerText);
                }
                if(i.Name == "exe95")
                {
                    obj.Add(i.Name, i.InnerText);
                }
                if(i.Name == "doexe95")
                {
                    obj.Add(i.Name, i.InnerText);
                }
                if(i.Name == "exe96")
                {
                    obj.Add(i.Name, i.InnerText);
                }
                if(i.Name == "doexe96")
                {
                    obj.Add(i.Name, i.InnerText);
                }
                if(i.Name == "exe97")
                {
                    obj.Add(i.Name, i.InnerText);
                }
                if(i.Name == "doexe97")
                {
                    obj.Add(i.Name, i.InnerText);
                }
                if(i.Name == "exe98")
                {
                    obj.Add(i.Name, i.InnerText);
                }
                if(i.Name == "doexe98")
                {
                    // Last accepted name; any tag added to Update also needs a branch like these,
                    // or its lookup will always return null.
                    obj.Add(i.Name, i.InnerText);
                }
            }

			// Added even when no child matched, so a language element with no known tags still
			// takes an index and gives null for every key.
			languages.Add (obj);
		}

	}
	//xmlest fin


}
