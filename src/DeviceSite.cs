/*
 * Holds one catalogue song for a WPF list. It keeps plain backing fields behind properties that
 * raise change notices, plus lowercase accent-folded keys that only the constructors compute. Fold
 * folds a whole string: Vietnamese vowels and đ become ASCII base letters, other characters are
 * lowercased and runs of spaces shrink to one. Initials keeps only the initial of each word,
 * and CompareTo orders songs by the folded title. ThumbNail picks a cover picture on every read
 * from the cover marker returned by XmlFileConverter.SplitConfig, the producer and the singer
 * icon. Edit support keeps a snapshot object, so BeginEdit must run before CancelEdit or EndEdit.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;

namespace Catalog
{
    /// <summary>
    /// 歌名或歌手
    /// </summary>
    sealed internal class DeviceSite : IComparable<DeviceSite>, INotifyPropertyChanged, IEditableObject
    {
        /// <summary>
        /// Snapshot used by the IEditableObject methods. It stays null until the first BeginEdit,
        /// and later edits reuse the same object.
        /// </summary>
        private DeviceSite categoryHeader = null;

        /// <summary>
        /// Set only by the constructors, from Initials over the title, so it does not follow
        /// later SongTitle changes.
        /// </summary>
        public string titleInitials;

        private int number;

        private string query;

        /// <summary>
        /// Folded title key that CompareTo sorts on. Only the constructors set it, so assigning
        /// SongTitle afterwards leaves it unchanged.
        /// </summary>
        public string titleKey;

        private string captionHandle;

        /// <summary>
        /// Folded singer key, set only in the constructors.
        /// </summary>
        public string singerKey;

        private string activeWrapper;

        private string versionCache;

        /// <summary>
        /// Folded author key, set only in the constructors.
        /// </summary>
        public string authorKey;

        private string names;

        private string cancelInitialized;

        private string parentNames;

        private string firstLog;

        private string previousContainer;

        private int bpm;

        private string parentCaption;

        private int favorite;

        private bool swapped;

        public int downloaded;

        private string reasonList;

        private string timerToken;

        /// <summary>
        /// Folded online-lyric key, set only in the constructors.
        /// </summary>
        public string onlineLyricKey;

        private float peakVolume;

        private string handlerPosition;

        public string previousName;

        public bool jv;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged with the given property name. Every setter below except
        /// PeakVolume calls it after storing the new value.
        /// </summary>
        private void BuildDomain(string d) { if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(d)); }

        /// <summary>
        /// Arguments map in this order: number, title, singer, singer icon, author, producer, path,
        /// type, classified, tone, BPM, language, favorite, swapped, downloaded, lyric, online lyric, peak
        /// volume and requester. BeginEdit relies on this order. The title, singer, author and
        /// online lyric arguments must be non-null, because they are passed to Fold, Trim or
        /// Contains.
        /// </summary>
        public DeviceSite(int d, string e, string x, string y, string @as, string by,
            string @do, string id, string @if, string @in, int @is, string on,
            int @or, bool st, int su, string sv, string sw, float sx, string sy)

        {

            // Word-initial key of the title: "Anh Yeu Em" gives "aye".
            titleInitials = Initials(e);

            number = d;

            query = e;

            // Folded title: "Đêm Nay" becomes "dem nay".
            titleKey = Fold(e).Trim();

            // The full-width comma is tested first. A string holding both comma kinds is therefore
            // split only on the full-width one, and its ASCII commas stay inside the pieces.
            if (x.Contains("，")) //歌手 hint
            {
                string[] sz = x.Split(new char[] { '，' });

                List<string> ta = new List<string>();

                for (int tb = 0; tb < sz.Length; tb++)
                {
                    sz[tb] = sz[tb].Trim();

                    ta.Add(sz[tb]);
                }

                // List.Sort uses the default string comparer, which follows the current culture.
                ta.Sort();    //排序著來，之後多歌手時會比較好看一點..:)

                // Joins the sorted names with ", ". captionHandle starts null, and += treats null
                // as empty, so "Lam，An" ends as "An, Lam".
                for (int tc = 0; tc < ta.Count; tc++)    //string.Join 只能是 Clr 4.0 才支援啦..
                {
                    captionHandle += ta[tc];

                    if (tc < ta.Count - 1)
                    {
                        captionHandle += ", ";
                    }
                }
            }

            else if (x.Contains(","))
            {
                // Same split, trim, sort and join as above, for the ASCII comma: "Lam, An" also
                // becomes "An, Lam".
                string[] td = x.Split(new char[] { ',' });

                List<string> te = new List<string>();

                for (int tf = 0; tf < td.Length; tf++)
                {
                    td[tf] = td[tf].Trim();

                    te.Add(td[tf]);
                }

                te.Sort();    //排序著來，之後多歌手時會比較好看一點..:)

                for (int tg = 0; tg < te.Count; tg++)    //string.Join 只能是 Clr 4.0 才支援啦..
                {
                    captionHandle += te[tg];

                    if (tg < te.Count - 1)
                    {
                        captionHandle += ", ";
                    }
                }
            }

            else
            {
                // A single singer is stored exactly as given, untrimmed.
                captionHandle = x;
            }

            // Folded from the raw argument rather than the sorted join, so the names keep their
            // input order in this key.
            singerKey = Fold(x).Trim();

            activeWrapper = y;

            versionCache = @as;

            authorKey = Fold(@as).Trim();

            names = by;

            cancelInitialized = @do;

            parentNames = id;

            firstLog = @if;

            previousContainer = @in;

            bpm = @is;

            parentCaption = on;

            favorite = @or;

            swapped = st;

            handlerPosition = sy;

            reasonList = sv;

            timerToken = sw;

            // Folded from the online lyric argument. The lyric argument sv is stored without a
            // key.
            onlineLyricKey = Fold(sw).Trim();

            peakVolume = sx;

            downloaded = su;                 //已下載

            jv = true;
        }

        /// <summary>
        /// Copies every stored field from d and recomputes the folded keys from d's stored values.
        /// titleInitials is copied as is. The singer key here comes from the already sorted and joined singer
        /// string rather than from raw input.
        /// </summary>
        public DeviceSite(DeviceSite d)
        {
            titleInitials = d.titleInitials;

            number = d.number;

            query = d.query;

            titleKey = Fold(d.query.Trim());

            captionHandle = d.captionHandle;

            singerKey = Fold(d.captionHandle.Trim());

            activeWrapper = d.activeWrapper;

            versionCache = d.versionCache;

            authorKey = Fold(d.versionCache).Trim();

            names = d.names;

            cancelInitialized = d.cancelInitialized;

            parentNames = d.parentNames;

            firstLog = d.firstLog;

            previousContainer = d.previousContainer;

            bpm = d.bpm;

            parentCaption = d.parentCaption;

            favorite = d.favorite;

            swapped = d.swapped;

            handlerPosition = d.handlerPosition;

            reasonList = d.reasonList;

            timerToken = d.timerToken;

            onlineLyricKey = Fold(d.timerToken).Trim();

            peakVolume = d.peakVolume;

            downloaded = d.downloaded;

            jv = d.jv;
        }

        /// <summary>
        /// Each property reads or writes one backing field and raises a notice with its own name.
        /// No setter validates its value or recomputes titleInitials, titleKey, singerKey,
        /// authorKey or onlineLyricKey.
        /// </summary>
        public int SongNum

        {
            get
            {
                return number;
            }

            set
            {
                number = value;

                BuildDomain("SongNum");
            }
        }

        public string SongTitle
        {
            get
            {
                return query;
            }

            set
            {
                query = value;

                BuildDomain("SongTitle");
            }
        }

        public string Singer
        {
            get
            {
                return captionHandle;
            }

            set
            {
                captionHandle = value;

                BuildDomain("Singer");
            }
        }

        public string SingerIcon
        {
            get
            {
                return activeWrapper;
            }

            set
            {
                activeWrapper = value;

                BuildDomain("SingerIcon");
            }
        }

        /// <summary>
        /// Builds a new BitmapImage on every read, and nothing is cached between reads. SplitConfig
        /// can be called up to five times before the producer is even checked.
        /// </summary>
        public System.Windows.Media.Imaging.BitmapImage ThumbNail
        {
            get
            {
                // The checks run in this order: the eject markers, the no-cover markers, "noImg",
                // a YouTube producer, and finally a local file. The first match wins.
                if (XmlFileConverter.SplitConfig(this) == "eject" || XmlFileConverter.SplitConfig(this) == "無專輯封面")
                {
                    System.Windows.Media.Imaging.BitmapImage peakSpec = new System.Windows.Media.Imaging.BitmapImage();

                    peakSpec.BeginInit();

                    peakSpec.UriSource = new Uri("pack://application:,,,/Catalog;component/Image/eject.jpg");

                    // OnLoad makes EndInit read the whole image into memory at once.
                    peakSpec.CacheOption = System.Windows.Media.Imaging.BitmapCacheOption.OnLoad;

                    peakSpec.EndInit();

                    return peakSpec;
                }

                else if (XmlFileConverter.SplitConfig(this) == "無封面" || XmlFileConverter.SplitConfig(this) == "nocover")
                {
                    System.Windows.Media.Imaging.BitmapImage requesterState = new System.Windows.Media.Imaging.BitmapImage();

                    requesterState.BeginInit();

                    requesterState.UriSource = new Uri("pack://application:,,,/Catalog;component/Image/nocover.jpg");

                    requesterState.CacheOption = System.Windows.Media.Imaging.BitmapCacheOption.OnLoad;

                    requesterState.EndInit();

                    return requesterState;
                }

                else if (XmlFileConverter.SplitConfig(this) == "noImg")
                {
                    System.Windows.Media.Imaging.BitmapImage svc = new System.Windows.Media.Imaging.BitmapImage();

                    svc.BeginInit();

                    svc.UriSource = new Uri("pack://application:,,,/Catalog;component/Image/noImg.jpg");

                    svc.CacheOption = System.Windows.Media.Imaging.BitmapCacheOption.OnLoad;

                    svc.EndInit();

                    return svc;
                }

                else if (names == "YouTube")
                {
                    System.Windows.Media.Imaging.BitmapImage lyricStub = new System.Windows.Media.Imaging.BitmapImage();

                    lyricStub.BeginInit();

                    lyricStub.UriSource = new Uri(activeWrapper, UriKind.Absolute);

                    lyricStub.CacheOption = System.Windows.Media.Imaging.BitmapCacheOption.OnLoad;

                    lyricStub.EndInit();

                    return lyricStub;
                }

                else //其他情況 => 改用local image
                {
                    // Treats the singer icon as a file name under the roaming application-data
                    // Image folder, so "a.jpg" becomes that folder's a.jpg. If the icon is itself
                    // an absolute path, Path.Combine returns it unchanged.
                    string backgroundPixel = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), "Image", activeWrapper);

                    if (System.IO.File.Exists(backgroundPixel))   //代表選擇了local image
                    {
                        System.Windows.Media.Imaging.BitmapImage componentId = new System.Windows.Media.Imaging.BitmapImage();

                        componentId.BeginInit();

                        componentId.UriSource = new Uri(backgroundPixel, UriKind.Absolute);

                        componentId.CacheOption = System.Windows.Media.Imaging.BitmapCacheOption.OnLoad;

                        componentId.EndInit();

                        return componentId;
                    }

                    //noImg..
                    System.Windows.Media.Imaging.BitmapImage connectorSize = new System.Windows.Media.Imaging.BitmapImage();

                    // Reached when the local file is missing: falls back to the bundled noImg
                    // picture.
                    connectorSize.BeginInit();

                    connectorSize.UriSource = new Uri("pack://application:,,,/Catalog;component/Image/noImg.jpg");

                    connectorSize.CacheOption = System.Windows.Media.Imaging.BitmapCacheOption.OnLoad;

                    connectorSize.EndInit();

                    return connectorSize;
                }
            }
        }

        public string Author
        {
            get
            {
                return versionCache;
            }

            set
            {
                versionCache = value;

                BuildDomain("Author");
            }
        }

        public string Producer
        {
            get
            {
                return names;
            }

            set
            {
                names = value;

                BuildDomain("Producer");
            }
        }

        public string SongPath
        {
            get
            {
                return cancelInitialized;
            }

            set
            {
                cancelInitialized = value;

                BuildDomain("SongPath");
            }
        }

        public string Type
        {
            get
            {
                return parentNames;
            }

            set
            {
                parentNames = value;

                BuildDomain("Type");
            }
        }

        public string Classified
        {
            get
            {
                return firstLog;
            }

            set
            {
                firstLog = value;

                BuildDomain("Classified");
            }
        }

        public string Tone
        {
            get
            {
                return previousContainer;
            }

            set
            {
                previousContainer = value;

                BuildDomain("Tone");
            }
        }

        public int BPM
        {
            get
            {
                return bpm;
            }

            set
            {
                bpm = value;

                BuildDomain("BPM");
            }
        }

        public string Language
        {
            get
            {
                return parentCaption;
            }

            set
            {
                parentCaption = value;

                BuildDomain("Language");
            }
        }

        public int Favorite
        {
            get
            {
                return favorite;
            }

            set
            {
                favorite = value;

                BuildDomain("Favorite");
            }
        }

        public string Requester
        {
            get
            {
                return handlerPosition;
            }

            set
            {
                handlerPosition = value;

                BuildDomain("Requester");
            }
        }

        public bool Swapped
        {
            get
            {
                return swapped;
            }

            set
            {
                swapped = value;

                BuildDomain("Swapped");
            }
        }

        public string Lyric
        {
            get
            {
                return reasonList;
            }

            set
            {
                reasonList = value;

                BuildDomain("Lyric");
            }
        }

        public string OnlineLyric
        {
            get
            {
                return timerToken;
            }

            set
            {
                timerToken = value;

                BuildDomain("OnlineLyric");
            }
        }

        /// <summary>
        /// Unlike the other setters, this one raises no change notice, so bound views do not
        /// refresh when only the peak volume changes.
        /// </summary>
        public float PeakVolume
        {
            get
            {
                return peakVolume;
            }

            set
            {
                peakVolume = value;
            }
        }

        /// <summary>
        /// The first call builds the snapshot through the main constructor, which also computes the
        /// snapshot's keys. Later calls copy the fields one by one into the same snapshot object.
        /// </summary>
        void IEditableObject.BeginEdit()
        {
            // The arguments follow the constructor's parameter order, so requester
            // (handlerPosition) goes last as sy.
            if (categoryHeader == null)
                categoryHeader = new DeviceSite(number, query, captionHandle, activeWrapper, versionCache, names, cancelInitialized, parentNames,
                                             firstLog, previousContainer, bpm, parentCaption, favorite, swapped, downloaded, reasonList, timerToken, peakVolume, handlerPosition);

            else
            {
                // This path refreshes only the stored fields. The snapshot's own folded keys keep
                // whatever the first BeginEdit gave them.
                categoryHeader.number = number;

                categoryHeader.query = query;

                categoryHeader.captionHandle = captionHandle;

                categoryHeader.activeWrapper = activeWrapper;

                categoryHeader.versionCache = versionCache;

                categoryHeader.names = names;

                categoryHeader.cancelInitialized = cancelInitialized;

                categoryHeader.parentNames = parentNames;

                categoryHeader.firstLog = firstLog;

                categoryHeader.previousContainer = previousContainer;

                categoryHeader.bpm = bpm;

                categoryHeader.parentCaption = parentCaption;

                categoryHeader.favorite = favorite;

                categoryHeader.swapped = swapped;

                categoryHeader.handlerPosition = handlerPosition;

                categoryHeader.reasonList = reasonList;

                categoryHeader.timerToken = timerToken;

                categoryHeader.peakVolume = peakVolume;

                categoryHeader.downloaded = downloaded;
            }
        }

        /// <summary>
        /// Assumes BeginEdit ran earlier; with no snapshot, categoryHeader is null and the first
        /// read throws NullReferenceException. Fields are written directly, so no PropertyChanged
        /// is raised and the folded keys stay as they were. Bound views must be refreshed some
        /// other way.
        /// </summary>
        void IEditableObject.CancelEdit()
        {
            number = categoryHeader.number;

            query = categoryHeader.query;

            captionHandle = categoryHeader.captionHandle;

            activeWrapper = categoryHeader.activeWrapper;

            versionCache = categoryHeader.versionCache;

            names = categoryHeader.names;

            cancelInitialized = categoryHeader.cancelInitialized;

            parentNames = categoryHeader.parentNames;

            firstLog = categoryHeader.firstLog;

            previousContainer = categoryHeader.previousContainer;

            bpm = categoryHeader.bpm;

            parentCaption = categoryHeader.parentCaption;

            favorite = categoryHeader.favorite;

            swapped = categoryHeader.swapped;

            handlerPosition = categoryHeader.handlerPosition;

            reasonList = categoryHeader.reasonList;

            timerToken = categoryHeader.timerToken;

            peakVolume = categoryHeader.peakVolume;

            downloaded = categoryHeader.downloaded;
        }


        /// <summary>
        /// Also assumes a prior BeginEdit. It clears the snapshot through its property setters,
        /// which raise the snapshot's own PropertyChanged rather than this object's. This object's
        /// values are left as edited.
        /// </summary>
        void IEditableObject.EndEdit()
        {
            // Type, Classified, Tone, BPM, Language, Swapped and PeakVolume on the snapshot are
            // not cleared here.
            categoryHeader.SongNum = 0;

            categoryHeader.SongTitle = string.Empty;

            categoryHeader.Singer = string.Empty;

            categoryHeader.SingerIcon = string.Empty;

            categoryHeader.Author = string.Empty;

            categoryHeader.Producer = string.Empty;

            categoryHeader.SongPath = string.Empty;

            categoryHeader.Favorite = 0;

            categoryHeader.Requester = string.Empty;

            categoryHeader.downloaded = 0;

            categoryHeader.reasonList = string.Empty;

            // Copies this object's current online lyric into the snapshot instead of clearing it.
            categoryHeader.timerToken = timerToken;
        }

        /// <summary>
        /// 主要是依 SongTitle 正規化後的循序遞增排列
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public int CompareTo(DeviceSite other)
        {
            // Compares the folded titles character by character by code value, with no culture
            // rules. other must be non-null. "bo" against "ba" returns 1 at index 1, because 'o'
            // is greater than 'a'.
            string d = titleKey;

            string e = other.titleKey;

            // Only the shared prefix is compared in the loop. When it matches, the shorter string
            // sorts first, so "ban" against "bang" returns -1 and equal strings return 0.
            int x = Math.Min(d.Length, e.Length);    //最短的 Length 先決定比較範圍

            int y;

            for (y = 0; y < x; y++)   //不用判斷 == 0 case              
            {
                if (d[y] < e[y]) return -1;

                else if (d[y] > e[y]) return 1;
            }

            if (d.Length < e.Length) return -1;

            else if (d.Length > e.Length) return 1;

            else return 0;
        }

        /// <summary>
        /// Folds a string into a lowercase key. Vietnamese vowels with any marks become their base
        /// letter, đ becomes d, other characters are lowercased, and runs of spaces shrink to one.
        /// d must be non-null.
        /// </summary>
        internal static string Fold(string d)
        {
            d = d.Trim();

            // Each input character writes at most one character, so d.Length plus one terminator
            // always fits.
            char[] x = new char[d.Length + 1];
            int y = 0;
            char previous = '\0';
            int md;
            for (md = 0; md < d.Length; md++)
            {
                char c = d[md];

                switch (c)
                {
                    // A space is written only if the previous input character was not a space, so
                    // "a   b" gives "a b". Input is already trimmed, so there are no edge spaces
                    // to handle.
                    case ' ':
                        if (previous != ' ') x[y++] = ' ';
                        break;
                    // Plain 'A' is listed with the accented forms; every other plain capital
                    // reaches the default branch and is lowercased there.
                    case 'A':
                    case 'À':
                    case 'Á':
                    case 'Â':
                    case 'Ã':
                    case 'à':
                    case 'á':
                    case 'â':
                    case 'ã':
                    case 'Ă':
                    case 'ă':
                        x[y++] = 'a';
                        break;
                    case 'Đ':
                    case 'đ':
                        x[y++] = 'd';
                        break;
                    case 'È':
                    case 'É':
                    case 'Ê':
                    case 'è':
                    case 'é':
                    case 'ê':
                        x[y++] = 'e';
                        break;
                    case 'Ì':
                    case 'Í':
                    case 'ì':
                    case 'í':
                    case 'Ĩ':
                    case 'ĩ':
                        x[y++] = 'i';
                        break;
                    case 'Ò':
                    case 'Ó':
                    case 'Ô':
                    case 'Õ':
                    case 'ò':
                    case 'ó':
                    case 'ô':
                    case 'õ':
                    case 'Ơ':
                    case 'ơ':
                        x[y++] = 'o';
                        break;
                    case 'Ù':
                    case 'Ú':
                    case 'ù':
                    case 'ú':
                    case 'Ũ':
                    case 'ũ':
                    case 'Ư':
                    case 'ư':
                        x[y++] = 'u';
                        break;
                    case 'Ý':
                    case 'ý':
                        x[y++] = 'y';
                        break;
                    default:
                        // These ranges cover the Unicode Latin Extended Additional letters that
                        // carry stacked Vietnamese tone marks. Each block maps to its base vowel,
                        // so 'ạ' (U+1EA1) becomes 'a'.
                        if (c >= '\u1EA0' && c <= '\u1EB7') x[y++] = 'a';
                        else if (c >= '\u1EB8' && c <= '\u1EC7') x[y++] = 'e';
                        else if (c >= '\u1EC8' && c <= '\u1ECB') x[y++] = 'i';
                        else if (c >= '\u1ECC' && c <= '\u1EE3') x[y++] = 'o';
                        else if (c >= '\u1EE4' && c <= '\u1EF1') x[y++] = 'u';
                        else if (c >= '\u1EF2' && c <= '\u1EF9') x[y++] = 'y';
                        else x[y++] = char.ToLower(c);
                        break;
                }
                // previous holds the raw input character, so the space test above looks at the
                // input and not at the folded output.
                previous = c;
            }

            x[y] = '\0';

            // new char[1] holds a single '\0'. TrimEnd therefore drops the terminator and any
            // unused trailing slots of the buffer.
            return new string(x).TrimEnd(new char[1]);
        }

        /// <summary>
        /// 用來給 Sorting 用的..
        /// </summary>
        private string Initials(string d)
        {
            // Builds a word-initial key. The first character is lowercased, and each later word
            // adds its folded first letter, with spaces dropped. "Tình Yêu Đôi Ta" gives 't', 'y',
            // 'd', 't', which is "tydt".
            if (d.Trim().Length < 1)
            {
                return string.Empty;
            }

            char[] x = new char[d.Length + 1];

            // The buffer was sized before trimming, so it stays large enough for the trimmed
            // string.
            d = d.Trim();

            // The first character is only lowercased, never passed through the folding table
            // below.
            x[0] = char.ToLower(d[0]);  //把 _SongNo. 的 char 轉小寫排入

            int y = 1;

            // Becomes true right after a space, so only the character that follows a space is
            // taken.
            bool @as = false;

            int aba;
            for (aba = 1; aba < d.Length; aba++)
            {
                if (@as)
                {
                    char c = d[aba];

                    // A second space is skipped here, but it re-arms the flag at the end of the
                    // loop. After "a  b" the 'b' is still taken, giving "ab".
                    if (c != ' ')
                    {
                        switch (c)
                        {
                            case 'A':
                            case 'À':
                            case 'Á':
                            case 'Â':
                            case 'Ã':
                            case 'à':
                            case 'á':
                            case 'â':
                            case 'ã':
                            case 'Ă':
                            case 'ă':
                                x[y++] = 'a';
                                break;

                            // 'ð' folds to 'd' in this key, but Fold does not map it.
                            case 'ð':
                            case 'Đ':
                            case 'đ':
                                x[y++] = 'd';
                                break;

                            case 'È':
                            case 'É':
                            case 'Ê':
                            case 'è':
                            case 'é':
                            case 'ê':
                                x[y++] = 'e';
                                break;

                            case 'Ì':
                            case 'Í':
                            case 'ì':
                            case 'í':
                            case 'Ĩ':
                            case 'ĩ':
                                x[y++] = 'i';
                                break;

                            case 'Ò':
                            case 'Ó':
                            case 'Ô':
                            case 'Õ':
                            case 'ò':
                            case 'ó':
                            case 'ô':
                            case 'õ':
                            case 'Ơ':
                            case 'ơ':
                                x[y++] = 'o';
                                break;

                            case 'Ù':
                            case 'Ú':
                            case 'ù':
                            case 'ú':
                            case 'Ũ':
                            case 'ũ':
                            case 'Ư':
                            case 'ư':
                                x[y++] = 'u';
                                break;

                            case 'Ý':
                            case 'ý':
                                x[y++] = 'y';
                                break;

                            default:
                                if (c >= '\u1EA0' && c <= '\u1EB7') x[y++] = 'a';
                                else if (c >= '\u1EB8' && c <= '\u1EC7') x[y++] = 'e';
                                else if (c >= '\u1EC8' && c <= '\u1ECB') x[y++] = 'i';
                                else if (c >= '\u1ECC' && c <= '\u1EE3') x[y++] = 'o';
                                else if (c >= '\u1EE4' && c <= '\u1EF1') x[y++] = 'u';
                                else if (c >= '\u1EF2' && c <= '\u1EF9') x[y++] = 'y';
                                else x[y++] = char.ToLower(c);
                                break;
                        }
                    }
                    @as = false;
                }
                if (d[aba] == ' ') @as = true;
            }

            x[y] = '\0';

            string vbb = new string(x);
            // Splitting at the first '\0' drops the terminator and the unused part of the buffer.
            return vbb.Split(new char[] { '\0' })[0];
        }
    }
}
