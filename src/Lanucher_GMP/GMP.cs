/*
 * Builds the launcher's server list by downloading the server-list page, cutting it into one block
 * per server with regular expressions, and filling an ItemServer from each block through the
 * nested ParseHTML helper. Each entry is checked against the favorite and external lists in
 * Program.settings, which must already hold a Settings instance (Settings.Load sets it). External
 * servers that are not on the page are appended afterwards, so page servers come first in the
 * returned list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Drawing;

namespace Lanucher_GMP
{
    class GMP
    {
        /// <summary>
        /// Blocks on one page fetch plus one image download per server; the DoEvents calls let the
        /// window keep handling messages between these steps.
        /// </summary>
        static public List<ItemServer> ParseListServers()
        {
            Application.DoEvents();

            // The query is a random number from 9000 to 9998, so each call requests a different
            // URL. Newlines are removed because '.' in the patterns below does not match a
            // newline, so a block spread over several lines would otherwise be missed. If Get
            // returns an empty string, no blocks match and only external servers are returned.
            string code = Web.SendRequest.Get(Web.GMP_SERVERS + new Random().Next( 9000, 9999 )).Replace("\n", "");
            List<ItemServer> servers = new List<ItemServer>();

                    // The lazy group makes each match end at the first closing div that is
                    // followed by a br.
                    foreach (Match item in Regex.Matches(code, "<div id=\"server[0-9]+\" class=\"section\">(.*?)</div><br>"))
                    {
                        Application.DoEvents();
                        // Groups[0] is the whole match, including the outer tags that the
                        // lookbehind patterns below rely on.
                        ParseHTML parseHTML = new ParseHTML(item.Groups[0].Value);

                        ItemServer server = new ItemServer();

                        // Each pattern is a lookbehind, lazy text and a lookahead, so only the
                        // text between the markers is returned. For example, 'Players: 12<br>'
                        // gives '12' for the Players pattern. A field whose markers are absent
                        // becomes an empty string.
                        server.Name = parseHTML.GetValue("(?<=<div class=\"header-text\">)(.*?)(?=</a>)");
                        server.Description = parseHTML.GetValue("(?<=<div class=\"description\">)(.*?)(?=</div>)");
                        server.Miniature = parseHTML.GetValue("(?<=src=\")(.*?)(?=\" class=\"miniature\">)");
                        server.MiniatureImage = Web.DownloadImage(server.Miniature);
                        server.Players = parseHTML.GetValue("(?<=Players: )(.*?)(?=<br>)");
                        server.Bots = parseHTML.GetValue("(?<=Bots: )(.*?)(?=<br>)");
                        server.IP = parseHTML.GetValue("(?<=IP: )(.*?)(?=<br>)");
                        server.Port = parseHTML.GetValue("(?<=Port: )(.*?)(?=<br>)");
                        server.GM = parseHTML.GetValue("(?<=GM: )(.*?)(?=<br>)");
                        server.Version = parseHTML.GetValue("(?<=Version: )(.*?)(?=<br>)");

                        // The web page and owner profile links share the same anchor prefix and
                        // are told apart only by the icon that follows the link.
                        server.WebPage = parseHTML.GetValue("(?<=<a target=\"_blank\" href=\")(.*?)(?=\"><img width=\"16\" height=\"16\" src=\"/images/icons/shortcut.png\">)");
                        server.OwnerProfile = parseHTML.GetValue("(?<=<a target=\"_blank\" href=\")(.*?)(?=\"><img width=\"16\" height=\"16\" src=\"/images/icons/user-business.png\">)");
                        server.PlayURL = parseHTML.GetValue("(?<=class=\"playbtn\" href=\")(.*?)(?=\">)");

                        // A server is identified by its IP and Port strings together, compared as
                        // exact text, here and in the lookups below.
                        if( Program.settings.FavoriteListServers.Count(foo => foo.IP == server.IP && foo.Port == server.Port) > 0 )
                            server.Favorite = true;

                        if (Program.settings.ExternalListServers.Count(foo => foo.IP == server.IP && foo.Port == server.Port) > 0)
                        {
                            // The Count check above guarantees a match, so the default struct is
                            // not returned here. The stored name replaces the name taken from the
                            // page.
                            Settings.ExternalServers externalServer = Program.settings.ExternalListServers.FirstOrDefault(foo => foo.IP == server.IP && foo.Port == server.Port);
                            server.Name = externalServer.Name;
                            server.External = true;
                        }

                        // ItemServer is a struct, so the list keeps a copy; every field must be
                        // set before this Add.
                        servers.Add(server);
                    }

            // Load IP manually external servers

            foreach (Settings.ExternalServers item in Program.settings.ExternalListServers)
                if (servers.Count(foo => foo.IP == item.IP && foo.Port == item.Port) == 0)
                {
                    // Manual entries get only a name, an address and the placeholder thumbnail;
                    // Description, Players and the other page fields stay null.
                    ItemServer server = new ItemServer();
                    server.Name = item.Name;
                    server.IP = item.IP;
                    server.Port = item.Port;
                    server.MiniatureImage = Web.DownloadImage(Web.GMP_EMPTY_IMAGE);
                    server.External = true;
                    
                    if (Program.settings.FavoriteListServers.Count(foo => foo.IP == server.IP && foo.Port == server.Port) > 0)
                        server.Favorite = true;

                    servers.Add(server);
                }

            return servers;
        }

        class ParseHTML
        {
            string code;
            public ParseHTML(string code)
            {
                this.code = code;
            }

            /// <summary>
            /// Returns the first match, trimmed. It returns an empty string when nothing matches or
            /// when Regex throws, for example on an invalid pattern.
            /// </summary>
            public string GetValue(string regex)
            {
                try
                {
                    return Regex.Match(code, regex).ToString().Trim();
                }
                catch
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// A value type for one list row. Apart from the image and the two flags, every value is
        /// kept as raw text from the page or from the settings.
        /// </summary>
        public struct ItemServer
        {
            private string sName;
            private string sDescription;
            private string sMiniature;
            private Image sMiniatureImage;
            private bool sFavorite;
            private bool sExternal;
            private string sPlayers;
            private string sBots;
            private string sIP;
            private string sPort;
            private string sGM;
            private string sVersion;
            private string sWebPage;
            private string sOwnerProfile;
            private string sPlayURL;

            public string Name
            {
                get { return sName; }
                set { sName = value; }
            }

            public string Description
            {
                get { return sDescription; }
                set { sDescription = value; }
            }

            public string Miniature
            {
                get { return sMiniature; }
                set { sMiniature = value; }
            }

            public Image MiniatureImage
            {
                get { return sMiniatureImage; }
                set { sMiniatureImage = value; }
            }

            public bool Favorite
            {
                get { return sFavorite; }
                set { sFavorite = value; }
            }

            public bool External
            {
                get { return sExternal; }
                set { sExternal = value; }
            }

            public string Players
            {
                get { return sPlayers; }
                set { sPlayers = value; }
            }

            public string Bots
            {
                get { return sBots; }
                set { sBots = value; }
            }

            public string IP
            {
                get { return sIP; }
                set { sIP = value; }
            }

            public string Port
            {
                get { return sPort; }
                set { sPort = value; }
            }

            public string GM
            {
                get { return sGM; }
                set { sGM = value; }
            }

            public string Version
            {
                get { return sVersion; }
                set { sVersion = value; }
            }

            public string WebPage
            {
                get { return sWebPage; }
                set { sWebPage = value; }
            }

            public string OwnerProfile
            {
                get { return sOwnerProfile; }
                set { sOwnerProfile = value; }
            }

            public string PlayURL
            {
                get { return sPlayURL; }
                set { sPlayURL = value; }
            }
        }
    }
}
