// Stand-in for the update server that the program's update check posts to. It listens on this machine only and
// answers POST /version-info (form fields product and prv, the program's version) in the XML form that
// VersionChecker reads, built from the version file it is given, which it reads again for every request:
//
//     # A comment
//     version 1.3.0 2025-05-01
//     Faster start-up
//     The tab menu closes tabs to the right
//     version 1.2.0 2025-03-01
//     ...
//
// Each "version <number> <date>" line starts a version, and the lines after it are its release notes. The latest
// version is the highest number in the file; the reply lists the notes of the versions newer than the one asked
// about. A request without product or prv gets error code 1 (incorrect request).
//
// Start: mono UpdateServer.exe <port> <version file>

using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Web;
using System.Xml;

namespace UpdateServer
{
    internal static class Program
    {
        private class VersionEntry
        {
            public string Number;
            public string Date;
            public Version Parsed;
            public readonly List<string> Notes = new List<string>();
        }

        private static int Main(string[] args)
        {
            if (args.Length != 2 || !int.TryParse(args[0], out int port))
            {
                Console.Error.WriteLine("Usage: mono UpdateServer.exe <port> <version file>");
                return 2;
            }

            var listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            listener.Start();
            Console.WriteLine($"Listening on http://127.0.0.1:{port}/version-info");

            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                try
                {
                    Answer(context, args[1]);
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine(ex);
                    context.Response.StatusCode = 500;
                }
                context.Response.Close();
            }
        }

        private static void Answer(HttpListenerContext context, string versionFilePath)
        {
            HttpListenerRequest request = context.Request;
            if (request.Url.AbsolutePath != "/version-info")
            {
                context.Response.StatusCode = 404;
                return;
            }
            if (request.HttpMethod != "POST")
            {
                context.Response.StatusCode = 405;
                return;
            }

            string body;
            using (var reader = new StreamReader(request.InputStream, Encoding.ASCII))
            {
                body = reader.ReadToEnd();
            }
            NameValueCollection form = HttpUtility.ParseQueryString(body);
            string product = form["product"];
            string version = form["prv"];
            Console.WriteLine($"Asked: product={product} prv={version}");

            context.Response.ContentType = "text/xml; charset=utf-8";
            using (XmlWriter xml = XmlWriter.Create(context.Response.OutputStream, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
            {
                xml.WriteStartElement("response");
                if (string.IsNullOrEmpty(product) || string.IsNullOrEmpty(version))
                {
                    xml.WriteStartElement("error");
                    xml.WriteElementString("code", "1");
                    xml.WriteElementString("message", "Incorrect request");
                    xml.WriteEndElement();
                }
                else
                {
                    List<VersionEntry> versions = ReadVersionFile(versionFilePath);
                    VersionEntry latest = versions.OrderByDescending(v => v.Parsed).FirstOrDefault();
                    if (latest != null)
                    {
                        xml.WriteStartElement("product-info");
                        xml.WriteElementString("latest-version", latest.Number);
                        xml.WriteEndElement();
                    }

                    Version asked = ParseVersion(version);
                    xml.WriteStartElement("version-details");
                    foreach (VersionEntry entry in versions.Where(v => asked == null || v.Parsed > asked))
                    {
                        xml.WriteStartElement("version-info");
                        xml.WriteAttributeString("version", entry.Number);
                        xml.WriteAttributeString("date", entry.Date);
                        foreach (string note in entry.Notes)
                        {
                            xml.WriteElementString("item", note);
                        }
                        xml.WriteEndElement();
                    }
                    xml.WriteEndElement();
                }
                xml.WriteEndElement();
            }
        }

        private static List<VersionEntry> ReadVersionFile(string path)
        {
            var versions = new List<VersionEntry>();
            foreach (string rawLine in File.ReadAllLines(path, Encoding.UTF8))
            {
                string line = rawLine.Trim();
                if (line.Length == 0 || line.StartsWith("#"))
                {
                    continue;
                }

                string[] parts = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (parts[0] == "version" && parts.Length >= 2 && ParseVersion(parts[1]) != null)
                {
                    versions.Add(new VersionEntry
                    {
                        Number = parts[1],
                        Date = parts.Length >= 3 ? parts[2] : "",
                        Parsed = ParseVersion(parts[1])
                    });
                }
                else if (versions.Count > 0)
                {
                    versions[versions.Count - 1].Notes.Add(line);
                }
            }
            return versions;
        }

        /// <summary>
        /// A version number padded to four parts ("1.2" is 1.2.0.0), or null when it isn't one.
        /// </summary>
        private static Version ParseVersion(string text)
        {
            if (!Version.TryParse(text, out Version version))
            {
                return null;
            }
            return new Version(version.Major, version.Minor, Math.Max(version.Build, 0), Math.Max(version.Revision, 0));
        }
    }
}
