using System;
using System.IO;
using System.Linq;
using Xunit;
using YTLink;

namespace Catalog.Tests
{
    /// <summary>
    /// Online songs: how a song's YouTube link resolves to the best address.
    /// </summary>
    public class OnlineTests
    {
        [Fact]
        public void OnlineSongResolvesToTheFirstAddressOfHighestResolution()
        {
            string list = Path.Combine(Path.GetTempPath(), "catalog-links-" + Guid.NewGuid().ToString("N") + ".tsv");
            File.WriteAllLines(list, new[]
            {
                "abc123\t360\thttp://127.0.0.1/abc-360",
                "other9\t1080\thttp://127.0.0.1/other-1080",
                "abc123\t720\thttp://127.0.0.1/abc-720",
                "abc123\t720\thttp://127.0.0.1/abc-720-second",
            });
            Environment.SetEnvironmentVariable("CATALOG_YTLINK_VIDEOS", list);
            // an online song keeps the video id as its path; the window asks with a link built on it
            DeviceSite song = SongOrderTests.Song(1, "Dem Nay");
            song.SongPath = "abc123";

            VideoInfo[] found = ConnectionInfo.SplitConfig(new UrlResolver(), "https://127.0.0.1/watch?v=" + song.SongPath, true).ToArray();
            int best = found.Max(v => DialogProvider.SaveProject(v));

            Assert.Equal(3, found.Length);
            Assert.Equal("http://127.0.0.1/abc-720", DirectoryConverter.SaveProject(found.First(v => DialogProvider.SaveProject(v) == best)));
            Exception missing = Record.Exception(() => ConnectionInfo.SplitConfig(new UrlResolver(), "https://127.0.0.1/watch?v=gone", true));
            Assert.NotNull(LineStream.SaveProject(missing));
        }
    }
}
