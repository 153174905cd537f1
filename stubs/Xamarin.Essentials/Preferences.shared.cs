// Stands in for Xamarin.Essentials Preferences: values kept per type, and in a file when the host names a folder.
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;

namespace Xamarin.Essentials
{
    /// <summary>
    /// String and int values are kept apart, as Android's shared preferences keep types apart: a
    /// key written as int reads as the default when read as string. With <see cref="StorageFolder"/>
    /// set the values are saved to preferences.xml there, so they outlive the app.
    /// </summary>
    public static class Preferences
    {
        private static readonly object Gate = new object();
        private static Dictionary<string, string> _strings;
        private static Dictionary<string, int> _ints;
        private static string _folder;

        /// <summary>The folder of the saved values, set by the host before the app starts; null keeps them in memory.</summary>
        public static string StorageFolder
        {
            get => _folder;
            set
            {
                lock (Gate)
                {
                    _folder = value;
                    _strings = null;
                    _ints = null;
                }
            }
        }

        public static string Get(string key, string defaultValue)
        {
            lock (Gate)
            {
                Load();
                return _strings.TryGetValue(key, out var value) ? value : defaultValue;
            }
        }

        public static int Get(string key, int defaultValue)
        {
            lock (Gate)
            {
                Load();
                return _ints.TryGetValue(key, out var value) ? value : defaultValue;
            }
        }

        /// <summary>A null string removes the key, as on Android.</summary>
        public static void Set(string key, string value)
        {
            lock (Gate)
            {
                Load();
                if (value == null)
                {
                    _strings.Remove(key);
                }
                else
                {
                    _strings[key] = value;
                }
                Save();
            }
        }

        public static void Set(string key, int value)
        {
            lock (Gate)
            {
                Load();
                _ints[key] = value;
                Save();
            }
        }

        private static string FilePath => _folder == null ? null : Path.Combine(_folder, "preferences.xml");

        private static void Load()
        {
            if (_strings != null)
            {
                return;
            }
            _strings = new Dictionary<string, string>();
            _ints = new Dictionary<string, int>();
            if (FilePath == null || !File.Exists(FilePath))
            {
                return;
            }
            foreach (var element in XDocument.Load(FilePath).Root.Elements())
            {
                var name = (string)element.Attribute("name");
                if (element.Name == "string")
                {
                    _strings[name] = element.Value;
                }
                else if (element.Name == "int")
                {
                    _ints[name] = (int)element.Attribute("value");
                }
            }
        }

        private static void Save()
        {
            if (FilePath == null)
            {
                return;
            }
            var map = new XElement("map");
            foreach (var pair in _strings)
            {
                map.Add(new XElement("string", new XAttribute("name", pair.Key), pair.Value));
            }
            foreach (var pair in _ints)
            {
                map.Add(new XElement("int", new XAttribute("name", pair.Key), new XAttribute("value", pair.Value)));
            }
            Directory.CreateDirectory(_folder);
            new XDocument(map).Save(FilePath);
        }
    }
}
