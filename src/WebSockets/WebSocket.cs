/*
 * The client session. Open connects over TCP to the ws:// address, has its protocol processor
 * send the opening handshake, and reads on a background thread: first the server's answer to the
 * handshake (101 goes to the Handshake command, anything else to BadRequest), then one frame at a
 * time (text, binary, close, ping, pong). Each read becomes a WebSocketCommandInfo whose Key is
 * the Name of the command it is for; the session finds that command by its Name and runs it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Catalog;
using WebSockets.Client;
using WebSockets.Client.Protocol;
using WebSockets.Command;
using WebSockets.Protocol;
using ErrorEventArgs = WebSockets.Client.ErrorEventArgs;

namespace WebSockets
{
    public class WebSocket : IClientSession
    {
        private static readonly int[] m_SupportedVersions = new int[] { 13, 8 };

        private readonly Dictionary<string, ICommand<WebSocket, WebSocketCommandInfo>> m_Commands =
            new Dictionary<string, ICommand<WebSocket, WebSocketCommandInfo>>();

        // The command name for a frame's op code (1 text, 2 binary, 8 close, 9 ping, 10 pong).
        private readonly string[] m_FrameCommands = new string[11];

        private readonly string m_HandshakeName;

        private readonly string m_BadRequestName;

        private readonly IProtocolProcessor[] m_Processors;

        private TcpClient m_Client;

        private Stream m_Stream;

        private bool m_Handshaken;

        private EventHandler<ErrorEventArgs> m_Error;

        private EventHandler<MessageReceivedEventArgs> m_MessageReceived;

        /// <summary>A session that tries the newest version it knows and falls back to one the server names.</summary>
        public WebSocket(string uri)
            : this(uri, 0)
        {
        }

        /// <summary>A session fixed to one protocol version.</summary>
        public WebSocket(string uri, int version)
        {
            Uri = new Uri(uri);
            NotSpecifiedVersion = version == 0;
            m_Processors = ToolboxSet.SaveProject(m_SupportedVersions.Length);
            for (var i = 0; i < m_Processors.Length; i++)
                m_Processors[i] = new Rfc6455Processor(m_SupportedVersions[i]);
            ProtocolProcessor = NotSpecifiedVersion ? m_Processors[0] : new Rfc6455Processor(version);

            var handshake = new Handshake();
            var badRequest = new BadRequest();
            m_HandshakeName = handshake.Name;
            m_BadRequestName = badRequest.Name;
            var frameCommands = new WebSocketCommandBase[] { new Text(), new Binary(), new Close(), new Ping(), new Pong() };
            var opCodes = new int[] { 1, 2, 8, 9, 10 };
            for (var i = 0; i < opCodes.Length; i++)
                m_FrameCommands[opCodes[i]] = frameCommands[i].Name;
            foreach (var command in new WebSocketCommandBase[] { handshake, badRequest }.Concat(frameCommands))
                m_Commands.Add(command.Name, command);
        }

        public Uri Uri { get; private set; }

        public IProtocolProcessor ProtocolProcessor { get; private set; }

        /// <summary>True when the session was made without a fixed version, so it may take another the server offers.</summary>
        public bool NotSpecifiedVersion { get; private set; }

        /// <summary>The state of the session.</summary>
        public WebSocketState State { get; private set; }

        /// <summary>When the last ping or pong arrived.</summary>
        public DateTime LastActiveTime { get; internal set; }

        /// <summary>The data of the last pong received.</summary>
        public string LastPongResponse { get; internal set; }

        public event EventHandler Opened;

        public event EventHandler Closed;

        public event EventHandler<DataReceivedEventArgs> DataReceived;

        public event EventHandler<ErrorEventArgs> Error
        {
            add { m_Error = OptionsLayout.SaveProject(Delegate.Combine(m_Error, value)); }
            remove { m_Error = OptionsLayout.SaveProject(Delegate.Remove(m_Error, value)); }
        }

        public event EventHandler<MessageReceivedEventArgs> MessageReceived
        {
            add { m_MessageReceived = OutlineEventArgs.SaveProject(Delegate.Combine(m_MessageReceived, value)); }
            remove { m_MessageReceived = OutlineEventArgs.SaveProject(Delegate.Remove(m_MessageReceived, value)); }
        }

        /// <summary>Connects, sends the opening handshake and starts reading.</summary>
        public void Open()
        {
            State = WebSocketState.Connecting;
            m_Client = new TcpClient();
            m_Client.Connect(Uri.Host, Uri.Port);
            m_Stream = m_Client.GetStream();
            ProtocolProcessor.SendHandshake(this);
            new Thread(Receive) { IsBackground = true }.Start();
        }

        /// <summary>Fires MessageReceived with a text message.</summary>
        public void FireMessageReceived(string message)
        {
            var handler = m_MessageReceived;
            if (handler != null)
                handler(this, new MessageReceivedEventArgs(message));
        }

        /// <summary>Closes the connection without a closing handshake; Closed fires once.</summary>
        public void CloseConnection()
        {
            lock (m_Commands)
            {
                if (State == WebSocketState.Closed)
                    return;
                State = WebSocketState.Closed;
            }
            if (m_Client != null)
                m_Client.Close();
            var handler = Closed;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        /// <summary>Starts the closing handshake when open; before that, just drops the connection.</summary>
        internal void Close(int statusCode, string closeReason)
        {
            if (State != WebSocketState.Open)
            {
                CloseConnection();
                return;
            }
            State = WebSocketState.Closing;
            ProtocolProcessor.SendCloseHandshake(this, statusCode, closeReason);
        }

        internal void OnHandshaked()
        {
            m_Handshaken = true;
            State = WebSocketState.Open;
            var handler = Opened;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        internal void FireError(Exception e)
        {
            var handler = m_Error;
            if (handler != null)
                handler(this, new ErrorEventArgs(e));
        }

        internal void FireDataReceived(byte[] data)
        {
            var handler = DataReceived;
            if (handler != null)
                handler(this, new DataReceivedEventArgs(data));
        }

        /// <summary>Takes the first processor this session has for one of the versions the server named.</summary>
        internal bool GetAvailableProcessor(int[] versions)
        {
            for (var i = 0; i < (int)MenuEditor.SaveProject(m_Processors); i++)
            {
                if (Array.IndexOf(versions, m_Processors[i].Version) >= 0)
                {
                    ProtocolProcessor = m_Processors[i];
                    return true;
                }
            }
            return false;
        }

        internal void Send(byte[] data)
        {
            lock (m_Stream)
                m_Stream.Write(data, 0, data.Length);
        }

        private void Receive()
        {
            try
            {
                while (State != WebSocketState.Closed)
                {
                    var commandInfo = m_Handshaken ? ReadFrame() : ReadHandshakeAnswer();
                    if (commandInfo == null)
                        break;
                    ICommand<WebSocket, WebSocketCommandInfo> command;
                    if (commandInfo.Key != null && m_Commands.TryGetValue(commandInfo.Key, out command))
                        command.ExecuteCommand(this, commandInfo);
                }
            }
            catch (IOException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
            catch (Exception e)
            {
                // A command that fails ends the session through its Error event, not the process.
                FireError(e);
            }
            CloseConnection();
        }

        private WebSocketCommandInfo ReadHandshakeAnswer()
        {
            var answer = new StringBuilder();
            while (!answer.ToString().EndsWith("\r\n\r\n", StringComparison.Ordinal))
            {
                var b = m_Stream.ReadByte();
                if (b < 0)
                    return null;
                answer.Append((char)b);
            }
            var text = answer.ToString();
            var statusLine = text.Substring(0, text.IndexOf("\r\n", StringComparison.Ordinal)).Split(' ');
            return new WebSocketCommandInfo(statusLine.Length > 1 && statusLine[1] == "101" ? m_HandshakeName : m_BadRequestName, text);
        }

        private WebSocketCommandInfo ReadFrame()
        {
            var head = ReadBytes(2);
            if (head == null)
                return null;
            var opCode = head[0] & 0x0F;
            long length = head[1] & 0x7F;
            if (length >= 126)
            {
                var extended = ReadBytes(length == 126 ? 2 : 8);
                length = 0;
                foreach (var b in extended)
                    length = length << 8 | b;
            }
            var mask = (head[1] & 0x80) != 0 ? ReadBytes(4) : null;
            var payload = ReadBytes((int)length);
            if (mask != null)
                for (var i = 0; i < payload.Length; i++)
                    payload[i] ^= mask[i % 4];
            return new WebSocketCommandInfo(opCode < m_FrameCommands.Length ? m_FrameCommands[opCode] : null, payload, opCode == 8);
        }

        private byte[] ReadBytes(int count)
        {
            var buffer = new byte[count];
            var read = 0;
            while (read < count)
            {
                var n = m_Stream.Read(buffer, read, count - read);
                if (n <= 0)
                    return null;
                read += n;
            }
            return buffer;
        }
    }

    /// <summary>The header lookup.</summary>
    public static class WebSocketExtensions
    {
        public static T GetValue<T>(this IDictionary<string, object> dictionary, string key, T defaultValue)
        {
            object value;
            return dictionary.TryGetValue(key, out value) ? (T)value : defaultValue;
        }
    }
}
