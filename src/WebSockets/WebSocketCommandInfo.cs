/*
 * What the session read for one command: the handshake answer (Text holds its header lines) or
 * one frame (Data holds the payload, Text the payload as UTF-8, and for a close frame Text is the
 * reason and CloseStatusCode the code, 0 when the frame has none). Also the session states and
 * the arguments of its MessageReceived and DataReceived events.
 */
using System;
using System.Text;
using WebSockets.Client.Protocol;

namespace WebSockets
{
    public class WebSocketCommandInfo : CommandInfo<byte[]>
    {
        public WebSocketCommandInfo(string key, string text)
            : base(key, null)
        {
            Text = text;
        }

        public WebSocketCommandInfo(string key, byte[] data, bool isClose)
            : base(key, data)
        {
            var offset = isClose && data.Length >= 2 ? 2 : 0;
            if (offset == 2)
                CloseStatusCode = data[0] << 8 | data[1];
            Text = Encoding.UTF8.GetString(data, offset, data.Length - offset);
        }

        public string Text { get; private set; }

        public int CloseStatusCode { get; private set; }
    }

    public enum WebSocketState
    {
        Connecting,
        Open,
        Closing,
        Closed
    }

    public class MessageReceivedEventArgs : EventArgs
    {
        public MessageReceivedEventArgs(string message)
        {
            Message = message;
        }

        public string Message { get; private set; }
    }

    public class DataReceivedEventArgs : EventArgs
    {
        public DataReceivedEventArgs(byte[] data)
        {
            Data = data;
        }

        public byte[] Data { get; private set; }
    }
}
