using System.IO;

namespace Fentetor.Tws
{
    /// <summary>
    /// Découpage des messages TWS sur le flux TCP : une longueur sur 4 octets (poids fort en premier), puis le corps.
    /// </summary>
    internal static class TwsFraming
    {
        /// <summary>
        /// Précède le corps de sa longueur.
        /// </summary>
        /// <param name="body">Corps du message.</param>
        /// <returns>Le message à envoyer.</returns>
        public static byte[] Frame(byte[] body)
        {
            var message = new byte[body.Length + 4];
            // The length goes out high byte first: a 300-byte body gets the header 00 00 01 2C.
            message[0] = (byte)(body.Length >> 24);
            message[1] = (byte)(body.Length >> 16);
            message[2] = (byte)(body.Length >> 8);
            message[3] = (byte)body.Length;
            body.CopyTo(message, 4);
            return message;
        }

        /// <summary>
        /// Lit le corps du message suivant.
        /// </summary>
        /// <param name="stream">Flux de la connexion.</param>
        /// <returns>Le corps, ou <c>null</c> si la connexion est fermée avant un nouveau message.</returns>
        /// <exception cref="EndOfStreamException">La connexion est fermée au milieu d'un message.</exception>
        public static byte[] ReadMessage(Stream stream)
        {
            var header = new byte[4];
            // Only the first header byte is read here. A close before it ends the stream cleanly
            // with null, while a close after it makes ReadExactly throw EndOfStreamException.
            if (stream.Read(header, 0, 1) == 0)
            {
                return null;
            }

            stream.ReadExactly(header, 1, 3);

            var body = new byte[(header[0] << 24) | (header[1] << 16) | (header[2] << 8) | header[3]];
            // A zero length gives an empty body, not null, so the caller's null test still means
            // end of stream.
            stream.ReadExactly(body);
            return body;
        }
    }
}
