/*
 * The window's part of talking to the player (the server). Discovery and keep-alive (ListenForPlayer,
 * ConnectionStatusTimer_Tick) send to discoveryEndPoint and use the end point, receive buffer,
 * flags and timer that the constructor sets up. ConnectionContext handles, on the window's thread,
 * each message the found player sends: a name, then its values, joined by ':'. Nothing else fills
 * the effect lists (the settings window reads them) or VSTparams and opens their window
 * (OpenVstParamsWindow), nor the player's master code that the command gates compare. The
 * player's own message names are not in this source: here they are the names of the fields they
 * fill.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;

namespace BelviVo
{
    public partial class MainWindow
    {
        /// <summary>
        /// Where discovery goes: the address in the ServerIP setting (127.0.0.1 for a player on
        /// this machine), or the broadcast end point when the setting holds no address.
        /// </summary>
        private IPEndPoint discoveryEndPoint
        {
            get
            {
                IPAddress address;
                return IPAddress.TryParse(config.ServerIP, out address) ? new IPEndPoint(address, ep_to_remote_broadcast.Port) : ep_to_remote_broadcast;
            }
        }

        private sealed class ConnectionContext
        {
            public MainWindow window;
            public string message;

            internal void Write()
            {
                string[] parts = message.Split(':');
                List<string> values = parts.Skip(1).ToList();
                switch (parts[0])
                {
                    case "AvailableVST": window.AvailableVST = values; break;
                    case "MIC1VST": window.MIC1VST = values; break;
                    case "MIC2VST": window.MIC2VST = values; break;
                    case "MUSICVST": window.MUSICVST = values; break;
                    case "MUSICRTVST": window.MUSICRTVST = values; break;
                    case "MASTERVST":
                        window.MASTERVST = values;
                        // The last list of the answer the effects button asked for (effectsRequested):
                        // the effects window opens on the lists now filled.
                        if (window.effectsRequested)
                        {
                            window.effectsRequested = false;
                            i.categoryHeader.SaveProject();
                        }
                        break;
                    case "VSTparams":
                        // The answer to GetVSTparams: the parameters of the effect it asked for.
                        window.VSTparams = values;
                        window.OpenVstParamsWindow();
                        break;
                    case "MasterCode":
                        // The player's own code, read nowhere else: the commands that drive the
                        // player go out only while the code typed in masterCodeBox (config.MasterCode) matches it.
                        window.playerMasterCode = string.Join(":", values);
                        break;
                }
            }
        }
    }
}
