/*
 * Turns user actions on two song grids and their menus into calls on the catalog collection (sorting,
 * favourites, popular lists, duplicate handling, renumbering) and into text commands sent as UTF-8
 * bytes through Client to ActualServerEP. Selected rows are converted to DeviceSite records and
 * serialised into delimited lines before sending. Printing runs on its own thread, and BuildPrintTable
 * lays out a slice of the catalog records as a three-column flow Table with a repeated header row.
 * SetVSTParam and SaveVSTParam move their work onto the window's dispatcher thread, while the
 * fields showsFavorites, childMessage and lastSortHeader link earlier commands to later column sorting.
 */
using Catalog;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Printing;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;

namespace BelviVo
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Runs on the window's dispatcher thread and blocks the caller until it finishes, because
        /// Dispatcher.Invoke is synchronous. After the text is appended, pi is saved with
        /// playerMasterCode and config.MasterCode.
        /// </summary>
        public void SetVSTParam(int id, double value)
        {
            this.Dispatcher.Invoke((Action)(() =>
            {
                // Each call appends, so the text keeps growing. For example, id 3 and value 1234.5
                // add "-3-1,234.50" under en-US, since N2 rounds to two decimals and uses the
                // current culture's separators.
                pi.GeneratorVersion = $"{pi.GeneratorVersion}-{id}-{value:N2}";
                pi.Save(playerMasterCode, config.MasterCode);
                new Method { window = this, id = id, value = value }.Send();
            }));

        }

        /// <summary>
        /// Runs SendSaveVSTParam synchronously on the dispatcher thread, so a caller on another thread
        /// waits until it has finished.
        /// </summary>
        public void SaveVSTParam()
        {
            this.Dispatcher.Invoke(new Action(SendSaveVSTParam));
        }

        /// <summary>
        /// Sets showsFavorites from a fixed value. ListData_Sorting reads showsFavorites to choose between catalog.ShowPopular (showsFavorites true)
        /// and catalog.ShowFavorites (showsFavorites false) when a column is re-sorted. The list is then reloaded
        /// through catalog.ShowFavorites, whose returned task is not awaited here.
        /// </summary>
        public void Favorites()
        {
            showsFavorites = DialogProvider.SaveProject(6076) != 0;
            catalog.ShowFavorites();
        }

        /// <summary>
        /// Reloads through catalog.ShowPopular with the same argument ListData_Sorting passes, and leaves showsFavorites as
        /// it was.
        /// </summary>
        public void Popular()
        {
            catalog.ShowPopular(DialogProvider.SaveProject(6080));
        }

        /// <summary>
        /// Stores the Name of the object ProcessHelper derives from sender in letterName and puts songMenu back
        /// as songGrid's context menu if another one is set. It then passes that object's Content, as
        /// text, to Search; a null Content makes ToString throw.
        /// </summary>
        private void LetterClick(object sender, RoutedEventArgs e)
        {
            var result = ProcessHelper.SaveProject(sender);

            letterName = result.Name;

            if (songGrid.ContextMenu != songMenu)
                songGrid.ContextMenu = songMenu;

            var hc = result.Content.ToString();

            Search(hc);
        }

        /// <summary>
        /// Starts QueuePrint on a new named thread, so the window's own thread keeps running
        /// while it works. SetApartmentState must come before Start, because .NET throws once the
        /// thread has started.
        /// </summary>
        public void Print()
        {
            var thc = new Thread(new ThreadStart(QueuePrint))
            {
                Name = AddinStream.SaveProject(6779)
            };

            thc.SetApartmentState((ApartmentState)DialogProvider.SaveProject(6084));
            thc.Start();
        }

        /// <summary>
        /// Builds one slice of the catalog records as a three-column Table. Rows run from startIndex up
        /// to but not including maxRows, so maxRows is an end index, not a count, and the loop
        /// stops early at the end of the list. Each data row shows the number from DiskTable, then
        /// the name and a second text. Both texts are reformatted by rm, truncated, and given
        /// smaller fonts as they get longer.
        /// </summary>
        private Table BuildPrintTable(int startIndex, int maxRows)
        {
            Table tbl = new Table();

            CultureInfo myFormatter = new CultureInfo(AddinStream.SaveProject(6792));

            TableColumn col1 = new TableColumn
            {
                Width = new GridLength(DialogProvider.qr(6088))
            };
            TableColumn col2 = new TableColumn
            {
                Width = new GridLength(DialogProvider.qr(6096))
            };
            TableColumn col3 = new TableColumn
            {
                Width = new GridLength(DialogProvider.qr(6104))
            };

            tbl.Columns.Add(col1);
            tbl.Columns.Add(col2);
            tbl.Columns.Add(col3);

            // Only this one row group is created, so every RowGroups lookup below has to resolve
            // to it.
            tbl.RowGroups.Add(new TableRowGroup());

            int istart = startIndex;
            // catalog's Count is read again on every pass, so a list shorter than maxRows ends the loop
            // at its last record.
            while (istart < maxRows && istart < OptionsType.ShownSongs(catalog).Count)
            {
                DeviceSite bm = OptionsType.ShownSongs(catalog)[istart];

                TableRow tr = new TableRow();

                // The header test uses the record's index in catalog, not its position in the slice. A
                // slice that starts on a multiple of the interval therefore always opens with a
                // header row.
                if(istart % DialogProvider.SaveProject(6112) == 0)
                {
                    var newTr = new TableRow();
                    newTr.Background = Brushes.AliceBlue;

                    var newTc1 = new TableCell(new Paragraph(new Run(AddinStream.SaveProject(6797))));
                    var newTc2 = new TableCell(new Paragraph(new Run(AddinStream.SaveProject(6806))));
                    var newTc3 = new TableCell(new Paragraph(new Run(AddinStream.SaveProject(6817))));

                    newTc1.FontSize = DialogProvider.qr(6116);
                    newTc1.FontStyle = FontStyles.Oblique;
                    newTc1.BorderBrush = Brushes.Black;
                    newTc1.BorderThickness = new Thickness(DialogProvider.qr(6124), DialogProvider.qr(6132), DialogProvider.qr(6140), DialogProvider.qr(6148));

                    newTc2.FontSize = DialogProvider.qr(6156);
                    newTc2.FontStyle = FontStyles.Oblique;
                    newTc2.BorderBrush = Brushes.Black;
                    newTc2.BorderThickness = new Thickness(DialogProvider.qr(6164), DialogProvider.qr(6172), DialogProvider.qr(6180), DialogProvider.qr(6188));

                    newTc3.FontSize = DialogProvider.qr(6196);
                    newTc3.FontStyle = FontStyles.Oblique;
                    newTc3.BorderBrush = Brushes.Black;
                    newTc3.BorderThickness = new Thickness(DialogProvider.qr(6204), DialogProvider.qr(6212), DialogProvider.qr(6220), DialogProvider.qr(6228));


                    newTr.Cells.Add(newTc1);
                    newTr.Cells.Add(newTc2);
                    newTr.Cells.Add(newTc3);

                    tbl.RowGroups[DialogProvider.SaveProject(6236)].Rows.Add(newTr);
                }

                // The name passes through rm first, so truncation and the font-size checks below
                // work on the reformatted length.
                var name = rm(QueueConverter.SaveProject(bm));
                if (name.Length > DialogProvider.SaveProject(6240))
                {
                    name = name.Substring(DialogProvider.SaveProject(6244), DialogProvider.SaveProject(6248));
                }

                var vid = rm(DialogLoader.SaveProject(bm));
                if(vid.Length > DialogProvider.SaveProject(6252))
                {
                    vid = vid.Substring(DialogProvider.SaveProject(6256), DialogProvider.SaveProject(6260));
                }

                TableCell tc1 = new TableCell(new Paragraph(new Run(DiskTable.SongNum(bm).ToString())));
                TableCell tc2 = new TableCell(new Paragraph(new Run(name)));
                TableCell tc3 = new TableCell(new Paragraph(new Run(vid)));

                tc1.FontSize = DialogProvider.qr(6264);
                tc1.FontStyle = FontStyles.Normal;
                tc1.BorderBrush = Brushes.Black;
                tc1.BorderThickness = new Thickness(DialogProvider.qr(6272), DialogProvider.qr(6280), DialogProvider.qr(6288), DialogProvider.qr(6296));

                tc2.FontSize = DialogProvider.qr(6304);
                tc2.FontStyle = FontStyles.Italic;
                tc2.BorderBrush = Brushes.Black;
                tc2.BorderThickness = new Thickness(DialogProvider.qr(6312), DialogProvider.qr(6320), DialogProvider.qr(6328), DialogProvider.qr(6336));

                tc3.FontSize = DialogProvider.qr(6344);
                tc3.FontStyle = FontStyles.Italic;
                tc3.BorderBrush = Brushes.Black;
                tc3.BorderThickness = new Thickness(DialogProvider.qr(6352), DialogProvider.qr(6360), DialogProvider.qr(6368), DialogProvider.qr(6376));


                // Order matters here. This first size is overwritten whenever a threshold in the
                // chain below also matches, so it only applies to lengths that pass this test but
                // none of the later ones.
                if (name.Length > DialogProvider.SaveProject(6384))
                {
                    tc2.FontSize = DialogProvider.qr(6388);
                }

                if (name.Length > DialogProvider.SaveProject(6396))
                {
                    tc2.FontSize = DialogProvider.qr(6400);
                }
                else if (name.Length > DialogProvider.SaveProject(6408))
                {
                    tc2.FontSize = DialogProvider.qr(6412);
                }
                else if (name.Length > DialogProvider.SaveProject(6420))
                {
                    tc2.FontSize = DialogProvider.qr(6424);
                }

                // The two separate ifs and the final chain run in sequence, so the last matching
                // threshold sets the third cell's font size.
                if (vid.Length > DialogProvider.SaveProject(6432))
                {
                    tc3.FontSize = DialogProvider.qr(6436);
                }

                if (vid.Length > DialogProvider.SaveProject(6444))
                {
                    tc3.FontSize = DialogProvider.qr(6448);
                }

                if (vid.Length > DialogProvider.SaveProject(6456))
                {
                    tc3.FontSize = DialogProvider.qr(6460);
                }
                else if (vid.Length > DialogProvider.SaveProject(6468))
                {
                    tc3.FontSize = DialogProvider.qr(6472);
                }

                tr.Cells.Add(tc1);
                tr.Cells.Add(tc2);
                tr.Cells.Add(tc3);

                tbl.RowGroups[DialogProvider.SaveProject(6480)].Rows.Add(tr);
                istart = istart + DialogProvider.SaveProject(6484);
            }

            return tbl;
        }

        /// <summary>
        /// Rewrites str into a buffer one character at a time. A character that follows the trigger
        /// character is upper-cased, or dropped if it equals the skip character; every other
        /// character is lower-cased. prevChar tracks the previous input character, including
        /// dropped ones, and its fixed starting value decides how the first character is handled.
        /// outIndex counts written characters, and Remove(outIndex) cuts off the unused tail. The
        /// result is never longer than str: a 10-character input with one dropped character returns
        /// 9 characters. A null str throws at str.Length.
        /// </summary>
        private string rm(string str)
        {
            char[] newString = DomainResolver.SaveProject(str.Length + DialogProvider.SaveProject(6488));
            char prevChar = (char)DialogProvider.SaveProject(6492);
            int outIndex = DialogProvider.SaveProject(6496);

            for (int i = DialogProvider.SaveProject(6500); i < str.Length; i = i + DialogProvider.SaveProject(6520))
            {
                if(prevChar == DialogProvider.SaveProject(6504))
                {
                    if (str[i] != (char)DialogProvider.SaveProject(6508))
                    {
                        newString[outIndex] = char.ToUpper(str[i]);
                        outIndex += DialogProvider.SaveProject(6512);
                    }
                }
                else
                {
                    newString[outIndex] = char.ToLower(str[i]);
                    outIndex += DialogProvider.SaveProject(6516);
                }
                prevChar = str[i];
            }


            return new string(newString).Remove(outIndex);
        }
        /// <summary>
        /// These duplicate commands and ReAssignNumber only forward to catalog; the window keeps no
        /// state of its own for them.
        /// </summary>
        public void CheckDup()
        {
            catalog.ShowTitleDoubles();
        }

        public void RemoveDup()
        {
            catalog.RemoveTitleDoubles();
        }

        public void CheckDup2()
        {
            catalog.ShowFileDoubles();
        }

        public void RemoveDup2()
        {
            catalog.RemoveFileDoubles();
        }

        public void ReAssignNumber()
        {
            catalog.Renumber();
        }

        public async void SaveList()
        {
            bool? rw;
            rw = DialogProvider.SaveProject(6524) != 0;
            if (rw.Value)
            {
                await Task.Run(() => { });
                SaveCatalogue();
            }
        }

        /// <summary>
        /// For the column bound to one specific path, sorting is only intercepted when showsFavorites is set:
        /// the event is marked handled, catalog is bound back as songGrid's ItemsSource, and grouping is
        /// cleared. Any other column flips its own SortDirection, with no direction becoming
        /// Ascending, sorts the list by it in that direction in place of the grid's own sort, and
        /// records its header in lastSortHeader. When childMessage is set, it then reloads through catalog.ShowPopular or
        /// catalog.ShowFavorites depending on showsFavorites.
        /// </summary>
        private async void ListData_Sorting(object sender, DataGridSortingEventArgs e)
        {
            var vt = e.Column as DataGridBoundColumn;
            if (vt != null)
            {
                var fl = vt.Binding as Binding;
                if (fl != null && fl.Path.Path == StringEnumerator.SaveProject(6828))
                {
                    if (showsFavorites)
                    {
                        e.Handled = DialogProvider.SaveProject(6185) != 0;
                        songGrid.ItemsSource = catalog;
                        songGrid.GroupStyle.Clear();
                    }
                }
                else
                {
                    if (vt.SortDirection == null)
                        vt.SortDirection = ListSortDirection.Ascending;
                    else
                        vt.SortDirection = vt.SortDirection == ListSortDirection.Ascending
                            ? ListSortDirection.Descending : ListSortDirection.Ascending;
                    // The grid's own sort would flip the direction once more, so the list is
                    // sorted here, in the direction just set, with only this column marked.
                    e.Handled = true;
                    foreach (DataGridColumn other in songGrid.Columns)
                        if (other != vt) other.SortDirection = null;
                    songGrid.Items.SortDescriptions.Clear();
                    songGrid.Items.SortDescriptions.Add(new SortDescription(vt.SortMemberPath, vt.SortDirection.Value));
                    // lastSortHeader holds the header text of the last sorted column. ReservedData_Sorting
                    // writes the same field, so whichever grid was sorted last decides its value.
                    lastSortHeader = vt.Header.ToString();

                    // Because the handler is async void, the DataGrid carries on as soon as the
                    // await yields. An exception from the reload is raised on the dispatcher
                    // instead of returning to the caller.
                    if (catalog != null)
                    {
                        if (showsFavorites)
                        {
                            if (childMessage)
                            {
                                await catalog.ShowPopular(DialogProvider.SaveProject(6080));
                            }
                        }
                        else
                        {
                            if (childMessage)
                            {
                                await catalog.ShowFavorites();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets Handled from a fixed value and flips the column's direction itself. Only Ascending
        /// becomes Descending; Descending and no direction both become Ascending. Repeated clicks
        /// therefore give Ascending, Descending, Ascending, and so on.
        /// </summary>
        private void ReservedData_Sorting(object sender, DataGridSortingEventArgs e)
        {
            e.Handled = DialogProvider.SaveProject(6532) != 0;

            var column = e.Column;

            var sortdir =  column.SortDirection == ListSortDirection.Ascending
                ? ListSortDirection.Descending : ListSortDirection.Ascending;

            column.SortDirection = sortdir;

            lastSortHeader = e.Column.Header.ToString();
        }

        /// <summary>
        /// Acts only when songGrid has a selected item and the click's OriginalSource resolves, through
        /// FormTree and BitmapConverter, to a non-null cell. Otherwise nothing is sent, and only
        /// Handled is set.
        /// </summary>
        private void ListData_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (songGrid.SelectedItem != null)
            {
                var item = FormTree.SaveProject(e.OriginalSource);
                var cell = BitmapConverter.SaveProject(item);

                if (cell != null)
                {
                    try
                    {
                        // This is the same branch as in Play_Click and AddReseredList. When
                        // config.ForceName equals a fixed value, requesterPanel's visibility is changed instead of
                        // sending; otherwise the selected rows go to SendData. The cast goes
                        // through byte because byte is Visibility's underlying type.
                        if(config.ForceName == DialogProvider.SaveProject(6556))
                        {
                            requesterPanel.Visibility = (Visibility)(byte)DialogProvider.SaveProject(6560);
                        }
                        else
                        {
                            SendData(AddinStream.SaveProject(6830));
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.ToString());
                    }

                    // Focus returns to the window after either branch, including after an error
                    // message.
                    this.Focus();
                }
            }
            // Handled is set even when nothing was selected or no cell was found.
            e.Handled = DialogProvider.SaveProject(6564) != 0;
        }

        private void ReservedData_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            PaneOptions.SaveProject(this, DialogProvider.SaveProject(6568) != 0);
        }

        /// <summary>
        /// Dispatches on the clicked menu item's Name. The first two names open windows; each of
        /// the others sends one UTF-8 command to ActualServerEP. selectedsong starts as
        /// VectorInvoker.categoryHeader and is replaced only when queueGrid has a selection, so with no
        /// selection the song-specific commands read their number from that default.
        /// </summary>
        private void ReservedContextMenu_Click(object sender, RoutedEventArgs e)
        {
            var mi = QueueProvider.SaveProject(sender);
            DeviceSite selectedsong = VectorInvoker.categoryHeader;
            string itemclicked = mi.Name;
            string isgmid;

            if (queueGrid.SelectedItem != null)
            {
                selectedsong = MemorySettings.AsSong(queueGrid.SelectedItem);
                isgmid = DiskTable.SongNum(selectedsong).ToString();
            }

            if (ActivityManager.AreEqual(itemclicked, AddinStream.SaveProject(6845)))
            {
                new DialogService().Show();
            }
            else if (ActivityManager.AreEqual(itemclicked, AddinStream.SaveProject(6868)))
            {
                new AssistantHelper().Show();
            }
            else if (ActivityManager.AreEqual(itemclicked, AddinStream.SaveProject(6879)))
            {
                // Each sending branch returns early when BookmarkSet reports true for
                // playerMasterCode and config.MasterCode. That return also skips setting e.Handled
                // at the end.
                if (BookmarkSet.Differ(playerMasterCode, config.MasterCode))
                    return;

                // This command carries no song number. The branches below fill a format string
                // with the number DiskTable returns for selectedsong.
                RequestData = Encoding.UTF8.GetBytes(AddinStream.SaveProject(6979));
                Client.Send(RequestData, (int)PageManager.LengthOf(RequestData), ActualServerEP);
            }
            else if (ActivityManager.AreEqual(itemclicked, AddinStream.SaveProject(6890)))
            {
                if (BookmarkSet.Differ(playerMasterCode, config.MasterCode))
                    return;

                // This uses the same command template that Play_Click sends for songGrid's selected
                // item.
                RequestData = Encoding.UTF8.GetBytes(XmlFileSerializer.SaveProject(AddinStream.SaveProject(6992),
                    DiskTable.SongNum(selectedsong)) );
                Client.Send(RequestData, (int)PageManager.LengthOf(RequestData), ActualServerEP);
            }
            else if (ActivityManager.AreEqual(itemclicked, AddinStream.SaveProject(6899)))
            {
                if (BookmarkSet.Differ(playerMasterCode, config.MasterCode))
                    return;

                RequestData = Encoding.UTF8.GetBytes(XmlFileSerializer.SaveProject(AddinStream.SaveProject(7003),
                    DiskTable.SongNum(selectedsong)));
                Client.Send(RequestData, (int)PageManager.LengthOf(RequestData), ActualServerEP);

            }
            else if (ActivityManager.AreEqual(itemclicked, AddinStream.SaveProject(6914)))
            {
                if (BookmarkSet.Differ(playerMasterCode, config.MasterCode))
                    return;

                RequestData = Encoding.UTF8.GetBytes(XmlFileSerializer.SaveProject(AddinStream.SaveProject(7020),
                    DiskTable.SongNum(selectedsong)));
                Client.Send(RequestData, (int)PageManager.LengthOf(RequestData), ActualServerEP);
            }
            else if (ActivityManager.AreEqual(itemclicked, AddinStream.SaveProject(6925)))
            {
                if (BookmarkSet.Differ(playerMasterCode, config.MasterCode))
                    return;

                RequestData = Encoding.UTF8.GetBytes(XmlFileSerializer.SaveProject(AddinStream.SaveProject(7033),
                    DiskTable.SongNum(selectedsong)));
                Client.Send(RequestData, (int)PageManager.LengthOf(RequestData), ActualServerEP);
            }
            else if (ActivityManager.AreEqual(itemclicked, AddinStream.SaveProject(6940)))
            {
                if (BookmarkSet.Differ(playerMasterCode, config.MasterCode))
                    return;

                RequestData = Encoding.UTF8.GetBytes(XmlFileSerializer.SaveProject(AddinStream.SaveProject(7050),
                    DiskTable.SongNum(selectedsong)));
                Client.Send(RequestData, (int)PageManager.LengthOf(RequestData), ActualServerEP);
            }
            else if (ActivityManager.AreEqual(itemclicked, AddinStream.SaveProject(6953)))
            {
                if (BookmarkSet.Differ(playerMasterCode, config.MasterCode))
                    return;

                RequestData = Encoding.UTF8.GetBytes(XmlFileSerializer.SaveProject(AddinStream.SaveProject(7065),
                    DiskTable.SongNum(selectedsong)));
                Client.Send(RequestData, (int)PageManager.LengthOf(RequestData), ActualServerEP);
            }

            // This is reached after a window is opened, after a send, or when no name matched.
            e.Handled = DialogProvider.SaveProject(6624) != 0;
        }

        /// <summary>
        /// When AspectManager's value for fm matches a fixed string, this behaves like a
        /// double-click on the list. Otherwise it sends one command for songGrid.SelectedItem alone, not
        /// for every selected row. Any exception, including one from sending, is shown in a message
        /// box.
        /// </summary>
        private void Play_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (ActivityManager.AreEqual(AspectManager.SaveProject(letterName), AddinStream.SaveProject(7082)))
                {
                    if(config.ForceName == DialogProvider.SaveProject(6628))
                    {
                        requesterPanel.Visibility = (Visibility)(byte)DialogProvider.SaveProject(6632);
                    }
                    else
                    {
                        SendData(AddinStream.SaveProject(6830));
                    }
                }
                else
                {
                    var selectedsong = MemorySettings.AsSong(songGrid.SelectedItem);

                    RequestData = Encoding.UTF8.GetBytes(XmlFileSerializer.SaveProject(AddinStream.SaveProject(6992), 
                        DiskTable.SongNum(selectedsong)));
                    Client.Send(RequestData, (int)PageManager.LengthOf(RequestData), ActualServerEP);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Builds one payload for all rows selected in songGrid and sends it with a single Client.Send
        /// call. For each row, EmulatorManager receives v, the row is added to catalog.ReservedSet, and
        /// three characters in its description are swapped for others before the description is
        /// placed between separators.
        /// </summary>
        private void SendData(string v)
        {
            try
            {
                string strLine = string.Empty;

                foreach (var item in songGrid.SelectedItems)
                {
                    DeviceSite w = MemorySettings.AsSong(item);
                    EmulatorManager.SaveProject(w, v);
                    catalog.ReservedSet.Add(w);
                    string desc = QueueConverter.SaveProject(w);
                    desc = desc.Replace((char)DialogProvider.SaveProject(6636), (char)DialogProvider.SaveProject(6640));
                    desc = desc.Replace((char)DialogProvider.SaveProject(6644), (char)DialogProvider.SaveProject(6648));
                    desc = desc.Replace((char)DialogProvider.SaveProject(6652), (char)DialogProvider.SaveProject(6656));

                    // A row whose number exceeds a threshold is written as ReferenceContext's
                    // value, the description and the coordinates from ActivitySerializer; any
                    // other row as its number and description. Records are joined in selection
                    // order, so three selected rows give three records in one string.
                    if (DiskTable.SongNum(w) > DialogProvider.SaveProject(6660))
                    {
                        string currentcoordinates = ActivitySerializer.SaveProject(w);

                        if (currentcoordinates.Contains((char)DialogProvider.SaveProject(6664)))
                        {
                            currentcoordinates = currentcoordinates.Replace((char)DialogProvider.SaveProject(6668), (char)DialogProvider.SaveProject(6672));
                        }

                        strLine = TemplateService.SaveProject(new[] { strLine, ReferenceContext.SaveProject(w),
                        AddinStream.SaveProject(7097),
                        desc,
                        AddinStream.SaveProject(7097),
                        currentcoordinates,
                        AddinStream.SaveProject(5678) });
                    }
                    else
                    {
                        strLine = TemplateService.SaveProject(new[] { strLine, DiskTable.SongNum(w).ToString(), AddinStream.SaveProject(7097),
                        desc, AddinStream.SaveProject(7100)});
                    }
                }

                // The joined records and v are inserted into a format string. With no selection,
                // strLine stays empty and the command is still sent.
                RequestData = Encoding.UTF8.GetBytes(ProjectType.SaveProject(AddinStream.SaveProject(7107), strLine, v));
                Client.Send(RequestData, (int)PageManager.LengthOf(RequestData), ActualServerEP);
            }
            catch (Exception ex)
            {
                // If a row throws partway through, rows already added to catalog.ReservedSet stay
                // there and nothing is sent.
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Builds a query from line, asks ConnectionInfo.SplitConfig for matching VideoInfo
        /// entries, and returns the DirectoryConverter value of the first entry with the highest
        /// DialogProvider.SaveProject key. For keys 5, 9 and 9, maxNum is 9 and the second entry is
        /// used, because First keeps list order. An empty response makes Max throw; the catch then
        /// shows the message and returns WindowResolver.categoryHeader.
        /// </summary>
        private string ResolveLink(string line)
        {
            try
            {
                var query = VectorSerializer.Concat(AddinStream.SaveProject(1103), line);
                var videoResponses = ConnectionInfo.SplitConfig(req, query, DialogProvider.SaveProject(6732) != 0);

                int maxNum = videoResponses.Max((YTLink.VideoInfo i) => DialogProvider.SaveProject(i));
                return DirectoryConverter.SaveProject(videoResponses.First((YTLink.VideoInfo i) => DialogProvider.SaveProject(i) == maxNum));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
                return WindowResolver.categoryHeader;
            }
        }
        /// <summary>
        /// Uses the same ForceName test as ListData_MouseDoubleClick but skips its selection and
        /// cell checks. With nothing selected, SendData still sends a command with an empty record
        /// list.
        /// </summary>
        private void AddReseredList(object sender, RoutedEventArgs e)
        {
            if(config.ForceName == DialogProvider.SaveProject(6736))
            {
                requesterPanel.Visibility = (Visibility)(byte)DialogProvider.SaveProject(6740);
            }
            else
            {
                SendData(AddinStream.SaveProject(6830));
            }
        }
    }

}
