/*
 * Handles the main window's events. Column toggles are recorded in config's Show flags, edits are
 * limited to a few song columns and copied back into catalog, and selected rows are highlighted. Column
 * toggles, searches and the singer, author, producer and type buttons all end in a Search
 * call; the query text comes from searchBox or from the clicked control's ToolTip. Edits to a reserved
 * song's ID and moves of the volume slider are sent through Client to ActualServerEP as UTF-8
 * text, built in the RequestData field.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows;
using Microsoft.Win32;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Net.Sockets;
using UIControls;
using Newtonsoft.Json;

namespace BelviVo
{
    public partial class MainWindow : Window
    {

        #region Event Handlers

        private void ShowHideColumn_Click(object sender, RoutedEventArgs e)
        {
            // The menu item's header, lowercased, is the key used both to find columns and to pick
            // the flag below; a menu item labelled "Tempo" gives "tempo".
            string choice = (sender as MenuItem).Header.ToString().ToLower();
            // Every column is tested, so one click can toggle several columns; "lyric" also
            // matches a header such as "Lyricist".
            foreach (var column in songGrid.Columns)
            {
                //Check if the column has an exact or substring match
                if (column.Header.ToString().ToLower().Contains(choice))
                {
                    // Only Visible and Hidden swap; a Collapsed column matches but keeps its
                    // state.
                    if (column.Visibility == Visibility.Visible)
                        column.Visibility = Visibility.Hidden;
                    else if (column.Visibility == Visibility.Hidden)
                        column.Visibility = Visibility.Visible;

                    // The flag is set from the column's new state, once per matching column, so
                    // with several matches the last one decides. A choice not listed here still
                    // toggles its columns but sets no flag.
                    switch (choice)
                    {
                        case "ev":
                            if (column.Visibility == Visibility.Visible)
                                config.ShowEV = 1;
                            else if (column.Visibility == Visibility.Hidden)
                                config.ShowEV = 0;
                            break;

                        case "type":
                            if (column.Visibility == Visibility.Visible)
                                config.ShowType = 1;
                            else if (column.Visibility == Visibility.Hidden)
                                config.ShowType = 0;
                            break;

                        case "class":
                            if (column.Visibility == Visibility.Visible)
                                config.ShowClass = 1;
                            else if (column.Visibility == Visibility.Hidden)
                                config.ShowClass = 0;
                            break;

                        case "tone":
                            if (column.Visibility == Visibility.Visible)
                                config.ShowTone = 1;
                            else if (column.Visibility == Visibility.Hidden)
                                config.ShowTone = 0;
                            break;

                        case "tempo":
                            if (column.Visibility == Visibility.Visible)
                                config.ShowTempo = 1;
                            else if (column.Visibility == Visibility.Hidden)
                                config.ShowTempo = 0;
                            break;

                        case "title":
                            if (column.Visibility == Visibility.Visible)
                                config.ShowTitle = 1;
                            else if (column.Visibility == Visibility.Hidden)
                                config.ShowTitle = 0;
                            break;

                        case "singer":
                            if (column.Visibility == Visibility.Visible)
                                config.ShowSinger = 1;
                            else if (column.Visibility == Visibility.Hidden)
                                config.ShowSinger = 0;
                            break;

                        case "author":
                            if (column.Visibility == Visibility.Visible)
                                config.ShowAuthor = 1;
                            else if (column.Visibility == Visibility.Hidden)
                                config.ShowAuthor = 0;
                            break;

                        case "producer":
                            if (column.Visibility == Visibility.Visible)
                                config.ShowProducer = 1;
                            else if (column.Visibility == Visibility.Hidden)
                                config.ShowProducer = 0;
                            break;

                        case "lyric":
                            if (column.Visibility == Visibility.Visible)
                                config.ShowLyric = 1;
                            else if (column.Visibility == Visibility.Hidden)
                                config.ShowLyric = 0;
                            break;

                        default:
                            break;
                    }
                }
            }

            // Runs once after all columns are toggled, not once per column.
            ResizeColumns(this.ActualWidth, this.ActualHeight);
        }
        
        /// <summary>
        /// Clears the box whenever it gains focus, so any text already typed is lost when the user
        /// clicks back into it.
        /// </summary>
        private void SearchBox_GotFocus(object sender, RoutedEventArgs e)
        {
            // A SearchTextBox is cast to TextBox to reach its Text.
            if(sender as SearchTextBox != null)
                ((TextBox)(sender as SearchTextBox)).Text = string.Empty;
            else
                (sender as TextBox).Text = string.Empty;
        }

        //Validation...so far mostly dead weight
        private void ListData_BeginningEdit(object sender, DataGridBeginningEditEventArgs e)
        {
            // Header match is exact and case-sensitive: a header of "ev" or "Lyrics" would be
            // cancelled like every other column.
            if (e.Column.Header.ToString() == "EV"
                || e.Column.Header.ToString() == "Type"
                || e.Column.Header.ToString() == "Class"
                || e.Column.Header.ToString() == "Lyricist")
            {
                e.Cancel = false;
            }
            else e.Cancel = true;
        }

        private void ListData_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            CultureInfo culture = new CultureInfo("en-US");

            // Each branch writes the editor's text into the matching field of the selected song's
            // entry in catalog. The entry is found by IndexOf, so it is the same object reference shown
            // in songGrid.
            if (e.Column.Header.ToString() == "EV")
            {
                Catalog.DeviceSite temp = (Catalog.DeviceSite)songGrid.SelectedItem;
                // The write happens only when IndexLookup returns a negative value for the song.
                if (IndexLookup(temp) < 0)
                {
                    TextBox tb = e.EditingElement as TextBox;
                    int index = catalog.IndexOf(temp);
                    catalog[index].Language = tb.Text;
                }
             }
            else if (e.Column.Header.ToString() == "Type")
            {
                Catalog.DeviceSite temp = (Catalog.DeviceSite)songGrid.SelectedItem;
                if (IndexLookup(temp) < 0)
                {
                    TextBox tb = e.EditingElement as TextBox;
                    int index = catalog.IndexOf(temp);
                    catalog[index].Type = tb.Text;
                }
            }
            else if (e.Column.Header.ToString() == "Class")
            {
                Catalog.DeviceSite temp = (Catalog.DeviceSite)songGrid.SelectedItem;
                if (IndexLookup(temp) < 0)
                {
                    TextBox tb = e.EditingElement as TextBox;
                    int index = catalog.IndexOf(temp);
                    catalog[index].Classified = tb.Text;
                }
            }
            else if (e.Column.Header.ToString() == "Lyricist")
            {
                Catalog.DeviceSite temp = (Catalog.DeviceSite)songGrid.SelectedItem;
                if (IndexLookup(temp) < 0)
                {
                    TextBox tb = e.EditingElement as TextBox;
                    int index = catalog.IndexOf(temp);
                    catalog[index].Lyric = tb.Text;
                }
            }
        }

        /// <summary>
        /// Only the ID column of the reserved grid is editable; the new ID is stored locally and
        /// then announced to the server.
        /// </summary>
        private void ReservedData_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            if (e.Column.Header.ToString() == "ID")
            {
                Catalog.DeviceSite temp = (Catalog.DeviceSite)queueGrid.SelectedItem;

                TextBox tb = e.EditingElement as TextBox;
                // The entry is located by reference in catalog.ReservedSet, so the edited object itself
                // gets the new ID.
                int index = catalog.ReservedSet.IndexOf(temp);
                catalog.ReservedSet[index].SongNum = int.Parse(tb.Text);

                // The message is "7", then IndexLookup's result, then "#songtitle#0#", then the
                // new ID. For a lookup result of 12 and an ID of "345" it reads
                // "712#songtitle#0#345". IndexLookup is called after ReservedSet already holds the
                // new ID.
                RequestData = Encoding.UTF8.GetBytes(string.Concat("7", IndexLookup(temp), "#", "songtitle", "#0#", tb.Text));
                Client.Send(RequestData, RequestData.Length, ActualServerEP);
            }
            else
            {
                // Any other column of the reserved grid is refused before editing starts.
                e.Cancel = true;
            }
        }
#endregion

        #region Utility

        private void LocationSetting_Click(object sender, RoutedEventArgs e)
        {
            // Delegates to the same handler as the settings command, with the same sender and
            // event arguments.
            Setting_Click(sender, e);
        }
        #endregion

        #region Wierd Stuff?
        private void ListData_Loaded(object sender, RoutedEventArgs e)
        {

        }
       
        /// <summary>
        /// Paints each newly selected row green; the previous highlights are cleared in the preview
        /// mouse handler below.
        /// </summary>
        private void ListData_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            
            if (e.AddedItems.Count > 0)
            {
                for (int i = 0; i < e.AddedItems.Count; i ++) 
                {
                    // ContainerFromItem returns null for rows whose containers have not been
                    // generated, such as rows scrolled out of view under virtualization; those
                    // rows are skipped.
                    var row = songGrid.ItemContainerGenerator.ContainerFromItem(e.AddedItems[i]) as DataGridRow;
                    if (row != null)
                        row.Background = Brushes.Green;
                }
            }
        }

        /// <summary>
        /// A preview event, so it runs before the click changes the selection. Green rows are reset
        /// first, then SelectionChanged paints the new selection.
        /// </summary>
        private void ListData_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            for (int i = 0; i < songGrid.Items.Count; i++)
            {
                var row = songGrid.ItemContainerGenerator.ContainerFromItem(songGrid.Items[i]) as DataGridRow;

                if (row != null)
                {
                    // Compares against the same Brushes.Green object that SelectionChanged
                    // assigns. Rows with any other background are left alone.
                    if (row.Background == Brushes.Green)
                    {
                        // Restores alternating colours by item index: index 4 becomes WhiteSmoke
                        // and index 3 becomes Gray.
                        if (i % 2 == 0)
                            row.Background = Brushes.WhiteSmoke;
                        else
                            row.Background = Brushes.Gray;
                    }
                }
            }
        }

        //Inquire different singers on click
        private void Singer_MouseClick(object sender, MouseButtonEventArgs e)
        {
            Image img = sender as Image;
            // The image's ToolTip text is the query string passed to Search.
            var z = Search(img.ToolTip.ToString());    
        }        
        #endregion

        #region New Query Stuff

        /// <summary>
        /// Each query button carries its query text in its ToolTip, and that text is passed to
        /// Search unchanged.
        /// </summary>
        private void Singer_Click(object sender, RoutedEventArgs e)
        {
            Button entry = sender as Button;
            Search(entry.ToolTip.ToString());
        }

        private void Author_Click(object sender, RoutedEventArgs e)
        {

            Button entry = sender as Button;
            Search(entry.ToolTip.ToString());

        }

        private void Producer_Click(object sender, RoutedEventArgs e)
        {

            Button entry = sender as Button;
            Search(entry.ToolTip.ToString());

        }
        private void Type_Click(object sender, RoutedEventArgs e)
        {

            Button entry = sender as Button;
            Search(entry.ToolTip.ToString());

        }

        #endregion

        #region Search Solution

        private void SearchBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter triggers a search; other keys just edit the text.
            if (e.Key == Key.Enter)
            {
               // The text is read from searchBox, not from the sender, so any box using this handler
               // searches with searchBox's contents.
               Search(searchBox.Text);
            }
        }

        private void Search_Click(object sender, RoutedEventArgs e)
        {
            // Same query as pressing Enter in the search box.
            Search(searchBox.Text);
        }
        #endregion

       
        

        private void VolumeSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Nothing is sent unless playerMasterCode equals config.MasterCode; the slider still
            // moves locally.
            if (playerMasterCode != config.MasterCode)
                return;

            // The message is "31" followed by the new value in the invariant culture: a value of
            // 0.5 gives "310.5" under any user culture.
            RequestData = Encoding.UTF8.GetBytes(string.Concat("31", e.NewValue.ToString(CultureInfo.InvariantCulture)));
            Client.Send(RequestData, RequestData.Length, ActualServerEP);
        }

    }
}
