// Stand-in for gothic-multiplayer.com's server list, which can't be reached here.
// Serves the list page that GMP.ParseListServers reads, built from servers.json
// (or the file given as the first argument), a plain-colour PNG miniature for each
// server and the default image gmpanysrv.png; anything else is a 404.
// Runs until it is killed.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json;

namespace GmpSite
{
#pragma warning disable CS0649 // filled by JsonConvert
    class Server
    {
        public string Name, Description, Players, Bots, IP, Port, GM, Version, WebPage, OwnerProfile, PlayURL;
    }

    static class Program
    {
        const string Site = "http://gothic-multiplayer.com";

        static void Main(string[] args)
        {
            string data = args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "servers.json");
            var listener = new HttpListener();
            listener.Prefixes.Add(Site + ":80/");
            listener.Start();

            while (true)
            {
                var context = listener.GetContext();
                try
                {
                    Answer(context, data);
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine(e);
                }
                context.Response.Close();
            }
        }

        static void Answer(HttpListenerContext context, string data)
        {
            string path = context.Request.Url.AbsolutePath;
            var servers = JsonConvert.DeserializeObject<List<Server>>(File.ReadAllText(data));
            Match miniature = Regex.Match(path, "^/images/servers/([0-9]+)\\.png$");

            if (path == "/en/component/srvlist")
                Send(context, "text/html; charset=utf-8", Encoding.UTF8.GetBytes(ListPage(servers)));
            else if (path == "/images/categories/gmpanysrv.png")
                Send(context, "image/png", Png(Color.Gray));
            else if (miniature.Success && int.Parse(miniature.Groups[1].Value) < servers.Count)
            {
                int i = int.Parse(miniature.Groups[1].Value);
                Send(context, "image/png", Png(Color.FromArgb(60 + i * 70 % 190, 200 - i * 50 % 150, 90 + i * 110 % 160)));
            }
            else
                context.Response.StatusCode = 404;
        }

        static string ListPage(List<Server> servers)
        {
            var page = new StringBuilder("<html>\n<body>\n");
            for (int i = 0; i < servers.Count; i++)
            {
                Server s = servers[i];
                page.AppendFormat("<div id=\"server{0}\" class=\"section\">\n", i + 1);
                page.AppendFormat("<a href=\"#server{0}\"><div class=\"header-text\">{1}</a></div>\n", i + 1, s.Name);
                page.AppendFormat("<div class=\"description\">{0}</div>\n", s.Description);
                page.AppendFormat("<img src=\"{0}/images/servers/{1}.png\" class=\"miniature\">\n", Site, i);
                page.AppendFormat("Players: {0}<br>\nBots: {1}<br>\nIP: {2}<br>\nPort: {3}<br>\nGM: {4}<br>\nVersion: {5}<br>\n", s.Players, s.Bots, s.IP, s.Port, s.GM, s.Version);
                page.AppendFormat("<a target=\"_blank\" href=\"{0}\"><img width=\"16\" height=\"16\" src=\"/images/icons/shortcut.png\"></a>\n", s.WebPage);
                page.AppendFormat("<a target=\"_blank\" href=\"{0}\"><img width=\"16\" height=\"16\" src=\"/images/icons/user-business.png\"></a>\n", s.OwnerProfile);
                page.AppendFormat("<a class=\"playbtn\" href=\"{0}\">Play</a>\n", s.PlayURL);
                page.Append("</div><br>\n");
            }
            return page.Append("</body>\n</html>\n").ToString();
        }

        static byte[] Png(Color color)
        {
            using (var image = new Bitmap(24, 16))
            using (var stream = new MemoryStream())
            {
                using (var graphics = Graphics.FromImage(image))
                    graphics.Clear(color);
                image.Save(stream, ImageFormat.Png);
                return stream.ToArray();
            }
        }

        static void Send(HttpListenerContext context, string type, byte[] body)
        {
            context.Response.ContentType = type;
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body, 0, body.Length);
        }
    }
}
