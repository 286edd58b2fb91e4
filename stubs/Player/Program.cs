/*
 * STAND-IN for the karaoke player (the server), which can't be had: a small console program on
 * this machine (127.0.0.1 only) for the window to talk to. It reads its ports and separators as
 * numbers (plain keys) from the same hidden-value table as the window (CATALOG_HIDDEN_VALUES):
 * discovery on 8116, the song list on 7552, uploads on 7744, and commands on 5000 as the window
 * sends them. It answers SEARCHING with CONNECTION_OK and each keep-alive with
 * KONEXE_PREUSPESNE, prints every command, serves its own song list (a file of tab-separated
 * records, rejoined with the table's separators) after a length header, saves each upload, and
 * sends each line typed on its console to the window.
 *
 *   dotnet run --project stubs/Player [song list file] [upload folder]
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Catalog;

namespace Player
{
    internal static class Program
    {
        private const int CommandPort = 5000;

        private static UdpClient commands;

        private static IPEndPoint window;

        private static void Main(string[] args)
        {
            string songs = args.Length > 0 ? args[0] : Path.Combine(AppContext.BaseDirectory, "songs.txt");
            string uploads = args.Length > 1 ? args[1] : Directory.GetCurrentDirectory();
            commands = new UdpClient(new IPEndPoint(IPAddress.Loopback, CommandPort));
            Start(() => Discovery(DialogProvider.SaveProject(8116)));
            Start(Commands);
            Start(() => Serve(DialogProvider.SaveProject(7552), socket => SendList(socket, songs)));
            Start(() => Serve(DialogProvider.SaveProject(7744), socket => Save(socket, uploads)));
            Console.WriteLine("player on 127.0.0.1; type a message to send it to the window");
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                if (window != null)
                {
                    byte[] data = Encoding.UTF8.GetBytes(line);
                    commands.Send(data, data.Length, window);
                }
            }
        }

        private static void Start(ThreadStart job)
        {
            new Thread(job) { IsBackground = true }.Start();
        }

        private static void Discovery(int port)
        {
            UdpClient udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, port));
            while (true)
            {
                IPEndPoint from = null;
                string text = Encoding.UTF8.GetString(udp.Receive(ref from));
                Console.WriteLine("discovery from " + from + ": " + text);
                if (text == "SEARCHING")
                    Answer(udp, "CONNECTION_OK", from);
            }
        }

        private static void Commands()
        {
            while (true)
            {
                IPEndPoint from = null;
                string text = Encoding.UTF8.GetString(commands.Receive(ref from));
                window = from;
                Console.WriteLine("command from " + from + ": " + text);
                if (text == "AM_STILL_ALIVE")
                    Answer(commands, "KONEXE_PREUSPESNE", from);
            }
        }

        private static void Answer(UdpClient udp, string text, IPEndPoint to)
        {
            byte[] data = Encoding.UTF8.GetBytes(text);
            udp.Send(data, data.Length, to);
        }

        private static void Serve(int port, Action<Socket> job)
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            while (true)
            {
                using (Socket socket = listener.AcceptSocket())
                {
                    try
                    {
                        job(socket);
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine("port " + port + ": " + e.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Request, header with the body's length, request again, body, closing request: the
        /// order in which the window's download reads. Each line of the file is one record.
        /// </summary>
        private static void SendList(Socket socket, string songs)
        {
            char field = (char)DialogProvider.SaveProject(7652);
            char record = (char)DialogProvider.SaveProject(7636);
            string body = string.Concat(File.ReadAllLines(songs).Select(l => string.Join(field, l.Split('\t')) + record));
            byte[] bodyBytes = Encoding.UTF8.GetBytes(body);
            Console.WriteLine("list request: " + Receive(socket));
            string[] header = new string[DialogProvider.SaveProject(7600) + 1];
            header[header.Length - 1] = (DialogProvider.SaveProject(7580) + bodyBytes.Length).ToString();
            socket.Send(Encoding.UTF8.GetBytes(string.Join((char)DialogProvider.SaveProject(7596), header)));
            Console.WriteLine("list request: " + Receive(socket));
            socket.Send(bodyBytes);
            Console.WriteLine("list sent, " + bodyBytes.Length + " bytes; then: " + Receive(socket));
        }

        private static string Receive(Socket socket)
        {
            byte[] buffer = new byte[4096];
            return Encoding.UTF8.GetString(buffer, 0, socket.Receive(buffer));
        }

        private static void Save(Socket socket, string folder)
        {
            List<byte> file = new List<byte>();
            byte[] buffer = new byte[65536];
            int count;
            while ((count = socket.Receive(buffer)) > 0)
                file.AddRange(buffer.Take(count));
            string path = Path.Combine(folder, "upload-" + DateTime.Now.ToString("yyyyMMdd-HHmmss"));
            File.WriteAllBytes(path, file.ToArray());
            Console.WriteLine("upload saved: " + path + " (" + file.Count + " bytes)");
        }
    }
}
