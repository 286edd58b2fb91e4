#pragma warning disable 1591

using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Windows;
using System.Windows.Controls;

namespace Catalog {
    
    
    /// <summary>
    /// DIalogService
    /// </summary>
    internal sealed class DialogService : System.Windows.Window, System.Windows.Markup.IComponentConnector {
        
        
        #line 26 "..\..\DIalogService.xaml"
        internal System.Windows.Controls.TextBox TxRequester;
        
        #line default
        #line hidden
        
        
        #line 30 "..\..\DIalogService.xaml"
        internal System.Windows.Controls.Button AddRequesterButton;
        
        #line default
        #line hidden
        
        
        #line 35 "..\..\DIalogService.xaml"
        internal System.Windows.Controls.Button DelRequesterButton;
        
        #line default
        #line hidden
        
        
        #line 38 "..\..\DIalogService.xaml"
        internal System.Windows.Controls.ListView RequesterLV;
        
        #line default
        #line hidden
        
        
        #line 40 "..\..\DIalogService.xaml"
        internal System.Windows.Controls.Button OKButton;
        
        #line default
        #line hidden
        
        
        #line 45 "..\..\DIalogService.xaml"
        internal System.Windows.Controls.Button CancelButton;
        
        #line default
        #line hidden
        
        private bool contentLoaded;
        private BelviVo.MainWindow mainWindow;
        private string requestersPath;
        private bool saveChanges;
        public string categoryHeader = string.Empty;
        public DialogService()
        {
            PageInvoker.SaveProject(this);
            mainWindow = ResourceEditor.SaveProject(System.Windows.Application.Current.MainWindow);
        }
        private void Window_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            DragMove();
        }
        private void Window_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            this.requestersPath = VectorSerializer.Concat(Environment.GetFolderPath((Environment.SpecialFolder)DialogProvider.SaveProject(5236)), AddinStream.SaveProject(6127));
            if (new FileInfo(this.requestersPath).Exists)
            {
                try
                {
                    using FileStream fileStream = new FileStream(this.requestersPath, (FileMode)DialogProvider.SaveProject(5240));
                    using StreamReader streamReader = new StreamReader(fileStream, Encoding.Unicode);
                    do
                    {
                        string str = streamReader.ReadLine();
                        if (str == null) break;
                        ListViewItem listViewItem = new ListViewItem();
                        listViewItem.Content = (object)str;
                        this.RequesterLV.Items.Add(listViewItem);
                    }
                    while (streamReader.Peek() != DialogProvider.SaveProject(5244));
                    streamReader.Close();
                    fileStream.Close();
                    streamReader.Dispose();
                    fileStream.Dispose();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                }
            }
        }
        private void Window_Closed_1(object sender, System.EventArgs e)
        {
            if (this.saveChanges)
            {
                using FileStream fileStream = new FileStream(this.requestersPath, (FileMode)DialogProvider.SaveProject(5248));
                using StreamWriter streamWriter = new StreamWriter(fileStream, Encoding.Unicode);
                try
                {
                    MenuItem requesterMenu = this.mainWindow.requesterMenu;
                    requesterMenu.Items.Clear();
                    IEnumerator enumerator1 = ((IEnumerable)this.RequesterLV.Items).GetEnumerator();
                    try
                    {
                        while (enumerator1.MoveNext())
                        {
                            ListViewItem listViewItem = ClientConverter.AsListViewItem(enumerator1.Current);
                            if ((object)listViewItem.Content != null)
                            {
                                MenuItem mItem = new MenuItem();
                                mItem.Header = (object)listViewItem.Content.ToString();
                                mItem.Click += new RoutedEventHandler(this.citem_Click);
                                requesterMenu.Items.Add(mItem);
                                streamWriter.WriteLine(listViewItem.Content.ToString());
                            }
                        }
                    }
                    finally
                    {
                        IDisposable disposable = ConnectionDictionary.SaveProject(enumerator1);
                        if (disposable != null)
                        {
                            disposable.Dispose();
                        }
                    }
                    streamWriter.Close();
                    fileStream.Close();
                    streamWriter.Dispose();
                    fileStream.Dispose();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                }
            }
        }
        private void citem_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            DeviceSite deviceSite = MemorySettings.AsSong(this.mainWindow.queueGrid.SelectedItem);
            if (deviceSite != null)
            {
                EmulatorManager.SaveProject(deviceSite, QueueProvider.SaveProject(sender).Header.ToString());
                BelviVo.MainWindow mainWindow = this.mainWindow;
                Encoding utF8 = Encoding.UTF8;
                object[] objArray = new object[DialogProvider.SaveProject(5252)];
                int index1 = DialogProvider.SaveProject(5256);
                string str1 = AddinStream.SaveProject(6184);
                objArray[index1] = (object)str1;
                int index2 = DialogProvider.SaveProject(5260);
                string username = DiskTable.SongNum(deviceSite).ToString();
                objArray[index2] = (object)username;
                string str2 = AddinStream.SaveProject(5678);
                objArray[DialogProvider.SaveProject(5264)] = (object)str2;
                int index3 = DialogProvider.SaveProject(5268);
                string str3 = AspectTree.SaveProject(deviceSite);
                objArray[index3] = (object)str3;
                mainWindow.RequestData = utF8.GetBytes(string.Concat(objArray));
                int length = (int)PageManager.LengthOf(this.mainWindow.RequestData);
                this.mainWindow.Client.Send(this.mainWindow.RequestData, length, this.mainWindow.ActualServerEP);
            }
        }
        private void AddRequester_Click_1(object sender, System.Windows.RoutedEventArgs e)
        {
            ListViewItem listViewItem = new ListViewItem();
            listViewItem.Content = (object)this.TxRequester.Text;
            this.RequesterLV.Items.Add(listViewItem);
        }
        private void DelRequester_Click_1(object sender, System.Windows.RoutedEventArgs e)
        {
            if (this.RequesterLV.SelectedIndex >= 0)
            {
                this.RequesterLV.Items.RemoveAt(this.RequesterLV.SelectedIndex);
            }
        }
        private void OK_Click_1(object sender, System.Windows.RoutedEventArgs e)
        {
            this.saveChanges = DialogProvider.SaveProject(5272) != 0;
            Close();
        }
        private void Cancel_Click_1(object sender, System.Windows.RoutedEventArgs e)
        {
            this.saveChanges = DialogProvider.SaveProject(5276) != 0;
            Close();
        }
        private void TxRequester_KeyDown_1(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if ((int)e.Key == DialogProvider.SaveProject(5280) || (int)e.Key == DialogProvider.SaveProject(5284))
            {
                ListViewItem listViewItem = new ListViewItem();
                listViewItem.Content = (object)this.TxRequester.Text;
                this.RequesterLV.Items.Add(listViewItem);
            }
        }
        
        /// <summary>
        /// InitializeComponent
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent() {
            if (contentLoaded) {
                return;
            }
            contentLoaded = DialogProvider.SaveProject(5288) != 0;
            System.Uri resourceLocater = new System.Uri(AddinStream.SaveProject(6205), (global::System.UriKind)DialogProvider.SaveProject(5292));

            #line 1 "..\..\DIalogService.xaml"
            System.Windows.Application.LoadComponent(this, resourceLocater);
            
            #line default
            #line hidden
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
            switch ((connectionId - DialogProvider.SaveProject(5296))) {
            case 0:
            
            #line 7 "..\..\DIalogService.xaml"
                IconService.SaveProject(target).Loaded += new System.Windows.RoutedEventHandler(this.Window_Loaded);

            #line default
            #line hidden
            
            #line 7 "..\..\DIalogService.xaml"
                IconService.SaveProject(target).MouseLeftButtonDown += new System.Windows.Input.MouseButtonEventHandler(this.Window_MouseLeftButtonDown);

            #line default
            #line hidden
            
            #line 7 "..\..\DIalogService.xaml"
                IconService.SaveProject(target).Closed += new System.EventHandler(this.Window_Closed_1);

            #line default
            #line hidden
                return;
            case 1:
            
            #line 26 "..\..\DIalogService.xaml"
                this.TxRequester = ActivatorTree.SaveProject(target);
            
            #line default
            #line hidden
            
            #line 26 "..\..\DIalogService.xaml"
                this.TxRequester.KeyDown += new System.Windows.Input.KeyEventHandler(this.TxRequester_KeyDown_1);
            #line default
            #line hidden
                return;
            case 2:
            
            #line 30 "..\..\DIalogService.xaml"
                this.AddRequesterButton = DriveEditor.AsButton(target);
            
            #line default
            #line hidden
            
            #line 30 "..\..\DIalogService.xaml"
                this.AddRequesterButton.Click += new System.Windows.RoutedEventHandler(this.AddRequester_Click_1);
            #line default
            #line hidden
                return;
            case 3:
            
            #line 35 "..\..\DIalogService.xaml"
                this.DelRequesterButton = DriveEditor.AsButton(target);
            
            #line default
            #line hidden
            
            #line 35 "..\..\DIalogService.xaml"
                this.DelRequesterButton.Click += new System.Windows.RoutedEventHandler(this.DelRequester_Click_1);
            #line default
            #line hidden
                return;
            case 4:
            
            #line 38 "..\..\DIalogService.xaml"
                this.RequesterLV = GroupOptions.AsListView(target);
            #line default
            #line hidden
                return;
            case 5:
            
            #line 40 "..\..\DIalogService.xaml"
                this.OKButton = DriveEditor.AsButton(target);
            
            #line default
            #line hidden
            
            #line 40 "..\..\DIalogService.xaml"
                this.OKButton.Click += new System.Windows.RoutedEventHandler(this.OK_Click_1);
            #line default
            #line hidden
                return;
            case 6:
            
            #line 45 "..\..\DIalogService.xaml"
                this.CancelButton = DriveEditor.AsButton(target);
            
            #line default
            #line hidden
            
            #line 45 "..\..\DIalogService.xaml"
                this.CancelButton.Click += new System.Windows.RoutedEventHandler(this.Cancel_Click_1);
            #line default
            #line hidden
                return;
            }
            this.contentLoaded = DialogProvider.SaveProject(5300) != 0;
        }
    }
}

#pragma warning restore 1591
