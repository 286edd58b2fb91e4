/*
 * The protocol work the handlers and the session ask for: the opening handshake (send it, check
 * the server's answer), the pong to a ping, the closing handshake, and the close status codes.
 * Rfc6455Processor does it for the framing of protocol versions 8 and 13, which is the same.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;

namespace WebSockets.Protocol
{
    public interface IProtocolProcessor
    {
        int Version { get; }

        CloseStatusCodes CloseStatusCode { get; }

        void SendHandshake(WebSocket session);

        bool VerifyHandshake(WebSocket session, WebSocketCommandInfo handshakeInfo, out string description);

        void SendPong(WebSocket session, string data);

        void SendCloseHandshake(WebSocket session, int statusCode, string closeReason);
    }

    public sealed class CloseStatusCodes
    {
        /// <summary>
        /// Standard WebSocket close codes: 1000 is a normal closure, 1002 a protocol error, and
        /// 1005 means no status code was given.
        /// </summary>
        public int NormalClosure { get { return 1000; } }

        public int ProtocolError { get { return 1002; } }

        public int NoStatusCode { get { return 1005; } }
    }

    internal sealed class Rfc6455Processor : IProtocolProcessor
    {
        /// <summary>
        /// The fixed value the WebSocket standard appends to the client key before hashing; the
        /// server does the same, so it must match character for character.
        /// </summary>
        private const string AcceptGuid = "258EAFA5-E914-47DA-95CA-C5AB0DC85B11";

        private static readonly CloseStatusCodes m_CloseStatusCodes = new CloseStatusCodes();

        /// <summary>
        /// Written by SendHandshake and read by VerifyHandshake, so a handshake must be sent on
        /// this processor before its answer can be checked.
        /// </summary>
        private string m_ExpectedAccept;

        public Rfc6455Processor(int version)
        {
            Version = version;
        }

        public int Version { get; private set; }

        public CloseStatusCodes CloseStatusCode { get { return m_CloseStatusCodes; } }

        public void SendHandshake(WebSocket session)
        {
            // 16 random bytes give a 24-character base64 key, which is new for each handshake.
            var key = Convert.ToBase64String(RandomNumberGenerator.GetBytes(16));
            // The accept value expected back is the base64 of the SHA-1 of the key followed by the
            // fixed value.
            m_ExpectedAccept = Convert.ToBase64String(SHA1.HashData(Encoding.ASCII.GetBytes(key + AcceptGuid)));
            // Each header line ends in CRLF, and the empty line that follows ends the request.
            var request = "GET " + session.Uri.PathAndQuery + " HTTP/1.1\r\nHost: " + session.Uri.Authority
                + "\r\nUpgrade: websocket\r\nConnection: Upgrade\r\nSec-WebSocket-Key: " + key
                + "\r\nSec-WebSocket-Version: " + Version + "\r\n\r\n";
            session.Send(Encoding.ASCII.GetBytes(request));
        }

        public bool VerifyHandshake(WebSocket session, WebSocketCommandInfo handshakeInfo, out string description)
        {
            // The headers are looked up without regard to case, so "upgrade" and "Upgrade" both
            // match.
            var headers = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            Catalog.AspectContext.SaveProject(handshakeInfo.Text, headers);
            if (!string.Equals(headers.GetValue<string>("Upgrade", null), "websocket", StringComparison.OrdinalIgnoreCase))
            {
                description = "the answer does not upgrade to websocket";
                return false;
            }
            // An ordinal comparison is needed because base64 is case-significant; a missing header
            // gives null, which never equals the expected value.
            if (headers.GetValue<string>("Sec-WebSocket-Accept", null) != m_ExpectedAccept)
            {
                description = "Sec-WebSocket-Accept does not answer the key sent";
                return false;
            }
            description = null;
            return true;
        }

        public void SendPong(WebSocket session, string data)
        {
            // Op code 10 is a pong; a null text is sent as an empty payload.
            SendFrame(session, 10, Encoding.UTF8.GetBytes(data ?? string.Empty));
        }

        public void SendCloseHandshake(WebSocket session, int statusCode, string closeReason)
        {
            var reason = Encoding.UTF8.GetBytes(closeReason ?? string.Empty);
            var payload = new byte[reason.Length + 2];
            // The status code goes first as two big-endian bytes; for example, 1000 becomes 0x03,
            // 0xE8, and the reason text follows them.
            payload[0] = (byte)(statusCode >> 8);
            payload[1] = (byte)statusCode;
            reason.CopyTo(payload, 2);
            SendFrame(session, 8, payload);
        }

        // A client frame: FIN set, the payload masked with a fresh key.
        private static void SendFrame(WebSocket session, int opCode, byte[] payload)
        {
            // Payload lengths of 0–125 fit in the second byte; lengths up to 65535 use 126 plus
            // two extra bytes; larger ones use 127 plus eight.
            var head = payload.Length < 126 ? 2 : payload.Length <= ushort.MaxValue ? 4 : 10;
            var frame = new byte[head + 4 + payload.Length];
            frame[0] = (byte)(0x80 | opCode);
            // The top bit marks the payload as masked, which client frames set.
            frame[1] = (byte)(0x80 | (head == 2 ? payload.Length : head == 4 ? 126 : 127));
            for (var i = 2; i < head; i++)
                frame[i] = (byte)((long)payload.Length >> (8 * (head - 1 - i)));
            var mask = RandomNumberGenerator.GetBytes(4);
            mask.CopyTo(frame, head);
            for (var i = 0; i < payload.Length; i++)
                frame[head + 4 + i] = (byte)(payload[i] ^ mask[i % 4]);
            session.Send(frame);
        }
    }
}
