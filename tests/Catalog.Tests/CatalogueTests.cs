/*
 * Tests for the song catalogue. Each test builds a fresh catalogue over a store in its own
 * temporary folder, with the hidden numbers and strings the catalogue reads already loaded. It
 * then drives search, column sorting, favourites, deletion, popularity, doubles, renumbering or
 * save and load. Enumerating the catalogue gives the songs it currently shows, while catalog.Songs
 * is the whole store, and the assertions check the two separately. Most tests call Search("")
 * first, so the shown list holds every song before it is sorted or filtered.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Xunit;

namespace Catalog.Tests
{
    public class CatalogueTests
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets a new folder and no saved
        /// songs.txt is shared between tests.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "catalogue-" + System.Guid.NewGuid().ToString("N"));

        public CatalogueTests()
        {
            System.IO.Directory.CreateDirectory(folder);
            Dictionary<int, object> numbers = new Dictionary<int, object>
            {
                // quicksort bounds and steps
                { 8220, 0 }, { 8224, 1 }, { 8228, 0 }, { 8232, 1 }, { 8236, 1 }, { 8240, 1 },
                { 8260, 2 }, { 8264, 1 }, { 8268, 0 }, { 8272, 1 }, { 8276, 1 },
                // comparer options and results
                { 8912, 0 }, { 8916, 0 }, { 8920, 0 }, { 8924, 0 }, { 8928, 1 }, { 8932, 1 },
                { 8944, -1 }, { 8948, 1 }, { 8952, -1 }, { 8956, 1 }, { 8936, 1 }, { 8940, 1 },
                { 8900, 1 }, { 8904, -1 }, { 8908, 0 }, { 8960, -1 }, { 8964, 1 },
                // record layout: one '|' separator, 19 fields in argument order
                { 7644, 1 }, { 7648, 0 }, { 7652, (int)'|' }, { 7656, 19 },
            };
            // Each of the 19 field keys holds its position, so 7660 holds 0 and 7732 holds 18.
            for (int i = 0; i < 19; i++)
                numbers.Add(7660 + 4 * i, i);
            // the same keys as strings: the Popular button's name and the download request
            Hidden.Use(strings: new Dictionary<int, string> { { 7668, "Popular" }, { 8220, "LIST" } }, numbers: numbers);
        }

        /// <summary>
        /// The path gets the number appended, so songs get distinct paths (p1, p2, …) unless a test
        /// changes one.
        /// </summary>
        private static DeviceSite Song(int number, string title, string singer, string author = "x", string path = "p")
        {
            return new DeviceSite(number, title, singer, "", author, "", path + number, "", "", "", 0, "", 0, false, 0, "", "", 0.5f, "");
        }

        private SongCatalog Catalogue(params DeviceSite[] songs)
        {
            // With no songs given, the store holds only what an earlier Save left in songs.txt,
            // which is how the tests read a saved catalogue back.
            BookmarkDictionary store = new BookmarkDictionary(folder, "songs.txt", "deleted");
            foreach (DeviceSite song in songs)
                store.Items.Add(song);
            return new SongCatalog(store);
        }

        private static string Titles(IEnumerable<DeviceSite> songs)
        {
            return string.Join(",", songs.Select(s => s.SongTitle));
        }

        [Fact]
        public async Task SearchMatchesEveryFoldedKeyAndListsByTitle()
        {
            SongCatalog catalog = Catalogue(Song(1, "Đêm Nay", "Lam"), Song(2, "Anh Yeu Em", "Hà Anh", "Trịnh"), Song(3, "Biển", "Tuấn"), Song(4, "Em", "Mỹ"));
            await catalog.Search("ĐEM");
            Assert.Equal("Đêm Nay", Titles(catalog));
            await catalog.Search("ha anh");
            Assert.Equal("Anh Yeu Em", Titles(catalog));
            await catalog.Search("trinh");
            Assert.Equal("Anh Yeu Em", Titles(catalog));
            // Only song 2 matches "aye", and its title words begin with A, Y and E.
            await catalog.Search("aye");
            Assert.Equal("Anh Yeu Em", Titles(catalog));
            // Song 3 (Biển, Tuấn) is left out, and the three matches are expected as Em, Đêm Nay,
            // Anh Yeu Em.
            await catalog.Search("em");
            Assert.Equal("Em,Đêm Nay,Anh Yeu Em", Titles(catalog));
        }

        [Fact]
        public async Task EmptyQueryShowsAllAndNoMatchShowsNone()
        {
            SongCatalog catalog = Catalogue(Song(1, "Cỏ", "A"), Song(2, "Bão", "B"), Song(3, "Ánh", "C"));
            await catalog.Search("");
            // Ánh, Bão and Cỏ come out in the order A, B, C, with the accents not affecting the
            // order.
            Assert.Equal("Ánh,Bão,Cỏ", Titles(catalog));
            await catalog.Search("zzz");
            Assert.Empty(catalog);
        }

        [Theory]
        [InlineData("SongNum", "c,a,b")]
        [InlineData("SongTitle", "a,b,c")]
        [InlineData("Singer", "b,c,a")]
        [InlineData("Author", "a,c,b")]
        [InlineData("Producer", "c,b,a")]
        public async Task ColumnSortsBothWays(string column, string ascending)
        {
            // Worked orders: singers Zed, amy, Bob sort as amy, Bob, Zed (b,c,a), and producers z,
            // M, a sort as a, M, z (c,b,a). Case is ignored, because an ordinal sort would put Bob
            // and M before the lowercase names.
            SongCatalog catalog = Catalogue(Song(2, "a", "Zed", "ann"), Song(3, "b", "amy", "Zoe"), Song(1, "c", "Bob", "Bo"));
            // The index follows store order (numbers 2, 3, 1), and producers are set before
            // Search("") fills the shown list.
            catalog.Songs[0].Producer = "z";
            catalog.Songs[1].Producer = "M";
            catalog.Songs[2].Producer = "a";
            await catalog.Search("");
            await catalog.Sort(ListSortDirection.Ascending, column);
            Assert.Equal(ascending, Titles(catalog));
            await catalog.Sort(ListSortDirection.Descending, column);
            Assert.Equal(string.Join(",", ascending.Split(',').Reverse()), Titles(catalog));
        }

        [Fact]
        public async Task SecondClickReversesAndTiesKeepTheirOrder()
        {
            SongCatalog catalog = Catalogue(Song(1, "c", "Lam"), Song(2, "a", "An"), Song(3, "b", "Lam"));
            await catalog.Search("");
            // Reversing the title order a,b,c gives c,b,a. Sorting by singer then keeps c ahead of
            // b, since both are sung by Lam. An unknown column leaves the order as it is.
            catalog.ReverseOrder();
            Assert.Equal("c,b,a", Titles(catalog));
            await catalog.Sort(ListSortDirection.Ascending, "Singer");
            Assert.Equal("a,c,b", Titles(catalog));
            await catalog.Sort(ListSortDirection.Ascending, "Unknown");
            Assert.Equal("a,c,b", Titles(catalog));
        }

        [Fact]
        public async Task FavouritesAreAddedListedAndDropped()
        {
            SongCatalog catalog = Catalogue(Song(1, "a", "x"), Song(2, "b", "y"), Song(3, "c", "z"));
            // Favourites are picked by song number, and the shown list is a,c even though 3 was
            // added before 1.
            catalog.AddFavorite(3);
            catalog.AddFavorite(1);
            await catalog.ShowFavorites();
            Assert.Equal("a,c", Titles(catalog));
            // RemoveFavorites also refreshes the shown list, without a second ShowFavorites.
            await catalog.RemoveFavorites(new List<int> { 3 });
            Assert.Equal("a", Titles(catalog));
            await catalog.ShowFavorites();
            Assert.Equal("a", Titles(catalog));
        }

        [Fact]
        public async Task DeleteRemovesTheSongsFromTheCatalogueAndTheSavedList()
        {
            SongCatalog catalog = Catalogue(Song(1, "a", "x"), Song(2, "b", "y"), Song(3, "c", "z"));
            await catalog.Search("");
            await catalog.DeleteSongs(new List<int> { 2, 3 });
            Assert.Equal("a", Titles(catalog));
            await catalog.Save();
            // The new store reads only song a back from songs.txt.
            Assert.Equal("a", Titles(Catalogue().Songs));
        }

        [Fact]
        public async Task PopularListsTheMostReservedFirst()
        {
            SongCatalog catalog = Catalogue(Song(1, "a", "x"), Song(2, "b", "y"), Song(3, "c", "z"));
            // This counts one reservation for a, three for b and two for c, so the top two are b
            // then c.
            foreach (int i in new[] { 0, 1, 1, 1, 2, 2 })
                catalog.ReservedSet.Insert(0, catalog.Songs[i]);
            await catalog.ShowPopular(2);
            Assert.Equal("b,c", Titles(catalog));
        }

        [Fact]
        public async Task TitleAndSingerDoublesAreShownThenRemoved()
        {
            // "Em"/"Lam" and "em "/"LAM" are doubles despite case and the trailing space. Song 3
            // differs by singer. Removing keeps song 1 and drops song 2.
            SongCatalog catalog = Catalogue(Song(1, "Em", "Lam"), Song(2, "em ", "LAM"), Song(3, "Em", "An"), Song(4, "Mưa", "An"));
            catalog.ShowTitleDoubles();
            Assert.Equal(new[] { 1, 2 }, catalog.Select(s => s.SongNum));
            catalog.RemoveTitleDoubles();
            Assert.Equal(new[] { 1, 3, 4 }, catalog.Songs.Select(s => s.SongNum));
            await catalog.Search("");
            catalog.ShowTitleDoubles();
            Assert.Empty(catalog);
        }

        [Fact]
        public void FileDoublesAreShownThenRemoved()
        {
            DeviceSite first = Song(1, "a", "x"), second = Song(2, "b", "y"), third = Song(3, "c", "z");
            // The paths P1 and p1 count as the same file. Removing keeps the first, and only it
            // stays shown.
            second.SongPath = first.SongPath.ToUpper();
            SongCatalog catalog = Catalogue(first, second, third);
            catalog.ShowFileDoubles();
            Assert.Equal("a,b", Titles(catalog));
            catalog.RemoveFileDoubles();
            Assert.Equal("a,c", Titles(catalog.Songs));
            Assert.Equal("a", Titles(catalog));
        }

        [Fact]
        public void RenumberCountsFromOneInCatalogueOrder()
        {
            // Numbers restart at 1 in store order, replacing the repeated 7 and the gap up to 40.
            SongCatalog catalog = Catalogue(Song(7, "a", "x"), Song(7, "b", "y"), Song(40, "c", "z"));
            catalog.Renumber();
            Assert.Equal(new[] { 1, 2, 3 }, catalog.Songs.Select(s => s.SongNum));
        }

        [Fact]
        public async Task SavedCatalogueLoadsBackByTitle()
        {
            DeviceSite song = Song(5, "Mưa", "Lam, An", "Trịnh");
            song.Favorite = 2;
            SongCatalog catalog = Catalogue(song, Song(6, "Biển", "Tuấn"));
            await catalog.Save();
            // a downloaded record keeps the player's invariant numbers, whatever the user's culture
            File.AppendAllText(Path.Combine(folder, "songs.txt"), "short|line\r\n7|Gió|Lam||x||p7||||0||0|False|0|||0.25|\r\n", System.Text.Encoding.Unicode);
            System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.CurrentCulture;
            System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            SongCatalog back;
            try
            {
                back = Catalogue();
            }
            finally
            {
                System.Globalization.CultureInfo.CurrentCulture = culture;
            }
            Assert.Equal("Biển,Gió,Mưa", Titles(back.Songs));
            Assert.Equal(0.25f, back.Songs[1].PeakVolume);
            // Key 7668 also holds the number 2, so this shows that string and number keys are
            // looked up separately.
            Assert.Equal("Popular", AddinStream.SaveProject(7668));
            DeviceSite loaded = back.Songs[2];
            // "Lam, An" comes back as "An, Lam", and the favourite count and 0.5 peak survive the
            // round trip.
            Assert.Equal(new object[] { 5, "An, Lam", "Trịnh", "p5", 2, 0.5f },
                new object[] { loaded.SongNum, loaded.Singer, loaded.Author, loaded.SongPath, loaded.Favorite, loaded.PeakVolume });
        }
    }
}
