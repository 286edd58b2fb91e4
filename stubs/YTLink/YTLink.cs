/*
 * STAND-IN for the YTLink library that turns a YouTube link into the playable addresses of the
 * video; YouTube can't be reached here. Resolving reads the local list named by the environment
 * variable CATALOG_YTLINK_VIDEOS: one address a line, videoId<TAB>resolution<TAB>address. The
 * video id is taken from the link (its v= parameter, else its last path segment) and every line
 * with that id is returned; a link with none throws VideoNotAvailableException. No address is
 * built in: every answer comes from that file.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace YTLink
{
    public sealed class VideoInfo
    {
        public int Resolution { get; set; }
        public string Address { get; set; }
    }

    public sealed class VideoNotAvailableException : Exception
    {
        public VideoNotAvailableException(string message) : base(message)
        {
        }
    }

    public sealed class UrlResolver
    {
        /// <summary>The local list holds plain addresses, so there is never a signature to decrypt.</summary>
        public IEnumerable<VideoInfo> Resolve(string link, bool decryptSignature)
        {
            string path = Environment.GetEnvironmentVariable("CATALOG_YTLINK_VIDEOS");
            string id = VideoId(link);
            List<VideoInfo> found = new List<VideoInfo>();
            if (!string.IsNullOrEmpty(path) && File.Exists(path))
                found = File.ReadAllLines(path)
                    .Select(line => line.Split('\t'))
                    .Where(f => f.Length >= 3 && f[0] == id)
                    .Select(f => new VideoInfo { Resolution = int.Parse(f[1], CultureInfo.InvariantCulture), Address = f[2] })
                    .ToList();
            if (found.Count == 0)
                throw new VideoNotAvailableException("video not available: " + link);
            return found;
        }

        private static string VideoId(string link)
        {
            int v = link.IndexOf("v=", StringComparison.Ordinal);
            if (v >= 0)
                return link.Substring(v + 2).Split('&', '#')[0];
            return link.TrimEnd('/').Split('/').Last().Split('?')[0];
        }
    }
}
