/*
 * Turns button presses on the window into command strings sent to the song server's endpoint. It
 * also runs two transfers on worker threads, each over its own socket connection: a download that
 * reads a length header, receives the song list, writes each record to a local file and adds
 * well-formed records to the song collections, and an upload that sends the bytes of a chosen
 * file. ButtonClick sets up the state these threads share, namely the file stream and writer and
 * the chosen path, before starting them, and worker results reach the UI through dispatcher calls.
 * AttachLinks and FillSongTable work on the loaded songs: one attaches matching link entries to
 * songs in an index range, the other copies every song into a freshly built DataTable.
 */
using Catalog;
using Google.Apis.YouTube.v3;
using Google.Apis.YouTube.v3.Data;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Printing;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Threading;
using UIControls;
using YTLink;

namespace BelviVo
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Routes a click to one action by checking the sender button's name against looked-up
        /// names in a fixed order. The first branch that matches does its work and returns, so a
        /// name that matches no branch does nothing.
        /// </summary>
        private void ButtonClick(object sender, RoutedEventArgs e)
        {
            // DriveEditor.AsButton turns the sender into the Button whose Name drives every
            // branch below.
            Button button = DriveEditor.AsButton(sender);
            if (ActivityManager.AreEqual(button.Name, AddinStream.SaveProject(7394)))
            {
                // Close does not end this method: execution falls through to the checks below with
                // the same button name.
                this.Close();
            }
            // When this check over playerMasterCode and config.MasterCode passes, every remaining
            // command branch is skipped, so the close check above is the only action still
            // reachable.
            if (BookmarkSet.Differ(this.playerMasterCode, this.config.MasterCode))
            {
                return;
            }
            string name = button.Name;
            if (ActivityManager.AreEqual(name, AddinStream.SaveProject(7413)))
            {
                // The simple command branches share one pattern: the looked-up command text is
                // UTF-8 encoded into RequestData, then sent to ActualServerEP with a length that
                // PageManager.LengthOf computes over the same bytes. The returned count is not
                // checked, and nothing waits for a reply.
                this.RequestData = Encoding.UTF8.GetBytes(AddinStream.SaveProject(7927));
                this.Client.Send(this.RequestData, (int)PageManager.LengthOf(this.RequestData), this.ActualServerEP);
                return;
            }
            if (ActivityManager.AreEqual(name, AddinStream.SaveProject(7434)))
            {
                this.RequestData = Encoding.UTF8.GetBytes(AddinStream.SaveProject(7936));
                this.Client.Send(this.RequestData, (int)PageManager.LengthOf(this.RequestData), this.ActualServerEP);
                return;
            }
            if (ActivityManager.AreEqual(name, AddinStream.SaveProject(7443)))
            {
                this.RequestData = Encoding.UTF8.GetBytes(AddinStream.SaveProject(7945));
                this.Client.Send(this.RequestData, (int)PageManager.LengthOf(this.RequestData), this.ActualServerEP);
                return;
            }
            if (ActivityManager.AreEqual(name, AddinStream.SaveProject(7456)))
            {
                this.RequestData = Encoding.UTF8.GetBytes(AddinStream.SaveProject(7958));
                this.Client.Send(this.RequestData, (int)PageManager.LengthOf(this.RequestData), this.ActualServerEP);
                return;
            }
            if (ActivityManager.AreEqual(name, AddinStream.SaveProject(7465)))
            {
                this.RequestData = Encoding.UTF8.GetBytes(AddinStream.SaveProject(7967));
                this.Client.Send(this.RequestData, (int)PageManager.LengthOf(this.RequestData), this.ActualServerEP);
                return;
            }
            if (ActivityManager.AreEqual(name, AddinStream.SaveProject(7474)))
            {
                this.RequestData = Encoding.UTF8.GetBytes(AddinStream.SaveProject(7980));
                this.Client.Send(this.RequestData, (int)PageManager.LengthOf(this.RequestData), this.ActualServerEP);
                return;
            }
            if (ActivityManager.AreEqual(name, AddinStream.SaveProject(7483)))
            {
                this.RequestData = Encoding.UTF8.GetBytes(AddinStream.SaveProject(7989));
                this.Client.Send(this.RequestData, (int)PageManager.LengthOf(this.RequestData), this.ActualServerEP);
                return;
            }
            if (ActivityManager.AreEqual(name, AddinStream.SaveProject(7492)))
            {
                this.RequestData = Encoding.UTF8.GetBytes(AddinStream.SaveProject(7998));
                this.Client.Send(this.RequestData, (int)PageManager.LengthOf(this.RequestData), this.ActualServerEP);
                return;
            }
            if (ActivityManager.AreEqual(name, AddinStream.SaveProject(7515)))
            {
                this.RequestData = Encoding.UTF8.GetBytes(AddinStream.SaveProject(8021));
                this.Client.Send(this.RequestData, (int)PageManager.LengthOf(this.RequestData), this.ActualServerEP);
                return;
            }
            if (ActivityManager.AreEqual(name, AddinStream.SaveProject(7524)))
            {
                this.RequestData = Encoding.UTF8.GetBytes(AddinStream.SaveProject(8030));
                this.Client.Send(this.RequestData, (int)PageManager.LengthOf(this.RequestData), this.ActualServerEP);
                return;
            }
            // The download branch prepares the output file, runs ClearSongLists on the UI dispatcher
            // and then starts DownloadSongList. That thread writes through writer without a null check,
            // so the writer must exist before the thread starts.
            if (ActivityManager.AreEqual(name, AddinStream.SaveProject(7557)))
            {
                // fileStream stays set until the running download has closed it, so a second click
                // meanwhile starts no second download on the same file and writer.
                if (this.fileStream != null)
                {
                    return;
                }
                if (this.fileStream == null)
                {
                    // The path comes from VectorSerializer combining topDir with a looked-up name, and
                    // the FileMode comes from a looked-up number.
                    this.fileStream = new FileStream(VectorSerializer.Concat(this.topDir, AddinStream.SaveProject(8063)), (FileMode)DialogProvider.SaveProject(7524));
                }
                if (this.writer == null)
                {
                    // Encoding.Unicode writes UTF-16 little-endian, so the saved list is not in
                    // the UTF-8 used on the wire.
                    this.writer = new StreamWriter(this.fileStream, Encoding.Unicode);
                }
                // Dispatcher.Invoke blocks until ClearSongLists finishes, so its work on the UI
                // thread is complete before the download thread starts.
                this.rootSyncObject.Dispatcher.Invoke(new Action(this.ClearSongLists));
                new Thread(new ThreadStart(this.DownloadSongList))
                {
                    // Priority and the background flag are looked-up values; the flag is true for
                    // any nonzero value, and a background thread does not keep the process alive
                    // after the window closes.
                    Priority = (ThreadPriority)DialogProvider.SaveProject(7528),
                    IsBackground = (DialogProvider.SaveProject(7532) != 0)
                }.Start();
                return;
            }
            if (ActivityManager.AreEqual(name, AddinStream.SaveProject(7580)))
            {
                MenuItemConverter menuItemConverter = new MenuItemConverter();
                menuItemConverter.SaveProject();
                // The path returned by rp is kept in uploadPath, which the upload thread reads later. A
                // null or empty path stops the branch before any command is sent.
                this.uploadPath = menuItemConverter.rp();
                if (string.IsNullOrEmpty(this.uploadPath))
                {
                    return;
                }
                // The command goes out before the upload thread connects on its own port, so the
                // server receives the request first; nothing confirms that it arrived.
                this.RequestData = Encoding.UTF8.GetBytes(AddinStream.SaveProject(8086));
                this.Client.Send(this.RequestData, (int)PageManager.LengthOf(this.RequestData), this.ActualServerEP);
                new Thread(new ThreadStart(this.UploadFile))
                {
                    Priority = (ThreadPriority)DialogProvider.SaveProject(7536),
                    IsBackground = (DialogProvider.SaveProject(7540) != 0)
                }.Start();
                return;
            }
            if (ActivityManager.AreEqual(name, AddinStream.SaveProject(7605)))
            {
                this.RequestData = Encoding.UTF8.GetBytes(AddinStream.SaveProject(8119));
                this.Client.Send(this.RequestData, (int)PageManager.LengthOf(this.RequestData), this.ActualServerEP);
                return;
            }
            if (ActivityManager.AreEqual(name, AddinStream.SaveProject(7653)))
            {
                // From here on, each branch hands the whole window to a separate static handler
                // and returns.
                SelectionEventArgs.SaveProject(this);
                return;
            }
            if (ActivityManager.AreEqual(name, AddinStream.SaveProject(7668)))
            {
                ActivatorLoader.SaveProject(this);
                return;
            }
            if (ActivityManager.AreEqual(name, AddinStream.SaveProject(5427)))
            {
                PartitionManager.SaveProject(this);
                return;
            }
            if (ActivityManager.AreEqual(name, AddinStream.SaveProject(7683)))
            {
                DomainTree.SaveProject(this);
                return;
            }
            if (ActivityManager.AreEqual(name, AddinStream.SaveProject(7706)))
            {
                WindowSite.SaveProject(this);
                return;
            }
            if (ActivityManager.AreEqual(name, AddinStream.SaveProject(7725)))
            {
                MenuResolver.SaveProject(this);
                return;
            }
            if (ActivityManager.AreEqual(name, AddinStream.SaveProject(7746)))
            {
                EditorInvoker.SaveProject(this);
                return;
            }
            if (ActivityManager.AreEqual(name, AddinStream.SaveProject(7767)))
            {
                FunctionEventArgs.SaveProject(this);
                return;
            }
            if (ActivityManager.AreEqual(name, AddinStream.SaveProject(7794)))
            {
                Catalog.Directory.SaveProject(this);
                return;
            }
            if (ActivityManager.AreEqual(name, AddinStream.SaveProject(7821)))
            {
                // In these five branches the command sent is the same looked-up string the button
                // name was checked against.
                this.RequestData = Encoding.UTF8.GetBytes(AddinStream.SaveProject(7821));
                this.Client.Send(this.RequestData, (int)PageManager.LengthOf(this.RequestData), this.ActualServerEP);
                return;
            }
            if (ActivityManager.AreEqual(name, AddinStream.SaveProject(7834)))
            {
                this.RequestData = Encoding.UTF8.GetBytes(AddinStream.SaveProject(7834));
                this.Client.Send(this.RequestData, (int)PageManager.LengthOf(this.RequestData), this.ActualServerEP);
                return;
            }
            if (ActivityManager.AreEqual(name, AddinStream.SaveProject(7851)))
            {
                this.RequestData = Encoding.UTF8.GetBytes(AddinStream.SaveProject(7851));
                this.Client.Send(this.RequestData, (int)PageManager.LengthOf(this.RequestData), this.ActualServerEP);
                return;
            }
            if (ActivityManager.AreEqual(name, AddinStream.SaveProject(7866)))
            {
                this.RequestData = Encoding.UTF8.GetBytes(AddinStream.SaveProject(7866));
                this.Client.Send(this.RequestData, (int)PageManager.LengthOf(this.RequestData), this.ActualServerEP);
                return;
            }
            if (ActivityManager.AreEqual(name, AddinStream.SaveProject(7883)))
            {
                this.RequestData = Encoding.UTF8.GetBytes(AddinStream.SaveProject(7883));
                this.Client.Send(this.RequestData, (int)PageManager.LengthOf(this.RequestData), this.ActualServerEP);
                return;
            }
            if (ActivityManager.AreEqual(name, AddinStream.SaveProject(7904)))
            {
                // Which of two commands is sent depends only on whether AvailableVST is null. In
                // both cases effectsRequested is then set to true when its looked-up number is
                // nonzero.
                if (this.AvailableVST == null)
                {
                    this.RequestData = Encoding.UTF8.GetBytes(AddinStream.SaveProject(8140));
                    this.Client.Send(this.RequestData, (int)PageManager.LengthOf(this.RequestData), this.ActualServerEP);
                }
                else
                {
                    this.RequestData = Encoding.UTF8.GetBytes(AddinStream.SaveProject(8185));
                    this.Client.Send(this.RequestData, (int)PageManager.LengthOf(this.RequestData), this.ActualServerEP);
                }
                this.effectsRequested = (DialogProvider.SaveProject(7544) != 0);
                return;
            }
        }

        /// <summary>
        /// Runs on a worker thread. It connects to the server on a separate port, requests the
        /// list, reads a header giving the total length, receives the body into one buffer, then
        /// parses records into songs and writes each record line to writer. An exception ends the
        /// download and is shown in a message box; the socket and the file are closed either way.
        /// </summary>
        private void DownloadSongList()
        {
            // Receive below writes at offset num3; the buffer grows to the declared total when the
            // next chunk would run past its end.
            byte[] array = AssistantList.SaveProject(DialogProvider.SaveProject(7548));
            try
            {
                // This uses the same server address as the commands but a different looked-up
                // port, so the transfer runs on a connection separate from the command sends.
                IPEndPoint endPoint = new IPEndPoint(this.ActualServerEP.Address, DialogProvider.SaveProject(7552));
                using Socket socket = new Socket((AddressFamily)DialogProvider.SaveProject(7556), (SocketType)DialogProvider.SaveProject(7560), (ProtocolType)DialogProvider.SaveProject(7564))
                {
                    ReceiveBufferSize = DialogProvider.SaveProject(7568)
                };
                try
                {
                    socket.Connect(endPoint);
                    // bytes holds a request that is sent twice: once to get the header, and again
                    // after the header is parsed, before the body is read.
                    byte[] bytes = Encoding.UTF8.GetBytes(AddinStream.SaveProject(8220));
                    int num = socket.Send(bytes);
                    byte[] array2 = AssistantList.SaveProject(DialogProvider.SaveProject(7572));
                    // The first Receive reads only the header, and its count num2 also decides
                    // whether the body loop starts at all.
                    int num2 = socket.Receive(array2);
                    string header = Encoding.UTF8.GetString(array2, DialogProvider.SaveProject(7576), num2);
                    int num3 = DialogProvider.SaveProject(7580);
                    int num4 = DialogProvider.SaveProject(7584);
                    // The separator array comes from DomainResolver and then has one element
                    // overwritten with a looked-up character before Split. The chosen piece of the
                    // header must parse as an int, or int.Parse throws and the download ends.
                    char[] separator = DomainResolver.SaveProject(DialogProvider.SaveProject(7588));
                    separator[DialogProvider.SaveProject(7592)] = (char)DialogProvider.SaveProject(7596);
                    // num4 is the declared total that the body loop reads up to, measured against
                    // num3.
                    num4 = int.Parse(header.Split(separator)[DialogProvider.SaveProject(7600)]);
                    num = socket.Send(bytes);
                    // Reads until num3 reaches the declared total or a Receive returns no more
                    // than the looked-up threshold. For example, if num4 exceeds num3's starting
                    // value by 3000 and receives return 1460, 1460 and 80 bytes, num3 meets num4
                    // after the third receive and the loop ends.
                    while (num4 > num3 && num2 > DialogProvider.SaveProject(7612))
                    {
                        // Each read appends at offset num3, so chunks land back to back in array.
                        if (num3 + DialogProvider.SaveProject(7604) > array.Length)
                            Array.Resize(ref array, num4 + DialogProvider.SaveProject(7604));
                        num2 = socket.Receive(array, num3, DialogProvider.SaveProject(7604), (SocketFlags)DialogProvider.SaveProject(7608));
                        num3 += num2;
                    }
                    // A final request is sent before Shutdown and Close, so the server gets it on
                    // this connection.
                    bytes = Encoding.UTF8.GetBytes(AddinStream.SaveProject(8249));
                    num = socket.Send(bytes);
                    socket.Shutdown((SocketShutdown)DialogProvider.SaveProject(7616));
                    socket.Close();
                    socket.Dispose();
                    // ListSolution runs on the UI thread and Invoke waits for it, so it completes
                    // before any parsed song is added below.
                    this.rootSyncObject.Dispatcher.Invoke(new Action(this.ListSolution));
                    // num3 counts all bytes received plus its starting value, and the text is
                    // decoded from a looked-up offset for that many bytes.
                    if (num3 > DialogProvider.SaveProject(7620))
                    {
                        string text = Encoding.UTF8.GetString(array, DialogProvider.SaveProject(7624), num3);
                        separator = DomainResolver.SaveProject(DialogProvider.SaveProject(7628));
                        separator[DialogProvider.SaveProject(7632)] = (char)DialogProvider.SaveProject(7636);
                        string[] array3 = text.Split(separator);
                        int num5 = DialogProvider.SaveProject(7640);
                        // Records run from a looked-up start index up to the record count minus a
                        // looked-up amount, so the last elements of the split are not processed.
                        while (num5 < (int)BookmarkList.SaveProject(array3) - DialogProvider.SaveProject(7740))
                        {
                            string text2 = array3[num5];
                            char[] fieldSeparator = DomainResolver.SaveProject(DialogProvider.SaveProject(7644));
                            fieldSeparator[DialogProvider.SaveProject(7648)] = (char)DialogProvider.SaveProject(7652);
                            string[] array4 = text2.Split(fieldSeparator);
                            // Only records with exactly the expected field count become songs; the
                            // others are still written to the file below.
                            if ((int)BookmarkList.SaveProject(array4) == DialogProvider.SaveProject(7656))
                            {
                                // Fields are parsed with int.Parse, bool.Parse and float.Parse;
                                // the player's numbers are read in the invariant culture.
                                DeviceSite song = new DeviceSite(int.Parse(array4[DialogProvider.SaveProject(7660)]), array4[DialogProvider.SaveProject(7664)], array4[DialogProvider.SaveProject(7668)], array4[DialogProvider.SaveProject(7672)], array4[DialogProvider.SaveProject(7676)], array4[DialogProvider.SaveProject(7680)], array4[DialogProvider.SaveProject(7684)], array4[DialogProvider.SaveProject(7688)], array4[DialogProvider.SaveProject(7692)], array4[DialogProvider.SaveProject(7696)], int.Parse(array4[DialogProvider.SaveProject(7700)]), array4[DialogProvider.SaveProject(7704)], int.Parse(array4[DialogProvider.SaveProject(7708)]), bool.Parse(array4[DialogProvider.SaveProject(7712)]), int.Parse(array4[DialogProvider.SaveProject(7716)]), array4[DialogProvider.SaveProject(7720)], array4[DialogProvider.SaveProject(7724)], float.Parse(array4[DialogProvider.SaveProject(7728)], System.Globalization.CultureInfo.InvariantCulture), array4[DialogProvider.SaveProject(7732)]);
                                // Each song is added to two collections reached through catalog,
                                // under the lock the grids read them with.
                                lock (this.mutex)
                                {
                                    OutlineScope.AllSongs(this.catalog).Add(song);
                                    OptionsType.ShownSongs(this.catalog).Add(song);
                                }
                            }
                            // Every record in the range is written as received, so the file keeps
                            // malformed lines that were not turned into songs.
                            this.writer.WriteLine(array3[num5]);
                            num5 += DialogProvider.SaveProject(7736);
                        }
                    }
                }
                catch (ArgumentNullException ex)
                {
                    MessageBox.Show(ex.ToString());
                }
                catch (SocketException ex)
                {
                    MessageBox.Show(ex.ToString());
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            finally
            {
                // The writer is flushed and closed before its underlying stream, whether the
                // download ended or failed. ButtonClick starts a download only when fileStream is null,
                // so the next one opens a fresh file.
                if (this.writer != null)
                {
                    this.writer.Flush();
                    this.writer.Close();
                    this.writer.Dispose();
                    this.writer = DomainStack.categoryHeader;
                    this.fileStream.Close();
                    this.fileStream.Dispose();
                    this.fileStream = ActionQueue.categoryHeader;
                }
            }
        }

        /// <summary>
        /// Runs the upload on a worker thread. It reads the whole file at uploadPath into memory, sends
        /// it in a single Send call over a new connection on another looked-up port, then shuts the
        /// connection down. A missing file or a refused connection is shown in a message box, and
        /// the socket is closed either way.
        /// </summary>
        private void UploadFile()
        {
            try
            {
                // ReadAllBytes loads the entire file at once, so memory use grows with the file
                // size.
                byte[] array = File.ReadAllBytes(this.uploadPath);
                int num = (int)PageManager.LengthOf(array);
                IPEndPoint remoteEP = new IPEndPoint(this.ActualServerEP.Address, DialogProvider.SaveProject(7744));
                // The send buffer is sized to the file length taken from the same byte array.
                using Socket socket = new Socket((AddressFamily)DialogProvider.SaveProject(7748), (SocketType)DialogProvider.SaveProject(7752), (ProtocolType)DialogProvider.SaveProject(7756))
                {
                    SendBufferSize = num
                };
                socket.Connect(remoteEP);
                byte[] array2 = AssistantList.SaveProject(DialogProvider.SaveProject(7760));
                // A single Send goes out from a looked-up offset for num bytes, and its returned
                // count is not compared with num.
                socket.Send(array, DialogProvider.SaveProject(7764), num, (SocketFlags)DialogProvider.SaveProject(7768));
                socket.Shutdown((SocketShutdown)DialogProvider.SaveProject(7772));
                socket.Close();
                socket.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Toggles queuePanel between two looked-up Visibility values. IsVisible reflects the rendered
        /// state, which is also false when a parent is hidden, so the test follows what is on
        /// screen rather than the element's own Visibility value.
        /// </summary>
        private void ReservedList_Click(object sender, RoutedEventArgs e)
        {
            if (this.queuePanel.IsVisible)
            {
                this.queuePanel.Visibility = (Visibility)(byte)DialogProvider.SaveProject(7776);
                return;
            }
            this.queuePanel.Visibility = (Visibility)(byte)DialogProvider.SaveProject(7780);
        }

        /// <summary>
        /// FileInvoker holds the window and the change arguments so that its CountChange can run
        /// later on the dispatcher at a looked-up priority. BeginInvoke returns at once, so this
        /// handler finishes before that work runs.
        /// </summary>
        private void totallabel_ContentChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            MainWindow.FileInvoker fileInvoker = new MainWindow.FileInvoker();
            fileInvoker.window = this;
            fileInvoker.change = e;
            base.Dispatcher.BeginInvoke(new Action(fileInvoker.CountChange), FormTable.SaveProject(DialogProvider.SaveProject(7784)));
        }

        /// <summary>
        /// Attaches link entries to songs with indexes from startIndex up to endIndex (exclusive)
        /// and returns a count. The count starts at a looked-up value and grows by one step for
        /// each song that got a link. For each qualifying song, links are scanned in order and the
        /// first match wins, so later duplicate entries are ignored. checked makes an overflow of
        /// the index or the count throw instead of wrapping.
        /// </summary>
        private int AttachLinks(int startIndex, int endIndex, List<BuilderLoader> links)
        {
            int num = DialogProvider.SaveProject(7792);
            int num2 = startIndex;
            checked
            {
                while (num2 < endIndex)
                {
                    // Songs whose DiskTable value does not exceed the looked-up threshold are
                    // skipped entirely.
                    if (DiskTable.SongNum(OutlineScope.AllSongs(this.catalog)[num2]) > DialogProvider.SaveProject(7796))
                    {
                        // A song qualifies if either its DirectoryLayout value or its
                        // DeploymentToken value matches the same looked-up string.
                        bool flag = ActivityManager.AreEqual(DirectoryLayout.SaveProject(OutlineScope.AllSongs(this.catalog)[num2]), AddinStream.SaveProject(783));
                        if (flag || ActivityManager.AreEqual(DeploymentToken.SaveProject(OutlineScope.AllSongs(this.catalog)[num2]), AddinStream.SaveProject(783)))
                        {
                            using (List<BuilderLoader>.Enumerator enumerator = links.GetEnumerator())
                            {
                                while (enumerator.MoveNext())
                                {
                                    BuilderLoader current = enumerator.Current;
                                    // Both sides get the same Replace before they are compared, so
                                    // the match ignores the difference between those two
                                    // substrings; the song side is first passed through
                                    // DeviceSite.Fold.
                                    if (ActivityManager.AreEqual(current.categoryHeader.Replace(AddinStream.SaveProject(8262), AddinStream.SaveProject(8281)), DeviceSite.Fold(QueueConverter.SaveProject(OutlineScope.AllSongs(this.catalog)[num2])).Replace(AddinStream.SaveProject(8262), AddinStream.SaveProject(8281))))
                                    {
                                        PluginType.SaveProject(OutlineScope.AllSongs(this.catalog)[num2], current.query);
                                        // childMessage is stored only when DeploymentToken matches
                                        // that looked-up string or is empty, so a song with any
                                        // other value keeps what it had.
                                        if (ActivityManager.AreEqual(DeploymentToken.SaveProject(OutlineScope.AllSongs(this.catalog)[num2]), AddinStream.SaveProject(783)) || ActivityManager.AreEqual(DeploymentToken.SaveProject(OutlineScope.AllSongs(this.catalog)[num2]), string.Empty))
                                        {
                                            OutlineSettings.SaveProject(OutlineScope.AllSongs(this.catalog)[num2], current.childMessage);
                                        }
                                        // The value stored through StubScope is one of two
                                        // looked-up strings, chosen by BookmarkDictionary.rz on
                                        // the link's query.
                                        if (BookmarkDictionary.rz(current.query))
                                        {
                                            StubScope.SaveProject(OutlineScope.AllSongs(this.catalog)[num2], AddinStream.SaveProject(6436));
                                        }
                                        else
                                        {
                                            StubScope.SaveProject(OutlineScope.AllSongs(this.catalog)[num2], AddinStream.SaveProject(6431));
                                        }
                                        // Because the loop breaks right after counting, each song
                                        // is counted at most once.
                                        num += DialogProvider.SaveProject(7800);
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    num2 += DialogProvider.SaveProject(7804);
                }
                return num;
            }
        }

        /// <summary>
        /// Rebuilds songTable from scratch as a DataTable named tableName, with one row per song in the
        /// given list.
        /// </summary>
        private void FillSongTable(BookmarkDictionary categoryHeader)
        {
            this.songTable = new DataTable(this.tableName);
            // NewRow builds rows with the table's columns as they stand at that moment.
            // AddSongTableColumns is the only call between creating the empty table and the first
            // NewRow, so the column positions written below must exist after it, or the DataRow
            // indexer throws.
            this.AddSongTableColumns();
            int num = DialogProvider.SaveProject(7808);
            checked
            {
                while (num < OutlineScope.AllSongs(categoryHeader).Count)
                {
                    DataRow dataRow = this.songTable.NewRow();
                    dataRow[DialogProvider.SaveProject(7812)] = DiskTable.SongNum(OutlineScope.AllSongs(categoryHeader)[num]);
                    dataRow[DialogProvider.SaveProject(7816)] = QueueConverter.SaveProject(OutlineScope.AllSongs(categoryHeader)[num]);
                    // For three fields, both the raw value and the value passed through
                    // DeviceSite.Fold are stored, in separate columns.
                    dataRow[DialogProvider.SaveProject(7820)] = DeviceSite.Fold(QueueConverter.SaveProject(OutlineScope.AllSongs(categoryHeader)[num]));
                    dataRow[DialogProvider.SaveProject(7824)] = DialogLoader.SaveProject(OutlineScope.AllSongs(categoryHeader)[num]);
                    dataRow[DialogProvider.SaveProject(7828)] = DeviceSite.Fold(DialogLoader.SaveProject(OutlineScope.AllSongs(categoryHeader)[num]));
                    dataRow[DialogProvider.SaveProject(7832)] = DeploymentToken.SaveProject(OutlineScope.AllSongs(categoryHeader)[num]);
                    dataRow[DialogProvider.SaveProject(7836)] = DeviceSite.Fold(DeploymentToken.SaveProject(OutlineScope.AllSongs(categoryHeader)[num]));
                    dataRow[DialogProvider.SaveProject(7840)] = StoreContext.SaveProject(OutlineScope.AllSongs(categoryHeader)[num]);
                    dataRow[DialogProvider.SaveProject(7844)] = ReferenceContext.SaveProject(OutlineScope.AllSongs(categoryHeader)[num]);
                    dataRow[DialogProvider.SaveProject(7848)] = XmlFileConverter.SaveProject(OutlineScope.AllSongs(categoryHeader)[num]);
                    dataRow[DialogProvider.SaveProject(7852)] = ToolbarStack.SaveProject(OutlineScope.AllSongs(categoryHeader)[num]);
                    dataRow[DialogProvider.SaveProject(7856)] = OutlineScope.AllSongs(categoryHeader)[num].downloaded;
                    dataRow[DialogProvider.SaveProject(7860)] = MenuItemToken.SaveProject(OutlineScope.AllSongs(categoryHeader)[num]);
                    dataRow[DialogProvider.SaveProject(7864)] = ActionFactory.SaveProject(OutlineScope.AllSongs(categoryHeader)[num]);
                    dataRow[DialogProvider.SaveProject(7868)] = DirectoryLayout.SaveProject(OutlineScope.AllSongs(categoryHeader)[num]);
                    // FormProvider's value is stored as its ToString text.
                    dataRow[DialogProvider.SaveProject(7872)] = FormProvider.SaveProject(OutlineScope.AllSongs(categoryHeader)[num]).ToString();
                    this.songTable.Rows.Add(dataRow);
                    // rowIndex grows with each added row but is not reset when the table is rebuilt, so
                    // it keeps counting across calls.
                    this.rowIndex += DialogProvider.SaveProject(7876);
                    num += DialogProvider.SaveProject(7880);
                }
            }
        }
    }
}
