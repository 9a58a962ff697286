/*
 * Fake scale for tests: it accepts one TCP client on a loopback port picked by the system and
 * keeps each received request body. Every request is answered with a one-byte body that holds the
 * fixed result code.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace Fentetor.Tws.Tests
{
    /// <summary>
    /// Écouteur de test qui répond toujours le même code résultat et garde les corps des requêtes reçues.
    /// </summary>
    public sealed class ScriptedScale : IDisposable
    {
        private readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, 0);

        public List<byte[]> Requests { get; } = new List<byte[]>();

        public int Port => ((IPEndPoint)_listener.LocalEndpoint).Port;

        public ScriptedScale(byte resultCode)
        {
            _listener.Start();
            Task.Run(() =>
            {
                // Only the first connection is accepted; later clients are never served.
                using var client = _listener.AcceptTcpClient();
                var stream = client.GetStream();
                var header = new byte[4];
                // Each request is framed by a 4-byte big-endian length. The loop ends once fewer
                // than 4 header bytes can be read, for example when the client closes the
                // connection.
                while (stream.ReadAtLeast(header, 4, throwOnEndOfStream: false) == 4)
                {
                    var body = new byte[(header[0] << 24) | (header[1] << 16) | (header[2] << 8) | header[3]];
                    stream.ReadExactly(body);
                    // Requests is filled on this background task while the test thread reads it,
                    // hence the lock.
                    lock (Requests)
                    {
                        Requests.Add(body);
                    }

                    // The reply uses the same framing: a length of 1, then the result code.
                    stream.Write(new byte[] { 0, 0, 0, 1, resultCode });
                }
            });
        }

        public void Dispose() => _listener.Stop();
    }
}
