using System.Collections.Generic;
using System;
using System.Xml.Serialization;
using System.IO;
using System.Xml;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Nodeclas mapping string id with localized strings .
/// </summary>
public class XMLLocalizedStringNode
{

    [XmlAttribute("id")]
    public string id;

    /// <summary>
    /// Field names must match the language codes exactly, because initStrings reads them by
    /// reflection with GetField(language).
    /// </summary>
    public string en;
    public string sk;
    public string es;
    public string pt;
    public string it;
    public string de;
    public string fr;
    public string ru;
    public string chn;
    public string chns;
}
/// <summary>
/// Container class for localized strings. Maps with xml format.
/// </summary>
[XmlRoot("stringresources")]
public class XMLLocalizedStringContainer
{
    /// <summary>
    /// Matches the layout &lt;stringresources&gt;&lt;strings&gt;&lt;string id="..."&gt;, with one
    /// child element per language field.
    /// </summary>
    [XmlArray("strings")]
    [XmlArrayItem("string")]
    public List<XMLLocalizedStringNode> xmlLocalizedStringNodes = new List<XMLLocalizedStringNode>();

}
/// <summary>
/// Singleton class for system language object . Handles localizations based on system language .
/// </summary>
public class LocalizationManager
{
    //public varaibles 
    public static LocalizationManager instance;

    //Singleton instance . Lazy instanciated with first request .
    public static LocalizationManager i
    {
        get
        {
            if(instance == null)
            {
           
                instance = new LocalizationManager();

                return instance;
            }
            else
            {
                return instance;
            }
        }
    }

    /// <summary>
    /// Returns the string value of localized string id. Based on current language saved in _currentLanguage variable
    /// </summary>
    /// <param name="ID">Id of string. Stored in a static class named StringsID</param>
    /// <returns></returns>
    public string GetText(string ID)
    {
        /*Returning localized version for selected language*/
        try
        {
            // Throws KeyNotFoundException for an unknown language or ID, which is caught below; a
            // null localizedContent (init not yet called) would throw a different exception and is
            // not caught.
            return localizedContent[_currentLanguage][ID];
        }
        catch (KeyNotFoundException)
        {
            // Missing IDs show as blank text rather than failing, so a typo in an ID leaves a UI
            // label empty.
            return "";
        }
    }




    //private variables
    private Dictionary<string, Dictionary<string, string>> localizedContent;

    //Key is the string code in application and value shows string code in Unity .
    private Dictionary<string, string> unityLanguages = new Dictionary<string, string>();

    //Array of ISO-6393-1 standard Codes. Supported Languages that are localized in the assets module , refer to resource <Resources/localized_texts/LStrings>
    string[] languages = new string[]{"en","de","fr","es","pt", "it", "ru", };

    //ISO-6393-1 standard language code that is currently selected. Default is en for English code
    private string _currentLanguage = "en";


    /// <summary>
    /// Default constructor
    /// </summary>
    public LocalizationManager()
    {
        unityLanguages.Add("English", "en");
        unityLanguages.Add("German", "de");
        unityLanguages.Add("French", "fr");
        unityLanguages.Add("Spanish", "es");
        unityLanguages.Add("Portuguese", "pt");

        unityLanguages.Add("Italian", "it");
        unityLanguages.Add("Russian", "ru");

        // Slovak maps to English here, so Slovak devices get English text even though nodes carry
        // an sk field.
        unityLanguages.Add("Slovak", "en");



    }

    /// <summary>
    /// Load localized strings from a xml file
    /// </summary>
    public void initStrings()
    {
        //initialize XmlReader and deserialize the xml file to localized texts object.
        XmlSerializer serializer = new XmlSerializer(typeof(XMLLocalizedStringContainer));
        // The XML is loaded as a TextAsset from Resources; if the asset is missing, the cast
        // yields null and .bytes throws.
        var stream = new MemoryStream((Resources.Load("localized_texts/LStrings") as TextAsset).bytes, false);
        var container = serializer.Deserialize(stream) as XMLLocalizedStringContainer;
        stream.Close();

        //Iterate localized texts from all languages and store them in nested struct.
        for (int i = 0; i < languages.Length; i++)
        {
            //Initialize the dictionary
            Dictionary<string, string> content = new Dictionary<string, string>();

            //Read the language that needs to be stored
            string language = languages[i];

            //Get strings of specific language
            for (int j = 0; j < container.xmlLocalizedStringNodes.Count; j++)
            {
                //Get localized string value of selected language 
                string localized = (string)container.xmlLocalizedStringNodes[j].GetType().GetField(language).GetValue(container.xmlLocalizedStringNodes[j]);

                //Add strings to the local dictionary
                content.Add(container.xmlLocalizedStringNodes[j].id, localized);


            }
            //Add strings for each every language to language
            localizedContent.Add(language, content);

        }

    }

    /// <summary>
    /// Method that returns the current system language of apllication as defined in native library
    /// </summary>
    /// <returns>current system language Enum</returns>
    public static SystemLanguage GetApplicationSystemLanguage()
    {
        string strLanguage = "English";

        SystemLanguage language;

        try
        {
            //get default instance of java.util.Locale class.
            AndroidJavaClass local = new AndroidJavaClass("java/util/Locale");
            // Display language is requested in the US locale so the name comes back in English
            // (e.g. "German") and can be parsed as a SystemLanguage name.
            AndroidJavaObject defLocale = local.CallStatic<AndroidJavaObject>("getDefault");
            AndroidJavaObject usLocale = local.GetStatic<AndroidJavaObject>("US");

            string dispLang = defLocale.Call<String>("getDisplayLanguage", usLocale);
            strLanguage = dispLang;

        }
        catch
        {
            //only returns if the Android environment can't be found, like simulating in the editor
            return Application.systemLanguage;

        }
        // Reached only on Android; any JNI failure above returns Unity's own language instead.
        try
        {
            //Parse the string to Enum
            language = (SystemLanguage)Enum.Parse(typeof(SystemLanguage), strLanguage);
        }
        catch
        {
            //Never reached if Unity SystemLanguages does not change
            language = SystemLanguage.Unknown;
        }

        return language;
    }


    /// <summary>
    /// Initialize the instance based on local language
    /// </summary>
    /// <param name="currentLanguage"></param>
    public void init(string currentLanguage)
    {
        // Must be created before initStrings, which adds into it; calling init twice rebuilds it
        // rather than throwing on duplicate language keys.
        localizedContent = new Dictionary<string, Dictionary<string, string>>();
        initStrings();
        string tmpLanguage = "";


        //Udpate current language if needed
        unityLanguages.TryGetValue(currentLanguage, out tmpLanguage);
        // TryGetValue sets tmpLanguage to null when the key is missing, so this branch is the
        // fallback for Unity language names outside the table.
        if (tmpLanguage != null)
        {
            _currentLanguage = tmpLanguage;


        }
        else
        {
            //This case should not be reached , unless SystemLanguage class is updated with other languages . 
            _currentLanguage = "en";

        }

    }


}
