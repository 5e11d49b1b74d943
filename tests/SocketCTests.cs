/*
 * Tests SocketC against the server that Screens starts and against a hand-made listener. A request
 * is built in main.TableToSend as a file name row, then a command row, and sent through PrepareStr
 * and SendDataToServer. The answer is read back with recive or GetDataFromServerEND. Refusals show
 * up in Messages because Screens answers every message box. SocketC's IP and socket are static and
 * carry over between calls.
 */
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Xunit;

namespace SmartDeviceProject1.Tests
{
    public class SocketCTests : Screens
    {
        static void Send(string FileName, string Command)
        {
            // Clearing first keeps rows from an earlier request out of this one.
            main.TableToSend.Clear();
            main.TableToSend.Rows.Add(FileName);
            main.TableToSend.Rows.Add(Command);
            Assert.True(SocketC.SendDataToServer(SocketC.PrepareStr()));
        }

        [Fact]
        public void UnknownAndEmptyDocumentsAreRefused()
        {
            Send("no_such_doc", "GET");
            Assert.Null(SocketC.recive());

            File.WriteAllText(Path.Combine(Docs, "empty_000.txt"), "");
            Send("empty_000", "GET");
            Assert.Null(SocketC.recive());
            // Both refusals come out as message boxes, in order; the first carries the server's
            // text with its ERROR prefix.
            Assert.Equal(new[] { "ERROR;Документ no_such_doc не найден", "Нечего читать!" }, Messages);

            string Text = "";
            Send("no_such_doc", "PUT");
            // For PUT the refusal comes back through the ref argument, without the ERROR prefix.
            Assert.False(SocketC.GetDataFromServerEND(ref Text));
            Assert.Equal("Документ no_such_doc не найден", Text);
        }

        [Fact]
        public void AFailedOrClosedSocketIsMadeAgain()
        {
            // A host name that cannot be resolved makes the connect fail with one box.
            SocketC.IP = "нет хоста";
            Assert.False(SocketC.ConnectWithSocket());
            Assert.Equal(new[] { "Ошибка соединения с сервером, возможно он не запущен!" }, Messages);

            SocketC.IP = "127.0.0.1";
            Send("prihod_001", "GET");
            Assert.Equal("1;4607001234562;00001;Сыр Российский весовой;;2.5;0;A-01-1;;З-1021", SocketC.recive()[0]);

            SocketC.CloseSocket();
            Send("prihod_001", "GET");
            // Sending after CloseSocket still succeeds, so the socket was made again; the first
            // null in the reply is at index 3.
            Assert.Equal(3, System.Array.IndexOf(SocketC.recive(), null));
        }

        [Fact]
        public void AFrameSplitOnTheWayIsReadWhole()
        {
            // A server on another loopback address answers GET in pieces that split the frames.
            TcpListener Listener = new TcpListener(IPAddress.Parse("127.0.0.2"), 2000);
            Listener.Start();
            ThreadPool.QueueUserWorkItem(delegate
            {
                using (Socket Server = Listener.AcceptSocket())
                {
                    Server.NoDelay = true;
                    // Reads the request and discards it before answering.
                    Server.Receive(new byte[1024]);
                    // Joined, the pieces make "1   17   abc;def", sent 100 ms apart, yet recive
                    // must return "abc;def" as its first line.
                    foreach (string Piece in new[] { "1", "   1", "7 ", "  abc", ";def" })
                    {
                        Server.Send(Encoding.ASCII.GetBytes(Piece));
                        Thread.Sleep(100);
                    }
                }
            });

            SocketC.IP = "127.0.0.2";
            Assert.True(SocketC.ConnectWithSocket());
            Send("prihod_001", "GET");
            string[] MassStroka = SocketC.recive();
            SocketC.CloseSocket();
            Listener.Stop();
            Assert.Empty(Messages);
            Assert.Equal("abc;def", MassStroka[0]);
        }
    }
}
