/*
 * Handles the window's menu and mouse events for a song list. Selected items are read from songGrid and
 * then used in one of three ways: turned into colon-separated command text and sent to
 * ActualServerEP through Client, edited in place in catalog.Songs, or handed to explorer.exe or
 * wmplayer.exe. Every network message is a UTF-8 string stored in RequestData just before the Send
 * that uses it, so RequestData holds the last message built. The size handler keeps the controls
 * fitted to the window. The close handler sends a terminate command, scales column widths to an
 * 800-pixel base and writes config to topDir before signalling.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Net.Sockets;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Globalization;
using YTLink;
using System.Diagnostics;
using Catalog;

namespace BelviVo
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        #region event handlers
        /// <summary>
        /// Inserts the selected songs into the queue and sends them to the server.
        /// </summary>
        /// <param name="sender">Object Which will insert songs to queue.</param>
        /// <param name="e">Routed event arguments</param>
        private void InsertReseredList(object sender, RoutedEventArgs e)
        {
            // Everything is inside one try. If a cast or the Send fails partway, songs handled
            // before the failure keep their new ListTag and stay in catalog.ReservedSet, but nothing
            // reaches the server, and the exception text is shown in a message box.
            try
            {
                // Accumulates one line per selected song: a first field, the title and the
                // category, separated by ':' and ended by '\n'.
                string result = string.Empty;
                foreach (object obj in this.songGrid.SelectedItems)
                {
                    DeviceSite song = (DeviceSite)obj;
                    song.Requester = "CMD_47098";
                    // Index 0 places each song ahead of the earlier ones, so with several songs
                    // selected the last one handled ends up first.
                    catalog.ReservedSet.Insert(0, song);
                    string title = song.SongTitle;
                    //  Removing ':'
                    title = title.Replace(':', ';');
                    //  Replacing ':' to '؛' (Arabic semicolon)
                    title = title.Replace(':', '؛');
                    //  Replacing '-' to 'ـ' (Arabic dash) to std Title in the dialog side
                    title = title.Replace('-', 'ـ');
                    // Colons are taken out of the title and category because ':' separates the
                    // fields of each line. For example, a title "Love: Part-2" becomes "Love;
                    // Partـ2" and a category "pop:80s" becomes "pop؛80s".
                    string category = song.Type;
                    if (category.Contains(':'))
                    {
                        category = category.Replace(':', '؛');
                    }
                    // A positive Code sends the song's CurrentSF as the first field; a zero or
                    // negative Code sends the number itself, so Code -3 gives
                    // "-3:title:category\n".
                    if (song.SongNum > 0)
                    {
                        string[] parameters = { result, song.SongPath, ":", title, ":", category, "\n" };
                        result = string.Concat(parameters);
                    }
                    else
                    {
                        string[] parameters = { result, song.SongNum.ToString(), ":", title, ":", category, "\n" };
                        result = string.Concat(parameters);
                    }
                }
                //  sending message and host from server to the dialog.
                //  Format : cmd = 'CMD_QUEUE_EXCLUDEPLAY', 
                //  prefixed by the song information
                this.RequestData = Encoding.UTF8.GetBytes(
                param.CommandProvider("CMD_QUEUE_EXCLUDEPLAY", result, "CMD_47098"));

                // All selected songs go out in one message. With nothing selected, result stays
                // empty and is still passed to CommandProvider and sent.
                this.Client.Send(RequestData, RequestData.Length, ActualServerEP);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Adds the selected songs to the favorites.
        /// </summary>
        /// <param name="sender">Object which will add songs to favorites.</param>
        /// <param name="e">Routed event arguments of mouse.</param>
        private void AddFavoriesList(object sender, RoutedEventArgs e)
        {
            try
            {
                // Each selected song's Code is passed to catalog.AddFavorite one at a time; a failure stops the
                // loop, and the calls already made stay made.
                foreach (object obj in this.songGrid.SelectedItems)
                {
                    DeviceSite song = (DeviceSite)obj;
                    this.catalog.AddFavorite(song.SongNum);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Swaps the title and the singer of the selected songs in the queue.
        /// </summary>
        /// <param name="sender">Object which will swap song Title and Singer.</param>
        /// <param name="e">Routed event arguments of mouse.</param>
        private void SwapTitleSinger_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Songs are matched to catalog.Songs by Code and changed in place on the entry found.
                // Because of the break, only the first entry with that Code changes, and a
                // selected song with no match is skipped.
                foreach (object obj in songGrid.SelectedItems)
                {
                    DeviceSite song = (DeviceSite)obj;
                    for (int i = 0; i < catalog.Songs.Count; ++i)
                    {
                        if (catalog.Songs[i].SongNum == song.SongNum)
                        {
                            //  re-arrange the queue.
                            string stkSinger = catalog.Songs[i].Singer;
                            // Singer is held in a temporary first so it survives being
                            // overwritten; running the command twice restores the original values.
                            catalog.Songs[i].Singer = catalog.Songs[i].SongTitle;
                            catalog.Songs[i].SongTitle = stkSinger;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Swaps the author and the producer of the selected songs in the queue.
        /// </summary>
        /// <param name="sender">Object which will swap song Author and Producer.</param>
        /// <param name="e">Routed event arguments of mouse.</param>
        private void SwapAuthorProducer_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Uses the same Code lookup as the title and singer swap, trading Author and
                // Producer on the first matching entry only.
                foreach (object obj in songGrid.SelectedItems)
                {
                    DeviceSite song = (DeviceSite)obj;
                    for (int i = 0; i < catalog.Songs.Count; ++i)
                    {
                        if (catalog.Songs[i].SongNum == song.SongNum)
                        {
                            //  Re-arrange the queue.
                            string stkProducer = catalog.Songs[i].Author;
                            catalog.Songs[i].Author = catalog.Songs[i].Producer;
                            catalog.Songs[i].Producer = stkProducer;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Swaps the author and the singer of the selected songs in the queue.
        /// </summary>
        /// <param name="sender">Object which will swap song Author and Singer.</param>
        /// <param name="e">Routed event arguments of mouse.</param>
        private void SwapAuthorSinger_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Uses the same lookup again, here trading Author and Singer; the temporary is
                // named stkProducer but holds Author.
                foreach (object obj in this.songGrid.SelectedItems)
                {
                    DeviceSite song = (DeviceSite)obj;
                    for (int i = 0; i < catalog.Songs.Count; ++i)
                    {
                        if (catalog.Songs[i].SongNum == song.SongNum)
                        {
                            //  Re-arrange the queue.
                            string stkProducer = catalog.Songs[i].Author;
                            catalog.Songs[i].Author = catalog.Songs[i].Singer;
                            catalog.Songs[i].Singer = stkProducer;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Play with external source.
        /// </summary>
        /// <param name="sender">Object which sent the message</param>
        /// <param name="e">Event arguments of RoutedEventArgs</param>
        private void PlayWithExternalPlayer(object sender, RoutedEventArgs e)
        {
            // Uses only the single SelectedItem, not the whole selection. There is no try block
            // here, so an exception from the cast or from Process.Start is not caught in this
            // method.
            DeviceSite song = (DeviceSite)this.songGrid.SelectedItem;

            // Any category other than "yt" is treated as a local path, and handing it to
            // explorer.exe opens it with the program the shell associates with it. "yt" songs
            // instead go through ResolveLink, and the result is opened in wmplayer.exe.
            if (song.Type != "yt")
            {
                Process.Start("explorer.exe", song.SongPath);
            }
            else
            {
                string sourceHR = this.ResolveLink(song.SongPath);
                Process.Start("wmplayer.exe", sourceHR);
            }
        }

        /// <summary>
        /// Copy the hrlink to clip board and ready to paste it.
        /// </summary>
        /// <param name="sender">Object which sent the message</param>
        /// <param name="e">Event arguments of RoutedEventArgs</param>
        private void CopyLink_Click(object sender, RoutedEventArgs e)
        {
            DeviceSite song = (DeviceSite)this.songGrid.SelectedItem;
            // For any other category nothing is copied, and the clipboard keeps its previous
            // content.
            if (song.Type == "yt")
            {
                Clipboard.SetText(this.ResolveLink(song.SongPath));
            }
        }

        /// <summary>
        /// open the file location on local system.
        /// </summary>
        /// <param name="sender">Object which sent the message</param>
        /// <param name="e">Event arguments of RoutedEventArgs</param>
        private void GotoFileLocation(object sender, RoutedEventArgs e)
        {
            DeviceSite song = (DeviceSite)this.songGrid.SelectedItem;
            if (song.Type != "yt")
            {
                // DirectoryName gives the parent folder, so C:\Karaoke\song.mp4 yields C:\Karaoke
                // and explorer opens the folder rather than playing the file.
                FileInfo fi = new FileInfo(song.SongPath);
                Process.Start("explorer.exe", fi.DirectoryName);
            }
            else
            {
                // A "yt" entry has no folder on disk, so only a message is shown.
                MessageBox.Show("Unable to locate file");
            }
        }
        #endregion event handlers

        #region base event handlers

        private void Window_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Fixed margins keep the controls inside the window: a 1000 by 600 window sizes songGrid to
            // 960 by 516 and queueGrid to 972 wide.
            this.songGrid.Width = this.Width - 40;
            this.songGrid.Height = this.Height - 84;
            //Resizing contact list with window resizing         
            this.queueGrid.Width = this.Width - 28;
            // ResizeColumns gets ActualWidth and ActualHeight, while the margins above use Width and
            // Height.
            ResizeColumns(this.ActualWidth, this.ActualHeight);
        }

        /// <summary>
        /// Send terminate request to the server.
        /// </summary>
        /// <param name="sender">Owner object</param>
        /// <param name="e">Event arguments of close event.</param>
        private void Window_Closed(object sender, EventArgs e)
        {
            this.RequestData = Encoding.UTF8.GetBytes("CMD_TERMINATE");

            // The terminate command is sent only when a server endpoint was set; otherwise closing
            // skips the network step.
            if (ActualServerEP != null)
            {
                this.Client.Send(RequestData, RequestData.Length, ActualServerEP);
            }

            this.isStopping = true;

            // A fixed en-US culture makes ToLower give the same header text under any user
            // culture, so the switch labels match the same columns.
            CultureInfo ci = new CultureInfo("en-US");
            // Widths are saved relative to an 800-pixel window: with Width 1200 the factor is 1.5,
            // so a 300-pixel column is saved as 200.
            double defWidth = this.Width / 800;
            foreach (DataGridColumn column in this.songGrid.Columns)
            {
                // Columns whose header is not one of the six labels are not saved. Header must be
                // non-null for ToString to work.
                string header = column.Header.ToString().ToLower(ci);
                switch (header)
                {
                    // The cast to int truncates, so 299.9 / 1.5 saves 199.
                    case "tw": if (column.Width.Value != this.config.TitleWide) config.TitleWide = (int)(column.Width.Value / defWidth); break;

                    case "sg": if (column.Width.Value != this.config.SingerWidth) config.SingerWidth = (int)(column.Width.Value / defWidth); break;

                    case "au": if (column.Width.Value != this.config.AuthorWidth) config.AuthorWidth = (int)(column.Width.Value / defWidth); break;

                    case "pr": if (column.Width.Value != this.config.ProducerWidth) config.ProducerWidth = (int)(column.Width.Value / defWidth); break;

                    case "st": if (column.Width.Value != this.config.LyricWide) config.LyricWide = (int)(column.Width.Value / defWidth); break;

                    case "cl": if (column.Width.Value != this.config.ClassWidth) config.ClassWidth = (int)(column.Width.Value / defWidth); break;
                }
            }
            // Window size is taken from the rendered size and saved in whole pixels, truncated.
            config.SongListWidth = (int)this.ActualWidth;
            config.SongListHeight = (int)this.ActualHeight;

            // Settings are written to topDir only after every column width and the window size are in
            // config.
            files.IO.Xml.ObjectToFile(config, this.topDir);
            UIControls.EventArgs.Signal(this);
        }
        #endregion base event handlers

        #region private and protected methods
        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove lets the window be moved by pressing the left button anywhere on it. It
            // needs the button to be down, which holds inside this handler.
            this.DragMove();
        }

        private void ToggleColumn_Click(object sender, RoutedEventArgs e)
        {
            this.columnMenu.IsOpen = true;
        }

        private void citem_Click(object sender, RoutedEventArgs e)
        {
            // Works on queueGrid's selection, not songGrid's; with no selection nothing is changed or sent.
            DeviceSite toPlay = (DeviceSite)this.queueGrid.SelectedItem;
            if (toPlay != null)
            {
                // The clicked menu item's header becomes the song's ListTag.
                toPlay.Requester = (sender as MenuItem).Header.ToString();
                // For example, Code 12 and title Hello give CMD_33540:cod:12:ttl:Hello.
                this.RequestData = Encoding.UTF8.GetBytes("CMD_33540" + ":" +
                                        "cod" + ":" + toPlay.SongNum.ToString() + ":" + "ttl" + ":" + toPlay.SongTitle);
                this.Client.Send(RequestData, RequestData.Length, ActualServerEP);
            }
        }

        private void msg_Click(object sender, RoutedEventArgs e)
        {
            string header = (sender as MenuItem).Header.ToString();
            // Sending happens only when playerMasterCode equals config.MasterCode; otherwise the
            // click does nothing.
            if (playerMasterCode != config.MasterCode)
            {
                return;
            }
            // The clicked menu item's header is the payload passed to CommandProvider with
            // CMD_21047.
            this.RequestData = Encoding.UTF8.GetBytes(param.CommandProvider("CMD_21047", header));
            this.Client.Send(RequestData, RequestData.Length, ActualServerEP);
        }
        #endregion private and protected methods        
    }
}
