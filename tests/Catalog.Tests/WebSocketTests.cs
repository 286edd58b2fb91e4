/*
 * Runs a WebSocket client session against a hand-written server held in Peer. The tests cover the
 * handshake, a second handshake after a 400 answer, delivery of text, binary, ping and pong
 * frames, and the two-step close. The constructor writes the hidden table before every test. Peer
 * starts a loopback listener, opens the session and accepts its TCP connection. The tests then
 * drive the server side with Accept, Write, WriteFrame and ReadFrame, and watch the session
 * through the Opened and Closed flags and the Errors list.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using WebSockets;
using Xunit;

namespace Catalog.Tests
{
    /// <summary>
    /// Each test runs a real session and its processor against a raw server on 127.0.0.1 that
    /// writes the answers and frames the case needs and reads what the session sends back.
    /// </summary>
    public class WebSocketTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so this table is rewritten before every one;
        /// the message strings are the texts later found in Errors, and "closed {0} {1}" takes the
        /// close code and reason.
        /// </summary>
        public WebSocketTests()
        {
            // Command names, messages and thresholds are the test's own choice.
            Hidden.Use(strings: new Dictionary<int, string>
            {
                { 2214, "," }, { 3788, "X-Version" }, { 3831, "fixed, no version" }, { 3991, "fixed, server has {0}" },
                { 4179, "no version" }, { 4242, "unreadable" }, { 2899, "closed {0} {1}" },
            }, numbers: new Dictionary<int, object>
            {
                { 4080, 1000 }, { 4084, 1000 },
                { 4060, 21 }, { 4072, 22 }, { 4088, 23 }, { 4092, 24 }, { 4096, 25 }, { 4100, 26 }, { 4104, 27 },
            });
        }

        [Fact]
        public void Handshake_answered_with_the_right_key_opens_the_session()
        {
            using (var peer = new Peer(0))
            {
                // With version 0 no version is fixed, and the request still offers 13.
                Assert.Contains("Sec-WebSocket-Version: 13\r\n", peer.Accept());
                Assert.Equal(WebSocketState.Open, peer.Session.State);
            }
        }

        [Fact]
        public void Handshake_answered_with_a_wrong_key_drops_the_connection()
        {
            using (var peer = new Peer(0))
            {
                peer.ReadRequest();
                // The accept value doesn't match the key, so Closed must fire while Opened never
                // does.
                peer.Write("HTTP/1.1 101 Switching Protocols\r\nUpgrade: websocket\r\nSec-WebSocket-Accept: wrong\r\n\r\n");
                Assert.True(peer.Closed.Wait(5000));
                Assert.False(peer.Opened.IsSet);
            }
        }

        [Theory]
        [InlineData(0, "", "no version")]
        [InlineData(0, "X-Version: 13,x\r\n", "unreadable")]
        [InlineData(0, "X-Version: 7,6\r\n", "no version")]
        [InlineData(13, "X-Version: 8\r\n", "fixed, server has 8")]
        [InlineData(13, "", "fixed, no version")]
        public void Bad_request_that_leaves_no_version_to_use_reports_and_closes(int version, string header, string error)
        {
            // Each case ends in Closed with exactly one error: version 0 with no header, the list
            // "7,6", a list holding the non-number "x", and a fixed 13 with or without a header,
            // where the header's value fills "fixed, server has {0}".
            using (var peer = new Peer(version))
            {
                peer.ReadRequest();
                // When present, the header already ends in "\r\n"; the extra "\r\n" ends the
                // response head.
                peer.Write("HTTP/1.1 400 Bad Request\r\n" + header + "\r\n");
                Assert.True(peer.Closed.Wait(5000));
                Assert.Equal(new[] { error }, peer.Errors);
            }
        }

        [Fact]
        public void Bad_request_offering_a_known_version_handshakes_again_with_it()
        {
            using (var peer = new Peer(0))
            {
                peer.ReadRequest();
                // The header name is lowercase here against the table's "X-Version", and of 7 and
                // 8 the session takes 8; its second request arrives on the same connection that
                // Peer accepted.
                peer.Write("HTTP/1.1 400 Bad Request\r\nx-version: 7,8\r\n\r\n");
                Assert.Contains("Sec-WebSocket-Version: 8\r\n", peer.Accept());
            }
        }

        [Fact]
        public void Text_frame_reaches_MessageReceived()
        {
            using (var peer = new Peer(0))
            {
                var received = new TaskCompletionSource<string>();
                // Handlers are attached before Accept so that no frame can arrive ahead of them;
                // TaskCompletionSource hands the value on to the test thread.
                peer.Session.MessageReceived += (s, e) => received.TrySetResult(e.Message);
                peer.Accept();
                peer.WriteFrame(1, Encoding.UTF8.GetBytes("hello"));
                Assert.True(received.Task.Wait(5000));
                Assert.Equal("hello", received.Task.Result);
            }
        }

        [Fact]
        public void Binary_frame_reaches_DataReceived()
        {
            using (var peer = new Peer(0))
            {
                var received = new TaskCompletionSource<byte[]>();
                peer.Session.DataReceived += (s, e) => received.TrySetResult(e.Data);
                peer.Accept();
                peer.WriteFrame(2, new byte[] { 1, 2, 3 });
                Assert.True(received.Task.Wait(5000));
                Assert.Equal(new byte[] { 1, 2, 3 }, received.Task.Result);
            }
        }

        [Fact]
        public void Ping_is_answered_by_a_pong_with_its_data()
        {
            using (var peer = new Peer(0))
            {
                peer.Accept();
                var before = DateTime.Now;
                peer.WriteFrame(9, Encoding.UTF8.GetBytes("p1"));
                // Op code 9 is a ping, and 10 is the pong that must echo "p1".
                var pong = peer.ReadFrame();
                Assert.Equal(10, pong.Item1);
                Assert.Equal("p1", Encoding.UTF8.GetString(pong.Item2));
                Assert.True(peer.Session.LastActiveTime >= before);
            }
        }

        [Fact]
        public void Pong_is_recorded_on_the_session()
        {
            using (var peer = new Peer(0))
            {
                peer.Accept();
                var before = DateTime.Now;
                peer.WriteFrame(10, Encoding.UTF8.GetBytes("p2"));
                // Nothing signals a pong, so the test polls the property for up to 5 s.
                Assert.True(SpinWait.SpinUntil(() => peer.Session.LastPongResponse == "p2", 5000));
                Assert.True(peer.Session.LastActiveTime >= before);
            }
        }

        [Theory]
        [InlineData(1000, 1005)]
        [InlineData(1001, 1001)]
        public void Close_while_open_answers_with_the_code_or_no_status_at_the_threshold(int sent, int answered)
        {
            using (var peer = new Peer(0))
            {
                peer.Accept();
                // A close with 1000 is answered with 1005 and 1001 with itself, both with the same
                // reason, and the session stays in Closing.
                peer.WriteFrame(8, Peer.ClosePayload(sent, "bye"));
                var answer = peer.ReadFrame();
                Assert.Equal(8, answer.Item1);
                Assert.Equal(Peer.ClosePayload(answered, "bye"), answer.Item2);
                Assert.Equal(WebSocketState.Closing, peer.Session.State);
            }
        }

        [Theory]
        [InlineData(1000, "x", false)]
        [InlineData(999, "", false)]
        [InlineData(1001, "", true)]
        [InlineData(999, "x", true)]
        public void Close_while_closing_closes_and_reports_an_unexpected_code(int code, string reason, bool reported)
        {
            using (var peer = new Peer(0))
            {
                peer.Accept();
                // A first close with 1001 puts the session into Closing; its answer is read and
                // dropped, so the second close is the one under test.
                peer.WriteFrame(8, Peer.ClosePayload(1001, ""));
                peer.ReadFrame();
                peer.WriteFrame(8, Peer.ClosePayload(code, reason));
                Assert.True(peer.Closed.Wait(5000));
                // Only 1001 with no reason and 999 with "x" are reported, as in "closed 1001 "
                // with a trailing space for an empty reason; the other two close without an error.
                Assert.Equal(reported ? new[] { "closed " + code + " " + reason } : new string[0], peer.Errors);
            }
        }

        private sealed class Peer : IDisposable
        {
            internal readonly ManualResetEventSlim Opened = new ManualResetEventSlim();

            internal readonly ManualResetEventSlim Closed = new ManualResetEventSlim();

            /// <summary>
            /// Filled by the Error handler with each exception's message, in order.
            /// </summary>
            internal readonly List<string> Errors = new List<string>();

            internal readonly WebSocket Session;

            /// <summary>
            /// Port 0 lets the OS choose; the session's URL reads the port back from LocalEndpoint.
            /// </summary>
            private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);

            private readonly TcpClient client;

            private readonly NetworkStream stream;

            internal Peer(int version)
            {
                listener.Start();
                Session = new WebSocket("ws://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/", version);
                Session.Opened += (s, e) => Opened.Set();
                Session.Closed += (s, e) => Closed.Set();
                Session.Error += (s, e) => Errors.Add(e.Exception.Message);
                // AcceptTcpClient blocks until the session connects, so Open has to be called
                // first.
                Session.Open();
                client = listener.AcceptTcpClient();
                stream = client.GetStream();
                // A read that gets no byte within 5 s throws instead of hanging the test.
                stream.ReadTimeout = 5000;
            }

            internal static byte[] ClosePayload(int code, string reason)
            {
                // Writes the code as two bytes, high byte first, then the UTF-8 reason: 1001 gives
                // 0x03, 0xE9 (3 * 256 + 233).
                var payload = new List<byte> { (byte)(code >> 8), (byte)code };
                payload.AddRange(Encoding.UTF8.GetBytes(reason));
                return payload.ToArray();
            }

            internal string ReadRequest()
            {
                var request = new StringBuilder();
                // Reads one byte at a time until the blank line that ends the head, so nothing
                // past it is consumed.
                while (!request.ToString().EndsWith("\r\n\r\n"))
                    request.Append((char)stream.ReadByte());
                return request.ToString();
            }

            /// <summary>Reads a handshake request and answers it as a server that accepts it.</summary>
            internal string Accept()
            {
                var request = ReadRequest();
                // The accept value is the Base64 SHA-1 of the key followed by the fixed GUID that
                // the WebSocket protocol appends.
                var key = Regex.Match(request, "Sec-WebSocket-Key: (.*)\r\n").Groups[1].Value;
                var accept = Convert.ToBase64String(SHA1.HashData(Encoding.ASCII.GetBytes(key + "258EAFA5-E914-47DA-95CA-C5AB0DC85B11")));
                Write("HTTP/1.1 101 Switching Protocols\r\nUpgrade: websocket\r\nConnection: Upgrade\r\nSec-WebSocket-Accept: " + accept + "\r\n\r\n");
                // Waits for Opened so that every caller goes on with an open session.
                Assert.True(Opened.Wait(5000));
                return request;
            }

            internal void Write(string text)
            {
                var bytes = Encoding.ASCII.GetBytes(text);
                stream.Write(bytes, 0, bytes.Length);
            }

            internal void WriteFrame(int opCode, byte[] payload)
            {
                // The first byte sets FIN plus the op code; the second holds the length with the
                // mask bit clear, because server frames go unmasked. The length must stay under
                // 126 to fit that byte: "hello" gives 0x81, 0x05.
                stream.Write(new byte[] { (byte)(0x80 | opCode), (byte)payload.Length }, 0, 2);
                stream.Write(payload, 0, payload.Length);
            }

            /// <summary>Reads one short masked client frame: its op code and unmasked payload.</summary>
            internal Tuple<int, byte[]> ReadFrame()
            {
                var head = Read(2);
                Assert.True((head[1] & 0x80) != 0, "client frames are masked");
                var mask = Read(4);
                // The low 7 bits of the second byte are taken as the whole payload length, so only
                // frames of up to 125 bytes are read correctly.
                var payload = Read(head[1] & 0x7F);
                for (var i = 0; i < payload.Length; i++)
                    payload[i] ^= mask[i % 4];
                return Tuple.Create(head[0] & 0x0F, payload);
            }

            public void Dispose()
            {
                client.Close();
                listener.Stop();
            }

            private byte[] Read(int count)
            {
                var buffer = new byte[count];
                for (var read = 0; read < count;)
                    read += stream.Read(buffer, read, count - read);
                return buffer;
            }
        }
    }
}
