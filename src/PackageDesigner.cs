/*
 * Holds the player's playback state as a string and raises PropertyChanged whenever it is
 * assigned, so bound displays refresh.
 */
using System.ComponentModel;
namespace Catalog
{
    internal sealed class PackageDesigner : INotifyPropertyChanged
    {
        private string playingState;
        public string PlayingState
        {
            get { return playingState; }
            set
            {
                playingState = value;
                // Raised on every set, even when the new value equals the old one.
                NotifyPropertyChanged("PlayingState");
            }
        }
          
        public event PropertyChangedEventHandler PropertyChanged;
        public PackageDesigner()
        {
            // Starts as an empty string, not null.
            playingState = string.Empty;
        }
        private void NotifyPropertyChanged(string info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
    }
}
