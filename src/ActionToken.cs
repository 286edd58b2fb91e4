/*
 * Builds the catalog in memory from a settings file and an entry XML. LoadConfigurationFromFile
 * reads the settings into a ClientAttribute, fills defaults for blank values and places relative
 * paths in the settings file's directory. The single-argument constructor then runs LoadFromFile to
 * read entries from the local file at serverPath. The two-argument constructor stores both
 * paths directly and runs LoadFromHttp, which fetches an entry XML of the same format over HTTP;
 * LoadFromFtp fetches it over FTP. All three loaders share one parsing loop that gives entries a new
 * list and adds one TextFileLoader for each ID element whose end tag is read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.IO;
using System.Net;
using System.Windows;
using UIControls;

namespace Catalog
{
    internal sealed class ActionToken : IDisposable
    {
        /// <summary>
        /// Element names, defaults, separators, version tags and remote address parts are all
        /// resolved once, when the class is first used, from numeric keys through AddinStream and
        /// DialogProvider. The code below depends only on these fields.
        /// </summary>
        private static readonly string ElementKeyID = AddinStream.SaveProject(10556);
        private static readonly string ElementKeyKeywords = AddinStream.SaveProject(10567);
        private static readonly string AllKeyword = AddinStream.SaveProject(6441);
        private static readonly string DefaultPasswordRequirement = AddinStream.SaveProject(10504);
        private static readonly string DefaultCodeRequirement = AddinStream.SaveProject(10531);
        private static readonly int DefaultKeepAlive = DialogProvider.SaveProject(10140);
        private static readonly string PathSeparator = AddinStream.SaveProject(388);
        private static readonly char ServerPathSeparator = (char)DialogProvider.SaveProject(10152);
        private static readonly string VersionTagValid = AddinStream.SaveProject(6431);
        private static readonly string VersionTagInvalid = AddinStream.SaveProject(6436);
        private static readonly string cfgFileHost = AddinStream.SaveProject(10570);
        private static readonly string Method_RetrieveFileFTP = AddinStream.SaveProject(10615);
        private static readonly string cfgFtpUser = AddinStream.SaveProject(10624);
        private static readonly string cfgFtpPwd = AddinStream.SaveProject(10631);
        private static readonly string MethodPath = AddinStream.SaveProject(10648);

        /// <summary>
        /// Holds the settings used by the loaders; its serverPath path is the entry source
        /// that every loader reads or appends to a base address.
        /// </summary>
        public ClientAttribute settings;
        /// <summary>
        /// Each loader assigns a new list here rather than appending, so entries never accumulate
        /// across loads.
        /// </summary>
        public List<TextFileLoader> entries;

        /// <summary>
        /// applicationCacheUri becomes serverPath, the part that LoadFromHttp appends to
        /// MethodPath, and isoConfigUri is stored as serverPathLocalDrive.
        /// </summary>
        public ActionToken(string isoConfigUri, string applicationCacheUri)
        {
            settings.serverPath = applicationCacheUri;
            settings.serverPathLocalDrive = isoConfigUri;

            this.LoadFromHttp();
        }

        /// <summary>
        /// The settings must be read first because LoadFromFile opens the path in
        /// serverPath, which LoadConfigurationFromFile has already joined to the settings
        /// file's directory.
        /// </summary>
        public ActionToken(string configFilePath)
        {
            settings = LoadConfigurationFromFile(configFilePath);

            this.LoadFromFile();
        }

        /// <summary>
        /// When the file does not exist, the object comes back as freshly constructed: none of its
        /// fields, loaded and versionTag included, are set here. Otherwise loaded starts as true.
        /// </summary>
        internal static ClientAttribute LoadConfigurationFromFile(string configFilePath)
        {
            ClientAttribute config = new ClientAttribute();
            FileInfo fileInfo = new FileInfo(configFilePath);

            if (fileInfo.Exists)
            {
                config.loaded = true;
                using XmlTextReader reader = new XmlTextReader(configFilePath);
                // With no resolver, DTDs and external entities named in the file are not fetched.
                reader.XmlResolver = null;

                while (reader.Read())
                {
                    // The try sits inside the loop, so an error while handling one element only
                    // sets loaded to false, and reading goes on with the next node.
                    try
                    {
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            string elementName = reader.Name;

                            switch (elementName)
                            {
                                case "Version":
                                    // Each case calls Read once to step from the start tag to the
                                    // node after it, normally the element's text, and takes that
                                    // node's Value.
                                    reader.Read();
                                    config.version = reader.Value;
                                    break;
                                case "IsPasswordRequired":
                                    reader.Read();
                                    config.isPasswordRequired = reader.Value;

                                    // A blank value falls back to the default, here and in the
                                    // next two cases.
                                    if (config.isPasswordRequired.Length == 0)
                                    {
                                        config.isPasswordRequired = DefaultPasswordRequirement;
                                    }
                                    break;
                                case "RequirePassword":
                                    reader.Read();
                                    config.requirePassword = reader.Value;

                                    // RequirePassword falls back to the same default as
                                    // IsPasswordRequired, not to a separate one.
                                    if (config.requirePassword.Length == 0)
                                    {
                                        config.requirePassword = DefaultPasswordRequirement;
                                    }
                                    break;
                                case "IsCodeRequired":
                                    reader.Read();
                                    config.isCodeRequired = reader.Value;

                                    if (config.isCodeRequired.Length == 0)
                                    {
                                        config.isCodeRequired = DefaultCodeRequirement;
                                    }
                                    break;
                                case "KeepAlive":
                                    reader.Read();
                                    // A value that fails to parse leaves keepAlive at 0, so bad input and
                                    // an explicit 0 both end up as DefaultKeepAlive. For example,
                                    // "abc" and "0" both give the default, while "30" stays 30.
                                    int.TryParse(reader.Value, out config.keepAlive);

                                    if (config.keepAlive == 0)
                                    {
                                        config.keepAlive = DefaultKeepAlive;
                                    }
                                    break;
                                case "ServerPath":
                                    {
                                        reader.Read();
                                        config.serverPath = reader.Value;

                                        // Only the last ServerPathSeparator-delimited token is
                                        // kept and joined to the settings file's directory with
                                        // PathSeparator. For example, a value with tokens t1, t2
                                        // and t3 becomes directory + PathSeparator + t3, and a
                                        // value without the separator is joined whole.
                                        string[] tokenList = config.serverPath.Split(new char[] { ServerPathSeparator });

                                        if (tokenList.Length > 1)
                                        {
                                            // replace with {ConfigDir} token
                                            config.serverPath = fileInfo.DirectoryName + PathSeparator +
                                                tokenList[tokenList.Length - 1];
                                        }
                                        else
                                        {
                                            config.serverPath = fileInfo.DirectoryName + PathSeparator +
                                                config.serverPath;
                                        }
                                    }
                                    break;
                                case "ServerPathLocalDrive":
                                    {
                                        reader.Read();
                                        config.serverPathLocalDrive = reader.Value;

                                        // ServerPathLocalDrive gets the same rewrite, stored in
                                        // serverPathLocalDrive.
                                        string[] tokenList = config.serverPathLocalDrive.Split(new char[] { ServerPathSeparator });

                                        if (tokenList.Length > 1)
                                        {
                                            // replace with {ConfigDir} token
                                            config.serverPathLocalDrive = fileInfo.DirectoryName + PathSeparator +
                                                tokenList[tokenList.Length - 1];
                                        }
                                        else
                                        {
                                            config.serverPathLocalDrive = fileInfo.DirectoryName + PathSeparator +
                                                config.serverPathLocalDrive;
                                        }
                                    }
                                    break;
                            }
                        }
                    }
                    catch (Exception)
                    {
                        config.loaded = false;
                    }
                }

                // A version made only of ASCII letters, digits, '_' and '-' gets VersionTagValid.
                // Anything else, including an empty version, gets VersionTagInvalid.
                if (IsValidVersion(config.version))
                {
                    config.versionTag = VersionTagValid;
                }
                else
                {
                    config.versionTag = VersionTagInvalid;
                }
            }

            return config;
        }

        /// <summary>
        /// Reads entries from the local file at serverPath; if that file is missing, entries is
        /// left as an empty list. Nothing is caught here, so a non-numeric date part ends the load
        /// with the exception from int.Parse.
        /// </summary>
        public void LoadFromFile()
        {
            TextFileLoader item = new TextFileLoader();
            var xmlFileInfo = new FileInfo(settings.serverPath);
            entries = new List<TextFileLoader>();

            if (xmlFileInfo.Exists)
            {
                using XmlTextReader xmlReader = new XmlTextReader(xmlFileInfo.FullName);
                xmlReader.XmlResolver = null;

                while (xmlReader.Read())
                {
                    switch (xmlReader.NodeType)
                    {
                        case XmlNodeType.Element:
                            // An ID start tag gets fresh lists, and its first attribute becomes id
                            // whatever that attribute's name is. The following Read steps off the
                            // element, so the keywords check below looks at the next node.
                            if (xmlReader.Name == ElementKeyID)
                            {
                                item.dateKeys = new List<long>();
                                item.keywords = new List<string>();

                                xmlReader.MoveToFirstAttribute();

                                item.id = xmlReader.Value;

                                xmlReader.Read();
                            }

                            // This is a separate if, not an else, so a keywords element that
                            // directly follows the ID start tag is handled in the same pass.
                            if (xmlReader.Name == ElementKeyKeywords)
                            {
                                // Every attribute is scanned, and only values with exactly two
                                // hyphens become date keys. For example, "2015-07" is skipped,
                                // while "2015-7-4" gives 2015*10000 + 7*100 + 4 = 20150704.
                                while (xmlReader.MoveToNextAttribute())
                                {
                                    string attribValue = xmlReader.Value;
                                    string[] tokenArray = attribValue.Split(new char[] { '-' });

                                    if (tokenArray.Length == 3)
                                    {
                                        //1901-01-31 becomes eqvt of 19010131
                                        long dateKey = int.Parse(tokenArray[0]) * 10000 +
                                               int.Parse(tokenArray[1]) * 100 +
                                               int.Parse(tokenArray[2]);

                                        item.dateKeys.Add(dateKey);
                                    }
                                }

                                // Read from an attribute moves past the start tag to the element's
                                // text. Text containing '%' is stored as AllKeyword instead of
                                // itself.
                                xmlReader.Read();

                                if (xmlReader.Value.Contains('%'))
                                {
                                    item.keywords.Add(AllKeyword);
                                }
                                else
                                {
                                    item.keywords.Add(xmlReader.Value);
                                }
                            }
                            break;
                        // An entry is added only when its ID end tag is read, so a self-closing ID
                        // element produces no entry. A new item is started for the next ID.
                        case XmlNodeType.EndElement:
                            if (xmlReader.Name == ElementKeyID)
                            {
                                entries.Add(item);
                                item = new TextFileLoader();
                            }
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Fetches the entry XML over FTP from cfgFileHost joined with serverPath, logs in
        /// with cfgFtpUser and cfgFtpPwd, and parses it with the same loop as LoadFromFile.
        /// </summary>
        public void LoadFromFtp()
        {
            TextFileLoader item = new TextFileLoader();
            string remotePath = cfgFileHost + settings.serverPath;

            try
            {
                FtpWebRequest request = (FtpWebRequest)WebRequest.Create(new Uri(remotePath));
                request.Method = Method_RetrieveFileFTP;
                // In passive mode the client opens the data connection to the server.
                request.UsePassive = true;
                request.Credentials = new NetworkCredential(cfgFtpUser, cfgFtpPwd);
                using FtpWebResponse response = (FtpWebResponse)request.GetResponse();
                Stream responseStream = response.GetResponseStream();
                // entries is replaced only after the response arrives, so a failed request leaves the
                // previous list in place.
                entries = new List<TextFileLoader>();

                XmlTextReader xmlReader = new XmlTextReader(responseStream);
                xmlReader.XmlResolver = null;

                while (xmlReader.Read())
                {
                    switch (xmlReader.NodeType)
                    {
                        case XmlNodeType.Element:
                            if (xmlReader.Name == ElementKeyID)
                            {
                                item.dateKeys = new List<long>();
                                item.keywords = new List<string>();

                                xmlReader.MoveToFirstAttribute();

                                item.id = xmlReader.Value;

                                xmlReader.Read();
                            }

                            if (xmlReader.Name == ElementKeyKeywords)
                            {
                                while (xmlReader.MoveToNextAttribute())
                                {
                                    string attribValue = xmlReader.Value;
                                    string[] tokenArray = attribValue.Split(new char[] { '-' });

                                    if (tokenArray.Length == 3)
                                    {
                                        //1901-01-31 becomes eqvt of 19010131
                                        long dateKey = int.Parse(tokenArray[0]) * 10000 +
                                               int.Parse(tokenArray[1]) * 100 +
                                               int.Parse(tokenArray[2]);

                                        item.dateKeys.Add(dateKey);
                                    }
                                }

                                xmlReader.Read();

                                if (xmlReader.Value.Contains('%'))
                                {
                                    item.keywords.Add(AllKeyword);
                                }
                                else
                                {
                                    item.keywords.Add(xmlReader.Value);
                                }
                            }
                            break;
                        case XmlNodeType.EndElement:
                            if (xmlReader.Name == ElementKeyID)
                            {
                                entries.Add(item);
                                item = new TextFileLoader();
                            }
                            break;
                    }
                }

                xmlReader.Close();
                responseStream.Close();
                response.Close();
            }
            catch (Exception ex)
            {
                // Any error, including a non-numeric date part, is shown as ex.Message in a
                // message box instead of being thrown. entries then keeps the entries added before the
                // failure.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Works like LoadFromFtp, but it requests MethodPath joined with serverPath
        /// through WebRequest.Create without credentials and casts the request to HttpWebRequest. A
        /// failed cast or request is reported by the catch below.
        /// </summary>
        public void LoadFromHttp()
        {
            TextFileLoader item = new TextFileLoader();
            string remotePath = MethodPath + settings.serverPath;

            try
            {
                using HttpWebResponse response = (HttpWebResponse)((HttpWebRequest)WebRequest.Create(remotePath)).GetResponse();
                Stream responseStream = response.GetResponseStream();
                entries = new List<TextFileLoader>();

                XmlTextReader xmlReader = new XmlTextReader(responseStream);
                xmlReader.XmlResolver = null;

                while (xmlReader.Read())
                {
                    switch (xmlReader.NodeType)
                    {
                        case XmlNodeType.Element:
                            if (xmlReader.Name == ElementKeyID)
                            {
                                item.dateKeys = new List<long>();
                                item.keywords = new List<string>();

                                xmlReader.MoveToFirstAttribute();

                                item.id = xmlReader.Value;

                                xmlReader.Read();
                            }

                            if (xmlReader.Name == ElementKeyKeywords)
                            {
                                while (xmlReader.MoveToNextAttribute())
                                {
                                    string attribValue = xmlReader.Value;
                                    string[] tokenArray = attribValue.Split(new char[] { '-' });

                                    if (tokenArray.Length == 3)
                                    {
                                        //1901-01-31 becomes eqvt of 19010131
                                        long dateKey = int.Parse(tokenArray[0]) * 10000 +
                                               int.Parse(tokenArray[1]) * 100 +
                                               int.Parse(tokenArray[2]);

                                        item.dateKeys.Add(dateKey);
                                    }
                                }

                                xmlReader.Read();

                                if (xmlReader.Value.Contains('%'))
                                {
                                    item.keywords.Add(AllKeyword);
                                }
                                else
                                {
                                    item.keywords.Add(xmlReader.Value);
                                }
                            }
                            break;
                        case XmlNodeType.EndElement:
                            if (xmlReader.Name == ElementKeyID)
                            {
                                entries.Add(item);
                                item = new TextFileLoader();
                            }
                            break;
                    }
                }

                xmlReader.Close();
                responseStream.Close();
                response.Close();
            }
            catch (Exception ex)
            {
                // As in LoadFromFtp, entries keeps what was parsed before an error, or its earlier
                // value if the request itself failed.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Clears the five string settings, then empties entries before dropping the reference. Any
        /// other holder of the same list therefore also sees it empty.
        /// </summary>
        public void Dispose()
        {
            settings.isPasswordRequired = null;
            settings.serverPath = null;
            settings.serverPathLocalDrive = null;
            settings.requirePassword = null;
            settings.version = null;

            if (entries != null)
            {
                entries.Clear();
            }
            entries = null;
        }

        /// <summary>
        /// Returns true only for a non-empty string in which every character is an ASCII letter,
        /// digit, '_' or '-'; the first other character ends the loop with false. For example,
        /// "v2_1-b" gives true, "2.0" gives false at '.', and "" gives false because the loop never
        /// runs.
        /// </summary>
        public static bool IsValidVersion(string str)
        {
            bool ret = false;
            foreach (char c in str)
            {
                if ((c >= '0' && c <= '9') || (c >= 'A' && c <= 'Z') || (c >= 'a' && c <= 'z') || (c == '_') || (c == '-'))
                {
                    ret = true;
                }
                else
                {
                    ret = false;
                    break;
                }
            }
            return ret;
        }
    }
}
