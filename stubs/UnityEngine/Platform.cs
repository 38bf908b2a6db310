// A stand-in for the Unity engine: the application, preferences, resources, log, audio and the
// Android bridge, as far as the scripts use them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    public enum SystemLanguage
    {
        English,
        German,
        French,
        Spanish,
        Portuguese,
        Italian,
        Russian,
        Slovak,
        Unknown
    }

    public static class Application
    {
        /// <summary>
        /// Set by Quit; the host's loop ends on it.
        /// </summary>
        public static bool quitting;

        /// <summary>
        /// The Company of the game's project file, read from the calling assembly.
        /// </summary>
        public static string companyName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return Assembly.GetCallingAssembly().GetCustomAttribute<AssemblyCompanyAttribute>()?.Company; }
        }

        /// <summary>
        /// The Version of the game's project file, read from the calling assembly.
        /// </summary>
        public static string version
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return Assembly.GetCallingAssembly().GetCustomAttribute<AssemblyInformationalVersionAttribute>()?.InformationalVersion; }
        }

        /// <summary>
        /// The current UI culture's English language name, Unknown when it is not a SystemLanguage.
        /// </summary>
        public static SystemLanguage systemLanguage
        {
            get
            {
                string language = CultureInfo.CurrentUICulture.EnglishName.Split(" (")[0];
                return Enum.TryParse(language, out SystemLanguage parsed) ? parsed : SystemLanguage.Unknown;
            }
        }

        public static void Quit()
        {
            quitting = true;
        }
    }

    /// <summary>
    /// Integer preferences kept as KEY=VALUE lines in the file at path.
    /// </summary>
    public static class PlayerPrefs
    {
        public static string path = Path.Combine(AppContext.BaseDirectory, "playerprefs.txt");
        static Dictionary<string, int> values;
        static string loadedFrom;

        static Dictionary<string, int> Values()
        {
            if (loadedFrom != path)
            {
                values = File.Exists(path) ? File.ReadAllLines(path).Select(line => line.Split('=')).ToDictionary(pair => pair[0], pair => int.Parse(pair[1])) : new Dictionary<string, int>();
                loadedFrom = path;
            }
            return values;
        }

        public static int GetInt(string key)
        {
            return Values().TryGetValue(key, out int value) ? value : 0;
        }

        public static bool HasKey(string key)
        {
            return Values().ContainsKey(key);
        }

        public static void SetInt(string key, int value)
        {
            Values()[key] = value;
            File.WriteAllLines(path, values.Select(pair => pair.Key + "=" + pair.Value));
        }
    }

    public class TextAsset : Object
    {
        public byte[] bytes;
    }

    public static class Resources
    {
        /// <summary>
        /// The file Resources/PATH.EXT beside the program as a TextAsset, or null when there is none.
        /// </summary>
        public static Object Load(string path)
        {
            string folder = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
            string file = Directory.Exists(folder) ? Directory.GetFiles(folder, Path.GetFileName(path) + ".*").FirstOrDefault() : null;
            return file == null ? null : new TextAsset { bytes = File.ReadAllBytes(file) };
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.Error.WriteLine(message);
        }
    }

    /// <summary>
    /// There is no Android Java VM here: constructing one throws.
    /// </summary>
    public class AndroidJavaObject
    {
        public AndroidJavaObject(string className)
        {
            throw new PlatformNotSupportedException("no Android Java VM for " + className);
        }

        public T Call<T>(string methodName, params object[] args)
        {
            throw new PlatformNotSupportedException();
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className)
        {
        }

        public T CallStatic<T>(string methodName, params object[] args)
        {
            throw new PlatformNotSupportedException();
        }

        public T GetStatic<T>(string fieldName)
        {
            throw new PlatformNotSupportedException();
        }
    }

    /// <summary>
    /// No audio device: Play only records that it played.
    /// </summary>
    public class AudioSource : Component
    {
        public bool isPlaying;

        public void Play()
        {
            isPlaying = true;
        }
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    /// <summary>
    /// No renderer: Play only records that it played.
    /// </summary>
    public class Animation : Component
    {
        public bool isPlaying;

        public void Play()
        {
            isPlaying = true;
        }
    }
}
