/*
 * The main window's fields and members that the other parts of the class use but do not declare:
 * the song catalog, the last sorted header and clicked letter, the effect name asked for, the
 * autosave counters, and the starters of the window's async state machines (start-up, search,
 * column sort, deleting songs and saving the list), with the small handlers the view is wired to.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using Catalog;
using Google.Apis.YouTube.v3;
using Google.Apis.YouTube.v3.Data;

namespace BelviVo
{
    public partial class MainWindow
    {
        private SongCatalog catalog;
        private bool showsFavorites;
        private string lastSortHeader;
        private string letterName;
        private string vstName;
        private int changeCount;
        private int autoSaveCount;
        private readonly CommandParam param = new CommandParam();

        private partial struct XmlFileSettings
        {
            public int categoryHeader;
            public AsyncTaskMethodBuilder lj;
            public MainWindow lk;
            public string ll;
            private SearchResource.ListRequest lm;
            private TaskAwaiter ln;
            private TaskAwaiter<SearchListResponse> lo;
        }

        /// <summary>Runs the start-up once the window is shown.</summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            catalog = new SongCatalog(userSettings);
            songGrid.ItemsSource = catalog;
            queueGrid.ItemsSource = catalog.ReservedSet;
            // The download thread adds its songs to both lists the grids show.
            System.Windows.Data.BindingOperations.EnableCollectionSynchronization(catalog, mutex);
            System.Windows.Data.BindingOperations.EnableCollectionSynchronization(catalog.Songs, mutex);
            OutlineManager stateMachine = default(OutlineManager);
            stateMachine.ml = this;
            stateMachine.mk = AsyncVoidMethodBuilder.Create();
            stateMachine.categoryHeader = -1;
            stateMachine.mk.Start(ref stateMachine);
        }

        /// <summary>Shows the songs matching query, and the online ones when that search is on.</summary>
        private Task Search(string query)
        {
            XmlFileSettings stateMachine = default(XmlFileSettings);
            stateMachine.lk = this;
            stateMachine.ll = query;
            stateMachine.lj = AsyncTaskMethodBuilder.Create();
            stateMachine.categoryHeader = -1;
            stateMachine.lj.Start(ref stateMachine);
            return stateMachine.lj.Task;
        }

        /// <summary>Sorts the song list by the clicked column.</summary>
        private void SongColumn_Sorting(object sender, DataGridSortingEventArgs e)
        {
            GroupEditor stateMachine = default(GroupEditor);
            stateMachine.mc = this;
            stateMachine.mb = e;
            stateMachine.ma = AsyncVoidMethodBuilder.Create();
            stateMachine.categoryHeader = -1;
            stateMachine.ma.Start(ref stateMachine);
        }

        /// <summary>Deletes the selected songs from the catalogue (from the favourites when those are shown).</summary>
        private void Delete_Songs(object sender, RoutedEventArgs e)
        {
            FunctionProvider stateMachine = default(FunctionProvider);
            stateMachine.mh = this;
            stateMachine.mg = AsyncVoidMethodBuilder.Create();
            stateMachine.categoryHeader = -1;
            stateMachine.mg.Start(ref stateMachine);
        }

        /// <summary>Saves the catalogue and confirms it.</summary>
        private void SaveCatalogue()
        {
            XmlFileTree stateMachine = default(XmlFileTree);
            stateMachine.ly = this;
            stateMachine.lx = AsyncVoidMethodBuilder.Create();
            stateMachine.categoryHeader = -1;
            stateMachine.lx.Start(ref stateMachine);
        }

        /// <summary>Reserves the selected songs under the requester's name.</summary>
        private void SendReservationRequest(string requester)
        {
            SendData(requester);
        }

        private bool IsCursorOnPopup()
        {
            return dragPopup.Child != null && dragPopup.Child.IsMouseOver;
        }

        /// <summary>Position of the song in the reserved queue, -1 when it is not reserved.</summary>
        private int IndexLookup(DeviceSite song)
        {
            return catalog.ReservedSet.IndexOf(song);
        }

        private void Setting_Click(object sender, RoutedEventArgs e)
        {
            i.categoryHeader.SaveProject();
        }
    }
}
