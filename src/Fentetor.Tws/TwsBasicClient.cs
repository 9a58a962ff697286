using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using Fentetor.Tws.Entities;
using Fentetor.Tws.Metadata;

namespace Fentetor.Tws
{
    /// <summary>
    /// Client TWS d'une balance : lit, écrit et supprime des infos selon des métadonnées données.
    /// </summary>
    /// <remarks>
    /// Chaque message, dans un sens comme dans l'autre, est une longueur sur 4 octets (poids fort en premier) suivie d'autant d'octets.
    /// Une requête porte le numéro de fichier, le code fonction puis ses données ; une réponse, le code résultat puis ses données.
    /// </remarks>
    public class TwsBasicClient : IDisposable
    {
        private readonly TcpClient _tcpClient;
        private readonly NetworkStream _stream;

        /// <summary>
        /// Type d'échelle de la balance.
        /// </summary>
        public ScaleType ScaleType { get; }

        /// <summary>
        /// Initialise une instance de la classe <see cref="TwsBasicClient"/> et ouvre la connexion à la balance.
        /// </summary>
        /// <param name="hostName">Nom ou adresse de la balance.</param>
        /// <param name="port">Port TCP de la balance.</param>
        /// <param name="scaleType">Type d'échelle de la balance.</param>
        /// <exception cref="TwsException">La connexion a échoué.</exception>
        public TwsBasicClient(string hostName, int port, ScaleType scaleType)
        {
            this.ScaleType = scaleType;
            try
            {
                this._tcpClient = new TcpClient(hostName, port);
                this._stream = this._tcpClient.GetStream();
            }
            catch (SocketException ex)
            {
                // Only SocketException is wrapped; other exceptions from TcpClient propagate
                // unchanged.
                throw new TwsException($"Connexion impossible à {hostName}:{port}.", ex);
            }
        }

        /// <summary>
        /// Lit l'info de code donné.
        /// </summary>
        /// <param name="metadata">Métadonnées du type de l'entité.</param>
        /// <param name="code">Code de l'entité.</param>
        /// <returns>L'entité, ou <c>null</c> si la balance ne la possède pas.</returns>
        public TwsEntity ReadEntity(TwsEntityMetadata metadata, int code)
        {
            // NoSuchRecord as the end code turns a missing record into null instead of an
            // exception.
            var answer = this.Call(metadata, TwsFunctionCode.ReadRecord, TwsRecordSerializer.SerializeKey(metadata, code, this.ScaleType), TwsResultCode.NoSuchRecord);
            return answer == null ? null : TwsRecordSerializer.Deserialize(answer, metadata, this.ScaleType);
        }

        /// <summary>
        /// Lit toutes les infos d'un fichier.
        /// </summary>
        /// <param name="metadata">Métadonnées du type des entités du fichier.</param>
        /// <returns>Les entités, dans l'ordre des clés.</returns>
        public IEnumerable<TwsEntity> ReadFile(TwsEntityMetadata metadata)
        {
            var entities = new List<TwsEntity>();
            // The empty-payload request is sent once; the scale then answers one Ack frame per
            // record and ends with NoSuchRecord, each read without a new request.
            var answer = this.Call(metadata, TwsFunctionCode.ReadFile, new byte[0], TwsResultCode.NoSuchRecord);
            while (answer != null)
            {
                entities.Add(TwsRecordSerializer.Deserialize(answer, metadata, this.ScaleType));
                answer = this.ReadAnswer(TwsResultCode.NoSuchRecord);
            }

            return entities;
        }

        /// <summary>
        /// Écrit l'info de l'entité.
        /// </summary>
        /// <param name="entity">Entité à écrire.</param>
        /// <param name="metadata">Métadonnées du type de l'entité.</param>
        public void WriteEntity(TwsEntity entity, TwsEntityMetadata metadata)
        {
            // With a null end code, any non-Ack result, NoSuchRecord included, throws.
            this.Call(metadata, TwsFunctionCode.WriteRecord, TwsRecordSerializer.Serialize(entity, metadata, this.ScaleType), null);
        }

        /// <summary>
        /// Supprime l'info de l'entité : par son code seul, ou par l'info entière si <see cref="TwsEntity.ShouldWriteCodeOnlyWhenDeleting"/> est faux.
        /// </summary>
        /// <param name="entity">Entité à supprimer.</param>
        /// <param name="metadata">Métadonnées du type de l'entité.</param>
        /// <exception cref="TwsException">La balance ne possède pas l'info.</exception>
        public void DeleteEntity(TwsEntity entity, TwsEntityMetadata metadata)
        {
            var record = TwsRecordSerializer.Serialize(entity, metadata, this.ScaleType);
            // Code-only deletion sends just the leading KeySize bytes of the serialized record.
            var payload = entity.ShouldWriteCodeOnlyWhenDeleting() ? record.Take(TwsRecordSerializer.KeySize).ToArray() : record;
            this.Call(metadata, TwsFunctionCode.DeleteRecord, payload, null);
        }

        /// <summary>
        /// Supprime toutes les infos d'un fichier.
        /// </summary>
        /// <param name="metadata">Métadonnées du type des entités du fichier.</param>
        public void DeleteFile(TwsEntityMetadata metadata)
        {
            this.Call(metadata, TwsFunctionCode.DeleteFile, new byte[0], null);
        }

        /// <summary>
        /// Ferme la connexion à la balance.
        /// </summary>
        public void Dispose()
        {
            // Disposing the TcpClient also closes the stream obtained from it.
            this._tcpClient.Dispose();
        }

        private byte[] Call(TwsEntityMetadata metadata, TwsFunctionCode function, byte[] payload, TwsResultCode? endCode)
        {
            // Header is file number then function code, then the payload; for example, a 3-byte
            // key gives a 5-byte body, sent as 4 length bytes plus those 5.
            var body = new byte[payload.Length + 2];
            body[0] = metadata.FileNumber;
            body[1] = (byte)function;
            payload.CopyTo(body, 2);
            try
            {
                this._stream.Write(TwsFraming.Frame(body));
            }
            catch (IOException ex)
            {
                throw new TwsException("Envoi impossible à la balance.", ex);
            }

            return this.ReadAnswer(endCode);
        }

        private byte[] ReadAnswer(TwsResultCode? endCode)
        {
            byte[] answer;
            try
            {
                answer = TwsFraming.ReadMessage(this._stream);
            }
            catch (IOException ex)
            {
                throw new TwsException("Réponse de la balance illisible.", ex);
            }

            // An empty frame is rejected too, because answer[0] needs at least one byte.
            if (answer == null || answer.Length == 0)
            {
                throw new TwsException("La balance a fermé la connexion.");
            }

            var result = (TwsResultCode)answer[0];
            // When endCode is null this comparison is never true.
            if (result == endCode)
            {
                return null;
            }

            if (result != TwsResultCode.Ack)
            {
                throw new TwsException($"La balance a répondu {result}.");
            }

            // Drops the result code byte; the remaining bytes are the record data.
            return answer.Skip(1).ToArray();
        }
    }
}
