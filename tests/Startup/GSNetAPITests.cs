/*
 * Drives GSNetAPI against a loopback TcpListener. Each frame is a 2-byte big-endian flag (0x66cc,
 * with the low bit marking a zlib body), a 4-byte big-endian body length, then the body. The test
 * thread stands in for the server and pumps api.Run() while it waits for the connect and receive
 * callbacks. The three tests cover a split receive and a compressed receive, a compressed send, a
 * 2 MB send, and resyncing after junk or an oversized length. The last test also checks that a
 * closed connection is reported with code 2.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Xunit;

namespace Game.Tests.Startup
{
    public class GSNetAPITests
    {
        /// <summary>
        /// Builds a 6-byte header followed by the body. For example, "hello" with flag 0x66cc gives
        /// 66 CC 00 00 00 05 68 65 6C 6C 6F, which is 11 bytes.
        /// </summary>
        static byte[] Frame(short flag, byte[] body)
        {
            var ms = new MemoryStream();
            ms.Write(BitConverter.GetBytes(IPAddress.HostToNetworkOrder(flag)));
            ms.Write(BitConverter.GetBytes(IPAddress.HostToNetworkOrder(body.Length)));
            ms.Write(body);
            return ms.ToArray();
        }

        static byte[] Zlib(byte[] data)
        {
            var ms = new MemoryStream();
            // leaveOpen is true so ms can still be read once the using block disposes the zlib
            // stream, and that disposal flushes the final compressed bytes into ms.
            using (var z = new ZLibStream(ms, CompressionLevel.Optimal, true)) z.Write(data);
            return ms.ToArray();
        }

        /// <summary>
        /// Polls up to 500 times with a 10 ms sleep each, about 5 s in all, then asserts so that a
        /// timeout fails the test instead of passing quietly.
        /// </summary>
        static void RunUntil(GSNetAPI api, Func<bool> done)
        {
            for (int i = 0; i < 500 && !done(); i++)
            {
                api.Run();
                Thread.Sleep(10);
            }
            Assert.True(done());
        }

        [Fact]
        public void ConnectsReadsSplitAndCompressedFramesAndSendsCompressedFrame()
        {
            // Port 0 lets the OS pick a free port, which is read back from LocalEndpoint.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;

            var api = new GSNetAPI(64 * 1024, 64 * 1024);
            bool connected = false;
            var received = new List<string>();
            // The failure and timeout handlers throw instead of recording anything, because
            // neither path is expected in this test.
            api.SetOnConnectDelegate(a => connected = true, (a, code) => throw new Exception("connect failed " + code), a => throw new Exception("timeout"));
            api.SetOnRecvMsgDelegate((a, msg) => received.Add(Encoding.UTF8.GetString(msg.buffer)));
            api.SetOnRecvMsgFailedDelegate((a, code) => throw new Exception("recv failed " + code));

            // The last argument is the connect timeout in seconds. StartConnect has to come before
            // AcceptSocket, which blocks until the client connects.
            Assert.Equal(0, api.StartConnect("127.0.0.1", port, 5));
            using (Socket server = listener.AcceptSocket())
            {
                RunUntil(api, () => connected);

                // A plain frame arriving in two parts, then a compressed one.
                byte[] first = Frame(0x66cc, Encoding.UTF8.GetBytes("hello"));
                // Only 4 bytes are sent: the flag plus half of the length field. The header is
                // incomplete, so no message may come out of Run yet.
                server.Send(first, 0, 4, SocketFlags.None);
                Thread.Sleep(50);
                api.Run();
                Assert.Empty(received);
                server.Send(first, 4, first.Length - 4, SocketFlags.None);
                string big = new string('x', 300);
                // 0x66cc | 1 is 0x66cd; the set low bit marks the 300-byte body as
                // zlib-compressed.
                server.Send(Frame(0x66cc | 1, Zlib(Encoding.UTF8.GetBytes(big))));
                RunUntil(api, () => received.Count == 2);
                // Both frames arrive in send order, and the compressed one is handed over already
                // decompressed.
                Assert.Equal(new[] { "hello", big }, received);

                // A body of 200 bytes or more goes out compressed, with the flag bit set.
                byte[] body = Encoding.UTF8.GetBytes(new string('y', 250));
                Assert.Equal(0, api.SendMsgBuff(new LuaStringBuffer(body)));
                byte[] head = new byte[6];
                int got = 0;
                while (got < 6) got += server.Receive(head, got, 6 - got, SocketFlags.None);
                // 0x66cd is above short.MaxValue, so ToInt16 yields a negative value; casting to
                // ushort brings back 0x66cd.
                Assert.Equal(0x66cd, (ushort)IPAddress.NetworkToHostOrder(BitConverter.ToInt16(head, 0)));
                int len = IPAddress.NetworkToHostOrder(BitConverter.ToInt32(head, 2));
                byte[] zipped = new byte[len];
                got = 0;
                while (got < len) got += server.Receive(zipped, got, len - got, SocketFlags.None);
                byte[] unzipped;
                // DecompressData returns 0 on success, and the unpacked body must match the 250
                // bytes sent.
                Assert.Equal(0, GSZlib.DecompressData(zipped, out unzipped));
                Assert.Equal(body, unzipped);
            }
            listener.Stop();
        }

        [Fact]
        public void SendsAllOfAMessageLargerThanTheSocketTakesAtOnce()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;

            // Same setup as the first test but with a smaller second buffer size of 8 KB.
            var api = new GSNetAPI(64 * 1024, 8 * 1024);
            bool connected = false;
            api.SetOnConnectDelegate(a => connected = true, (a, code) => throw new Exception("connect failed " + code), a => throw new Exception("timeout"));
            api.SetOnRecvMsgDelegate((a, msg) => { });
            api.SetOnRecvMsgFailedDelegate((a, code) => throw new Exception("recv failed " + code));

            Assert.Equal(0, api.StartConnect("127.0.0.1", port, 5));
            using (Socket server = listener.AcceptSocket())
            {
                RunUntil(api, () => connected);

                // 2 MB that zlib cannot shrink, far past what the socket buffers hold; the server reads as it comes
                byte[] body = new byte[2 * 1024 * 1024];
                new Random(1).NextBytes(body);
                // If the stream stalls, the 10 s timeout makes Receive throw, and the catch ends
                // the reader so Join returns instead of hanging.
                server.ReceiveTimeout = 10000;
                var read = new MemoryStream();
                // The reader drains the socket on its own thread while SendMsgBuff writes on this
                // one, so the socket buffers do not stay full.
                var reader = new Thread(() =>
                {
                    byte[] chunk = new byte[64 * 1024];
                    int n;
                    try
                    {
                        // The loop stops once the 6-byte header and the full body length read from
                        // bytes 2 to 5 have arrived, or when Receive returns 0. GetBuffer reads
                        // the length without copying the stream.
                        while ((read.Length < 6 || read.Length < 6 + IPAddress.NetworkToHostOrder(BitConverter.ToInt32(read.GetBuffer(), 2)))
                            && (n = server.Receive(chunk)) > 0)
                            read.Write(chunk, 0, n);
                    }
                    catch (Exception) { }
                });
                reader.Start();
                Assert.Equal(0, api.SendMsgBuff(new LuaStringBuffer(body)));
                reader.Join();

                byte[] frame = read.ToArray();
                int len = IPAddress.NetworkToHostOrder(BitConverter.ToInt32(frame, 2));
                // Exactly one frame arrives, with no bytes left over after it.
                Assert.Equal(6 + len, frame.Length);
                byte[] unzipped;
                Assert.Equal(0, GSZlib.DecompressData(frame.AsSpan(6).ToArray(), out unzipped));
                Assert.Equal(body, unzipped);
            }
            listener.Stop();
        }

        [Fact]
        public void ResyncsAfterStrayBytesAndBadLengthsAndReportsAClosedConnection()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;

            var api = new GSNetAPI(64 * 1024, 64 * 1024);
            bool connected = false;
            int recvFailed = 0;
            var received = new List<string>();
            api.SetOnConnectDelegate(a => connected = true, (a, code) => throw new Exception("connect failed " + code), a => throw new Exception("timeout"));
            api.SetOnRecvMsgDelegate((a, msg) => received.Add(Encoding.UTF8.GetString(msg.buffer)));
            // This handler records the code instead of throwing, because this test expects the
            // connection to close.
            api.SetOnRecvMsgFailedDelegate((a, code) => recvFailed = code);

            // a five-minute connect timeout does not run out at once
            Assert.Equal(0, api.StartConnect("127.0.0.1", port, 300));
            using (Socket server = listener.AcceptSocket())
            {
                RunUntil(api, () => connected);

                // Three stray bytes, then a frame whose last two bytes come later.
                var stray = new MemoryStream();
                stray.Write(new byte[] { 1, 2, 3 });
                stray.Write(Frame(0x66cc, Encoding.UTF8.GetBytes("hello")));
                byte[] data = stray.ToArray();
                // 3 stray bytes plus the 11-byte frame make 14 bytes; the first 12 are sent, which
                // holds back "lo" at the end of the body.
                server.Send(data, 0, data.Length - 2, SocketFlags.None);
                Thread.Sleep(50);
                api.Run();
                Assert.Empty(received);
                server.Send(data, data.Length - 2, 2, SocketFlags.None);
                // Once the last two bytes arrive, "hello" is delivered and the three leading stray
                // bytes yield no message.
                RunUntil(api, () => received.Count == 1);

                // A header with a body length past the buffer is dropped; the frames after it are read.
                byte[] bad = Frame(0x66cc, new byte[0]);
                // Overwrites the length field of an empty-body frame with 0x40000000 (1 GiB),
                // which is far past the 64 KB buffer.
                BitConverter.GetBytes(IPAddress.HostToNetworkOrder(0x40000000)).CopyTo(bad, 2);
                server.Send(bad);
                // Sent straight after the bad header, so this frame has to be found again by
                // resyncing.
                server.Send(Frame(0x66cc, Encoding.UTF8.GetBytes("again")));
                Thread.Sleep(50);
                api.Run();
                // Sent only after a Run has handled the bad header, to check that reading carries
                // on normally afterwards.
                server.Send(Frame(0x66cc, Encoding.UTF8.GetBytes("last")));
                RunUntil(api, () => received.Count == 3);
                Assert.Equal(new[] { "hello", "again", "last" }, received);
            }
            // the server closed the connection
            RunUntil(api, () => recvFailed == 2);
            listener.Stop();
        }
    }
}
