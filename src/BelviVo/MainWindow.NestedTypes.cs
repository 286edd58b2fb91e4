/*
 * Backs the main window's networking, printing, sorting, search and startup work with small helper
 * types that each carry the window reference plus the values one operation needs. Request helpers
 * encode a text message as UTF-8, keep the bytes in the window's shared RequestData field and send
 * them through Client to ActualServerEP. BuilderEventArgs stores vstType and vstName on the window,
 * and Method later puts them into a longer message, so those two must run in that order. The print
 * path fills a Table array on the window's dispatcher, appends the tables to a FlowDocument and
 * writes it through an XpsDocumentWriter. The IAsyncStateMachine structs each run one asynchronous
 * sequence: a catalogue search with optional YouTube queries, column sorting, acting on the
 * selected songs, and window start-up that also loads two text files into menus.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Printing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Markup;
using System.Windows.Xps;
using Catalog;
using YTLink;
using Google.Apis.YouTube.v3;
using Google.Apis.YouTube.v3.Data;

namespace BelviVo
{
    public partial class MainWindow : Window, IComponentConnector
    {
        /// <summary>
        /// Holds a shared instance, created once by PackageScope.SaveProject when the type
        /// initializes, and two static delegate slots whose signatures match its two instance
        /// methods.
        /// </summary>
        [Serializable]
        internal sealed class i
        {
            /// <summary>
            /// Static slot typed to match SaveProject(VideoInfo) below, so that method can be kept
            /// as one reusable Func&lt;VideoInfo, int&gt;.
            /// </summary>
            public static Func<VideoInfo, int> me;

            /// <summary>
            /// Static slot typed as ThreadStart, matching the parameterless SaveProject below.
            /// </summary>
            public static ThreadStart mf;

            public static readonly i categoryHeader = PackageScope.SaveProject();

            public i()
            {
            }

            /// <summary>
            /// Returns the int that DialogProvider.SaveProject computes for the video, unchanged,
            /// which makes it usable as a selector over VideoInfo items.
            /// </summary>
            internal int SaveProject(VideoInfo video)
            {
                return DialogProvider.SaveProject(video);
            }

            /// <summary>
            /// Show is modeless, so the DomainSettings window opens and the caller continues at
            /// once without waiting for it to close.
            /// </summary>
            internal void SaveProject()
            {
                DomainSettings settingsWindow = new DomainSettings();
                settingsWindow.Show();
            }
        }

        /// <summary>
        /// Captures two strings and the window for one send. It records the strings on the window
        /// before sending, so that a later Method.Send can repeat them in its own message.
        /// </summary>
        private sealed class BuilderEventArgs
        {
            public string type;
            public string name;
            public MainWindow window;

            internal void Send()
            {
                // These assignments must come first: Method.Send reads vstType and vstName,
                // and without this step it would send stale or null values.
                window.vstType = type;
                window.vstName = name;
                // BookmarkToken.SaveProject combines four pieces: a stored literal,
                // type, the stored piece AddinStream 5678, and name. RequestData is a
                // single window field that every sender overwrites.
                window.RequestData = Encoding.UTF8.GetBytes(BookmarkToken.SaveProject(AddinStream.SaveProject(11087), type, AddinStream.SaveProject(5678), name));
                // The byte count comes from PageManager.LengthOf applied to the same array. The
                // count Send returns is not checked.
                window.Client.Send(window.RequestData, (int)PageManager.LengthOf(window.RequestData), window.ActualServerEP);
            }
        }

        /// <summary>
        /// Holds one int and tests videos against it. With categoryHeader set to 3, only videos for
        /// which DialogProvider.SaveProject returns 3 pass.
        /// </summary>
        private sealed class PackageResolver
        {
            public int categoryHeader;

            /// <summary>
            /// Recomputes DialogProvider.SaveProject on every call. Nothing is cached per video.
            /// </summary>
            internal bool SaveProject(VideoInfo video)
            {
                return DialogProvider.SaveProject(video) == categoryHeader;
            }
        }

        /// <summary>
        /// Sends the captured string exactly as given, encoded as UTF-8, with no extra framing
        /// added here.
        /// </summary>
        private sealed class ContextCollection
        {
            public string command;
            public MainWindow window;

            internal void Send()
            {
                // This also replaces the shared RequestData buffer, so the bytes from the previous
                // request are gone after this line.
                window.RequestData = Encoding.UTF8.GetBytes(command);
                window.Client.Send(window.RequestData, (int)PageManager.LengthOf(window.RequestData), window.ActualServerEP);
            }
        }

        /// <summary>
        /// Builds a longer message from the vstType and vstName values that BuilderEventArgs stored,
        /// then adds the captured int and double. As in BuilderEventArgs, the stored piece
        /// AddinStream 5678 sits between each value, so both messages follow the same layout.
        /// </summary>
        private sealed class Method
        {
            public int id;
            public double value;
            public MainWindow window;

            internal void Send()
            {
                Encoding encoding = Encoding.UTF8;
                // TreeNodeResolver.SaveProject supplies the string array, and each slot below is
                // filled at an index read through DialogProvider, so the slot positions and the
                // array length must agree.
                string[] parts = TreeNodeResolver.SaveProject(DialogProvider.SaveProject(10584));
                parts[DialogProvider.SaveProject(10588)] = AddinStream.SaveProject(11114);
                // This reads what the most recent BuilderEventArgs.Send stored. If that has
                // not run yet, the field's current value is sent instead.
                parts[DialogProvider.SaveProject(10592)] = window.vstType;
                parts[DialogProvider.SaveProject(10596)] = AddinStream.SaveProject(5678);
                parts[DialogProvider.SaveProject(10600)] = window.vstName;
                parts[DialogProvider.SaveProject(10604)] = AddinStream.SaveProject(5678);
                // int.ToString with no format uses the current culture.
                parts[DialogProvider.SaveProject(10608)] = id.ToString();
                parts[DialogProvider.SaveProject(10612)] = AddinStream.SaveProject(5678);
                // The value is written in the invariant culture, so 4.5 is "4.5" under any user
                // culture.
                parts[DialogProvider.SaveProject(10616)] = value.ToString(System.Globalization.CultureInfo.InvariantCulture);
                // TemplateService.SaveProject joins the filled array into one string, which is
                // then encoded as UTF-8 into the shared buffer.
                window.RequestData = encoding.GetBytes(TemplateService.SaveProject(parts));
                window.Client.Send(window.RequestData, (int)PageManager.LengthOf(window.RequestData), window.ActualServerEP);
            }
        }

        /// <summary>
        /// Coordinates one print job. categoryHeader is the array of tables, lt is the target
        /// document, lu is how many tables are added, and lv is the window. The tables must be
        /// filled through SaveProject(int), then appended with SaveProject(), and only then printed
        /// with SplitConfig.
        /// </summary>
        private sealed class DeploymentManager
        {
            public Table[] categoryHeader;
            public FlowDocument lt;
            public int lu;
            public MainWindow lv;

            /// <summary>
            /// A new StreamContext is created for each index so that every queued action keeps its
            /// own index. If one shared object were used, all queued actions would fill the same
            /// slot.
            /// </summary>
            internal void SaveProject(int index)
            {
                StreamContext context = new StreamContext();
                context.lw = this;
                context.categoryHeader = index;
                // BeginInvoke queues the work at the priority FormTable.SaveProject returns and
                // returns at once. The Table is therefore built on the window's dispatcher thread,
                // which owns WPF elements, and the slot stays empty until that work runs.
                lv.Dispatcher.BeginInvoke(new Action(context.SaveProject), FormTable.SaveProject(DialogProvider.SaveProject(10620)));
            }

            internal void SaveProject()
            {
                // The tables are added in ascending index order, so the printed order follows the
                // array order, up to the count lu.
                for (int index = DialogProvider.SaveProject(10624); index < lu; index += DialogProvider.SaveProject(10628))
                {
                    lt.Blocks.Add(categoryHeader[index]);
                }
            }

            internal void SplitConfig()
            {
                // The paginator is taken from the FlowDocument, so it reflects every block added
                // before this call.
                DocumentPaginator paginator = ((IDocumentPaginatorSource)lt).DocumentPaginator;
                PrintDocumentImageableArea area = EditorToken.categoryHeader;
                // CreateXpsDocumentWriter shows the print dialog and returns null when the user
                // cancels. The null check turns a cancel into a silent no-op.
                XpsDocumentWriter writer = PrintQueue.CreateXpsDocumentWriter(ref area);
                if (writer != null)
                {
                    // The column width is set before the paginator is wrapped, so the pages are
                    // laid out using this width.
                    lt.ColumnWidth = DialogProvider.qr(10632);
                    // StubType wraps the document paginator with two sizes read from
                    // DialogProvider.qr, and the writer prints through the wrapper instead of the
                    // raw paginator.
                    paginator = new StubType(paginator, new Size(DialogProvider.qr(10640), DialogProvider.qr(10648)), new Size(DialogProvider.qr(10656), DialogProvider.qr(10664)));
                    writer.Write(paginator);
                }
            }
        }

        /// <summary>
        /// The queued work for one table index. It asks the window's BuildPrintTable for a Table
        /// covering a range derived from that index and stores the result in the matching slot of
        /// the shared array.
        /// </summary>
        private sealed class StreamContext
        {
            public int categoryHeader;
            public DeploymentManager lw;

            internal void SaveProject()
            {
                // The range start is the index times one stored factor, and the end is the index
                // plus a stored offset, times another factor. Each index therefore maps to its own
                // range.
                lw.categoryHeader[categoryHeader] = lw.lv.BuildPrintTable(categoryHeader * DialogProvider.SaveProject(10672), (categoryHeader + DialogProvider.SaveProject(10676)) * DialogProvider.SaveProject(10680));
            }
        }

        private partial struct XmlFileSettings : IAsyncStateMachine
        {
            /// <summary>
            /// Resumes the search at the point the saved state names. The branches compare the
            /// state against 0, 1 and 2, while the values stored before each suspension come from
            /// DialogProvider, and the two must line up for resumption to land correctly. The flow
            /// is: await catalog.Search with the query ll; if online search is on, run the YouTube search;
            /// add the matching videos to the list; then repeat the same request with a different
            /// VideoDefinition.
            /// </summary>
            void IAsyncStateMachine.MoveNext()
            {
                int state = categoryHeader;
                try
                {
                    TaskAwaiter awaiter;
                    TaskAwaiter<SearchListResponse> searchAwaiter = default(TaskAwaiter<SearchListResponse>);
                    // This flag starts true so that the two resume paths after a YouTube call
                    // always go on to read its results. Only the first-entry path can set it
                    // false.
                    bool searchOnline = true;
                    // Resuming after the second YouTube call skips straight to the final result
                    // loop.
                    if (state == 2)
                    {
                        searchAwaiter = lo;
                        PcitureFactory.SaveProject(ref lo);
                        int resumed = DialogProvider.SaveProject(10544);
                        state = resumed;
                        categoryHeader = resumed;
                    }
                    else
                    {
                        // Resuming after the first YouTube call goes on to the first result loop
                        // and then issues the second request.
                        if (state == 1)
                        {
                            searchAwaiter = lo;
                            PcitureFactory.SaveProject(ref lo);
                            int resumed = DialogProvider.SaveProject(10504);
                            state = resumed;
                            categoryHeader = resumed;
                        }
                        else
                        {
                            // Any other state means first entry, so the catalogue step and the
                            // setting check run here.
                            if (state != 0)
                            {
                                // showsFavorites is set before the first await. FunctionProvider reads mh.showsFavorites
                                // to choose between catalog.RemoveFavorites and catalog.DeleteSongs, so the
                                // latest search decides which of the two runs.
                                lk.showsFavorites = DialogProvider.SaveProject(10472) != 0;
                                awaiter = lk.catalog.Search(ll).GetAwaiter();
                                if (!awaiter.IsCompleted)
                                {
                                    int waiting = DialogProvider.SaveProject(10476);
                                    state = waiting;
                                    categoryHeader = waiting;
                                    ln = awaiter;
                                    // The builder lj calls MoveNext again when the task completes.
                                    // The awaiter is kept in ln because this struct's locals do
                                    // not survive the return.
                                    lj.AwaitUnsafeOnCompleted(ref awaiter, ref this);
                                    return;
                                }
                            }
                            else
                            {
                                awaiter = ln;
                                BookmarkSerializer.SaveProject(ref ln);
                                int resumed = DialogProvider.SaveProject(10480);
                                state = resumed;
                                categoryHeader = resumed;
                            }

                            // GetResult rethrows any failure from catalog.Search. The outer catch then
                            // faults the builder, and no YouTube request is made.
                            awaiter.GetResult();
                            BookmarkSerializer.SaveProject(ref awaiter);
                            // Online search runs only when config.youtubesearch equals the stored
                            // value. Otherwise searchOnline becomes false, every later block is
                            // skipped, and the method completes after the catalogue step.
                            searchOnline = lk.config.youtubesearch == DialogProvider.SaveProject(10484);
                            if (searchOnline)
                            {
                                // A new YouTubeService is created on each search. The API key and
                                // application name come from stored strings.
                                YouTubeService service = new YouTubeService(new Google.Apis.Services.BaseClientService.Initializer
                                {
                                    ApiKey = AddinStream.SaveProject(10934),
                                    ApplicationName = AddinStream.SaveProject(11013)
                                });
                                // The request is kept in the field lm, not in a local, because it
                                // has to survive suspension and is reused for the second query
                                // with only VideoDefinition changed.
                                lm = service.Search.List(AddinStream.SaveProject(11034));
                                lm.Q = ll;
                                // MaxResults limits how many items each call returns. Only the
                                // first page is read, since no page token is ever sent.
                                lm.MaxResults = (long)DialogProvider.SaveProject(10488);
                                lm.Type = AddinStream.SaveProject(11049);
                                lm.Order = (SearchResource.ListRequest.OrderEnum)DialogProvider.SaveProject(10492);
                                lm.VideoDefinition = (SearchResource.ListRequest.VideoDefinitionEnum)DialogProvider.SaveProject(10496);
                                searchAwaiter = lm.ExecuteAsync().GetAwaiter();
                                if (!searchAwaiter.IsCompleted)
                                {
                                    int waiting = DialogProvider.SaveProject(10500);
                                    state = waiting;
                                    categoryHeader = waiting;
                                    lo = searchAwaiter;
                                    lj.AwaitUnsafeOnCompleted(ref searchAwaiter, ref this);
                                    return;
                                }
                            }
                        }

                        if (searchOnline)
                        {
                            SearchListResponse response = searchAwaiter.GetResult();
                            PcitureFactory.SaveProject(ref searchAwaiter);
                            // The using block disposes the enumerator even when building a
                            // DeviceSite throws partway through the results.
                            using (IEnumerator<SearchResult> results = response.Items.GetEnumerator())
                            {
                                SearchResult result;
                                string kind;
                                while (results.MoveNext())
                                {
                                    result = results.Current;
                                    kind = result.Id.Kind;
                                    // ActivityManager.AreEqual tests each item's Id.Kind
                                    // against a stored string. Items that do not match are skipped
                                    // without any message.
                                    if (ActivityManager.AreEqual(kind, AddinStream.SaveProject(11060)))
                                    {
                                        // Only the title and the video id vary from one result to
                                        // the next. Every other DeviceSite argument is a fixed
                                        // stored value, so all online entries share them.
                                        DeviceSite song = new DeviceSite(DialogProvider.SaveProject(10508), result.Snippet.Title, AddinStream.SaveProject(783), AddinStream.SaveProject(783), AddinStream.SaveProject(783), AddinStream.SaveProject(9775), result.Id.VideoId, AddinStream.SaveProject(7139), AddinStream.SaveProject(7139), AddinStream.SaveProject(783), DialogProvider.SaveProject(10512), AddinStream.SaveProject(6436), DialogProvider.SaveProject(10516), DialogProvider.SaveProject(10520) != 0, DialogProvider.SaveProject(10524), AddinStream.SaveProject(783), AddinStream.SaveProject(783), DialogProvider.qq(10528), AddinStream.SaveProject(9999));
                                        // The default thumbnail URL is read from every kept
                                        // result. An exception here ends the whole method through
                                        // the outer catch, and any results not yet processed are
                                        // lost.
                                        RegistryStack.SaveProject(song, result.Snippet.Thumbnails.Default__.Url);
                                        // Songs are appended as they arrive, to the list that
                                        // OptionsType.ShownSongs returns for catalog, so they keep
                                        // YouTube's order.
                                        OptionsType.ShownSongs(lk.catalog).Add(song);
                                    }
                                }
                            }

                            // The same request object is sent again, differing only in
                            // VideoDefinition. The second batch goes into the same list after the
                            // first.
                            lm.VideoDefinition = (SearchResource.ListRequest.VideoDefinitionEnum)DialogProvider.SaveProject(10536);
                            searchAwaiter = lm.ExecuteAsync().GetAwaiter();
                            if (!searchAwaiter.IsCompleted)
                            {
                                int waiting = DialogProvider.SaveProject(10540);
                                state = waiting;
                                categoryHeader = waiting;
                                lo = searchAwaiter;
                                lj.AwaitUnsafeOnCompleted(ref searchAwaiter, ref this);
                                return;
                            }
                        }
                    }

                    // This point is reached both when the second call completed without suspending
                    // and when the state machine resumes in state 2.
                    if (searchOnline)
                    {
                        SearchListResponse response = searchAwaiter.GetResult();
                        PcitureFactory.SaveProject(ref searchAwaiter);
                        using (IEnumerator<SearchResult> results = response.Items.GetEnumerator())
                        {
                            SearchResult result;
                            string kind;
                            while (results.MoveNext())
                            {
                                result = results.Current;
                                kind = result.Id.Kind;
                                if (ActivityManager.AreEqual(kind, AddinStream.SaveProject(11060)))
                                {
                                    DeviceSite song = new DeviceSite(DialogProvider.SaveProject(10548), result.Snippet.Title, AddinStream.SaveProject(783), AddinStream.SaveProject(783), AddinStream.SaveProject(783), AddinStream.SaveProject(9775), result.Id.VideoId, AddinStream.SaveProject(7139), AddinStream.SaveProject(7139), AddinStream.SaveProject(783), DialogProvider.SaveProject(10552), AddinStream.SaveProject(6436), DialogProvider.SaveProject(10556), DialogProvider.SaveProject(10560) != 0, DialogProvider.SaveProject(10564), AddinStream.SaveProject(783), AddinStream.SaveProject(783), DialogProvider.qq(10568), AddinStream.SaveProject(9999));
                                    RegistryStack.SaveProject(song, result.Snippet.Thumbnails.Default__.Url);
                                    OptionsType.ShownSongs(lk.catalog).Add(song);
                                }
                            }
                        }

                        // lm is released once both batches are read, so the finished state machine
                        // no longer holds the request.
                        lm = null;
                    }
                }
                catch (Exception ex)
                {
                    // The final state is recorded before the task is faulted, which stops a stray
                    // MoveNext from running any step again.
                    categoryHeader = DialogProvider.SaveProject(10576);
                    lj.SetException(ex);
                    return;
                }

                categoryHeader = DialogProvider.SaveProject(10580);
                lj.SetResult();
            }

            [DebuggerHidden]
            void IAsyncStateMachine.SetStateMachine(IAsyncStateMachine stateMachine)
            {
                // Forwards the boxed copy of this struct to the builder, which needs it to resume
                // the struct after an await.
                lj.SetStateMachine(stateMachine);
            }
        }

        /// <summary>
        /// Awaits catalog.Save and then shows a stored confirmation message. Any failure of
        /// that task is shown in a message box and swallowed, so the builder completes normally.
        /// The method uses AsyncVoidMethodBuilder, so callers cannot await it or observe its
        /// errors.
        /// </summary>
        [StructLayout(LayoutKind.Auto)]
        private struct XmlFileTree : IAsyncStateMachine
        {
            public int categoryHeader;

            public AsyncVoidMethodBuilder lx;

            public MainWindow ly;

            private TaskAwaiter lz;

            void IAsyncStateMachine.MoveNext()
            {
                int state = categoryHeader;
                try
                {
                    try
                    {
                        TaskAwaiter awaiter;
                        if (state != 0)
                        {
                            awaiter = ly.catalog.Save().GetAwaiter();
                            if (!awaiter.IsCompleted)
                            {
                                int waiting = DialogProvider.SaveProject(10684);
                                state = waiting;
                                categoryHeader = waiting;
                                lz = awaiter;
                                // The awaiter is stored in lz before the return, because
                                // resumption reads it from there.
                                lx.AwaitUnsafeOnCompleted(ref awaiter, ref this);
                                return;
                            }
                        }
                        else
                        {
                            awaiter = lz;
                            BookmarkSerializer.SaveProject(ref lz);
                            int resumed = DialogProvider.SaveProject(10688);
                            state = resumed;
                            categoryHeader = resumed;
                        }

                        // GetResult rethrows a failure of the awaited task into the inner catch.
                        // In that case the confirmation message is replaced by the exception text.
                        awaiter.GetResult();
                        BookmarkSerializer.SaveProject(ref awaiter);
                        MessageBox.Show(AddinStream.SaveProject(11139));
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.ToString());
                    }
                }
                catch (Exception ex)
                {
                    categoryHeader = DialogProvider.SaveProject(10692);
                    lx.SetException(ex);
                    return;
                }

                categoryHeader = DialogProvider.SaveProject(10696);
                lx.SetResult();
            }

            [DebuggerHidden]
            void IAsyncStateMachine.SetStateMachine(IAsyncStateMachine stateMachine)
            {
                lx.SetStateMachine(stateMachine);
            }
        }

        /// <summary>
        /// Handles DataGrid column sorting by itself. It marks the event as handled, toggles the
        /// column's sort direction, and either calls catalog.ReverseOrder() when the clicked header
        /// matches lastSortHeader or, for a new header, records it in lastSortHeader and awaits catalog.SortByColumn(direction,
        /// column).
        /// </summary>
        [StructLayout(LayoutKind.Auto)]
        private struct GroupEditor : IAsyncStateMachine
        {
            public int categoryHeader;

            public AsyncVoidMethodBuilder ma;

            public DataGridSortingEventArgs mb;

            public MainWindow mc;

            private TaskAwaiter md;

            void IAsyncStateMachine.MoveNext()
            {
                int state = categoryHeader;
                try
                {
                    DataGridColumn column;
                    ListSortDirection direction;
                    ListSortDirection? currentDirection;
                    ListSortDirection ascending;
                    TaskAwaiter awaiter = default(TaskAwaiter);
                    bool sorted = true;
                    if (state != 0)
                    {
                        // Setting Handled here is what keeps the DataGrid from applying its own
                        // sort as well.
                        mb.Handled = DialogProvider.SaveProject(10700) != 0;
                        column = mb.Column;
                        currentDirection = column.SortDirection;
                        ascending = (ListSortDirection)DialogProvider.SaveProject(10704);
                        // GetValueOrDefault turns an unsorted (null) column into the enum's
                        // default value. The HasValue test is therefore what tells an unsorted
                        // column apart from one already sorted in the compared direction.
                        int isCurrent = currentDirection.GetValueOrDefault() == ascending ? ((currentDirection.HasValue ? 1 : 0) == DialogProvider.SaveProject(10712) ? 1 : 0) : DialogProvider.SaveProject(10708);
                        direction = (ListSortDirection)(isCurrent != 0 ? DialogProvider.SaveProject(10720) : DialogProvider.SaveProject(10716));
                        // The new direction is written to the column in both branches, so the
                        // arrow in the header changes even when the plain catalog.ReverseOrder() path
                        // runs.
                        column.SortDirection = direction;
                        // lastSortHeader is not updated on this branch, so clicking the same header again
                        // keeps taking this branch until a different column is clicked.
                        if (ActivityManager.AreEqual(mc.lastSortHeader, column.Header.ToString()))
                        {
                            mc.catalog.ReverseOrder();
                            // No awaiter is assigned on this path, so sorted is cleared to skip
                            // GetResult on a default awaiter.
                            sorted = false;
                        }
                        else
                        {
                            mc.lastSortHeader = mb.Column.Header.ToString();
                            // lastSortHeader is recorded before the await. A second click arriving while this
                            // sort is pending therefore already counts as the same header.
                            awaiter = mc.catalog.SortByColumn(direction, column).GetAwaiter();
                            if (!awaiter.IsCompleted)
                            {
                                int waiting = DialogProvider.SaveProject(10724);
                                state = waiting;
                                categoryHeader = waiting;
                                md = awaiter;
                                ma.AwaitUnsafeOnCompleted(ref awaiter, ref this);
                                return;
                            }
                        }
                    }
                    else
                    {
                        awaiter = md;
                        BookmarkSerializer.SaveProject(ref md);
                        int resumed = DialogProvider.SaveProject(10728);
                        state = resumed;
                        categoryHeader = resumed;
                    }

                    if (sorted)
                    {
                        awaiter.GetResult();
                        BookmarkSerializer.SaveProject(ref awaiter);
                    }
                }
                catch (Exception ex)
                {
                    categoryHeader = DialogProvider.SaveProject(10732);
                    ma.SetException(ex);
                    return;
                }

                categoryHeader = DialogProvider.SaveProject(10736);
                ma.SetResult();
            }

            [DebuggerHidden]
            void IAsyncStateMachine.SetStateMachine(IAsyncStateMachine stateMachine)
            {
                ma.SetStateMachine(stateMachine);
            }
        }

        /// <summary>
        /// Collects one int per selected row of songGrid into the list mi, then awaits catalog.RemoveFavorites(mi)
        /// if showsFavorites is set, or catalog.DeleteSongs(mi) if not. The list is cleared afterwards. Errors are
        /// shown in a message box and not passed to the builder.
        /// </summary>
        [StructLayout(LayoutKind.Auto)]
        private struct FunctionProvider : IAsyncStateMachine
        {
            public int categoryHeader;

            public AsyncVoidMethodBuilder mg;

            public MainWindow mh;

            private List<int> mi;

            private TaskAwaiter mj;

            void IAsyncStateMachine.MoveNext()
            {
                int state = categoryHeader;
                try
                {
                    if (state != 0)
                    {
                        // The list is created only on first entry. On resume the existing list is
                        // kept, because the awaited call was given this same instance.
                        if (state != DialogProvider.SaveProject(10740))
                        {
                            mi = new List<int>();
                        }
                    }

                    try
                    {
                        IEnumerator selected;
                        DeviceSite song;
                        IDisposable disposable;
                        TaskAwaiter awaiter;
                        if (state == 0)
                        {
                            awaiter = mj;
                            BookmarkSerializer.SaveProject(ref mj);
                            int resumed = DialogProvider.SaveProject(10756);
                            state = resumed;
                            categoryHeader = resumed;
                        }
                        else if (state == DialogProvider.SaveProject(10744))
                        {
                            awaiter = mj;
                            BookmarkSerializer.SaveProject(ref mj);
                            int resumed = DialogProvider.SaveProject(10764);
                            state = resumed;
                            categoryHeader = resumed;
                        }
                        else
                        {
                            // The whole selection is read before any await. A change to the
                            // selection while the call is pending does not alter mi.
                            selected = mh.songGrid.SelectedItems.GetEnumerator();
                            try
                            {
                                while (selected.MoveNext())
                                {
                                    // MemorySettings.AsSong turns each selected row into a
                                    // DeviceSite, and DiskTable.SongNum gives the int stored
                                    // for it.
                                    song = MemorySettings.AsSong(selected.Current);
                                    mi.Add(DiskTable.SongNum(song));
                                }
                            }
                            finally
                            {
                                if (state < DialogProvider.SaveProject(10748))
                                {
                                    // The non-generic enumerator is disposed only when
                                    // ConnectionDictionary.SaveProject returns a non-null
                                    // IDisposable for it.
                                    disposable = ConnectionDictionary.SaveProject(selected);
                                    if (disposable != null)
                                    {
                                        disposable.Dispose();
                                    }
                                }
                            }

                            // showsFavorites was last written by the search state machine before its first
                            // await, so the choice here follows the most recent search.
                            if (mh.showsFavorites)
                            {
                                awaiter = mh.catalog.RemoveFavorites(mi).GetAwaiter();
                                if (!awaiter.IsCompleted)
                                {
                                    int waiting = DialogProvider.SaveProject(10752);
                                    state = waiting;
                                    categoryHeader = waiting;
                                    mj = awaiter;
                                    mg.AwaitUnsafeOnCompleted(ref awaiter, ref this);
                                    return;
                                }
                            }
                            else
                            {
                                awaiter = mh.catalog.DeleteSongs(mi).GetAwaiter();
                                if (!awaiter.IsCompleted)
                                {
                                    int waiting = DialogProvider.SaveProject(10760);
                                    state = waiting;
                                    categoryHeader = waiting;
                                    mj = awaiter;
                                    mg.AwaitUnsafeOnCompleted(ref awaiter, ref this);
                                    return;
                                }
                            }
                        }

                        awaiter.GetResult();
                        BookmarkSerializer.SaveProject(ref awaiter);
                        // The ids are cleared only after the awaited call succeeds. A failure
                        // jumps to the catch and skips this line.
                        mi.Clear();
                    }
                    catch (Exception ex)
                    {
                        // The exception is shown as text and then swallowed. The builder is never
                        // faulted by the awaited work.
                        MessageBox.Show(ex.ToString());
                    }
                }
                catch (Exception ex)
                {
                    categoryHeader = DialogProvider.SaveProject(10768);
                    mg.SetException(ex);
                    return;
                }

                categoryHeader = DialogProvider.SaveProject(10772);
                mg.SetResult();
            }

            [DebuggerHidden]
            void IAsyncStateMachine.SetStateMachine(IAsyncStateMachine stateMachine)
            {
                mg.SetStateMachine(stateMachine);
            }
        }

        /// <summary>
        /// Runs window start-up once. It awaits catalog.Search with an empty string, lays out the window
        /// from its actual size, loads two optional text files into the requesterMenu and messageMenu menus, shows
        /// config.MasterCode, starts the background thread receiveThread, reports a value through
        /// RegistryCollection, and checks youtubeCheckBox when the setting matches.
        /// </summary>
        [StructLayout(LayoutKind.Auto)]
        private struct OutlineManager : IAsyncStateMachine
        {
            public int categoryHeader;

            public AsyncVoidMethodBuilder mk;

            public MainWindow ml;

            private TaskAwaiter mm;

            void IAsyncStateMachine.MoveNext()
            {
                int state = categoryHeader;
                try
                {
                    string path;
                    TaskAwaiter awaiter;
                    if (state != 0)
                    {
                        awaiter = ml.catalog.Search("").GetAwaiter();
                        if (!awaiter.IsCompleted)
                        {
                            int waiting = DialogProvider.SaveProject(10776);
                            state = waiting;
                            categoryHeader = waiting;
                            mm = awaiter;
                            mk.AwaitUnsafeOnCompleted(ref awaiter, ref this);
                            return;
                        }
                    }
                    else
                    {
                        awaiter = mm;
                        BookmarkSerializer.SaveProject(ref mm);
                        int resumed = DialogProvider.SaveProject(10780);
                        state = resumed;
                        categoryHeader = resumed;
                    }

                    awaiter.GetResult();
                    BookmarkSerializer.SaveProject(ref awaiter);
                    // The window's ResizeColumns receives the current rendered width and height, and
                    // this runs only after the awaited load has finished.
                    ml.ResizeColumns(ml.ActualWidth, ml.ActualHeight);
                    // The path is built by VectorSerializer.Concat from a special-folder
                    // location and a stored file name. A missing file is skipped without any
                    // message.
                    path = VectorSerializer.Concat(Environment.GetFolderPath((Environment.SpecialFolder)DialogProvider.SaveProject(10784)), AddinStream.SaveProject(11190));
                    if (new FileInfo(path).Exists)
                    {
                        try
                        {
                            FileStream stream = new FileStream(path, (FileMode)DialogProvider.SaveProject(10788));
                            // StreamReader decodes as UTF-16 unless a byte-order mark at the start
                            // selects another encoding.
                            StreamReader reader = new StreamReader(stream, Encoding.Unicode);
                            int next;
                            // The do-while reads at least one line; an empty file gives null and
                            // adds no menu item.
                            do
                            {
                                string line = reader.ReadLine();
                                if (line == null) break;
                                MenuItem item = new MenuItem();
                                item.Header = line;
                                // Each entry is wired to citem_Click, which receives the clicked
                                // MenuItem, and through it the line text in Header.
                                item.Click += new RoutedEventHandler(ml.citem_Click);
                                ml.requesterMenu.Items.Add(item);
                                // Peek looks ahead without consuming a character, and the loop
                                // stops when it returns the stored end value. At end of stream
                                // Peek returns -1.
                                next = reader.Peek();
                            } while (next != DialogProvider.SaveProject(10792));
                            reader.Close();
                            stream.Close();
                            reader.Dispose();
                            stream.Dispose();
                        }
                        catch (Exception ex)
                        {
                            // An error while reading only shows its text. The second file and the
                            // rest of start-up still run.
                            MessageBox.Show(ex.ToString());
                        }
                    }

                    // Same pattern as the first file, but the entries go into messageMenu and are wired to
                    // msg_Click.
                    path = VectorSerializer.Concat(Environment.GetFolderPath((Environment.SpecialFolder)DialogProvider.SaveProject(10796)), AddinStream.SaveProject(11237));
                    if (new FileInfo(path).Exists)
                    {
                        try
                        {
                            FileStream stream = new FileStream(path, (FileMode)DialogProvider.SaveProject(10800));
                            StreamReader reader = new StreamReader(stream, Encoding.Unicode);
                            int next;
                            do
                            {
                                string line = reader.ReadLine();
                                if (line == null) break;
                                MenuItem item = new MenuItem();
                                item.Header = line;
                                item.Click += new RoutedEventHandler(ml.msg_Click);
                                ml.messageMenu.Items.Add(item);
                                next = reader.Peek();
                            } while (next != DialogProvider.SaveProject(10804));
                            reader.Close();
                            stream.Close();
                            reader.Dispose();
                            stream.Dispose();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.ToString());
                        }
                    }

                    ml.masterCodeBox.Text = ml.config.MasterCode;
                    // ListenForPlayer runs on its own thread. IsBackground decides whether that thread
                    // can keep the process alive after the window closes.
                    ml.receiveThread = new Thread(new ThreadStart(ml.ListenForPlayer));
                    ml.receiveThread.IsBackground = (DialogProvider.SaveProject(10808) != 0);
                    ml.receiveThread.Start();
                    // The text passed to RegistryCollection.SaveProject is a stored prefix
                    // combined with the string form of catalog.SongCount().
                    RegistryCollection.SaveProject(ml, VectorSerializer.Concat(AddinStream.SaveProject(11272), ml.catalog.SongCount().ToString()));
                    // youtubeCheckBox is set only when config.youtubesearch equals the stored value. Otherwise the
                    // checkbox keeps its state from markup.
                    if (ml.config.youtubesearch == DialogProvider.SaveProject(10812))
                    {
                        ml.youtubeCheckBox.IsChecked = (DialogProvider.SaveProject(10816) != 0);
                    }
                }
                catch (Exception ex)
                {
                    categoryHeader = DialogProvider.SaveProject(10820);
                    mk.SetException(ex);
                    return;
                }

                categoryHeader = DialogProvider.SaveProject(10824);
                mk.SetResult();
            }

            [DebuggerHidden]
            void IAsyncStateMachine.SetStateMachine(IAsyncStateMachine stateMachine)
            {
                mk.SetStateMachine(stateMachine);
            }
        }

        /// <summary>
        /// Counts events through changeCount. Each call adds a stored step, and only when
        /// changeCount equals autoSaveCount does it start catalog.Save, show NewValue
        /// between two stored texts, and move autoSaveCount to a stored value.
        /// </summary>
        private sealed class FileInvoker
        {
            public DependencyPropertyChangedEventArgs change;
            public MainWindow window;

            internal void CountChange()
            {
                // changeCount is never reset here, so after autoSaveCount moves, a further match
                // needs changeCount to climb until it equals the new autoSaveCount.
                window.changeCount = window.changeCount + DialogProvider.SaveProject(10828);
                if (window.changeCount == window.autoSaveCount)
                {
                    // The task is not awaited. The message box appears while the work may still be
                    // running, and any failure of the task is not observed here.
                    window.catalog.Save();
                    // TextFileInvoker.SaveProject builds the message with the event's NewValue
                    // between two stored strings.
                    MessageBox.Show(TextFileInvoker.SaveProject(AddinStream.SaveProject(11297), change.NewValue, AddinStream.SaveProject(11312)));
                    window.autoSaveCount = DialogProvider.SaveProject(10832);
                }
            }
        }

        private sealed partial class ConditionHelper
        {
            /// <summary>
            /// Only captured fields appear here: the BuilderLoader list, the int mo and the window
            /// mp are carried together as one object.
            /// </summary>
            public List<BuilderLoader> categoryHeader;
            public int mo;
            public MainWindow mp;
        }
    }
}
