#pragma warning disable 1591

using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Catalog {
    
    
    /// <summary>
    /// DomainSettings
    /// </summary>
    internal sealed class DomainSettings : System.Windows.Window, System.Windows.Markup.IComponentConnector {
        
        
        #line 7 "..\..\DomainSettings.xaml"
        internal Catalog.DomainSettings SettingsWindow;
        
        #line default
        #line hidden
        
        
        #line 20 "..\..\DomainSettings.xaml"
        internal System.Windows.Controls.ListView Mic1LV;
        
        #line default
        #line hidden
        
        
        #line 22 "..\..\DomainSettings.xaml"
        internal System.Windows.Controls.Button AddMicButton;
        
        #line default
        #line hidden
        
        
        #line 23 "..\..\DomainSettings.xaml"
        internal System.Windows.Controls.Button RemoveMicButton;
        
        #line default
        #line hidden
        
        
        #line 28 "..\..\DomainSettings.xaml"
        internal System.Windows.Controls.ListView Mic2LV;
        
        #line default
        #line hidden
        
        
        #line 30 "..\..\DomainSettings.xaml"
        internal System.Windows.Controls.Button AddMic2Button;
        
        #line default
        #line hidden
        
        
        #line 31 "..\..\DomainSettings.xaml"
        internal System.Windows.Controls.Button RemoveMic2Button;
        
        #line default
        #line hidden
        
        
        #line 36 "..\..\DomainSettings.xaml"
        internal System.Windows.Controls.ListView MusicLV;
        
        #line default
        #line hidden
        
        
        #line 38 "..\..\DomainSettings.xaml"
        internal System.Windows.Controls.Button AddMusicButton;
        
        #line default
        #line hidden
        
        
        #line 39 "..\..\DomainSettings.xaml"
        internal System.Windows.Controls.Button RemoveMusicButton;
        
        #line default
        #line hidden
        
        
        #line 44 "..\..\DomainSettings.xaml"
        internal System.Windows.Controls.ListView MusicRTLV;
        
        #line default
        #line hidden
        
        
        #line 46 "..\..\DomainSettings.xaml"
        internal System.Windows.Controls.Button AddMusicRTButton;
        
        #line default
        #line hidden
        
        
        #line 47 "..\..\DomainSettings.xaml"
        internal System.Windows.Controls.Button RemoveMusicRTButton;
        
        #line default
        #line hidden
        
        
        #line 53 "..\..\DomainSettings.xaml"
        internal System.Windows.Controls.ListView MixedLV;
        
        #line default
        #line hidden
        
        
        #line 55 "..\..\DomainSettings.xaml"
        internal System.Windows.Controls.Button AddMixedButton;
        
        #line default
        #line hidden
        
        
        #line 56 "..\..\DomainSettings.xaml"
        internal System.Windows.Controls.Button RemoveMixedButton;
        
        #line default
        #line hidden
        
        
        #line 61 "..\..\DomainSettings.xaml"
        internal System.Windows.Controls.ListView AvailableLV;
        
        #line default
        #line hidden
        
        
        #line 63 "..\..\DomainSettings.xaml"
        internal System.Windows.Controls.Button EffectOKButton;
        
        #line default
        #line hidden
        
        
        #line 66 "..\..\DomainSettings.xaml"
        internal System.Windows.Controls.Button EffectCancelButton;
        
        #line default
        #line hidden
        
        
        #line 67 "..\..\DomainSettings.xaml"
        internal System.Windows.Controls.Button EffectConfigButton;
        
        #line default
        #line hidden
        
        private bool contentLoaded;
        
        private BelviVo.MainWindow mainWindow = ResourceEditor.SaveProject(System.Windows.Application.Current.MainWindow);

        private string selectedEffect = string.Empty;

        private string selectedChannel = string.Empty;

        public DomainSettings()
        {
            ClientInfo.SaveProject(this);
        }
        
        private void EffectOK_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            Close();
        }
        
        private void EffectCancel_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            Close();
        }
        
        private void EffectConfig_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            TextFileSet.SaveProject(this.mainWindow, this.selectedChannel, this.selectedEffect);
        }
        
        private void Window_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {

            using (List<string>.Enumerator enumerator = mainWindow.AvailableVST.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    string current = enumerator.Current;
                    ListViewItem listViewItem = new ListViewItem();
                    listViewItem.Content = (object)current;
                    AvailableLV.Items.Add(listViewItem);
                }
            }
            for (int index = DialogProvider.SaveProject(5052); this.mainWindow.MIC1VST != null && index < this.mainWindow.MIC1VST.Count - DialogProvider.SaveProject(5060); index += DialogProvider.SaveProject(5056))
            {
                string mIc1Vst = this.mainWindow.MIC1VST[index];
                ListViewItem listViewItem = new ListViewItem();
                listViewItem.Content = (object)mIc1Vst;
                this.Mic1LV.Items.Add(listViewItem);
            }
            for (int index = DialogProvider.SaveProject(5064); this.mainWindow.MIC2VST != null && index < this.mainWindow.MIC2VST.Count - DialogProvider.SaveProject(5072); index += DialogProvider.SaveProject(5068))
            {
                string mIc2Vst = this.mainWindow.MIC2VST[index];
                ListViewItem listViewItem = new ListViewItem();
                listViewItem.Content = (object)mIc2Vst;
                this.Mic2LV.Items.Add(listViewItem);
            }
            for (int index = DialogProvider.SaveProject(5076); this.mainWindow.MUSICVST != null && index < this.mainWindow.MUSICVST.Count - DialogProvider.SaveProject(5084); index += DialogProvider.SaveProject(5080))
            {
                string musiCvst = this.mainWindow.MUSICVST[index];
                ListViewItem listViewItem = new ListViewItem();
                listViewItem.Content = (object)musiCvst;
                this.MusicLV.Items.Add(listViewItem);
            }
            for (int index = DialogProvider.SaveProject(5088); this.mainWindow.MUSICRTVST != null && index < this.mainWindow.MUSICRTVST.Count - DialogProvider.SaveProject(5096); index += DialogProvider.SaveProject(5092))
            {
                string musicrtvst = this.mainWindow.MUSICRTVST[index];
                ListViewItem listViewItem = new ListViewItem();
                listViewItem.Content = (object)musicrtvst;
                this.MusicRTLV.Items.Add(listViewItem);
            }
            for (int index = DialogProvider.SaveProject(5100); this.mainWindow.MASTERVST != null && index < this.mainWindow.MASTERVST.Count - DialogProvider.SaveProject(5108); index += DialogProvider.SaveProject(5104))
            {
                string masterVst = this.mainWindow.MASTERVST[index];
                ListViewItem listViewItem = new ListViewItem();
                listViewItem.Content = (object)masterVst;
                this.MixedLV.Items.Add(listViewItem);
            }
        }
        private void AddMic_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            MessageBoxResult messageBoxResult = MessageBox.Show(AddinStream.SaveProject(5606));
            int num = DialogProvider.SaveProject(5112);
            if ((int)messageBoxResult == DialogProvider.SaveProject(5116) || (int)messageBoxResult == DialogProvider.SaveProject(5120))
            {
                num = DialogProvider.SaveProject(5124);
            }
            if (this.AvailableLV.SelectedIndex >= DialogProvider.SaveProject(5128))
            {
                object content = ClientConverter.AsListViewItem(this.AvailableLV.SelectedItem).Content;
                ListViewItem listViewItem = new ListViewItem();
                listViewItem.Content = (object)content;
                CommandInfo.SaveProject(this.mainWindow, BookmarkToken.SaveProject(AddinStream.SaveProject(5653), listViewItem.Content.ToString(), AddinStream.SaveProject(5678), num.ToString()));
                this.Mic1LV.Items.Add(listViewItem);
            }
        }
        private void RemoveMic_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            if (this.Mic1LV.HasItems)
            {
                ListViewItem listViewItem = ClientConverter.AsListViewItem(this.Mic1LV.SelectedItem);
                if (listViewItem != null)
                {
                    CommandInfo.SaveProject(this.mainWindow, VectorSerializer.Concat(AddinStream.SaveProject(5681), listViewItem.Content.ToString()));
                    this.Mic1LV.Items.Remove((object)listViewItem);
                }
            }
        }
        private void AddMic2_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            MessageBoxResult messageBoxResult = MessageBox.Show(AddinStream.SaveProject(5606));
            int num = DialogProvider.SaveProject(5132);
            if ((int)messageBoxResult == DialogProvider.SaveProject(5136) || (int)messageBoxResult == DialogProvider.SaveProject(5140))
            {
                num = DialogProvider.SaveProject(5144);
            }
            if (this.AvailableLV.SelectedIndex >= DialogProvider.SaveProject(5148))
            {
                ListViewItem content = ClientConverter.AsListViewItem(this.AvailableLV.SelectedItem);
                ListViewItem listViewItem = new ListViewItem();
                listViewItem.Content = (object)content.Content;
                CommandInfo.SaveProject(this.mainWindow, BookmarkToken.SaveProject(AddinStream.SaveProject(5712), listViewItem.Content.ToString(), AddinStream.SaveProject(5678), num.ToString()));
                this.Mic2LV.Items.Add(listViewItem);
            }
        }
        private void RemoveMic2_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            if (this.Mic2LV.HasItems)
            {
                ListViewItem listViewItem = ClientConverter.AsListViewItem(this.Mic2LV.SelectedItem);
                if (listViewItem != null)
                {
                    CommandInfo.SaveProject(this.mainWindow, VectorSerializer.Concat(AddinStream.SaveProject(5737), listViewItem.Content.ToString()));
                    this.Mic2LV.Items.Remove((object)listViewItem);
                }
            }
        }
        private void AddMusic_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            MessageBoxResult messageBoxResult = MessageBox.Show(AddinStream.SaveProject(5768));
            int num = DialogProvider.SaveProject(5152);
            if ((int)messageBoxResult == DialogProvider.SaveProject(5156) || (int)messageBoxResult == DialogProvider.SaveProject(5160))
            {
                num = DialogProvider.SaveProject(5164);
            }
            if (this.AvailableLV.SelectedIndex >= DialogProvider.SaveProject(5168))
            {
                ListViewItem listViewItem = new ListViewItem();
                listViewItem.Content = ClientConverter.AsListViewItem(this.AvailableLV.SelectedItem).Content;
                CommandInfo.SaveProject(this.mainWindow, BookmarkToken.SaveProject(AddinStream.SaveProject(5817), listViewItem.Content.ToString(), AddinStream.SaveProject(5678), num.ToString()));
                this.MusicLV.Items.Add(listViewItem);
            }
        }
        private void RemoveMusic_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            if (this.MusicLV.HasItems)
            {
                ListViewItem listViewItem = ClientConverter.AsListViewItem(this.MusicLV.SelectedItem);
                if (listViewItem != null)
                {
                    CommandInfo.SaveProject(this.mainWindow, VectorSerializer.Concat(AddinStream.SaveProject(5844), listViewItem.Content.ToString()));
                    this.MusicLV.Items.Remove((object)listViewItem);
                }
            }
        }
        private void AddMusicRT_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            if (this.AvailableLV.SelectedIndex >= DialogProvider.SaveProject(5172))
            {
                ListViewItem listViewItem = new ListViewItem();
                listViewItem.Content = ClientConverter.AsListViewItem(this.AvailableLV.SelectedItem).Content;
                CommandInfo.SaveProject(this.mainWindow, VectorSerializer.Concat(AddinStream.SaveProject(5877), listViewItem.Content.ToString()));
                this.MusicRTLV.Items.Add(listViewItem);
            }
        }
        private void RemoveMusicRT_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            if (this.MusicRTLV.HasItems)
            {
                ListViewItem listViewItem = ClientConverter.AsListViewItem(this.MusicRTLV.SelectedItem);
                if (listViewItem != null)
                {
                    CommandInfo.SaveProject(this.mainWindow, VectorSerializer.Concat(AddinStream.SaveProject(5908), listViewItem.Content.ToString()));
                    this.MusicRTLV.Items.Remove((object)listViewItem);
                }
            }
        }
        private void AddMixed_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            if (this.AvailableLV.SelectedIndex >= DialogProvider.SaveProject(5176))
            {
                ListViewItem listViewItem = new ListViewItem();
                listViewItem.Content = ClientConverter.AsListViewItem(this.AvailableLV.SelectedItem).Content;
                CommandInfo.SaveProject(this.mainWindow, VectorSerializer.Concat(AddinStream.SaveProject(5945), listViewItem.Content.ToString()));
                this.MixedLV.Items.Add(listViewItem);
            }
        }
        private void RemoveMixed_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            if (this.MixedLV.HasItems)
            {
                ListViewItem listViewItem = ClientConverter.AsListViewItem(this.MixedLV.SelectedItem);
                if (listViewItem != null)
                {
                    CommandInfo.SaveProject(this.mainWindow, VectorSerializer.Concat(AddinStream.SaveProject(5974), listViewItem.Content.ToString()));
                    this.MixedLV.Items.Remove((object)listViewItem);
                }
            }
        }
        private void Window_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            DragMove();
        }
        private void Mic1LV_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (this.Mic1LV.Items.Count > DialogProvider.SaveProject(5180) && this.Mic1LV.SelectedItem != null)
            {
                this.selectedEffect = ClientConverter.AsListViewItem(this.Mic1LV.SelectedItem).Content.ToString();
            }
            this.selectedChannel = AddinStream.SaveProject(6009);
        }
        private void Mic2LV_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (this.Mic2LV.Items.Count > DialogProvider.SaveProject(5184) && this.Mic2LV.SelectedItem != null)
            {
                this.selectedEffect = ClientConverter.AsListViewItem(this.Mic2LV.SelectedItem).Content.ToString();
            }
            this.selectedChannel = AddinStream.SaveProject(6018);
        }
        private void MusicLV_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (this.MusicLV.Items.Count > DialogProvider.SaveProject(5188) && this.MusicLV.SelectedItem != null)
            {
                this.selectedEffect = ClientConverter.AsListViewItem(this.MusicLV.SelectedItem).Content.ToString();
            }
            this.selectedChannel = AddinStream.SaveProject(6027);
        }
        private void MusicRTLV_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (this.MusicRTLV.Items.Count > DialogProvider.SaveProject(5192) && this.MusicRTLV.SelectedItem != null)
            {
                this.selectedEffect = ClientConverter.AsListViewItem(this.MusicRTLV.SelectedItem).Content.ToString();
            }
            this.selectedChannel = AddinStream.SaveProject(6038);
        }
        private void MixedLV_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (this.MixedLV.Items.Count > DialogProvider.SaveProject(5196) && this.MixedLV.SelectedItem != null)
            {
                this.selectedEffect = ClientConverter.AsListViewItem(this.MixedLV.SelectedItem).Content.ToString();
            }
            this.selectedChannel = AddinStream.SaveProject(6053);
        }
        private void MusicLV_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (this.MusicLV.SelectedItem != null)
            {
                ClientConverter.AsListViewItem(this.MusicLV.SelectedItem).IsSelected = DialogProvider.SaveProject(5200) != 0;
            }
        }
        private void MusicRTLV_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (this.MusicRTLV.SelectedItem != null)
            {
                ClientConverter.AsListViewItem(this.MusicRTLV.SelectedItem).IsSelected = DialogProvider.SaveProject(5204) != 0;
            }
        }
        private void Mic1LV_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (this.Mic1LV.SelectedItem != null)
            {
                ClientConverter.AsListViewItem(this.Mic1LV.SelectedItem).IsSelected = DialogProvider.SaveProject(5208) != 0;
            }
        }
        private void Mic2LV_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (this.Mic2LV.SelectedItem != null)
            {
                ClientConverter.AsListViewItem(this.Mic2LV.SelectedItem).IsSelected = DialogProvider.SaveProject(5212) != 0;
            }
        }
        private void MixedLV_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (this.MixedLV.SelectedItem != null)
            {
                ClientConverter.AsListViewItem(this.MixedLV.SelectedItem).IsSelected = DialogProvider.SaveProject(5216) != 0;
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
            contentLoaded = DialogProvider.SaveProject(5220) != 0;

            global::System.Uri resourceLocater = new global::System.Uri(AddinStream.SaveProject(6066), (global::System.UriKind)DialogProvider.SaveProject(5224));

            #line 1 "..\..\DomainSettings.xaml"
            global::System.Windows.Application.LoadComponent(this, resourceLocater);

            #line default
            #line hidden
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
            switch ((connectionId - DialogProvider.SaveProject(5228)))
            {
            case 0:

            #line 7 "..\..\DomainSettings.xaml"
                this.SettingsWindow = DockingPaneContext.SaveProject(target);

            #line default
            #line hidden

            #line 7 "..\..\DomainSettings.xaml"
                this.SettingsWindow.Loaded += new System.Windows.RoutedEventHandler(this.Window_Loaded);

            #line default
            #line hidden

            #line 7 "..\..\DomainSettings.xaml"
                this.SettingsWindow.MouseLeftButtonDown += new System.Windows.Input.MouseButtonEventHandler(this.Window_MouseLeftButtonDown);

            #line default
            #line hidden
                return;
            case 1:

            #line 20 "..\..\DomainSettings.xaml"
                this.Mic1LV = GroupOptions.AsListView(target);

            #line default
            #line hidden

            #line 20 "..\..\DomainSettings.xaml"
                this.Mic1LV.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(this.Mic1LV_SelectionChanged);

            #line default
            #line hidden

            #line 20 "..\..\DomainSettings.xaml"
                this.Mic1LV.MouseEnter += new System.Windows.Input.MouseEventHandler(this.Mic1LV_MouseEnter);

            #line default
            #line hidden
                return;
            case 2:

            #line 22 "..\..\DomainSettings.xaml"
                this.AddMicButton = DriveEditor.AsButton(target);

            #line default
            #line hidden

            #line 22 "..\..\DomainSettings.xaml"
                this.AddMicButton.Click += new System.Windows.RoutedEventHandler(this.AddMic_Click);

            #line default
            #line hidden
                return;
            case 3:

            #line 23 "..\..\DomainSettings.xaml"
                this.RemoveMicButton = DriveEditor.AsButton(target);

            #line default
            #line hidden

            #line 23 "..\..\DomainSettings.xaml"
                this.RemoveMicButton.Click += new System.Windows.RoutedEventHandler(this.RemoveMic_Click);

            #line default
            #line hidden
                return;
            case 4:

            #line 28 "..\..\DomainSettings.xaml"
                this.Mic2LV = GroupOptions.AsListView(target);

            #line default
            #line hidden

            #line 28 "..\..\DomainSettings.xaml"
                this.Mic2LV.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(this.Mic2LV_SelectionChanged);

            #line default
            #line hidden

            #line 28 "..\..\DomainSettings.xaml"
                this.Mic2LV.MouseEnter += new System.Windows.Input.MouseEventHandler(this.Mic2LV_MouseEnter);

            #line default
            #line hidden
                return;
            case 5:

            #line 30 "..\..\DomainSettings.xaml"
                this.AddMic2Button = DriveEditor.AsButton(target);

            #line default
            #line hidden

            #line 30 "..\..\DomainSettings.xaml"
                this.AddMic2Button.Click += new System.Windows.RoutedEventHandler(this.AddMic2_Click);

            #line default
            #line hidden
                return;
            case 6:

            #line 31 "..\..\DomainSettings.xaml"
                this.RemoveMic2Button = DriveEditor.AsButton(target);

            #line default
            #line hidden

            #line 31 "..\..\DomainSettings.xaml"
                this.RemoveMic2Button.Click += new System.Windows.RoutedEventHandler(this.RemoveMic2_Click);

            #line default
            #line hidden
                return;
            case 7:

            #line 36 "..\..\DomainSettings.xaml"
                this.MusicLV = GroupOptions.AsListView(target);

            #line default
            #line hidden

            #line 36 "..\..\DomainSettings.xaml"
                this.MusicLV.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(this.MusicLV_SelectionChanged);

            #line default
            #line hidden

            #line 36 "..\..\DomainSettings.xaml"
                this.MusicLV.MouseEnter += new System.Windows.Input.MouseEventHandler(this.MusicLV_MouseEnter);

            #line default
            #line hidden
                return;
            case 8:

            #line 38 "..\..\DomainSettings.xaml"
                this.AddMusicButton = DriveEditor.AsButton(target);

            #line default
            #line hidden

            #line 38 "..\..\DomainSettings.xaml"
                this.AddMusicButton.Click += new System.Windows.RoutedEventHandler(this.AddMusic_Click);

            #line default
            #line hidden
                return;
            case 9:

            #line 39 "..\..\DomainSettings.xaml"
                this.RemoveMusicButton = DriveEditor.AsButton(target);

            #line default
            #line hidden

            #line 39 "..\..\DomainSettings.xaml"
                this.RemoveMusicButton.Click += new System.Windows.RoutedEventHandler(this.RemoveMusic_Click);

            #line default
            #line hidden
                return;
            case 10:

            #line 44 "..\..\DomainSettings.xaml"
                this.MusicRTLV = GroupOptions.AsListView(target);

            #line default
            #line hidden

            #line 44 "..\..\DomainSettings.xaml"
                this.MusicRTLV.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(this.MusicRTLV_SelectionChanged);

            #line default
            #line hidden

            #line 44 "..\..\DomainSettings.xaml"
                this.MusicRTLV.MouseEnter += new System.Windows.Input.MouseEventHandler(this.MusicRTLV_MouseEnter);

            #line default
            #line hidden
                return;
            case 11:

            #line 46 "..\..\DomainSettings.xaml"
                this.AddMusicRTButton = DriveEditor.AsButton(target);

            #line default
            #line hidden

            #line 46 "..\..\DomainSettings.xaml"
                this.AddMusicRTButton.Click += new System.Windows.RoutedEventHandler(this.AddMusicRT_Click);

            #line default
            #line hidden
                return;
            case 12:

            #line 47 "..\..\DomainSettings.xaml"
                this.RemoveMusicRTButton = DriveEditor.AsButton(target);

            #line default
            #line hidden

            #line 47 "..\..\DomainSettings.xaml"
                this.RemoveMusicRTButton.Click += new System.Windows.RoutedEventHandler(this.RemoveMusicRT_Click);

            #line default
            #line hidden
                return;
            case 13:

            #line 53 "..\..\DomainSettings.xaml"
                this.MixedLV = GroupOptions.AsListView(target);

            #line default
            #line hidden

            #line 53 "..\..\DomainSettings.xaml"
                this.MixedLV.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(this.MixedLV_SelectionChanged);

            #line default
            #line hidden

            #line 53 "..\..\DomainSettings.xaml"
                this.MixedLV.MouseEnter += new System.Windows.Input.MouseEventHandler(this.MixedLV_MouseEnter);

            #line default
            #line hidden
                return;
            case 14:

            #line 55 "..\..\DomainSettings.xaml"
                this.AddMixedButton = DriveEditor.AsButton(target);

            #line default
            #line hidden

            #line 55 "..\..\DomainSettings.xaml"
                this.AddMixedButton.Click += new System.Windows.RoutedEventHandler(this.AddMixed_Click);

            #line default
            #line hidden
                return;
            case 15:

            #line 56 "..\..\DomainSettings.xaml"
                this.RemoveMixedButton = DriveEditor.AsButton(target);

            #line default
            #line hidden

            #line 56 "..\..\DomainSettings.xaml"
                this.RemoveMixedButton.Click += new System.Windows.RoutedEventHandler(this.RemoveMixed_Click);

            #line default
            #line hidden
                return;
            case 16:

            #line 61 "..\..\DomainSettings.xaml"
                this.AvailableLV = GroupOptions.AsListView(target);

            #line default
            #line hidden
                return;
            case 17:

            #line 63 "..\..\DomainSettings.xaml"
                this.EffectOKButton = DriveEditor.AsButton(target);

            #line default
            #line hidden

            #line 63 "..\..\DomainSettings.xaml"
                this.EffectOKButton.Click += new System.Windows.RoutedEventHandler(this.EffectOK_Click);

            #line default
            #line hidden
                return;
            case 18:

            #line 66 "..\..\DomainSettings.xaml"
                this.EffectCancelButton = DriveEditor.AsButton(target);

            #line default
            #line hidden

            #line 66 "..\..\DomainSettings.xaml"
                this.EffectCancelButton.Click += new System.Windows.RoutedEventHandler(this.EffectCancel_Click);

            #line default
            #line hidden
                return;
            case 19:

            #line 67 "..\..\DomainSettings.xaml"
                this.EffectConfigButton = DriveEditor.AsButton(target);

            #line default
            #line hidden

            #line 67 "..\..\DomainSettings.xaml"
                this.EffectConfigButton.Click += new System.Windows.RoutedEventHandler(this.EffectConfig_Click);
            #line default
            #line hidden
                return;
            }
            this.contentLoaded = DialogProvider.SaveProject(5232) != 0;
        }
    }
}

#pragma warning restore 1591
