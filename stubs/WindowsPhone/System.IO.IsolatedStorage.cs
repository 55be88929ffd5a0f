// Stand-in for the phone: IsolatedStorageSettings, the app's settings kept in its isolated storage.
// The phone names the app's isolated storage folder; Save writes the settings to a file there, which the
// next start of the app reads back.
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace System.IO.IsolatedStorage
{
    public sealed class IsolatedStorageSettings
    {
        static IsolatedStorageSettings applicationSettings;

        readonly string file;
        readonly Dictionary<string, object> values = new Dictionary<string, object>();
        readonly DataContractSerializer serializer = new DataContractSerializer(typeof(Dictionary<string, object>));

        IsolatedStorageSettings(string folder)
        {
            file = Path.Combine(folder, "ApplicationSettings.xml");
            if (File.Exists(file))
            {
                using (FileStream stream = File.OpenRead(file))
                {
                    values = (Dictionary<string, object>)serializer.ReadObject(stream);
                }
            }
        }

        /// <summary>Called by the phone when it starts the app's process, with the app's isolated storage folder.</summary>
        internal static void Open(string folder) => applicationSettings = new IsolatedStorageSettings(folder);

        public static IsolatedStorageSettings ApplicationSettings => applicationSettings;

        public object this[string key]
        {
            get => values[key];
            set => values[key] = value;
        }

        public bool Contains(string key) => values.ContainsKey(key);

        public void Add(string key, object value) => values.Add(key, value);

        public void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            using (FileStream stream = File.Create(file))
            {
                serializer.WriteObject(stream, values);
            }
        }
    }
}
