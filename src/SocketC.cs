/*
 * Talks to a server over one TCP connection on port 2000 and encodes all text in code page 1251.
 * The static Client socket is shared by the connecting, sending and receiving methods.
 * CreateSocket or ConnectWithSocket opens it, and SendDataToServer opens it on demand before
 * writing a request. A reply is read either as one raw chunk by GetDataFromServerEND or as
 * length-framed messages by cReceive, which recive calls after ProverkaSocketa has waited for the
 * socket to become readable. IP and TimeOut_Read must be set before connecting or polling, and
 * failures reach the user through message boxes or an error-text ref value.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Net;
using System.Data;

namespace SmartDeviceProject1
{
    /// <summary>
    /// All members are static, so the whole program shares a single connection and one set of
    /// connection settings.
    /// </summary>
    class SocketC
    {

        static IPHostEntry ipHost;
        static IPAddress ipAddr;
        static IPEndPoint ipEndPoint;
        static Socket Client;
        /// <summary>
        /// Host name or address text passed to Dns.GetHostEntry; main_Load sets it from the first
        /// row of the connection settings.
        /// </summary>
        internal static string IP;
        /// <summary>
        /// Poll timeout in microseconds. main_Load sets it from the second settings row with six
        /// zeros appended, so a stored 5 becomes 5000000, which is five seconds.
        /// </summary>
        internal static int TimeOut_Read;

        /// <summary>
        /// Resolves IP by DNS, takes the first address and connects on port 2000. A lookup failure
        /// shows the same message as a failed connection.
        /// </summary>
        public static bool CreateSocket()
        {

            try
            {
                //-------создаем точку соединения---------
                ipHost = Dns.GetHostEntry(IP);
                // Only the first resolved address is tried. If the list is empty the index throws,
                // and the catch reports it as a failed connection.
                ipAddr = ipHost.AddressList[0];
                ipEndPoint = new IPEndPoint(ipAddr,
                               2000);
                //-------создаем сокет клиента---------
                Client = new Socket(ipAddr.AddressFamily,
                           SocketType.Stream, ProtocolType.Tcp);

                //-----соединяемся с удаленным хостом--------
                Client.Connect(ipEndPoint);

                return true;

            }
            catch
            {
                // The socket that failed to connect is released, not left open in Client.
                CloseSocket();
                MessageBox.Show("Ошибка соединения с сервером, возможно он не запущен!", "Ошибка", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                return false;
            }

        }

        /// <summary>
        /// Returns true once the encoded bytes have been handed to Send. It does not wait for or
        /// read a reply; that is left to GetDataFromServerEND or recive.
        /// </summary>
        public static bool SendDataToServer(String Data)
        {
            //-----------кодируем сообщение--------
            Encoding Cp1251 = Encoding.GetEncoding(1251);

            // The socket is created on the first send, and again when it failed to connect or was
            // closed.
            if (Client == null || !Client.Connected)
            {
                if (!CreateSocket())
                {
                    return false;
                }
            }

            if (Client.Connected)  //Проверили наличие соединения
            {
                try
                {
                    //------посылаем сообщение-------------
                    byte[] byteSend = Cp1251.GetBytes(Data);
                    Client.Send(byteSend);
                    return true;
                }
                catch
                {
                    MessageBox.Show("Не удалось отправить запрос на сервер, попробуйте еще раз!", "Ошибка", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                    return false;
                }



            }

            else
            {

                MessageBox.Show("Не удалось отправить запрос на сервер, попробуйте еще раз!",  "Ошибка", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                return false;

            }

        }

        /// <summary>
        /// Makes a single Receive of up to 2048 bytes, so a longer or split reply is read only in
        /// part. ERROR is tested before SUCCESS, so a reply holding both counts as failure. A
        /// Receive that throws returns false with the same error text as an empty reply.
        /// </summary>
        public static Boolean GetDataFromServerEND(ref string ErrorText)
        {

            // Cleared first so the caller never sees text left from an earlier call.
            ErrorText = "";

            Encoding Cp1251 = Encoding.GetEncoding(1251);

            string downloadStr = "";
            int ct = 0;

            byte[] bufReceiveData = new byte[2048];

            try
            {
                //------принимаем ответ сервера------------
                ct = Client.Receive(bufReceiveData);

            }
            catch
            {
                ErrorText = "Ошибка получения данных!";
                return false;
            }

            // ct is 0 when the server has closed the connection. That gives an empty string, which
            // matches neither marker and falls through to the generic error below.
            downloadStr = downloadStr + Cp1251.GetString(bufReceiveData, 0, ct);


            if (downloadStr.IndexOf("ERROR", 0) != -1)
            {
                // Example: the reply "ERROR;no such document" puts "no such document" into
                // ErrorText, the text after the first semicolon.
                ErrorText = GetPodstroka(downloadStr);

                return false;
            }

            if (downloadStr.IndexOf("SUCCESS", 0) != -1)
            {
                // On success ErrorText carries the server's message rather than an error, e.g.
                // "SUCCESS; saved" gives "saved".
                ErrorText = GetPodstroka(downloadStr);


                return true;
            }

            ErrorText = "Ошибка получения данных!";

            return false;

        }

        /// <summary>
        /// Drops the leading word up to the first space and trims the rest. For "12 Milk" the space
        /// is found at index 2, "12" is removed, and "Milk" is returned. With no space, or with a
        /// space at index 0, the text is only trimmed.
        /// </summary>
        public static string DelBackSpace(string TextData)
        {
            int n = TextData.IndexOf(" ", 0, TextData.Length);
            if (n != 0 && n != -1)
            {
                TextData = TextData.Remove(0, n);
            }
            TextData = TextData.Trim();

            return TextData;

        }

        /// <summary>
        /// Returns the text after the first semicolon, trimmed. For "ERROR;bad code" the semicolon
        /// is at index 5, so six characters are removed. A string with no semicolon, or one that
        /// starts with a semicolon, is only trimmed and keeps its marker word.
        /// </summary>
        static internal string GetPodstroka(string Stroka)
        {
            int count = Stroka.IndexOf(";", 0, Stroka.Length);
            if (count != 0 && count != -1)
            {
                Stroka = Stroka.Remove(0, count + 1);
            }

            return Stroka.Trim();

        }

        /// <summary>
        /// Waits up to TimeOut_Read microseconds for Client to become readable. Poll also reports
        /// readable when the peer has closed the connection, so true means a Receive will not
        /// block, not that data has arrived. Client must already exist.
        /// </summary>
        static internal bool ProverkaSocketa()
        {
            if (Client.Poll(TimeOut_Read, SelectMode.SelectRead))
            {
                return true;
            }
            else
            {
                MessageBox.Show("Данные не дошли!", "Ошибка", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                return false;
            }

        }

        /// <summary>
        /// Always starts from a fresh socket, so it also reconnects after the server has dropped
        /// the link. The result is whatever CreateSocket returns.
        /// </summary>
        internal static bool ConnectWithSocket()
        {
            CloseSocket();

            if (CreateSocket())
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Client keeps its reference after Close; ConnectWithSocket replaces it with a new socket.
        /// Shutdown throws on a socket that is not connected, so Close stands outside its try.
        /// </summary>
        public static void CloseSocket()
        {
            if (Client != null)
            {
                try
                {
                    Client.Shutdown(SocketShutdown.Both);
                }
                catch { }
                Client.Close();
            }
        }

        /// <summary>
        /// Gives this device's own address on the connection (the local end), or an empty string
        /// when the socket is not connected.
        /// </summary>
        internal static string ReturnIP()
        {
            String IP = "";

            if (Client.Connected)
            {
                IP = ((IPEndPoint)Client.LocalEndPoint).Address.ToString();
            }

            return IP;
        }

        /// <summary>
        /// Returns the spaces that pad the decimal form of CountS to four characters. For 12, which
        /// has two digits, two spaces are returned. Four-digit numbers get none, and longer ones
        /// also get none, which makes the field wider than four.
        /// </summary>
        private static string GetSpaces(int CountS)
        {
            String StrCountS = CountS.ToString();
            String Prob;
            Prob = "";
            CountS = 4 - StrCountS.Length;

            for (int i = 0; i < CountS; i++)
            { Prob = Prob + " "; }
            return Prob;

        }

        /// <summary>
        /// Builds a request from TableToSend. It writes the literal field "4" and the row count,
        /// each padded to four characters, then for each row the value's length in a four-character
        /// field followed by the value itself. Rows "ABC" and "de" give "4   2   3   ABC2   de".
        /// Lengths count characters; in code page 1251, used by SendDataToServer, each character
        /// becomes one byte.
        /// </summary>
        internal static string PrepareStr()
        {
            string Prob = "";
            string SendString = "4   ";
            Prob = GetSpaces(main.TableToSend.Rows.Count);
            SendString = SendString + main.TableToSend.Rows.Count.ToString() + Prob;
            string TempStr;
            foreach (DataRow Rows in main.TableToSend.Rows)
            {
                Prob = GetSpaces(Rows[0].ToString().Length);
                TempStr = Rows[0].ToString().Length.ToString();
                SendString = SendString + TempStr + Prob + Rows[0];
            }


            return SendString;
        }

        /// <summary>
        /// Reads one framed message: a four-byte, space-padded length, then that many bytes of
        /// body. Each part is read whole, however the server's bytes are split on the way.
        /// </summary>
        internal static Boolean cReceive(ref string Text, ref string ErrorText)
        {
            //------кодируем сообщения---------
            Encoding Cp1251 = Encoding.GetEncoding(1251);

            // 40 KiB (40960 bytes) holds both the header and the body. A declared length larger
            // than this is rejected below instead of being read.
            Byte[] bytes1 = new Byte[1024 * 40];

            string data1;
            data1 = "";

            Int32 bytesRec;

            System.Threading.Thread.Sleep(1);

            try
            {
                // Receive may return part of what was asked, so it is called until the four bytes
                // are in or the server closes the connection.
                bytesRec = 0;
                while (bytesRec < 4)
                {
                    Int32 ct = Client.Receive(bytes1, bytesRec, 4 - bytesRec, SocketFlags.None);
                    if (ct == 0) break;
                    bytesRec += ct;
                }
            }
            catch
            {
                ErrorText = "Ошибка при чтении данных!";
                return false;
            }
            data1 = data1 + Cp1251.GetString(bytes1, 0, bytesRec);

            // Trimming removes the padding, so the header "12  " reads as 12. An empty header,
            // left when the server closed before sending any bytes, fails the conversion below.
            data1 = data1.Trim();

            Int32 CountBytesToReceive;


            try
            {
                CountBytesToReceive = Convert.ToInt32(data1);
            }
            catch
            {
                ErrorText = "Ошибка при чтении данных!";
                return false;
            }

            // A length of 0 passes this check: nothing is read, and the method returns true with
            // an empty Text.
            if (CountBytesToReceive < 0 || CountBytesToReceive > bytes1.Length)
            {
                ErrorText = "Ошибка при чтении данных!";
                return false;
            }

            data1 = "";
            //-------ждем прихода ответного сообщения------------
            try
            {
                bytesRec = 0;
                while (bytesRec < CountBytesToReceive)
                {
                    Int32 ct = Client.Receive(bytes1, bytesRec, CountBytesToReceive - bytesRec, SocketFlags.None);
                    if (ct == 0) break;
                    bytesRec += ct;
                }
            }
            catch
            {
                ErrorText = "Ошибка при чтении данных!";
                return false;
            }
            // If the server closes early, only the bytes that did arrive are decoded and checked.
            data1 = data1 + Cp1251.GetString(bytes1, 0, bytesRec);

            // A body that contains ERROR or OK; anywhere is passed back as ErrorText with false. A
            // body of exactly 0 also returns false. Only other bodies reach Text.
            data1 = data1.Trim();

            //------обрабатываем принятое сообщение-----------
            if (data1.IndexOf("ERROR", 0) != -1)
            {
                ErrorText = data1;
                return false;
            }

            if (data1.IndexOf("OK;", 0) != -1)
            {
                ErrorText = data1;
                return false;
            }

            if (data1 == "0")
            {
                ErrorText = "Нечего читать!";
                return false;
            }

            ErrorText = "";

            Text = data1.Trim();

            return true;
        }

        /// <summary>
        /// Reads a list of strings. Once ProverkaSocketa sees the socket readable, the first framed
        /// message gives the number of strings, and that many further framed messages fill the
        /// array in order. The array always has 5000 slots, and the count is not returned, so the
        /// filled part ends at the first null slot. Any failure shows a message and returns null.
        /// </summary>
        internal static String[] recive()
        {

            string Text;
            string ErrorText;

            String[] MassStroka = new String[5000];

            Text = "";
            ErrorText = "";

            if (!ProverkaSocketa()) { return null; }

            if (!cReceive(ref Text, ref ErrorText))
            {
                if (ErrorText != "")
                {
                    MessageBox.Show(ErrorText, "Сообщение");
                }
                return null;
            }
            else
            {
                if (Text != "0")
                {
                    Int32 cc;
                    try
                    {
                        cc = Convert.ToInt32(Text);
                    }
                    catch
                    {
                        MessageBox.Show("Ошибка при чтении данных!", "Сообщение");
                        return null;
                    }

                    // Counts above 5000 would not fit the array and are rejected. A count that
                    // parses to 0, such as "00", returns an array of nulls.
                    if (cc < 0 || cc > MassStroka.Length)
                    {
                        MessageBox.Show("Ошибка при чтении данных!", "Сообщение");
                        return null;
                    }

                    // Each string is a separate framed message. The first failed read discards the
                    // strings already received.
                    for (int i = 0; i < cc; i++)
                    {
                        Text = "";
                        ErrorText = "";
                        if (!cReceive(ref Text, ref ErrorText))
                        {
                            if (ErrorText != "")
                            {
                                MessageBox.Show(ErrorText, "Сообщение");
                            }
                            return null;
                        }
                        else
                        {
                            MassStroka[i] = Text;
                        }
                    }
                    return MassStroka;
                }
                else
                {
                    MessageBox.Show("Ошибка получения данных!", "Сообщение");
                    return null;
                }

            }

        }

    }
}
