/*
 * Keeps the user's favorite and manually added servers and stores them as JSON in settings.json,
 * in the current working directory. Load must run before anything reads Program.settings, and Save
 * writes whatever Program.settings holds at that moment.
 */
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace Lanucher_GMP
{
    class Settings
    {
        /// <summary>
        /// If the file lacks this key or the next one, the empty list from the initializer is kept.
        /// </summary>
        [JsonProperty("favorite_servers")]
        public List<FavoriteServer> FavoriteListServers = new List<FavoriteServer>();

        [JsonProperty("external_servers")]
        public List<ExternalServers> ExternalListServers = new List<ExternalServers>();

        public static void Save()
        {
            string code = JsonConvert.SerializeObject( Program.settings );
            File.WriteAllText("settings.json", code);
        }

        public static void Load()
        {
            if (File.Exists("settings.json"))
            {
                string code = File.ReadAllText("settings.json");
                Program.settings = JsonConvert.DeserializeObject<Settings>(code);
            }
            else
                Program.settings = new Settings();
        }

        /// <summary>
        /// An entry that matches a listed server by IP and Port supplies that server's displayed
        /// name.
        /// </summary>
        public struct ExternalServers
        {
            public string Name;
            public string IP;
            public string Port;
        }

        public struct FavoriteServer
        {
            public string IP;
            public string Port;
        }
    }
}
