/*
 * Round-trip tests of the client library against an in-memory scale server that each test starts
 * on a free loopback port. Entities are written through TwsClient or TwsBasicClient, then read,
 * deleted or listed back. AssertSameRecord compares the results field by field. EncodingRules
 * checks TwsRecordSerializer byte for byte without any network. Two tests use ScriptedScale,
 * either to see the raw requests the client sends or to make the scale reply with an error.
 * Records come back in ascending key order because the server keeps each file in a sorted
 * dictionary keyed by the hex of the first four payload bytes.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Fentetor.Tws.Entities;
using Fentetor.Tws.Metadata;
using ScaleStandIn;
using Xunit;

namespace Fentetor.Tws.Tests
{
    public class ClientTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so each test gets its own empty server on a
        /// port the system picks (0 asks for a free one). Dispose stops that server's listener.
        /// </summary>
        private readonly ScaleServer _scale = new ScaleServer(0);

        public void Dispose() => _scale.Dispose();

        /// <summary>
        /// Test-only entity with its own file number; EncodingRules builds it into a fresh metadata
        /// manager, so Default is left as it is. The second attribute argument matches the byte
        /// width in the expected serialization: 7 bytes hold Big's 14 BCD digits, 3 bytes a
        /// six-digit date, 2 bytes four time digits.
        /// </summary>
        [TwsFile(245)]
        public sealed class Encoded : TwsCodedEntity
        {
            [TwsProperty(3, 7, IntegralEncoding = IntegralEncoding.Bcd)]
            public long Big { get; set; }

            [TwsProperty(4, 3, IntegralEncoding = IntegralEncoding.Bcd, DateTimeBcdFormat = "ddMMyy")]
            public DateTime Date { get; set; }

            [TwsProperty(5, 2, IntegralEncoding = IntegralEncoding.Bcd)]
            public TimeSpan Time { get; set; }

            [TwsProperty(6, 2, IntegralEncoding = IntegralEncoding.BinaryBigEndian)]
            public int BigEndian { get; set; }

            [TwsProperty(7, 2, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
            public int LittleEndian { get; set; }

            /// <summary>
            /// Fixed at four bytes: shorter text is padded with zero bytes, so "ab" serializes as
            /// 61 62 00 00 and reads back as "ab".
            /// </summary>
            [TwsProperty(8, 4)]
            public string FixedText { get; set; }

            /// <summary>
            /// At most five bytes: longer text is cut, so "abcdefg" is written as its first five
            /// bytes and reads back as "abcde".
            /// </summary>
            [TwsProperty(9, 5, SizeConstraint.Max, MinSize = 1)]
            public string MaxText { get; set; }
        }

        /// <summary>
        /// Walks every property in metadata order. A null expected value is replaced by what the
        /// read-back record is expected to hold instead: "" for a string, otherwise a zero-filled
        /// array of the property's fixed size. Values match by Equals or, for byte arrays, by
        /// content. The property's ToString names the failing field.
        /// </summary>
        internal static void AssertSameRecord(TwsEntityMetadata metadata, TwsEntity expected, TwsEntity actual)
        {
            foreach (var p in metadata.OrderedProperties)
            {
                var value = p.GetValue(expected) ?? (p.NonNullablePropertyType == typeof(string) ? (object)"" : new byte[p.FixedSize.Value]);
                Assert.True(Equals(value, p.GetValue(actual)) || value is byte[] b && b.SequenceEqual((byte[])p.GetValue(actual)), p.ToString());
            }
        }

        /// <summary>
        /// The last bar code byte is the receipt's own code, so two receipts also differ in that
        /// array.
        /// </summary>
        private static TwsReceipt Receipt(int code, string clerk) => new TwsReceipt
        {
            Code = code,
            TotalReceiptNumber = 1234,
            TotalWeight = 1500,
            TotalNet = -250,
            TotalClerkName = clerk,
            TotalRealTimeDate = new DateTime(2026, 12, 10),
            TotalRealTimeTime = new TimeSpan(14, 35, 0),
            TotalBarCodeData = new byte[] { 0x02, 0x12, 0x34, 0x56, 0x78, 0x90, 0x12, (byte)code },
            CreditRecordCode = 87654321
        };

        /// <summary>
        /// GetCode of such a weighing is receipt &lt;&lt; 16 | item, as the first test's assertions
        /// show; the item number also ends the bar code bytes.
        /// </summary>
        private static TwsWeighing Weighing(int receipt, int item, string name) => new TwsWeighing
        {
            TotalReceiptCode = receipt,
            ItemReceiptCode = item,
            PluCode = 4711,
            Weight = 1250,
            UnitPrice = 1999,
            ItemName = name,
            BarCodeData = new byte[] { 0x02, 0x47, 0x11, 0x00, 0x12, 0x50, (byte)item }
        };

        [Fact]
        public void WrittenReceiptsAndWeighingsReadBackFieldForField()
        {
            // The records are written out of key order (7 before 3, item 2 before item 1), so the
            // read-back shows the sorting. The accented names show that non-ASCII text survives
            // the text encoding both ways.
            var receipts = new[] { Receipt(7, "Amélie"), Receipt(3, "Zoé") };
            var weighings = new[] { Weighing(7, 2, "Pâté"), Weighing(7, 1, "Crème brûlée"), Weighing(3, 1, "Bœuf") };
            using (var client = new TwsClient("127.0.0.1", _scale.Port, TwsMetadataManager.Default, ScaleType.Sm5100))
            {
                foreach (TwsEntity e in receipts.Cast<TwsEntity>().Concat(weighings))
                {
                    client.WriteEntity(e);
                }

                var readReceipts = client.ReadFile<TwsReceipt>().ToList();
                var readWeighings = client.ReadFile<TwsWeighing>().ToList();

                // Receipts come back sorted by code, so readReceipts[0] is receipts[1] (code 3)
                // and readReceipts[1] is receipts[0] (code 7).
                Assert.Equal(new[] { 3, 7 }, readReceipts.Select(r => r.Code));
                AssertSameRecord(client.MetadataManager.GetForType(typeof(TwsReceipt)), receipts[1], readReceipts[0]);
                AssertSameRecord(client.MetadataManager.GetForType(typeof(TwsReceipt)), receipts[0], readReceipts[1]);
                Assert.Equal("Zoé", readReceipts[0].TotalClerkName);
                // The server sorts weighings on their first four bytes, receipt code then item
                // code. So 3<<16|1 = 196609 comes first, then 7<<16|1 = 458753 and 7<<16|2 =
                // 458754, which puts weighings[1] (receipt 7, item 1) at index 1.
                Assert.Equal(new[] { 3 << 16 | 1, 7 << 16 | 1, 7 << 16 | 2 }, readWeighings.Select(w => w.GetCode()));
                AssertSameRecord(client.MetadataManager.GetForType(typeof(TwsWeighing)), weighings[1], readWeighings[1]);
                Assert.Equal("Bœuf", readWeighings[0].ItemName);
            }
        }

        [Fact]
        public void ReadDeleteAndDeleteFile()
        {
            using (var client = new TwsClient("127.0.0.1", _scale.Port, TwsMetadataManager.Default, ScaleType.Sm5100))
            {
                var receiptMetadata = client.MetadataManager.GetForType(typeof(TwsReceipt));
                client.WriteEntity(Receipt(7, "Amélie"));
                client.WriteEntity(Receipt(8, "Zoé"));
                client.WriteEntity(Weighing(7, 1, "Pâté"));

                // Reading a code that was never written gives null, not an exception; the server
                // answers that case with NoSuchRecord.
                Assert.Null(client.ReadEntity(receiptMetadata, 9));
                Assert.Equal("Amélie", ((TwsReceipt)client.ReadEntity(receiptMetadata, 7)).TotalClerkName);
                // A weighing is addressed by the combined code receipt << 16 | item.
                Assert.Equal("Pâté", ((TwsWeighing)client.ReadEntity(client.MetadataManager.GetForType(typeof(TwsWeighing)), 7 << 16 | 1)).ItemName);

                client.DeleteEntity(new TwsReceipt { Code = 7 });
                Assert.Null(client.ReadEntity(receiptMetadata, 7));
                // A second delete of the same code finds no record; the server answers
                // NoSuchRecord and the client throws TwsException.
                Assert.Throws<TwsException>(() => client.DeleteEntity(new TwsReceipt { Code = 7 }));

                // Receipts and weighings live in different file numbers, so clearing the receipt
                // file leaves the one weighing in place.
                client.DeleteFile<TwsReceipt>();
                Assert.Empty(client.ReadFile<TwsReceipt>());
                Assert.Single(client.ReadFile<TwsWeighing>());
            }
        }

        [Fact]
        public void PCReceiptRoundTripsAndIsDeletedWithItsWholeRecord()
        {
            // FloatCustomerNumber and FloatCustomerTableScalePort both hold 0x0102 so that their
            // bytes can be found in the raw request checked below.
            var receipt = new TwsPCReceipt { Code = 1234567, TotalNet = 4200, FloatCustomerNumber = 0x0102, FloatCustomerTableScalePort = 0x0102, TotalClerkName = "Hélène", TotalBarCodeData = new byte[] { 1, 2, 3, 4, 5, 6, 7, 8 } };
            var metadata = TwsMetadataManager.Default.GetForType(typeof(TwsPCReceipt));
            using (var client = new TwsClient("127.0.0.1", _scale.Port, TwsMetadataManager.Default, ScaleType.Sm5500))
            {
                client.WriteEntity(receipt);
                AssertSameRecord(metadata, receipt, Assert.Single(client.ReadFile<TwsPCReceipt>()));
                // The request carries the whole record, as the scripted part below shows, yet the
                // in-memory server still removes it because it keys a delete on the first four
                // payload bytes only.
                client.DeleteEntity(receipt);
                Assert.Empty(client.ReadFile<TwsPCReceipt>());
            }

            // ScriptedScale keeps each request it receives in Requests. With the reply code given
            // here, both deletes below complete without an exception.
            using (var scripted = new ScriptedScale(0x06))
            using (var client = new TwsClient("127.0.0.1", scripted.Port, TwsMetadataManager.Default, ScaleType.Sm5500))
            {
                client.DeleteEntity(receipt);
                client.DeleteEntity(new TwsReceipt { Code = 5 });
                // A PC receipt is deleted with its whole record: the request is two header bytes
                // plus the full Sm5500 serialization.
                Assert.Equal(2 + TwsRecordSerializer.Serialize(receipt, metadata, ScaleType.Sm5500).Length, scripted.Requests[0].Length);
                // The bytes 02 01 02 01 are what two adjacent 0x0102 fields give when each is
                // written low byte first.
                Assert.Contains("0201" + "0201", Convert.ToHexString(scripted.Requests[0]));
                // A TwsReceipt is deleted by key alone: two header bytes, which ScaleServer would
                // read as file number and function code, then the code 5 in four bytes, six bytes
                // in all.
                Assert.Equal(new byte[] { 82, 0xF3, 0, 0, 0, 5 }, scripted.Requests[1]);
            }
        }

        [Fact]
        public void Tws120EntityRoundTripsOnBasicClient()
        {
            // Basic entity for file 82 with binary big-endian integers. Its key is 5 << 6 = 320.
            var metadata = Tws120MetadataFactory.CreateMetadata(82, IntegralEncoding.BinaryBigEndian);
            var entity = new Tws120Entity { Code = 5 << 6, CsvData = CommonEncodings.Cp1252Encoding.GetBytes("5;20261210;12,50;Hélène") };
            // RecordSize is set from the metadata before writing; this is the value read back and
            // checked below.
            entity.RecordSize = metadata.GetEffectiveRecordSize(entity);
            using (var client = new TwsBasicClient("127.0.0.1", _scale.Port, ScaleType.Sm120))
            {
                client.WriteEntity(entity, metadata);
                var read = (Tws120Entity)client.ReadEntity(metadata, 5 << 6);
                AssertSameRecord(metadata, entity, read);
                // 23 is the CP1252 byte length of the CSV text, whose 23 characters take one byte
                // each; 6 more bytes make up the rest of the record.
                Assert.Equal(6 + 23, read.RecordSize);
            }
        }

        [Fact]
        public void EncodingRules()
        {
            // Builds metadata for the test-only Encoded type alone, not through Default.
            var metadata = TwsMetadataManager.Builder().AddType<Encoded>().Build().GetForType(typeof(Encoded));
            var entity = new Encoded
            {
                Code = 1234,
                RecordSize = 0x0102,
                Big = 12345678901234,
                Date = new DateTime(2026, 12, 10),
                Time = new TimeSpan(14, 35, 0),
                BigEndian = 0x0A0B,
                LittleEndian = 0x0A0B,
                FixedText = "ab",
                MaxText = "abcdefg"
            };

            var bytes = TwsRecordSerializer.Serialize(entity, metadata, ScaleType.Sm5100);
            // Expected layout, in property order: Code 1234 as four BCD bytes 00 00 12 34;
            // RecordSize 0x0102 as two bytes; Big as 14 BCD digits; the date as day, month and
            // two-digit year in BCD; the time as hour and minute 14 35; 0x0A0B as 0A 0B big-endian
            // and 0B 0A little-endian; then the two texts, padded and cut.
            Assert.Equal(Convert.FromHexString("00001234" + "0102" + "12345678901234" + "101226" + "1435" + "0A0B" + "0B0A" + "61620000" + "6162636465"), bytes);

            var read = (Encoded)TwsRecordSerializer.Deserialize(bytes, metadata, ScaleType.Sm5100);
            // Every encoding reads back to the same value; only MaxText loses its last two
            // characters.
            Assert.Equal((entity.Big, entity.Date, entity.Time, entity.BigEndian, entity.LittleEndian), (read.Big, read.Date, read.Time, read.BigEndian, read.LittleEndian));
            Assert.Equal(("ab", "abcde"), (read.FixedText, read.MaxText));

            var blank = TwsRecordSerializer.Serialize(new Encoded(), metadata, ScaleType.Sm5100);
            // An entity left at its defaults round-trips with a default Date, without an error.
            Assert.Equal(default, ((Encoded)TwsRecordSerializer.Deserialize(blank, metadata, ScaleType.Sm5100)).Date);
            // Code 123456789 has nine digits and four BCD bytes hold only eight, so serialization
            // throws ArgumentOutOfRangeException.
            Assert.Throws<ArgumentOutOfRangeException>(() => TwsRecordSerializer.Serialize(new Encoded { Code = 123456789 }, metadata, ScaleType.Sm5100));

            var weighing = TwsMetadataManager.Default.GetForType(typeof(TwsWeighing));
            var item12 = new TwsWeighing { TotalReceiptCode = 7, ItemReceiptCode = 12 };
            // The scale type changes how codes are written: for ScaleType.Sm5100 item 12 is BCD
            // 0x12, for ScaleType.Sm500 it is binary 0x0C; receipt code 7 is 07 either way.
            Assert.Equal(new byte[] { 0x00, 0x07, 0x00, 0x12 }, TwsRecordSerializer.Serialize(item12, weighing, ScaleType.Sm5100).Take(4));
            Assert.Equal(new byte[] { 0x00, 0x07, 0x00, 0x0C }, TwsRecordSerializer.Serialize(item12, weighing, ScaleType.Sm500).Take(4));
        }

        [Fact]
        public void ScaleErrorsAndUnreachableScaleGiveTwsException()
        {
            using (var scripted = new ScriptedScale(0xE1))
            using (var client = new TwsClient("127.0.0.1", scripted.Port, TwsMetadataManager.Default, ScaleType.Sm5100))
            {
                // With this scripted reply code the write fails, and the client raises a
                // TwsException whose message names WriteError.
                var ex = Assert.Throws<TwsException>(() => client.WriteEntity(new TwsText { Code = 1, Description = "x" }));
                Assert.Contains("WriteError", ex.Message);
            }

            // Starting a listener on port 0 and then stopping it leaves a port that nothing
            // listens on.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            // The basic client connects in its constructor; a refused connection surfaces as
            // exactly TwsException, not SocketException.
            Assert.Throws<TwsException>(() => new TwsBasicClient("127.0.0.1", port, ScaleType.Sm5100));
        }
    }
}
