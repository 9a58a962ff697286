/*
 * Converts entities to record bytes and back by walking the metadata's OrderedProperties in the
 * same order both ways. Serialize gives each property exactly the byte count its metadata reports
 * for the value. Deserialize recovers each slice from fixed sizes, and a variable slice takes
 * whatever the later fixed fields leave. Encode and Decode dispatch on the property type: strings
 * use code page 1252, byte arrays stay raw, dates and durations become BCD digits, and everything
 * else is an integer in the encoding the scale type selects. SerializeKey reuses Serialize on a
 * blank entity that holds only the key.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using Fentetor.Tws.Entities;
using Fentetor.Tws.Metadata;

namespace Fentetor.Tws
{
    /// <summary>
    /// Encode une entité TWS en octets d'info, et inversement, selon ses métadonnées et le type d'échelle.
    /// </summary>
    public static class TwsRecordSerializer
    {
        /// <summary>
        /// Taille en octets de la clé primaire, en tête de chaque info.
        /// </summary>
        public const int KeySize = 4;

        /// <summary>
        /// Encode l'entité, champ par champ dans l'ordre des métadonnées.
        /// </summary>
        /// <param name="entity">Entité à encoder.</param>
        /// <param name="metadata">Métadonnées du type de l'entité.</param>
        /// <param name="scaleType">Type d'échelle, qui fixe l'encodage des entiers.</param>
        /// <returns>Les octets de l'info.</returns>
        public static byte[] Serialize(TwsEntity entity, TwsEntityMetadata metadata, ScaleType scaleType)
        {
            var stream = new MemoryStream();
            foreach (var property in metadata.OrderedProperties)
            {
                var value = property.GetValue(entity);
                // Every Encode branch returns exactly this many bytes, so the record length is the
                // sum of these sizes and Deserialize can find each boundary again.
                var size = property.GetClampedEffectiveBytesSize(value);
                // A null value becomes zero bytes, which decode back as an empty string, zero,
                // false or a default date.
                var bytes = value == null ? new byte[size] : Encode(property, value, size, scaleType);
                stream.Write(bytes, 0, bytes.Length);
            }

            return stream.ToArray();
        }

        /// <summary>
        /// Décode une info en une nouvelle entité.
        /// </summary>
        /// <param name="record">Octets de l'info.</param>
        /// <param name="metadata">Métadonnées du type de l'entité.</param>
        /// <param name="scaleType">Type d'échelle, qui fixe l'encodage des entiers.</param>
        /// <returns>L'entité décodée.</returns>
        public static TwsEntity Deserialize(byte[] record, TwsEntityMetadata metadata, ScaleType scaleType)
        {
            var entity = metadata.CreateEntity();
            var properties = metadata.OrderedProperties;
            var offset = 0;
            for (var i = 0; i < properties.Count; i++)
            {
                var property = properties[i];
                var left = record.Length - offset;
                // Once the record runs out, optional trailing properties keep the blank entity's
                // defaults. A later required fixed-size property then fails the check below.
                if (left == 0 && property.CanBeOmitted)
                {
                    continue;
                }

                // For example, take a 20-byte record with sizes 4, variable, 2. At the second
                // property the offset is 4 and left is 16, so size is 16 - 2 = 14. Properties
                // without a fixed size count as 0 in the sum.
                var size = property.FixedSize ?? left - properties.Skip(i + 1).Sum(p => p.FixedSize.GetValueOrDefault());
                // The size goes negative when the fixed fields still ahead need more bytes than
                // remain.
                if (size > left || size < 0)
                {
                    throw new TwsException($"Info trop courte pour {property}.");
                }

                // The slice is copied, so a decoded byte[] property does not share storage with
                // the record.
                property.SetValue(entity, Decode(property, new ArraySegment<byte>(record, offset, size).ToArray(), scaleType));
                offset += size;
            }

            return entity;
        }

        /// <summary>
        /// Obtient les octets de clé primaire correspondant au code donné.
        /// </summary>
        /// <param name="metadata">Métadonnées du type de l'entité.</param>
        /// <param name="code">Code de l'entité ; une clé en deux parties prend les 16 bits de poids fort puis les 16 de poids faible.</param>
        /// <param name="scaleType">Type d'échelle, qui fixe l'encodage des entiers.</param>
        /// <returns>Les octets de clé.</returns>
        public static byte[] SerializeKey(TwsEntityMetadata metadata, int code, ScaleType scaleType)
        {
            // The taken prefix equals the key only while the key properties lead OrderedProperties
            // and together fill KeySize bytes.
            var entity = metadata.CreateEntity();
            var shift = KeySize * 8;
            foreach (var property in metadata.PrimaryKeyProperties)
            {
                var bits = property.FixedSize.GetValueOrDefault() * 8;
                shift -= bits;
                // With two 2-byte key parts and code 0x00120034, the shift goes 32 to 16, giving
                // (code >> 16) & 0xFFFF = 0x12, then 16 to 0, giving 0x34. A single 4-byte part
                // uses mask 0xFFFFFFFF, which needs long arithmetic.
                property.SetValue(entity, unchecked((int)(((long)code >> shift) & ((1L << bits) - 1))));
            }

            return Serialize(entity, metadata, scaleType).Take(KeySize).ToArray();
        }

        private static byte[] Encode(TwsPropertyMetadata property, object value, int size, ScaleType scaleType)
        {
            var type = property.NonNullablePropertyType;
            if (type == typeof(string))
            {
                // The bytes are truncated or zero-padded to size, so "ABC" in 5 bytes becomes 41
                // 42 43 00 00.
                return Fit(CommonEncodings.Cp1252Encoding.GetBytes((string)value), size);
            }

            if (type == typeof(byte[]))
            {
                return Fit((byte[])value, size);
            }

            if (type == typeof(DateTime))
            {
                var date = (DateTime)value;
                // A default date is written as "0", which pads to all zeros; Decode maps all-zero
                // digits back to default. Formatted text must contain only digits.
                return EncodeBcdDigits(date == default ? "0" : date.ToString(property.DateTimeBcdFormat, CultureInfo.InvariantCulture), size);
            }

            if (type == typeof(TimeSpan))
            {
                // With "hhmm", 8 h 05 becomes "0805" and then the bytes 08 05.
                return EncodeBcdDigits(((TimeSpan)value).ToString(GetTimeSpanFormat(property), CultureInfo.InvariantCulture), size);
            }

            // Enums, bools, bytes and ints all pass through long here; true becomes 1.
            var number = Convert.ToInt64(value, CultureInfo.InvariantCulture);
            switch (property.GetIntegralEncoding(scaleType))
            {
                case IntegralEncoding.Bcd:
                    var digits = number.ToString(CultureInfo.InvariantCulture);
                    // A limit of zero or less falls back to two digits per byte. For size 3, the
                    // value 1234567 has 7 digits, which exceeds 6, so it throws.
                    var maxLength = property.BcdMaxLength > 0 ? property.BcdMaxLength : size * 2;
                    if (number < 0 || digits.Length > maxLength)
                    {
                        throw new ArgumentOutOfRangeException(nameof(value), $"{number} ne tient pas en {maxLength} chiffres BCD pour la propriété {property}.");
                    }

                    return EncodeBcdDigits(digits, size);
                case IntegralEncoding.BinaryLittleEndian:
                    // With size 2, 0x1234 becomes 34 12. Bits above size bytes are dropped.
                    return Enumerable.Range(0, size).Select(i => (byte)(number >> (8 * i))).ToArray();
                default:
                    // This branch covers both Default and BinaryBigEndian. With size 2, 0x1234
                    // becomes 12 34.
                    return Enumerable.Range(0, size).Select(i => (byte)(number >> (8 * (size - 1 - i)))).ToArray();
            }
        }

        private static object Decode(TwsPropertyMetadata property, byte[] bytes, ScaleType scaleType)
        {
            var type = property.NonNullablePropertyType;
            if (type == typeof(string))
            {
                // This strips the zero padding added by Fit.
                return CommonEncodings.Cp1252Encoding.GetString(bytes).TrimEnd('\0');
            }

            if (type == typeof(byte[]))
            {
                return bytes;
            }

            if (type == typeof(DateTime) || type == typeof(TimeSpan))
            {
                var format = type == typeof(DateTime) ? property.DateTimeBcdFormat : GetTimeSpanFormat(property);
                var digits = DecodeBcdDigits(bytes);
                // The field holds two digits per byte, possibly more than the format uses, so only
                // the last ones are kept. For example, "000805" with "hhmm" becomes "0805".
                digits = digits.Substring(Math.Max(0, digits.Length - format.Length));
                // A zero duration also lands here and comes back as the default.
                if (digits.All(c => c == '0'))
                {
                    return type == typeof(DateTime) ? (object)default(DateTime) : default(TimeSpan);
                }

                return type == typeof(DateTime)
                    ? (object)DateTime.ParseExact(digits, format, CultureInfo.InvariantCulture)
                    : TimeSpan.ParseExact(digits, format, CultureInfo.InvariantCulture);
            }

            long number;
            switch (property.GetIntegralEncoding(scaleType))
            {
                case IntegralEncoding.Bcd:
                    number = long.Parse(DecodeBcdDigits(bytes), CultureInfo.InvariantCulture);
                    break;
                case IntegralEncoding.BinaryLittleEndian:
                    // The byte order is reversed, then folded big-endian, so 34 12 gives 0x1234.
                    // No sign extension is applied.
                    number = bytes.Reverse().Aggregate(0L, (n, b) => (n << 8) | b);
                    break;
                default:
                    number = bytes.Aggregate(0L, (n, b) => (n << 8) | b);
                    break;
            }

            if (type == typeof(bool))
            {
                // Any nonzero value reads as true.
                return number != 0;
            }

            if (type.IsEnum)
            {
                return Enum.ToObject(type, number);
            }

            // Any other type receives an int.
            return type == typeof(long) ? number : type == typeof(byte) ? (object)(byte)number : unchecked((int)number);
        }

        private static string GetTimeSpanFormat(TwsPropertyMetadata property)
        {
            // An empty format falls back to hours and minutes.
            return string.IsNullOrEmpty(property.DateTimeBcdFormat) ? "hhmm" : property.DateTimeBcdFormat;
        }

        private static byte[] Fit(byte[] bytes, int size)
        {
            var result = new byte[size];
            // Longer input is cut at size, and shorter input is zero-padded.
            Array.Copy(bytes, result, Math.Min(size, bytes.Length));
            return result;
        }

        private static byte[] EncodeBcdDigits(string digits, int size)
        {
            digits = digits.PadLeft(size * 2, '0');
            // For example, "123" with size 2 pads to "0123", which gives the bytes 01 23.
            return Enumerable.Range(0, size).Select(i => (byte)(((digits[2 * i] - '0') << 4) | (digits[2 * i + 1] - '0'))).ToArray();
        }

        private static string DecodeBcdDigits(byte[] bytes)
        {
            // The high nibble is written first, so 0x08 yields "08".
            return string.Concat(bytes.Select(b => $"{b >> 4}{b & 0x0F}"));
        }
    }
}
