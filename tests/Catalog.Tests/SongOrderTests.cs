/*
 * Checks the folded search keys DeviceSite builds, and the orders set by its CompareTo, by
 * ViewOptions.Sort and ParallelSort, and by a set of comparer classes. Song builds a song from a
 * number and a few text fields, with fixed filler for the rest. UseSortTable writes the hidden
 * values that the comparers and the sort read, and every sorting test calls it first. Order sorts
 * a copy with one comparer and returns song numbers, so each expectation reads as a list of
 * numbers.
 */
using System.Collections.Generic;
using Xunit;

namespace Catalog.Tests
{
    /// <summary>
    /// The folded keys a song keeps, and the orders the catalogue's search and sort rest on.
    /// </summary>
    public class SongOrderTests
    {
        /// <summary>
        /// Passes number, title, singer, author, producer and online lyric to their positions in
        /// the constructor; every other argument is fixed.
        /// </summary>
        internal static DeviceSite Song(int number, string title, string singer = "S", string author = "A", string producer = "P", string onlineLyric = "")
        {
            return new DeviceSite(number, title, singer, "icon", author, producer, "path", "type", "class", "tone", 100, "lang",
                0, false, 0, "lyric", onlineLyric, 1f, "requester");
        }

        /// <summary>Values this test picks for the comparers' and the sort's hidden constants.</summary>
        internal static void UseSortTable()
        {
            // Writes number keys only and no strings, fresh on each call.
            Hidden.Use(strings: new Dictionary<int, string>(), numbers: new Dictionary<int, object>
            {
                { 8900, 1 }, { 8904, -1 }, { 8908, 0 },
                { 8912, 1 }, { 8916, 1 }, { 8920, 1 }, { 8924, 1 },
                { 8928, 1 }, { 8932, 1 }, { 8936, 1 }, { 8940, 1 },
                { 8944, -1 }, { 8948, 1 }, { 8952, -1 }, { 8956, 1 }, { 8960, -1 }, { 8964, 1 },
                { 8220, 0 }, { 8224, 1 }, { 8228, 0 }, { 8232, 1 }, { 8236, 1 }, { 8240, 1 },
                { 8260, 2 }, { 8264, 1 }, { 8268, 0 }, { 8272, 1 }, { 8276, 1 },
            });
        }

        [Fact]
        public void ConstructorFoldsTheKeysSearchMatchesOn()
        {
            // Folding trims, squeezes inner runs of spaces to one, lowers case and strips marks,
            // with Đ becoming d. "  Tình   Yêu Đôi Ta " gives "tinh yeu doi ta", and the first
            // letter of each word gives "tydt".
            DeviceSite song = Song(7, "  Tình   Yêu Đôi Ta ", "Lam, An", "Tác Giả", onlineLyric: "Ướt Mi");
            Assert.Equal("tinh yeu doi ta", song.titleKey);
            Assert.Equal("tydt", song.titleInitials);
            Assert.Equal("tac gia", song.authorKey);
            Assert.Equal("uot mi", song.onlineLyricKey);
            // the singer key keeps the input order; the shown list is sorted
            Assert.Equal("lam, an", song.singerKey);
            Assert.Equal("An, Lam", song.Singer);
            // A full-width comma splits names too, and the names rejoin with ", "; a name with no
            // comma, such as " Solo ", keeps its spaces.
            Assert.Equal("Khoa, Vy", Song(1, "x", "Vy，Khoa").Singer);
            Assert.Equal(" Solo ", Song(1, "x", " Solo ").Singer);
            // An empty title gives empty initials.
            Assert.Equal(string.Empty, Song(1, "").titleInitials);
            // letters outside the folding table are kept whole
            DeviceSite other = Song(1, "月亮 代表", "Ēva");
            // The CJK title keeps its characters, its initials take each word's first character,
            // and Ē is lowered but not stripped.
            Assert.Equal(new[] { "月亮 代表", "月代", "ēva" }, new[] { other.titleKey, other.titleInitials, other.singerKey });
            // a copy folds again from the stored, joined values
            Assert.Equal("an, lam", new DeviceSite(song).singerKey);
        }

        [Fact]
        public void CompareToOrdersByFoldedTitleWithShorterPrefixFirst()
        {
            // Compares folded titles: "bo" and "ba" differ at the second letter, "ban" is a prefix
            // of "bang" and comes first, and "Đi" folds to "di", so those two compare equal.
            Assert.True(Song(1, "Bo").CompareTo(Song(2, "ba")) > 0);
            Assert.True(Song(1, "ban").CompareTo(Song(2, "Bang")) < 0);
            Assert.True(Song(1, "Bang").CompareTo(Song(2, "ban")) > 0);
            Assert.Equal(0, Song(1, "Đi").CompareTo(Song(2, "di")));
        }

