/*
 * The window's members that only printing uses: the print job that PrintSongList runs slice
 * by slice, and the slice size.
 */
using System.Threading;
using System.Windows;
using System.Windows.Documents;
using Catalog;

namespace BelviVo
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// How many songs of catalog one print slice holds: the same stored factor by which
        /// StreamContext turns a slice index into its range, so the slices cover all of catalog.
        /// </summary>
        private readonly int numXmlReadThreads = DialogProvider.SaveProject(10672);

        /// <summary>
        /// One print job as PrintSongList drives it: GetYoutubeFeature queues the table of one
        /// slice, DisplayXmlResult adds the tables to xmlDoc and AddAllResult prints it, each
        /// through the DeploymentManager that holds the tables.
        /// </summary>
        private sealed class YoutubeXmlFile
        {
            public MainWindow window;
            public int loopCount;
            public FlowDocument xmlDoc;
            public YTLink.UrlResolver[] youtubeService;
            private DeploymentManager job;

            private DeploymentManager Job
            {
                get
                {
                    return LazyInitializer.EnsureInitialized(ref job, () => new DeploymentManager
                    {
                        categoryHeader = new Table[loopCount],
                        lt = xmlDoc,
                        lu = loopCount,
                        lv = window
                    });
                }
            }

            internal void GetYoutubeFeature(int index)
            {
                Job.SaveProject(index);
            }

            internal void DisplayXmlResult()
            {
                Job.SaveProject();
            }

            internal void AddAllResult()
            {
                Job.SplitConfig();
            }
        }
    }
}
