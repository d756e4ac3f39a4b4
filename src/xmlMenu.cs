/*
 * Drives the menu's text and its language dropdown from the same kind of XML asset. Awake restores
 * the saved index from PlayerPrefs under "langue", mirrors it into the dropdown, and Reader builds
 * one key-to-text dictionary per language element. Update then copies the current language's
 * strings into the menu Texts every frame. ValueChangeCheck writes the dropdown's choice back to
 * currentLanguage and to PlayerPrefs, so this menu switches on the next frame and the other
 * scripts that read "langue" pick it up when they wake.
 */
using System.Collections.Generic;
using System.Xml;
using UnityEngine;
using UnityEngine.UI;

public class xmlMenu : MonoBehaviour
{
    public TextAsset dictionary;
    public string languageName;
    public int currentLanguage;
    private string sixto7, start, bonus, moreinfo, quit, c2019;
    private List<Dictionary<string, string>> languages = new List<Dictionary<string, string>>();
    public Text textSixto7, textStart, textBonus, textMoreinfo, textQuit, textC2019;
    Dictionary<string, string> obj;
    public Dropdown selectDropdown;
    void Awake()
    {
        currentLanguage = PlayerPrefs.GetInt("langue", 0);
        // At 0 the dropdown keeps the value it already has. Otherwise, setting value raises the
        // dropdown's onValueChanged event, and it does so before Reader has filled languages.
        if (currentLanguage != 0)
        {
            selectDropdown.value = currentLanguage;
        }
        Reader();
    }

    // Update is called once per frame
    void Update()
    {
        // The order of the dropdown options must match the order of language elements in the
        // asset, because the same index picks both.
        languages[currentLanguage].TryGetValue("Name", out languageName);
        languages[currentLanguage].TryGetValue("sixto7", out sixto7);
        languages[currentLanguage].TryGetValue("start", out start);
        languages[currentLanguage].TryGetValue("bonus", out bonus);
        languages[currentLanguage].TryGetValue("moreinfo", out moreinfo);
        languages[currentLanguage].TryGetValue("quit", out quit);
        languages[currentLanguage].TryGetValue("c2019", out c2019);
        textSixto7.GetComponent<Text>().text = sixto7;
        textStart.GetComponent<Text>().text = start;
        textBonus.GetComponent<Text>().text = bonus;
        textMoreinfo.GetComponent<Text>().text = moreinfo;
        textQuit.GetComponent<Text>().text = quit;
        textC2019.GetComponent<Text>().text = c2019;
    }

    void Reader()
    {
        XmlDocument xmlDoc = new XmlDocument();
        xmlDoc.LoadXml(dictionary.text);
        XmlNodeList languageList = xmlDoc.GetElementsByTagName("language");
        foreach (XmlNode languageInfo in languageList)
        {
            XmlNodeList languageContent = languageInfo.ChildNodes;
            obj = new Dictionary<string, string>();
            foreach (XmlNode langItems in languageContent)
            {
                if (langItems.Name == "Name")
                {
                    obj.Add(langItems.Name, langItems.InnerText);
                }
                if (langItems.Name == "sixto7")
                {
                    obj.Add(langItems.Name, langItems.InnerText);
                }
                if (langItems.Name == "start")
                {
                    obj.Add(langItems.Name, langItems.InnerText);
                }
                if (langItems.Name == "bonus")
                {
                    obj.Add(langItems.Name, langItems.InnerText);
                }
                if (langItems.Name == "moreinfo")
                {
                    obj.Add(langItems.Name, langItems.InnerText);
                }
                if (langItems.Name == "quit")
                {
                    obj.Add(langItems.Name, langItems.InnerText);
                }
                if (langItems.Name == "c2019")
                {
                    obj.Add(langItems.Name, langItems.InnerText);
                }
            }
            languages.Add(obj);
        }
    }

    public void ValueChangeCheck()
    {
        
        // The new index takes effect in this component's next Update. Save writes PlayerPrefs to
        // disk immediately rather than waiting for the application to quit.
        currentLanguage = selectDropdown.value;
        PlayerPrefs.SetInt("langue", currentLanguage);
        PlayerPrefs.Save();
    }
}