        [Fact]
        public void ViewOptionsSortsSongsByTitleBothSerialAndParallel()
        {
            UseSortTable();
            string[] titles = { "mot", "Hai", "ba", "bon", "nam", "sau", "bay", "Tam", "chin", "muoi", "ba" };
            List<string> expected = new List<string>();
            foreach (string t in titles) expected.Add(t.ToLower());
            // The expected list is the lowered titles in ordinal order, with the two "ba" side by
            // side; these titles carry no marks, so lowering them matches the fold.
            expected.Sort(System.StringComparer.Ordinal);

            DeviceSite[] serial = new DeviceSite[titles.Length];
            DeviceSite[] parallel = new DeviceSite[titles.Length];
            for (int i = 0; i < titles.Length; i++)
            {
                serial[i] = Song(i, titles[i]);
                parallel[i] = Song(i, titles[i]);
            }
            ViewOptions.Sort(serial);
            ViewOptions.ParallelSort(parallel);
            Assert.Equal(expected, System.Array.ConvertAll(serial, s => s.titleKey));
            Assert.Equal(expected, System.Array.ConvertAll(parallel, s => s.titleKey));

            // Sorting an empty array must not throw and must leave it empty.
            DeviceSite[] none = new DeviceSite[0];
            ViewOptions.Sort(none);
            Assert.Empty(none);
        }

        private static List<int> Order(IComparer<DeviceSite> comparer, params DeviceSite[] songs)
        {
            // Copies the songs into a new list, so the array passed in keeps its order; List.Sort
            // isn't stable, and none of these expectations rests on a tie.
            List<DeviceSite> list = new List<DeviceSite>(songs);
            list.Sort(comparer);
            return list.ConvertAll(s => s.SongNum);
        }

        [Fact]
        public void TextColumnComparersSortEachWay()
        {
            UseSortTable();
            DeviceSite a = Song(1, "anh", "Binh", "cuong", " Dao");
            DeviceSite b = Song(2, "Bac", "an", "Ba", "cao ");
            DeviceSite c = Song(3, "cam", "Cuc", "ANH", "bao");

            // Titles anh, Bac, cam ascending regardless of case give 1, 2, 3; the next comparer
            // gives the reverse.
            Assert.Equal(new[] { 1, 2, 3 }, Order(new TemplateToken<DeviceSite>(), c, a, b));
            Assert.Equal(new[] { 3, 2, 1 }, Order(new ReferenceConverter<DeviceSite>(), a, c, b));
            // Singers an, Binh, Cuc ascending give 2, 1, 3, reversed next; authors ANH, Ba, cuong
            // ascending give 3, 2, 1, reversed after that.
            Assert.Equal(new[] { 2, 1, 3 }, Order(new BuilderStack<DeviceSite>(), a, b, c));
            Assert.Equal(new[] { 3, 1, 2 }, Order(new ConnectionFactory<DeviceSite>(), a, b, c));
            Assert.Equal(new[] { 3, 2, 1 }, Order(new TextFile<DeviceSite>(), a, b, c));
            Assert.Equal(new[] { 1, 2, 3 }, Order(new ResourceCollection<DeviceSite>(), c, b, a));
            // the producer: trimmed one way, untrimmed (a leading space sorts first) the other
            Assert.Equal(new[] { 3, 2, 1 }, Order(new FunctionConverter<DeviceSite>(), a, b, c));
            // Untrimmed and descending, "cao " > "bao" > " Dao" gives 2, 3, 1.
            Assert.Equal(new[] { 2, 3, 1 }, Order(new ComponentConverter<DeviceSite>(), a, b, c));
        }

        [Fact]
        public void NumberLengthAndCountComparersBreakTiesTheirOwnWay()
        {
            UseSortTable();
            DeviceSite one = Song(1, "abc"), two = Song(2, "a"), three = Song(3, "ab");
            // Title lengths 1, 2, 3 give 2, 3, 1; two titles of equal length compare equal
            // whatever their letters.
            Assert.Equal(new[] { 2, 3, 1 }, Order(new CommandDesigner<DeviceSite>(), one, two, three));
            Assert.Equal(0, new CommandDesigner<DeviceSite>().Compare(Song(4, "xy"), three));
            // Orders by song number, descending here and ascending with ServerHelper.
            Assert.Equal(new[] { 3, 2, 1 }, Order(new LineTree<DeviceSite>(), one, three, two));
            Assert.Equal(new[] { 1, 2, 3 }, Order(new ServerHelper<DeviceSite>(), three, one, two));
            // a tie compares equal either way
            Assert.Equal(0, new LineTree<DeviceSite>().Compare(one, Song(1, "z")));
            Assert.Equal(0, new ServerHelper<DeviceSite>().Compare(one, Song(1, "z")));

            PackageList<KeyValuePair<int, int>> byCount = new PackageList<KeyValuePair<int, int>>();
            List<KeyValuePair<int, int>> counts = new List<KeyValuePair<int, int>>
            {
                new KeyValuePair<int, int>(10, 2), new KeyValuePair<int, int>(11, 5), new KeyValuePair<int, int>(12, 3),
            };
            // Sorts by Value, descending: the values 5, 3, 2 give the keys 11, 12, 10. Equal
            // Values compare equal whatever the Keys.
            counts.Sort(byCount);
            Assert.Equal(new[] { 11, 12, 10 }, counts.ConvertAll(p => p.Key));
            Assert.Equal(0, byCount.Compare(counts[0], new KeyValuePair<int, int>(1, 5)));
        }
    }
}
