// Stand-in for the warehouse server's terminal gateway, which can't be had here. It listens on
// 127.0.0.1:2000 and answers the requests that SocketC builds (code page 1251), keeping each
// connection open for many requests. The documents folder holds one text file per document
// (FileName + ".txt", one document line per line); a PUT writes the rows it gets to
// FileName + ".result.txt" beside the document.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace WarehouseServer
{
    public static class Program
    {
        static readonly Encoding Cp1251 = Encoding.GetEncoding(1251);

        public static void Main(string[] args)
        {
            string Folder = args.Length > 0 ? args[0]
                : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "docs");
            Start(Folder);
            Console.WriteLine("Сервер слушает 127.0.0.1:2000, документы: " + Path.GetFullPath(Folder));
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>
        /// Starts listening and serves each connection on a background thread.
        /// </summary>
        public static TcpListener Start(string Folder)
        {
            TcpListener Listener = new TcpListener(IPAddress.Loopback, 2000);
            Listener.Start();
            Thread Accept = new Thread(delegate()
            {
                while (true)
                {
                    TcpClient Client = Listener.AcceptTcpClient();
                    Thread Serve = new Thread(delegate() { ServeClient(Client, Folder); });
                    Serve.IsBackground = true;
                    Serve.Start();
                }
            });
            Accept.IsBackground = true;
            Accept.Start();
            return Listener;
        }

        static void ServeClient(TcpClient Client, string Folder)
        {
            using (Client)
            {
                NetworkStream Stream = Client.GetStream();
                string[] Rows;
                try
                {
                    while ((Rows = ReadRequest(Stream)) != null)
                    {
                        byte[] Reply = Cp1251.GetBytes(Answer(Rows, Folder));
                        Stream.Write(Reply, 0, Reply.Length);
                    }
                }
                catch (IOException)
                {
                    // The terminal dropped the connection.
                }
            }
        }

        /// <summary>
        /// Reads "4   ", the row count padded to 4, then each row as its length padded to 4 and
        /// the row. Returns null when the client has gone.
        /// </summary>
        static string[] ReadRequest(Stream Stream)
        {
            if (ReadText(Stream, 4) == null) return null;
            string[] Rows = new string[Int32.Parse(ReadText(Stream, 4))];
            for (int i = 0; i < Rows.Length; i++)
            {
                Rows[i] = ReadText(Stream, Int32.Parse(ReadText(Stream, 4)));
            }
            return Rows;
        }

        static string ReadText(Stream Stream, int Count)
        {
            byte[] Buffer = new byte[Count];
            for (int Done = 0; Done < Count; )
            {
                int Read = Stream.Read(Buffer, Done, Count - Done);
                if (Read == 0) return null;
                Done += Read;
            }
            return Cp1251.GetString(Buffer);
        }

        /// <summary>
        /// GET: the framed line count, then each document line framed. PUT: a plain reply.
        /// </summary>
        static string Answer(string[] Rows, string Folder)
        {
            string Document = Path.Combine(Folder, Rows[0] + ".txt");
            bool Known = File.Exists(Document);
            if (Rows[1] == "GET")
            {
                if (!Known) return Frame("ERROR;Документ " + Rows[0] + " не найден");
                string[] Lines = File.ReadAllLines(Document);
                StringBuilder Reply = new StringBuilder();
                int Count = 0;
                foreach (string Line in Lines)
                {
                    if (Line.Trim() == "") continue;
                    Reply.Append(Frame(Line));
                    Count++;
                }
                return Frame(Count.ToString()) + Reply;
            }
            if (Rows[1] == "PUT")
            {
                if (!Known) return "ERROR;Документ " + Rows[0] + " не найден";
                string[] Result = new string[Rows.Length - 2];
                Array.Copy(Rows, 2, Result, 0, Result.Length);
                File.WriteAllLines(Path.Combine(Folder, Rows[0] + ".result.txt"), Result);
                return "SUCCESS;Принято строк: " + Result.Length;
            }
            return "ERROR;Неизвестная команда " + Rows[1];
        }

        /// <summary>
        /// The body's length in bytes, padded with spaces to 4, then the body.
        /// </summary>
        static string Frame(string Body)
        {
            return Cp1251.GetByteCount(Body).ToString().PadRight(4) + Body;
        }
    }
}
