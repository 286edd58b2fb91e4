/*
 * The user's song store in the per-user folder: Items holds every catalogue song, read at
 * construction from the list file (one record a line, the layout the download writes) and written
 * back by Save; Reserved holds the songs put in the queue. kf is the delete folder, by default the
 * second name under the same folder. rz tells a web link from a local one.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Text;

namespace Catalog
{
    internal sealed class BookmarkDictionary
    {
        /// <summary>
        /// Hidden keys of the record positions, in the DeviceSite constructor's argument order,
        /// the same keys the download uses to read a record.
        /// </summary>
        private static readonly int[] Fields = { 7660, 7664, 7668, 7672, 7676, 7680, 7684, 7688, 7692, 7696,
            7700, 7704, 7708, 7712, 7716, 7720, 7724, 7728, 7732 };

        private readonly string path;

        public readonly ObservableCollection<DeviceSite> Items = new ObservableCollection<DeviceSite>();

        public readonly ObservableCollection<DeviceSite> Reserved = new ObservableCollection<DeviceSite>();

        public string kf;

        public BookmarkDictionary(string folder, string listName, string deleteName)
        {
            path = Path.Combine(folder, listName);
            kf = Path.Combine(folder, deleteName);
            // The file keeps the order songs were downloaded in; the catalogue is held by title.
            DeviceSite[] songs = Load(path).ToArray();
            ViewOptions.ParallelSort(songs);
            foreach (DeviceSite song in songs)
                Items.Add(song);
        }

        /// <summary>True when the link is an absolute http or https address.</summary>
        internal static bool rz(string link)
        {
            Uri uri;
            return Uri.TryCreate(link, UriKind.Absolute, out uri) && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);
        }

        /// <summary>
        /// Writes every song, one record a line, in UTF-16 and with invariant numbers like the
        /// download.
        /// </summary>
        internal void Save(IList<DeviceSite> songs)
        {
            char separator = (char)DialogProvider.SaveProject(7652);
            List<string> lines = new List<string>();
            foreach (DeviceSite song in songs)
            {
                string[] f = new string[DialogProvider.SaveProject(7656)];
                object[] values = { song.SongNum, song.SongTitle, song.Singer, song.SingerIcon, song.Author, song.Producer, song.SongPath,
                    song.Type, song.Classified, song.Tone, song.BPM, song.Language, song.Favorite, song.Swapped, song.downloaded, song.Lyric,
                    song.OnlineLyric, song.PeakVolume, song.Requester };
                for (int i = 0; i < Fields.Length; i++)
                    f[DialogProvider.SaveProject(Fields[i])] = Convert.ToString(values[i], CultureInfo.InvariantCulture);
                lines.Add(string.Join(separator.ToString(), f));
            }
            File.WriteAllLines(path, lines, Encoding.Unicode);
        }

        /// <summary>
        /// Reads the records of a list file; as in the download, only lines with the full field
        /// count become songs. A missing file gives no songs.
        /// </summary>
        private static List<DeviceSite> Load(string file)
        {
            List<DeviceSite> songs = new List<DeviceSite>();
            if (!File.Exists(file))
                return songs;
            char[] separator = DomainResolver.SaveProject(DialogProvider.SaveProject(7644));
            separator[DialogProvider.SaveProject(7648)] = (char)DialogProvider.SaveProject(7652);
            foreach (string line in File.ReadAllLines(file, Encoding.Unicode))
            {
                string[] f = line.Split(separator);
                if (f.Length != DialogProvider.SaveProject(7656))
                    continue;
                string[] v = new string[Fields.Length];
                for (int i = 0; i < Fields.Length; i++)
                    v[i] = f[DialogProvider.SaveProject(Fields[i])];
                songs.Add(new DeviceSite(int.Parse(v[0]), v[1], v[2], v[3], v[4], v[5], v[6], v[7], v[8], v[9], int.Parse(v[10]), v[11],
                    int.Parse(v[12]), bool.Parse(v[13]), int.Parse(v[14]), v[15], v[16], float.Parse(v[17], CultureInfo.InvariantCulture), v[18]));
            }
            return songs;
        }
    }
}
