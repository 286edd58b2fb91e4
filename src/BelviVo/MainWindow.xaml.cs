/*
 * Builds the main karaoke window and keeps its two grids sized to the window. The constructor
 * creates helpers and timers, sets up a per-user folder, sizes the window from saved config within
 * the primary screen, loads user settings, binds both grids and reconciles a folder setting
 * between config and user settings. ResizeColumns(width, height) rescales fonts, grid sizes and each
 * song-list column from saved widths and flags, then lets the queue grid's title column take the
 * remaining width. The edit handlers allow editing only in the leftmost column, and GetVSTparams
 * and sendCommand run their work on the UI thread and block until it finishes.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using UIControls;
using System.Data;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Catalog;

namespace BelviVo
{

    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public static readonly DependencyProperty MyTitleProperty =
                                    DependencyProperty.Register("MyTitle",
                                    typeof(string), typeof(MainWindow), new UIPropertyMetadata("Line 1"));
        /// <summary>
        /// Registered with no metadata, so its default value is null until something assigns a
        /// DeviceSite.
        /// </summary>
        internal static readonly DependencyProperty DraggedItemProperty =
                            DependencyProperty.Register("DraggedItem", typeof(DeviceSite), typeof(MainWindow));


        /// Lấy hoặc thiết lập Tiêu đề
        public string MyTitle
        {
            // WPF bindings read and write the registered property directly and skip this wrapper,
            // so the wrapper must only call GetValue and SetValue and hold no other logic.
            get { return (string)GetValue(MyTitleProperty); }
            set { SetValue(MyTitleProperty, value); }
        }
        internal DeviceSite DraggedItem
        {
            get { return (DeviceSite)GetValue(DraggedItemProperty); }
            set { SetValue(DraggedItemProperty, value); }
        }

        /// <summary>
        /// Plain wrapper over the list field with no change notification; replacing the whole
        /// collection does not tell bound controls, while changes inside the ObservableCollection
        /// still do.
        /// </summary>
        internal ObservableCollection<DeviceSite> MyData
        {
            get { return list; }
            set { list = value; }
        }
        internal ObservableCollection<DeviceSite> RData
        {
            get { return listed; }
            set { listed = value; }
        }
        /// Hàm khởi tạo
        public MainWindow()
        {
            req = new YTLink.UrlResolver();
            designer = new PackageDesigner();
            config = new Config();
            searchName = string.Empty;
            searchPath = string.Empty;
            // The per-user folder sits under the current user's Personal (My Documents) folder;
            // its sub-folder name comes from a Catalog lookup.
            topDir = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), Catalog.AddinStream.SaveProject(8966));
            email = string.Empty;
            password = string.Empty;
            messageTimer = new System.Windows.Threading.DispatcherTimer();
            strQuery = string.Empty;
            connectionTimer = new System.Windows.Threading.DispatcherTimer();
            fitName = string.Empty;
            vstType = string.Empty;
            uploadPath = string.Empty;
            mutex = new object();
            this.Lolaoke = Catalog.DialogProvider.SaveProject(8108) != 0;
            // IPAddress.Any means this endpoint covers every local network interface on the port
            // returned by the lookup.
            ep_from_remote = new System.Net.IPEndPoint(System.Net.IPAddress.Any, Catalog.DialogProvider.SaveProject(8112));
            ep_to_remote_broadcast = new System.Net.IPEndPoint(System.Net.IPAddress.Broadcast, Catalog.DialogProvider.SaveProject(8116));


            // The Catalog call gets config and topDir only when the folder already exists; on a
            // first run the folder is created instead, and config keeps the state new Config()
            // gave it.
            if (System.IO.Directory.Exists(topDir))
                Catalog.FileLayout.SaveProject(config, topDir);
            else
                System.IO.Directory.CreateDirectory(topDir);
            Catalog.WindowHelper.SaveProject(this);
            InitializeLayout();
            Catalog.ViewDictionary.SaveProject(slider, Catalog.DialogProvider.SaveProject(8120) != 0);
            Catalog.MenuItemAttribute.SaveProject(slider, Catalog.NodeResolver.SaveProject(this.FindResource(Catalog.AddinStream.SaveProject(8985))));

            // Screen.Bounds is a System.Drawing.Rectangle from Windows Forms, which is why that
            // library is used here alongside WPF.
            System.Drawing.Rectangle resolution = System.Windows.Forms.Screen.PrimaryScreen.Bounds;
            this.Width = config.SongListWidth;
            this.Height = config.SongListHeight;
            // Clamps the saved size to the primary screen; for example, a saved 2000 by 1200 on a
            // 1920 by 1080 screen becomes 1920 by 1080, while a saved 1200 by 800 is kept.
            if (resolution.Width < this.Width)
                this.Width = resolution.Width;
            if (resolution.Height < this.Height)
                this.Height = resolution.Height;

            // Top and Left get the same lookup value, so the window opens at an equal offset from
            // the screen's top-left corner.
            this.Top = this.Left = Catalog.DialogProvider.qr(8124);
            // userSettings must exist before the next two calls, which both receive values derived
            // from it.
            userSettings = new BookmarkDictionary(topDir, Catalog.AddinStream.SaveProject(9010), Catalog.AddinStream.SaveProject(8378));
            Catalog.WindowProvider.SaveProject(this, Catalog.OptionsType.ShownSongs(userSettings));
            Catalog.ServerService.SaveProject(this, Catalog.StubSet.SaveProject(userSettings));

            dataGrid.ItemsSource = Catalog.ConfigSettings.SaveProject(this);
            dataGrid1.ItemsSource = Catalog.RegistryInvoker.SaveProject(this);
            // Setting DataContext to the window lets XAML bindings resolve against its properties,
            // such as MyTitle.
            this.DataContext = this;

            // A non-empty DeleteFolder in config wins and is copied into userSettings.kf; only an
            // empty one is filled from userSettings.kf. This must follow the creation of
            // userSettings.
            if (config.DeleteFolder == string.Empty)
                config.DeleteFolder = userSettings.kf;
            else
                userSettings.kf = config.DeleteFolder;

            // The returned value is kept in localAddress.
            localAddress = FindLocalAddress();
            // This constructor only sets the interval and handler of both one-second timers;
            // nothing here starts them.
            messageTimer.Interval = TimeSpan.FromSeconds(1.0);
            messageTimer.Tick += new EventHandler(messageTimeout_Tick);
            connectionTimer.Interval = TimeSpan.FromSeconds(1);
            connectionTimer.Tick += new EventHandler(ConnectionStatusTimer_Tick);

        }

        private YTLink.UrlResolver req;
        private PackageDesigner designer;
        private Config config;
        private BookmarkDictionary userSettings;
        private bool isReady;
        private ObservableCollection<DeviceSite> list;

        private ObservableCollection<DeviceSite> listed;
        private string searchName;
        private string searchPath;
        private bool isFiltered;
        private bool childMessage;
        private string topDir;
        public string email;
        public string password;
        public string tableName;
        public string tableName2;
        private DataTable songTable;
        private DataTable packageTable;
        private int rowIndex;
        private FileStream fileStream;
        private StreamWriter writer;
        private string localAddress;
        /// <summary>
        /// Ticks from this timer reach ShowMessageButton through messageTimeout_Tick.
        /// </summary>
        private System.Windows.Threading.DispatcherTimer messageTimer;
        private string playerMasterCode;
        public UdpClient Client;
        public byte[] RequestData;
        private byte[] receiveBuffer;
        private string strQuery;
        private Thread receiveThread;
        private IPEndPoint ep_to_remote_broadcast;
        private IPEndPoint ep_from_remote;
        private bool isConnected;
        private bool isListening;
        private bool isStopping;
        /// <summary>
        /// Ticks from this timer go to ConnectionStatusTimer_Tick.
        /// </summary>
        private System.Windows.Threading.DispatcherTimer connectionTimer;
        public List<string> AvailableVST;
        public List<string> MIC1VST;
        public List<string> MIC2VST;
        public List<string> MUSICVST;
        public List<string> MUSICRTVST;
        public List<string> MASTERVST;
        public List<string> VSTparams;
        private bool effectsRequested;
        private string fitName;
        private string vstType;
        private string uploadPath;
        public bool Lolaoke;
        private object mutex;
        private DialogSet dialogSet;
        private int retryCount;
        private int selectedIndex;
        private bool isPlaying;
        private bool isDragging;
        public IPEndPoint ActualServerEP;

        void messageTimeout_Tick(object sender, EventArgs e)
        {
            // A DispatcherTimer created on the UI thread ticks on that thread, so this Invoke runs
            // ShowMessageButton at once and in line.
            this.Dispatcher.Invoke(new Action(ShowMessageButton));
        }

        public bool IsEditing { get; set; }
        /// <summary>
        /// Handles the grid's BeginningEdit event: editing goes ahead only when the cell lies in
        /// the column currently shown first.
        /// </summary>
        void OnBeginEdit(object sender, DataGridBeginningEditEventArgs e)
        {
            // DisplayIndex is the on-screen position, so if the user reorders columns, whatever
            // column is now leftmost becomes the editable one.
            if (e.Column.DisplayIndex == 0)
            {
                Catalog.PaneOptions.SaveProject(this, Catalog.DialogProvider.SaveProject(5684) != 0);
                // Returning here leaves e.Cancel untouched, so the edit goes ahead.
                return; //Cho phép sửa cột đầu tiên
            }
            Catalog.PaneOptions.SaveProject(this, Catalog.DialogProvider.SaveProject(5688) != 0);//Không cho phép sửa các cột khác
            // For every other column the edit's Cancel flag is set from the lookup result compared
            // against zero.
            e.Cancel = Catalog.DialogProvider.SaveProject(5692) != 0;
        }

        /// <summary>
        /// CellEditEnding fires both when an edit is committed and when it is cancelled, so this
        /// flag is passed to PaneOptions in both cases.
        /// </summary>
        void OnEndEdit(object sender, System.Windows.Controls.DataGridCellEditEndingEventArgs e)
        {
            Catalog.PaneOptions.SaveProject(this, Catalog.DialogProvider.SaveProject(5696) != 0);
        }


        /// <summary>
        /// p1usWide is the target width and p2usWide the target height. Column widths scale with
        /// the width ratio and font sizes with the height ratio, so a window 1.5 times the base
        /// width turns a saved column width of 80 into 120.
        /// </summary>
        private void ResizeColumns(double p1usWide, double p2usWide)
        {
            // Headers are lowercased with this culture before they are compared with the
            // Vietnamese literals below, so a header's letter case does not affect the match.
            System.Globalization.CultureInfo context = new System.Globalization.CultureInfo(Catalog.AddinStream.SaveProject(6446));
            double ratioFontSize = p1usWide / Catalog.DialogProvider.qr(5700);   //Tỷ lệ kích thước cửa sổ / kích thước mặc định > số >1
            double ration = p2usWide / Catalog.DialogProvider.qr(5708);
            int fontWide = dataGrid.Columns.Count;//Tổng số cột
            int howMany = Catalog.DialogProvider.SaveProject(5716);//Số cột hiển thị

            dataGrid.FontSize = Catalog.DialogProvider.qr(5724) * ration;
            // Border and grid get the same height and width, each the target size less a fixed
            // lookup margin.
            gridBorder.Height = dataGrid.Height = p2usWide - Catalog.DialogProvider.qr(5732);
            gridBorder.Width = dataGrid.Width = p1usWide - Catalog.DialogProvider.qr(5740);

            dataGrid1.Width = p1usWide - Catalog.DialogProvider.qr(5740);
            dockPanel4.Width = p1usWide - Catalog.DialogProvider.qr(5740);
            // howMany ends as its starting lookup value plus the number of columns that are
            // visible right now.
            for (int i = 0; i < fontWide; i++)
            {
                if (dataGrid.Columns[i].Visibility == Visibility.Visible)
                    howMany += 1;
            }
            // This loop indexes the first howMany columns, so howMany must not exceed
            // dataGrid.Columns.Count or the indexer throws.
            for (int j = 0; j < howMany; j++)
            {
                // Only columns that are visible when the loop reaches them are resized or have
                // their visibility changed; a hidden column keeps its width and stays hidden here.
                if (dataGrid.Columns[j].Visibility == Visibility.Visible)
                {
                    string devId = dataGrid.Columns[j].Header.ToString().ToLower(context);



                    // Each matched header gets its saved width times ratioFontSize and a
                    // visibility picked by its config flag, then continue skips the remaining
                    // tests. Headers that match none are left as they are.
                    if (devId == "mã bài hát")
                    {
                        dataGrid.Columns[j].Width = new DataGridLength(config.SongNumWidth * ratioFontSize);
                        // This column's visibility comes from a lookup alone, with no config flag.
                        dataGrid.Columns[j].Visibility = (Visibility)Catalog.DialogProvider.SaveProject(5896);
                        continue;
                    }
                    if (devId == "e/v")
                    {
                        dataGrid.Columns[j].Width = new DataGridLength(config.E_VWidth * ratioFontSize);
                        // When ShowEV equals the lookup value, the first visibility is applied,
                        // otherwise the second; the branches below repeat this pattern with their
                        // own flags.
                        if (config.ShowEV == Catalog.DialogProvider.SaveProject(5900))
                            dataGrid.Columns[j].Visibility = (Visibility)Catalog.DialogProvider.SaveProject(5904);
                        else
                            dataGrid.Columns[j].Visibility = (Visibility)Catalog.DialogProvider.SaveProject(5908);
                        continue;
                    }
                    if (devId == "kiểu bài hát")
                    {
                        dataGrid.Columns[j].Width = new DataGridLength(config.TypeWidth * ratioFontSize);
                        if (config.ShowType == Catalog.DialogProvider.SaveProject(5912))
                            dataGrid.Columns[j].Visibility = (Visibility)Catalog.DialogProvider.SaveProject(5916);
                        else
                            dataGrid.Columns[j].Visibility = (Visibility)Catalog.DialogProvider.SaveProject(5920);
                        continue;
                    }
                    if (devId == "thể loại")
                    {
                        dataGrid.Columns[j].Width = new DataGridLength(config.ClassWidth * ratioFontSize);
                        if (config.ShowClass == Catalog.DialogProvider.SaveProject(5924))
                            dataGrid.Columns[j].Visibility = (Visibility)Catalog.DialogProvider.SaveProject(5928);
                        else
                            dataGrid.Columns[j].Visibility = (Visibility)Catalog.DialogProvider.SaveProject(5932);
                        continue;
                    }
                    if (devId == "lĩnh vực")
                    {
                        dataGrid.Columns[j].Width = new DataGridLength(config.ToneWidth * ratioFontSize);
                        if (config.ShowTone == Catalog.DialogProvider.SaveProject(5936))
                            dataGrid.Columns[j].Visibility = (Visibility)Catalog.DialogProvider.SaveProject(5940);
                        else
                            dataGrid.Columns[j].Visibility = (Visibility)Catalog.DialogProvider.SaveProject(5944);
                        continue;
                    }
                    if (devId == "chủ đề")
                    {
                        dataGrid.Columns[j].Width = new DataGridLength(config.TempoWidth * ratioFontSize);
                        if (config.ShowTempo == Catalog.DialogProvider.SaveProject(5948))
                            dataGrid.Columns[j].Visibility = (Visibility)Catalog.DialogProvider.SaveProject(5952);
                        else
                            dataGrid.Columns[j].Visibility = (Visibility)Catalog.DialogProvider.SaveProject(5956);
                        continue;
                    }
                    if (devId == "tên bài hát")
                    {
                        dataGrid.Columns[j].Width = new DataGridLength(config.TitleWide * ratioFontSize);
                        if (config.ShowTitle == Catalog.DialogProvider.SaveProject(5960))
                            dataGrid.Columns[j].Visibility = (Visibility)Catalog.DialogProvider.SaveProject(5964);
                        else
                            dataGrid.Columns[j].Visibility = (Visibility)Catalog.DialogProvider.SaveProject(5968);
                        continue;
                    }
                    if (devId == "ca sĩ")
                    {
                        dataGrid.Columns[j].Width = new DataGridLength(config.SingerWidth * ratioFontSize);
                        if (config.ShowSinger == Catalog.DialogProvider.SaveProject(5972))
                            dataGrid.Columns[j].Visibility = (Visibility)Catalog.DialogProvider.SaveProject(5976);
                        else
                            dataGrid.Columns[j].Visibility = (Visibility)Catalog.DialogProvider.SaveProject(5980);
                        continue;
                    }
                    if (devId == "nhạc sĩ")
                    {
                        dataGrid.Columns[j].Width = new DataGridLength(config.AuthorWidth * ratioFontSize);
                        if (config.ShowAuthor == Catalog.DialogProvider.SaveProject(5984))
                            dataGrid.Columns[j].Visibility = (Visibility)Catalog.DialogProvider.SaveProject(5988);
                        else
                            dataGrid.Columns[j].Visibility = (Visibility)Catalog.DialogProvider.SaveProject(5992);
                        continue;
                    }
                    if (devId == "tác giả")
                    {
                        dataGrid.Columns[j].Width = new DataGridLength(config.ProducerWidth * ratioFontSize);
                        if (config.ShowProducer == Catalog.DialogProvider.SaveProject(5996))
                            dataGrid.Columns[j].Visibility = (Visibility)Catalog.DialogProvider.SaveProject(6000);
                        else
                            dataGrid.Columns[j].Visibility = (Visibility)Catalog.DialogProvider.SaveProject(6004);
                        continue;
                    }
                    if (devId == "nội dung")
                    {
                        dataGrid.Columns[j].Width = new DataGridLength(config.LyricWide * ratioFontSize);
                        if (config.ShowLyric == Catalog.DialogProvider.SaveProject(6008))
                            dataGrid.Columns[j].Visibility = (Visibility)Catalog.DialogProvider.SaveProject(6012);
                        else
                            dataGrid.Columns[j].Visibility = (Visibility)Catalog.DialogProvider.SaveProject(6016);
                        continue;
                    }
                }
            }
            // Forces a synchronous layout pass so the song grid's new widths and visibility take
            // effect before the queue grid is sized.
            dataGrid.UpdateLayout();
            //Các cột rời //là số mở đầu
            dataGrid1.Columns[Catalog.DialogProvider.SaveProject(6028)].Width = new DataGridLength(Catalog.DialogProvider.qr(6032) * ratioFontSize);  //STT
            dataGrid1.Columns[Catalog.DialogProvider.SaveProject(6040)].Width = new DataGridLength(Catalog.DialogProvider.qr(6044) * ratioFontSize); //Playing
            // The third queue column takes whatever width the song grid leaves after the other
            // two; for example, a width of 800 minus 40 and 60 gives 700. Width.Value is read as a
            // pixel count, so the two subtracted columns must hold absolute lengths.
            dataGrid1.Columns[Catalog.DialogProvider.SaveProject(6052)].Width = new DataGridLength(dataGrid.Width - dataGrid1.Columns[Catalog.DialogProvider.SaveProject(6056)].Width.Value - dataGrid1.Columns[Catalog.DialogProvider.SaveProject(6060)].Width.Value); //Tên ca khúc
            // As with the song grid, the queue grid's font scales with the height ratio.
            dataGrid1.FontSize = Catalog.DialogProvider.qr(6064) * ration;
            dataGrid1.UpdateLayout();
        }

        /// <summary>
        /// The lookup runs on the UI thread through Dispatcher.Invoke, which blocks until it
        /// finishes, so callers on any thread get VSTparams as it stands after that work completes.
        /// </summary>
        public List<string> GetVSTparams(string type, string name)
        {
            BuilderEventArgs boundsBuilder = new BuilderEventArgs();
            boundsBuilder.window = this;
            boundsBuilder.type = type;
            boundsBuilder.name = name;
            this.Dispatcher.Invoke(new Action(boundsBuilder.Send));
            // The returned list is the shared field itself, so a later call that replaces or
            // changes VSTparams also affects what an earlier caller holds.
            return VSTparams;
        }
        /// <summary>
        /// Hands the command string to ContextCollection.Send on the UI thread and blocks
        /// until that call returns, so it can be called from any thread.
        /// </summary>
        public void sendCommand(string command)
        {
            ContextCollection boundsBuilder = new ContextCollection();
            boundsBuilder.window = this;
            boundsBuilder.command = command;
            this.Dispatcher.Invoke(new Action(boundsBuilder.Send));
        }
    }

}
