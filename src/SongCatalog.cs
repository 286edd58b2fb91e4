/*
 * The song catalogue behind the main window's catalog. The collection itself is the list the song
 * grid shows; Songs holds every song of the user's store and ReservedSet the reserved queue.
 * Search searches the folded keys of DeviceSite, ShowPopular lists the songs reserved most often,
 * AddFavorite, ShowFavorites and RemoveFavorites add, list and drop favourites, DeleteSongs deletes
 * songs, the column sort uses one comparer per column and direction, ShowTitleDoubles,
 * RemoveTitleDoubles, ShowFileDoubles and RemoveFileDoubles find and remove songs doubled by title
 * and singer or by file, Renumber renumbers the catalogue and Save saves it where the store reads
 * it back.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;

namespace Catalog
{
    internal sealed class SongCatalog : ObservableCollection<DeviceSite>
    {
        private readonly BookmarkDictionary store;

        /// <summary>
        /// Ascending and descending comparer for each sortable column, by the column's sort path.
        /// </summary>
        private static readonly Dictionary<string, IComparer<DeviceSite>[]> Columns = new Dictionary<string, IComparer<DeviceSite>[]>
        {
            { nameof(DeviceSite.SongNum), new IComparer<DeviceSite>[] { new ServerHelper<DeviceSite>(), new LineTree<DeviceSite>() } },
            { nameof(DeviceSite.SongTitle), new IComparer<DeviceSite>[] { new TemplateToken<DeviceSite>(), new ReferenceConverter<DeviceSite>() } },
            { nameof(DeviceSite.Singer), new IComparer<DeviceSite>[] { new BuilderStack<DeviceSite>(), new ConnectionFactory<DeviceSite>() } },
            { nameof(DeviceSite.Author), new IComparer<DeviceSite>[] { new TextFile<DeviceSite>(), new ResourceCollection<DeviceSite>() } },
            { nameof(DeviceSite.Producer), new IComparer<DeviceSite>[] { new FunctionConverter<DeviceSite>(), new ComponentConverter<DeviceSite>() } },
        };

        public SongCatalog(BookmarkDictionary store)
        {
            this.store = store;
        }

        public ObservableCollection<DeviceSite> Songs { get { return store.Items; } }

        public ObservableCollection<DeviceSite> ReservedSet { get { return store.Reserved; } }

        /// <summary>Number of songs in the catalogue.</summary>
        public int SongCount()
        {
            return store.Items.Count;
        }

        /// <summary>
        /// Shows the songs whose folded title, singer, author, online lyric or title initials
        /// contain the folded query, shortest title first and by title among equal lengths; an
        /// empty query shows every song by title.
        /// </summary>
        public async Task Search(string query)
        {
            string key = DeviceSite.Fold(query);
            DeviceSite[] songs = store.Items.ToArray();
            DeviceSite[] found = await Task.Run(() =>
            {
                DeviceSite[] hits = songs.Where(s => s.titleKey.Contains(key) || s.singerKey.Contains(key)
                    || s.authorKey.Contains(key) || s.onlineLyricKey.Contains(key) || s.titleInitials.Contains(key)).ToArray();
                // Downloaded songs are appended to the store unsorted.
                ViewOptions.Sort(hits);
                return key.Length == 0 ? hits : hits.OrderBy(h => h, new CommandDesigner<DeviceSite>()).ToArray();
            });
            Show(found);
        }

        /// <summary>
        /// Shows the n songs reserved most often, as (song number, count) pairs ordered by count.
        /// </summary>
        public Task ShowPopular(int n)
        {
            List<int> popular = store.Reserved.GroupBy(s => s.SongNum).Select(g => new KeyValuePair<int, int>(g.Key, g.Count()))
                .OrderBy(p => p, new PackageList<KeyValuePair<int, int>>()).Take(n).Select(p => p.Key).ToList();
            Show(popular.SelectMany(code => store.Items.Where(s => s.SongNum == code)));
            return Task.CompletedTask;
        }

        /// <summary>Marks the song with this number as a favourite.</summary>
        public void AddFavorite(int code)
        {
            foreach (DeviceSite song in store.Items)
                if (song.SongNum == code)
                    song.Favorite = 1;
        }

        /// <summary>Shows the favourite songs.</summary>
        public Task ShowFavorites()
        {
            Show(store.Items.Where(s => s.Favorite > 0));
            return Task.CompletedTask;
        }

        /// <summary>Drops the songs with these numbers from the favourites and from the list shown.</summary>
        public Task RemoveFavorites(List<int> codes)
        {
            foreach (DeviceSite song in store.Items.Where(s => codes.Contains(s.SongNum)).ToList())
            {
                song.Favorite = 0;
                Remove(song);
            }
            return Task.CompletedTask;
        }

        /// <summary>Deletes the songs with these numbers from the catalogue and from the list shown.</summary>
        public Task DeleteSongs(List<int> codes)
        {
            Delete(store.Items.Where(s => codes.Contains(s.SongNum)));
            return Task.CompletedTask;
        }

        /// <summary>Sorts the list shown by the clicked column in the given direction.</summary>
        public Task SortByColumn(ListSortDirection direction, System.Windows.Controls.DataGridColumn column)
        {
            return Sort(direction, column.SortMemberPath);
        }

        /// <summary>
        /// Sorts the list shown with the comparer of the column and direction; equal songs keep
        /// their order. A column without a comparer leaves the list as it is.
        /// </summary>
        internal async Task Sort(ListSortDirection direction, string column)
        {
            IComparer<DeviceSite>[] comparers;
            if (!Columns.TryGetValue(column, out comparers))
                return;
            IComparer<DeviceSite> comparer = comparers[direction == ListSortDirection.Ascending ? 0 : 1];
            DeviceSite[] songs = this.ToArray();
            Show(await Task.Run(() => songs.OrderBy(s => s, comparer).ToArray()));
        }

        /// <summary>Turns the list shown round, for a second click on the same column.</summary>
        public void ReverseOrder()
        {
            Show(this.Reverse().ToArray());
        }

        /// <summary>Saves the catalogue to the store's list file.</summary>
        public Task Save()
        {
            DeviceSite[] songs = store.Items.ToArray();
            return Task.Run(() => store.Save(songs));
        }

        /// <summary>Shows the songs that share their title and singer with another song.</summary>
        public void ShowTitleDoubles()
        {
            ShowDoubles(TitleSinger, StringComparer.Ordinal);
        }

        /// <summary>Keeps the first of the songs that share title and singer.</summary>
        public void RemoveTitleDoubles()
        {
            RemoveDoubles(TitleSinger, StringComparer.Ordinal);
        }

        /// <summary>Shows the songs that share their file with another song.</summary>
        public void ShowFileDoubles()
        {
            ShowDoubles(s => s.SongPath, StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>Keeps the first of the songs that share a file.</summary>
        public void RemoveFileDoubles()
        {
            RemoveDoubles(s => s.SongPath, StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>Numbers the catalogue's songs from 1 in their order.</summary>
        public void Renumber()
        {
            for (int i = 0; i < store.Items.Count; i++)
                store.Items[i].SongNum = i + 1;
        }

        private static string TitleSinger(DeviceSite song)
        {
            return song.titleKey + "\n" + song.singerKey;
        }

        private void ShowDoubles(Func<DeviceSite, string> key, StringComparer comparer)
        {
            Show(store.Items.GroupBy(key, comparer).Where(g => g.Count() > 1).SelectMany(g => g));
        }

        private void RemoveDoubles(Func<DeviceSite, string> key, StringComparer comparer)
        {
            Delete(store.Items.GroupBy(key, comparer).SelectMany(g => g.Skip(1)));
        }

        private void Delete(IEnumerable<DeviceSite> songs)
        {
            foreach (DeviceSite song in songs.ToList())
            {
                store.Items.Remove(song);
                Remove(song);
            }
        }

        private void Show(IEnumerable<DeviceSite> songs)
        {
            List<DeviceSite> list = songs.ToList();
            Clear();
            foreach (DeviceSite song in list)
                Add(song);
        }
    }
}
