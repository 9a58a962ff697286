// Stand-in d'une balance (SM-5100, modèles PC, SM-120) : nous n'avons pas l'appareil.
// Il garde en mémoire les infos de chaque fichier, par numéro de fichier et 4 octets de clé, dans l'ordre des clés,
// et répond aux fonctions ReadRecord, WriteRecord, DeleteRecord, DeleteFile et ReadFile comme le ferait une balance ;
// toute autre fonction reçoit ReadError.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Fentetor.Tws;

namespace ScaleStandIn
{
    /// <summary>
    /// Serveur TCP qui tient lieu de balance, sur 127.0.0.1.
    /// </summary>
    public sealed class ScaleServer : IDisposable
    {
        private readonly TcpListener _listener;
        private readonly Dictionary<byte, SortedDictionary<string, byte[]>> _files = new Dictionary<byte, SortedDictionary<string, byte[]>>();

        /// <summary>
        /// Port d'écoute effectif.
        /// </summary>
        public int Port => ((IPEndPoint)this._listener.LocalEndpoint).Port;

        /// <summary>
        /// Démarre l'écoute sur 127.0.0.1.
        /// </summary>
        /// <param name="port">Port d'écoute ; 0 pour un port libre.</param>
        public ScaleServer(int port)
        {
            this._listener = new TcpListener(IPAddress.Loopback, port);
            this._listener.Start();
            Task.Run(this.AcceptAsync);
        }

        /// <summary>
        /// Arrête l'écoute.
        /// </summary>
        public void Dispose()
        {
            this._listener.Stop();
        }

        private async Task AcceptAsync()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = await this._listener.AcceptTcpClientAsync();
                }
                catch (Exception ex) when (ex is SocketException || ex is ObjectDisposedException)
                {
                    return;
                }

                _ = Task.Run(() => this.Serve(client));
            }
        }

        private void Serve(TcpClient client)
        {
            using (client)
            {
                var stream = client.GetStream();
                try
                {
                    byte[] request;
                    while ((request = TwsFraming.ReadMessage(stream)) != null)
                    {
                        lock (this._files)
                        {
                            foreach (var answer in this.Answer(request))
                            {
                                stream.Write(TwsFraming.Frame(answer));
                            }
                        }
                    }
                }
                catch (IOException)
                {
                }
            }
        }

        private IEnumerable<byte[]> Answer(byte[] request)
        {
            if (request.Length < 2)
            {
                return new[] { Result(TwsResultCode.ReadError) };
            }

            if (!this._files.TryGetValue(request[0], out var file))
            {
                this._files[request[0]] = file = new SortedDictionary<string, byte[]>(StringComparer.Ordinal);
            }

            var payload = request.Skip(2).ToArray();
            var key = payload.Length >= 4 ? Convert.ToHexString(payload, 0, 4) : null;
            switch ((TwsFunctionCode)request[1])
            {
                case TwsFunctionCode.ReadRecord when key != null:
                    return new[] { file.TryGetValue(key, out var record) ? Result(TwsResultCode.Ack, record) : Result(TwsResultCode.NoSuchRecord) };
                case TwsFunctionCode.WriteRecord when key != null:
                    file[key] = payload;
                    return new[] { Result(TwsResultCode.Ack) };
                case TwsFunctionCode.WriteRecord:
                    return new[] { Result(TwsResultCode.WriteError) };
                case TwsFunctionCode.DeleteRecord when key != null:
                    return new[] { Result(file.Remove(key) ? TwsResultCode.Ack : TwsResultCode.NoSuchRecord) };
                case TwsFunctionCode.DeleteFile:
                    file.Clear();
                    return new[] { Result(TwsResultCode.Ack) };
                case TwsFunctionCode.ReadFile:
                    return file.Values.Select(r => Result(TwsResultCode.Ack, r)).Append(Result(TwsResultCode.NoSuchRecord)).ToList();
                default:
                    return new[] { Result(TwsResultCode.ReadError) };
            }
        }

        private static byte[] Result(TwsResultCode code, byte[] payload = null)
        {
            return new[] { (byte)code }.Concat(payload ?? new byte[0]).ToArray();
        }
    }
}
