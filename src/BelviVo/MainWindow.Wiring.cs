/*
 * Wires the window's controls to their handlers and holds small helpers that run on the window's
 * thread. One helper sends a UTF-8 request built from vstType and vstName to ActualServerEP, and
 * another opens a parameter window with the same values. Others toggle rootSyncObject or set statusLabel to
 * a red wait or green done message. A resolve step queued on the dispatcher splits the catalog
 * collection across parallel iterations of a YoutubeXmlFile helper, then queues that helper's
 * display and add steps. InitializeLayout must run once before any of these handlers can fire.
 */
using System;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Threading;
using Google.Apis.YouTube.v3;
using Google.Apis.YouTube.v3.Data;
using Newtonsoft.Json.Linq;

namespace BelviVo
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
		/// <summary>
		/// Every line here adds a handler with +=, so a second call would attach each handler again
		/// and fire it twice per event. The first five are the window's own events.
		/// </summary>
		private void InitializeLayout()
		{
			Loaded += Window_Loaded;
			SizeChanged += Window_SizeChanged;
			MouseLeftButtonDown += Window_MouseLeftButtonDown;
			Closed += Window_Closed;
			StateChanged += Catalog_StateChanged;

			songGrid.Sorting += ListData_Sorting;
			songGrid.PreviewMouseDoubleClick += ListData_MouseDoubleClick;
			songGrid.CellEditEnding += ListData_CellEditEnding;
			songGrid.BeginningEdit += ListData_BeginningEdit;
			songGrid.Loaded += ListData_Loaded;
			songGrid.SelectionChanged += ListData_SelectionChanged;
			songGrid.PreviewMouseLeftButtonDown += ListData_PreviewMouseLeftButtonDown;
			dataGrid.Sorting += SongColumn_Sorting;

			playItem.Click += Play_Click;
			reserveItem.Click += AddReseredList;
			insertItem.Click += InsertReseredList;
			favoriteItem.Click += AddFavoriesList;
			deleteItem.Click += Delete_Songs;
			swapTitleSingerItem.Click += SwapTitleSinger_Click;
			swapAuthorProducerItem.Click += SwapAuthorProducer_Click;
			swapAuthorSingerItem.Click += SwapAuthorSinger_Click;
			fileLocationItem.Click += GotoFileLocation;
			externalPlayerItem.Click += PlayWithExternalPlayer;
			copyLinkItem.Click += CopyLink_Click;
			changeFileItem.Click += ChangeFile_Click;

			requesterNameBox.KeyDown += RequesterNameTb_KeyDown;
			requesterNameBox.PreviewMouseDown += RequesterNameTb_PreviewMouseDown;
			cancelRequesterButton.Click += CancelReseve_Click;

			hl.Click += LetterClick;
			hm.Click += LetterClick;
			hn.Click += LetterClick;
			ho.Click += LetterClick;
			hp.Click += LetterClick;
			hq.Click += LetterClick;
			hr.Click += LetterClick;
			hs.Click += LetterClick;
			ht.Click += LetterClick;
			hu.Click += LetterClick;
			hv.Click += LetterClick;
			previousContainer.Click += LetterClick;
			parentCaption.Click += LetterClick;
			reasonList.Click += LetterClick;
			timerToken.Click += LetterClick;
			cancelCache.Click += LetterClick;
			handlerPosition.Click += LetterClick;
			previousName.Click += LetterClick;
			addressInstance.Click += LetterClick;
			lastCaption.Click += LetterClick;
			fontInstance.Click += LetterClick;
			messageHeader.Click += LetterClick;
			userDataMap.Click += LetterClick;
			generatorSet.Click += LetterClick;
			parentContainer.Click += LetterClick;
			currentCancel.Click += LetterClick;
			lastValues.Click += LetterClick;
			activeVersion.Click += LetterClick;
			categoryInstance.Click += LetterClick;
			lastMessage.Click += LetterClick;
			categoryHandle.Click += LetterClick;
			firstOutput.Click += LetterClick;

			columnsButton.Click += ToggleColumn_Click;

			// Only MenuItem entries get ShowHideColumn_Click; any other item in columnMenu.Items is
			// skipped because the as-cast returns null.
			foreach (object item in columnMenu.Items)
			{
				MenuItem menuItem = item as MenuItem;
				if (menuItem != null)
					menuItem.Click += ShowHideColumn_Click;
			}

			queueButton.Click += ReservedList_Click;

			queuePanel.MouseLeftButtonUp += OnMouseLeftButtonUp;
			queuePanel.MouseMove += OnMouseMove;

			queueGrid.Sorting += ReservedData_Sorting;
			queueGrid.PreviewMouseDoubleClick += ReservedData_MouseDoubleClick;
			queueGrid.PreviewMouseLeftButtonDown += OnMouseLeftButtonDown;
			queueGrid.BeginningEdit += OnBeginEdit;
			queueGrid.CellEditEnding += ReservedData_CellEditEnding;
			queueGrid.CellEditEnding += OnEndEdit;

			il.Click += ReservedContextMenu_Click;
			io.Click += ReservedContextMenu_Click;
			ip.Click += ReservedContextMenu_Click;
			iq.Click += ReservedContextMenu_Click;
			ir.Click += ReservedContextMenu_Click;
			it.Click += ReservedContextMenu_Click;
			iu.Click += ReservedContextMenu_Click;
			iv.Click += ReservedContextMenu_Click;
			iw.Click += ReservedContextMenu_Click;
			ix.Click += ReservedContextMenu_Click;

			searchBox.GotFocus += SearchBox_GotFocus;
			searchBox.Search += Search_Click;
			messageButton.Click += msgBt_Click;
			volumeSlider.ValueChanged += VolumeSlider_ValueChanged;
			channelSlider.ValueChanged += ChannelSlider_ValueChanged;
			masterCodeBox.KeyUp += mastercodeTB_KeyDown;
			youtubeCheckBox.Checked += youtube_Checked;
			youtubeCheckBox.Unchecked += youtube_Unchecked;

			previousWrapper.Click += ButtonClick;
			lineAvailable.Click += ButtonClick;
			lastCategory.Click += ButtonClick;
			firstManager.Click += ButtonClick;
			queryInstance.Click += ButtonClick;
			timerHeader.Click += ButtonClick;
			idLength.Click += ButtonClick;
			rootNode.Click += ButtonClick;
			timerCache.Click += ButtonClick;
			rootColor.Click += ButtonClick;
			childLog.Click += ButtonClick;
			parentUserData.Click += ButtonClick;
			wrapperID.Click += ButtonClick;
			activeName.Click += ButtonClick;
			currentWindow.Click += ButtonClick;
			generatorPosition.Click += ButtonClick;
			propStoreInitialized.Click += ButtonClick;
			wrapperLength.Click += ButtonClick;
			containerPosition.Click += ButtonClick;
			rootSyncObject.Click += ButtonClick;
			sessionHeader.Click += ButtonClick;
			nodeList.Click += ButtonClick;
			nextWrapper.Click += ButtonClick;
			currentCaption.Click += ButtonClick;
			fontID.Click += ButtonClick;
			nextVersion.Click += ButtonClick;
			generatorList.Click += ButtonClick;
		}

		private void ShowMessageButton()
		{
			messageTimer.Stop();

			messageBorder.Visibility = Visibility.Visible;


		}

		/// <summary>
		/// The payload is built by joining literal parts with vstType and vstName, then sent to
		/// ActualServerEP in one Send call with its full length. RequestData keeps the bytes of the
		/// last send.
		/// </summary>
		private void SendSaveVSTParam()
		{
			RequestData = Encoding.UTF8.GetBytes(string.Concat("", vstType, "", vstName));
			Client.Send(RequestData, RequestData.Length, ActualServerEP);
		}

		/// <summary>
		/// BeginInvoke only queues PrintSongList at Background priority and returns at once. The
		/// resolve runs later on the window's dispatcher thread, after higher-priority work such as
		/// input and rendering.
		/// </summary>
		private void QueuePrint()
		{
			this.Dispatcher.BeginInvoke(new Action(PrintSongList), DispatcherPriority.Background);
		}


		private void PrintSongList()
		{
			YoutubeXmlFile youtubeXmlFile = new YoutubeXmlFile();
			youtubeXmlFile.window = this;
			// This is one more iteration than the whole-number quotient. With 25 items in catalog and
			// numXmlReadThreads of 4, 25 / 4 is 6, so 7 iterations run; with catalog empty, 1 runs.
			youtubeXmlFile.loopCount = catalog.Count / numXmlReadThreads + 1;
			youtubeXmlFile.xmlDoc = new FlowDocument();

			// The array gets one slot per iteration, so every index that Parallel.For passes has
			// its own slot.
			youtubeXmlFile.youtubeService = new YTLink.UrlResolver[youtubeXmlFile.loopCount];

			try
			{
				// Parallel.For returns only after every iteration finishes. An exception from any
				// iteration arrives wrapped in an AggregateException and is shown by the catch,
				// after which the display steps below are still queued.
				Parallel.For(0, youtubeXmlFile.loopCount, youtubeXmlFile.GetYoutubeFeature);
			}
			catch (Exception e)
			{
				MessageBox.Show(e.ToString());

			}

			// Both steps are queued at the same Background priority, so DisplayXmlResult runs
			// before AddAllResult, and both run only after this method has returned.
			this.Dispatcher.BeginInvoke(new Action(youtubeXmlFile.DisplayXmlResult), DispatcherPriority.Background);
			this.Dispatcher.BeginInvoke(new Action(youtubeXmlFile.AddAllResult), DispatcherPriority.Background);
		}

		/// <summary>
		/// Emptying catalog makes the next resolve use a single iteration, since 0 / numXmlReadThreads +
		/// 1 is 1.
		/// </summary>
		private void ClearSongLists()
		{
			rootSyncObject.IsEnabled = true;

			catalog.Clear();
			catalog.Songs.Clear();
		}

		/// <summary>
		/// While rootSyncObject is disabled, its ButtonClick handler receives no clicks until
		/// ClearSongLists enables it again.
		/// </summary>
		private void ListSolution()
		{
			rootSyncObject.IsEnabled = false;
		}

		private void SelectDisk()
		{
			rootSyncObject.IsEnabled = false;
		}

		/// <summary>
		/// Show opens the window without blocking, so this method returns while the window stays
		/// open. It receives the same vstType and vstName that SendSaveVSTParam sends.
		/// </summary>
		private void OpenVstParamsWindow()
		{
			new VstParamsWindow(vstType, vstName, VSTparams).Show();
		}

		/// <summary>
		/// UpdateLayout forces a layout pass now, so the new content is measured before whatever
		/// runs next. ShowDisconnected sets the same red wait state.
		/// </summary>
		private void ShowWaiting()
		{
			statusLabel.Content = Strings.MS_PLEASE_WAIT;
			statusLabel.Foreground = Brushes.Red;
			statusLabel.UpdateLayout();
		}


		private void ShowDisconnected()
		{
			statusLabel.Content = Strings.MS_PLEASE_WAIT;
			statusLabel.Foreground = Brushes.Red;
			statusLabel.UpdateLayout();
		}

		/// <summary>
		/// This is the green completed counterpart to the red wait state, and ShowConnectionConfirmed sets the
		/// same values.
		/// </summary>
		private void ShowConnected()
		{
			statusLabel.Content = Strings.MS_PLEASE_WAIT_COMPLETE;
			statusLabel.Foreground = Brushes.Green;
			statusLabel.UpdateLayout();
		}

		private void ShowConnectionConfirmed()
		{
			statusLabel.Content = Strings.MS_PLEASE_WAIT_COMPLETE;
			statusLabel.Foreground = Brushes.Green;
			statusLabel.UpdateLayout();
		}
	}
}
