/*
 * Partial MainWindow code that builds the song and package DataTables, lets the user drag rows in
 * queueGrid to reorder them, and talks to a player over UDP. ListenForPlayer broadcasts a
 * discovery message and then loops on receive. The first reply fixes ActualServerEP, and only its
 * later messages go to DispatchServerMessage; the connection timer sends keep-alives or repeats
 * discovery depending on isConnected. The slider, message and drag senders share Client,
 * RequestData and ActualServerEP, and each returns early unless playerMasterCode equals
 * config.MasterCode.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Drawing.Printing;  
using System.IO;
using YTLink;
using System.Net.NetworkInformation;
using Google.Apis.YouTube.v3;
using Google.Apis.Services;
using System.Data;
using Catalog;
using UIControls;

namespace BelviVo
{
    public partial class MainWindow : Window
    {
        public bool IsDragging
        {
            get
            {
                return isDragging;
            }
            set
            {
                isDragging = value;
            }
        }

        /// <summary>
        /// Each display column is paired with a Sort column. yearSort is an int while year is a
        /// string, so sorting on yearSort is numeric. Adding a name that already exists throws, so
        /// this runs once per fresh songTable.
        /// </summary>
        private void AddSongTableColumns()
        {
            songTable.Columns.Add("codInfo_mividor", typeof(int));
            songTable.Columns.Add("artist_mividor", typeof(string));
            songTable.Columns.Add("artistSort_mividor", typeof(string));
            songTable.Columns.Add("song_mividor", typeof(string));
            songTable.Columns.Add("songSort_mividor", typeof(string));
            songTable.Columns.Add("language_mividor", typeof(string));
            songTable.Columns.Add("languageSort_mividor", typeof(string));
            songTable.Columns.Add("genre_mividor", typeof(string));
            songTable.Columns.Add("genreSort_mividor", typeof(string));
            songTable.Columns.Add("year_mividor", typeof(string));
            songTable.Columns.Add("yearSort_mividor", typeof(int));
            songTable.Columns.Add("songFileType_mividor", typeof(int));
            songTable.Columns.Add("songFileTypeF_mividor", typeof(string));
            songTable.Columns.Add("stepAvap_mividor", typeof(string));
            songTable.Columns.Add("stepAvapSort_mividor", typeof(string));
            songTable.Columns.Add("collab_mividor", typeof(string));
        }

        /// <summary>
        /// Rebuilds packageTable from scratch and keeps only items whose Language equals the
        /// compared string exactly. As a result, every row's Language column holds that same value.
        /// </summary>
        private void FillPackageTable(BookmarkDictionary d)
        {
            packageTable = new DataTable(tableName2);
            // Must follow the assignment above, because AddPackageTableColumns adds to whatever
            // packageTable currently refers to. The column names it adds must match the indexers
            // below, or setting a row value throws.
            AddPackageTableColumns(); // add the columns

            for (int f = 0; f < d.Items.Count; f++)
            {
                if (string.Compare(d.Items[f].Language, "MediaElement_mividor") == 0)
                {
                    DataRow row = packageTable.NewRow();
                    // Line breaks are removed only from the displayed artist; the sort key on the
                    // next line is folded from the unmodified Singer text.
                    row["Artist_mividor"] = d.Items[f].Singer.Replace("\n", string.Empty);
                    row["ArtistSort_mividor"] = DeviceSite.Fold(d.Items[f].Singer);

                    row["Song_mividor"] = d.Items[f].SongTitle;
                    row["SongSort_mividor"] = DeviceSite.Fold(d.Items[f].SongTitle);

                    row["Language_mividor"] = d.Items[f].Language;
                    row["LanguageSort_mividor"] = DeviceSite.Fold(d.Items[f].Language);

                    packageTable.Rows.Add(row);
                }
            }
        }

        private void AddPackageTableColumns() // add columns to the DataTable
        {
            DataColumn artistColumn;
            DataColumn artistColumnSorter;

            DataColumn songColumn;
            DataColumn songColumnSorter;

            DataColumn langColumn;
            DataColumn langColumnSorter;
            
            artistColumn = packageTable.Columns.Add("Artist_mividor", typeof(String));
            artistColumnSorter = packageTable.Columns.Add("ArtistSort_mividor", typeof(string));

            songColumn = packageTable.Columns.Add("Song_mividor", typeof(string));
            songColumnSorter = packageTable.Columns.Add("SongSort_mividor", typeof(string));

            langColumn = packageTable.Columns.Add("Language_mividor", typeof(string));
            langColumnSorter = packageTable.Columns.Add("LanguageSort_mividor", typeof(string));
        }

        /// <summary>
        /// Sends "VOLMIXER:" plus the value in the invariant culture, so a value of 0.75 is sent as
        /// "VOLMIXER:0.75" even under a comma-decimal culture.
        /// </summary>
        private void ChannelSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (string.Compare(playerMasterCode, config.MasterCode) != 0)
                return;

            RequestData = Encoding.UTF8.GetBytes("VOLMIXER" + ":" + e.NewValue.ToString(System.Globalization.CultureInfo.InvariantCulture));
            Client.Send(RequestData, RequestData.Length, ActualServerEP);
        }

        private void Catalog_StateChanged(object sender, EventArgs e)
        {
            // Recomputes column widths from the window's current size whenever the catalog's state
            // changes.
            ResizeColumns(this.ActualWidth, this.ActualHeight);
        }

        private void ChangeFile_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                DeviceSite c = songGrid.SelectedItem as DeviceSite; // c has the selected song on the left GUI

                // The file dialog opens only for songs whose Type equals this value; any other
                // type gets the message in the else branch instead.
                if (String.Compare(c.Type, Config.Bootstrapper.Watson) == 0)
                {
                    var fileBrowserDialog = new FileBrowserDialog();
                    fileBrowserDialog.ShowDialog();

                    var enteredStrings = fileBrowserDialog.GetReturnValues();

                    if (enteredStrings == null)
                        return;

                    // Exactly one returned path is accepted. Type becomes the extension including
                    // its dot, such as ".mp4", and SongPath becomes the absolute path.
                    if (enteredStrings.Count == 1)
                    {
                        // The entry is located in catalog.Songs through IndexOf on the selected
                        // object, and the fields are changed on that stored entry.
                        int i = catalog.Songs.IndexOf(c);
                        System.IO.FileInfo fi = new System.IO.FileInfo(enteredStrings[0]);

                        catalog.Songs[i].Type = fi.Extension;
                        catalog.Songs[i].SongPath = fi.FullName;
                    }
                    else
                    {
                        MessageBox.Show(Config.Bootstrapper.DeezerWatson);
                    }
                }
                else
                {
                    MessageBox.Show(Config.Bootstrapper.Watsons);
                }
                  
            }
            catch (Exception ex)
            {
                // Any exception in this handler, including one from an empty selection, is shown
                // as full text rather than propagated.
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Undoes the state changes made by OnMouseLeftButtonDown and OnMouseMove: it clears the
        /// drag flag, hides the popup and makes the grid editable again.
        /// </summary>
        private void EndDrag()
        {
            IsDragging = false;
            dragPopup.IsOpen = false;
            queueGrid.IsReadOnly = false;
        }

        private void OnMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
                if (string.Compare(playerMasterCode, config.MasterCode) != 0)
                    return;

                if (IsDragging == false) return;

                // Releasing the button over the popup leaves the drag in progress.
                if (IsCursorOnPopup()) return;

                // queue item to front when dragging is finished
                DeviceSite dragSong = queueGrid.SelectedItem as DeviceSite;
                // The drop target is the row that OnMouseMove last selected. Dropping a row back
                // on itself sends nothing.
                if (dragSong != null && DraggedItem != dragSong)
                {
                    // With a dragged song number of 4 and a target of 9, the message is
                    // "MOVECODEMID:4:NEW_CODE:9". The reorder itself is left to the player.
                    RequestData = Encoding.UTF8.GetBytes("MOVECODEMID" + ":" + DraggedItem.SongNum.ToString() + ":" + "NEW_CODE" + ":" + dragSong.SongNum.ToString());
                    Client.Send(RequestData, RequestData.Length, ActualServerEP);
                }

                EndDrag();
        }

        private void OnMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {

            // Presses on the popup are ignored so that they cannot start a second drag.
            if (IsCursorOnPopup()) return; // Mouse cursor on PopUp

            DataGridRow row = UIHelpers.TryFindFromPoint<DataGridRow>((UIElement)sender, e.GetPosition(queueGrid));
            // A row being edited cannot be dragged, so clicks inside an editor keep working
            // normally.
            if (row != null && row.IsEditing == false)
            {
                IsDragging = true;
                DraggedItem = row.Item as DeviceSite;
            }
        }

        private void OnMouseMove(object sender, MouseEventArgs e)
        {
            if (IsDragging == false) return;

            // The popup opens only on the first move while the button is held; a press without
            // movement never shows it.
            if (e.LeftButton != MouseButtonState.Pressed) return;

            if (!dragPopup.IsOpen)
            {
                // Editing is turned off here and turned back on in EndDrag, so the grid cannot
                // enter edit mode while rows are being dragged.
                queueGrid.IsReadOnly = true; // disable editing when dragging starts
                dragPopup.IsOpen = true;
            }

            Size popUpSize = new Size(dragPopup.ActualWidth, dragPopup.ActualHeight);

            // The popup's position is measured relative to queuePanel, while the row lookup below
            // uses queueGrid coordinates.
            dragPopup.PlacementRectangle = new Rect(e.GetPosition(queuePanel), popUpSize);

            Point p = e.GetPosition(queueGrid);

            DataGridRow r = UIHelpers.TryFindFromPoint<DataGridRow>(queueGrid, p);

            // The row under the cursor is selected, which both shows the drop target and serves as
            // the target OnMouseLeftButtonUp reads.
            if (r != null)
                queueGrid.SelectedItem = r.Item;
        }

        private String FindLocalAddress()
        {
            String Output = "192.168.1.1"; // default  
            IPAddress[] localIPs = Dns.GetHostEntry(Dns.GetHostName()).AddressList;

            // All addresses are scanned, so the last IPv4 address whose final five characters
            // match is kept. If none match, the default string is returned.
            for (int i = 0; i < localIPs.Length; i++)
            {
                IPAddress ip = localIPs[i];
                if (ip.AddressFamily == AddressFamily.InterNetwork)
                {
                    String Temp = ip.ToString();
                    if (String.Compare(Temp.Substring(Temp.Length - 5), "3.100") == 0)
                        Output = Temp;
                }
            }

            return Output;
        }

        private void mastercodeTB_KeyDown(object sender, KeyEventArgs e)
        {
            TextBox mct = (TextBox)sender;
            // Copies the box's text into config.MasterCode; the senders in this file compare that
            // value against playerMasterCode.
            config.MasterCode = mct.Text;
        }

        private void msgBt_Click(object sender, RoutedEventArgs e)
        {
            if (string.Compare(playerMasterCode, config.MasterCode) != 0)
                return;

            // An empty search box sends nothing. Otherwise the text goes out as "MSG:" plus the
            // text, and messageBorder stays hidden until messageTimer fires.
            if (searchBox.Text.Length > 0)
            {
                RequestData = Encoding.UTF8.GetBytes("MSG" + ":" + searchBox.Text);
                Client.Send(RequestData, RequestData.Length, ActualServerEP);
                messageBorder.Visibility = Visibility.Hidden;
                messageTimer.Start();
            }
        }

        private void RequesterNameTb_KeyDown(object sender, KeyEventArgs e)
        {
            TextBox sendername = (TextBox)sender;
            String senderNameText = sendername.Text;
            // Only Enter with a non-empty name submits; the panel is collapsed before
            // SendReservationRequest is called.
            if (e.Key == Key.Enter)
            {
                if (senderNameText.Length > 0)
                {
                    requesterPanel.Visibility = Visibility.Collapsed;
                    SendReservationRequest(senderNameText);
                }
            }
        }

        private void RequesterNameTb_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            // Clears the name box on every press so that a new name can be typed.
            requesterNameBox.Text = string.Empty;
            requesterNameBox.UpdateLayout();
        }

        private void CancelReseve_Click(object sender, RoutedEventArgs e)
        {
            requesterPanel.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Resolves each local address back through DNS and discards the results. It returns 0
        /// every time, but a failed lookup throws out of the method.
        /// </summary>
        public static int GetAllIPAndHostNames()
        {
            IPAddress[] localIPs = Dns.GetHostEntry(Dns.GetHostName()).AddressList;

            for (int i = 0; i < localIPs.Length; i++)
            {
                Dns.GetHostEntry(localIPs[i]);
            }

            return 0;
        }

        private void youtube_Checked(object sender, RoutedEventArgs e)
        {
            // Stored as 1 or 0 instead of a bool, matching the flag style used elsewhere in
            // config.
            config.youtubesearch = 1;
        }

        private void youtube_Unchecked(object sender, RoutedEventArgs e)
        {
            config.youtubesearch = 0;
        }

        private void DispatchServerMessage(String message)
        {
            // A new context per message means a later message cannot overwrite one still waiting
            // in the queue.
            ConnectionContext context = new ConnectionContext();
            context.window = this;
            context.message = message;
            // BeginInvoke returns at once. context.Write runs later on this window's dispatcher at
            // Send priority, the highest, ahead of queued layout and input work.
            this.Dispatcher.BeginInvoke(new System.Action(context.Write), DispatcherPriority.Send);
        }

        private void stopButton_Click(object sender, RoutedEventArgs e)
        {
        }

        #region ConnectionStatus
        /// <summary>
        /// Each pass of the outer loop opens a new UdpClient. A receive failure restarts discovery
        /// with a new client, while isStopping turning true ends both loops and falls through to
        /// the cleanup below.
        /// </summary>
        void ListenForPlayer()
        {
            while (true)
            {
                string Info;
                Info = String.Empty;
                bool restart = false;

                // Client is replaced on every restart, so the timer ticks and UI senders always
                // use whichever socket is current.
                Client = new UdpClient(); // UDP connection
                Client.EnableBroadcast = true; // UDP broadcast flag

                // discovery message: used for starting connection and also keepalive
                RequestData = Encoding.UTF8.GetBytes("SEARCHING");
                Client.Send(RequestData, RequestData.Length, discoveryEndPoint);

                // start broadcast timer
                connectionTimer.Start();

                while (isStopping == false)
                {
                    // wait for answer
                    try
                    {
                        // Blocks until a datagram arrives and records its sender in
                        // ep_from_remote. That sender is needed below to pick out the server.
                        receiveBuffer = Client.Receive(ref ep_from_remote);
                    }
                    catch (Exception) // if abort the socket this exception is thrown, so don't care
                    {
                        // the restarted login waits for discovery again, not for keep-alive
                        isConnected = false;

                        // stop broadcast timer
                        connectionTimer.Stop();

                        // close UDP connection
                        Client.Close();

                        // set label to disconnected and write log entry
                        statusLabel.Dispatcher.BeginInvoke(new System.Action(ShowDisconnected), DispatcherPriority.Loaded);

                        // continue with outer while loop and restart login process
                        restart = true;
                        // Leaving the inner loop with restart set sends control back to the top of
                        // the outer loop for a new discovery broadcast.
                        break;
                    }

                    // The whole datagram is decoded and compared exactly, so a reply with trailing
                    // characters matches no keyword. It then goes to the address check.
                    Info = Encoding.UTF8.GetString(receiveBuffer);

                    if (string.Compare(Info, "CONNECTION_OK") == 0)
                    {
                        // save IP address and port number of server to exclude secondaries on the local network
                        ActualServerEP = new IPEndPoint(ep_from_remote.Address, 5000);

                        // signal label that next wait is for keep-alive message
                        isConnected = true;

                        // Label updates are posted to statusLabel's dispatcher instead of touching
                        // the label from the receive loop.
                        statusLabel.Dispatcher.BeginInvoke(new System.Action(ShowConnected), DispatcherPriority.Loaded);
                    }
                    else if (string.Compare(Info, "KONEXE_PREUSPESNE") == 0)
                    {
                        // signal label that next wait is for keep-alive message
                        isConnected = true;

                        // set label to connected and write log entry
                        statusLabel.Dispatcher.BeginInvoke(new System.Action(ShowConnectionConfirmed), DispatcherPriority.Loaded);
                    }
                    else if (string.Compare(Info, "LOLCONNECTED") == 0)
                    {
                        // This sets only the flag; it does not change connection state.
                        Lolaoke = true;
                    }
                    else if (string.Compare(ActualServerEP.Address.ToString(), ep_from_remote.Address.ToString()) == 0)
                    {
                        // Anything else is forwarded only when its source address equals the saved
                        // server address; datagrams from other hosts are dropped.
                        DispatchServerMessage(Info);
                    }
                }

                // Only a receive failure restarts the loop. A normal stop breaks out and closes
                // the client once.
                if (restart)
                    continue;

                break;
            }
            // stop timer
            connectionTimer.Stop();

            // close UDP connection
            Client.Close();
        }

        /// <summary>
        /// Chooses its message from isConnected: keep-alives go to the saved server, while
        /// discovery goes to discoveryEndPoint until a reply sets the flag.
        /// </summary>
        private void ConnectionStatusTimer_Tick(object sender, EventArgs e)
        {
            // send keep-alive or discovery message
            if (isConnected == true)
            {
                RequestData = Encoding.UTF8.GetBytes("AM_STILL_ALIVE");
                try
                {
                    Client.Send(RequestData, RequestData.Length, ActualServerEP);
                }
                catch (Exception)
                {
                    // server may be not available, but do not care
                    // if this exception is not catched, the application will be aborted
                }
            }
            else
            {
                RequestData = Encoding.UTF8.GetBytes("SEARCHING");
                try
                {
                    Client.Send(RequestData, RequestData.Length, discoveryEndPoint);
                }
                catch (Exception)
                {
                    // server may be not available, but do not care
                    // if this exception is not catched, the application will be aborted
                }
            }
        }
        #endregion ConnectionStatus
    }
}
