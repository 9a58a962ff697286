/*
 * Tests of the GALVONEX_TWS_TICKET and GALVONEX_TWS_TOUCHE functions against three in-memory scale
 * servers, one per kind of scale, each on a free loopback port. Before every test the constructor
 * seeds the Sm5100 and PC servers through TwsClient. The Sm120 server starts empty, and Seed120
 * fills it with CSV headers and lines only in the tests that need them. The functions take host,
 * port and scale type and return text: records one per Environment.NewLine-separated line, "1" for
 * a successful write or delete, and text starting "Exception : " on failure instead of a throw.
 */
using System;
using System.Linq;
using Fentetor.Tws.Entities;
using Fentetor.Tws.Metadata;
using ScaleStandIn;
using TWS.DALRAVIA;
using Xunit;

namespace Fentetor.Tws.Tests
{
    /// <summary>
    /// xUnit makes a new instance per test, so the seeding is repeated on fresh servers and no test
    /// sees another test's deletions.
    /// </summary>
    public class GalvonexTests : IDisposable
    {
        private const string Host = "127.0.0.1";
        private static readonly string NL = Environment.NewLine;
        /// <summary>
        /// Bar code of receipt 8. Its first 13 hex digits, 0212345678901, are what the deletion
        /// test passes to find this receipt.
        /// </summary>
        private static readonly byte[] Barcode8 = { 0x02, 0x12, 0x34, 0x56, 0x78, 0x90, 0x18, 0x00 };
        private readonly ScaleServer _sm5100 = new ScaleServer(0);
        private readonly ScaleServer _pc = new ScaleServer(0);
        private readonly ScaleServer _sm120 = new ScaleServer(0);

        public void Dispose()
        {
            _sm5100.Dispose();
            _pc.Dispose();
            _sm120.Dispose();
        }

        /// <summary>
        /// Every scale type other than Sm5100 and Sm120, Sm5500 included, goes to the PC server.
        /// </summary>
        private int PortOf(ScaleType st) => (st == ScaleType.Sm5100 ? _sm5100 : st == ScaleType.Sm120 ? _sm120 : _pc).Port;

        public GalvonexTests()
        {
            var date = new DateTime(2026, 12, 10);
            using (var c = new TwsClient(Host, _sm5100.Port, TwsMetadataManager.Default, ScaleType.Sm5100))
            {
                // Receipt 7 has a discount of 15 and receipt 8 none; the header test expects these
                // as the second field.
                c.WriteEntity(new TwsReceipt { Code = 7, TotalRealTimeDate = date, TotalDiscount = 15, TotalNet = 4200, TotalClerkName = "Amélie", TotalBarCodeData = new byte[8] });
                c.WriteEntity(new TwsReceipt { Code = 8, TotalRealTimeDate = date, TotalNet = 900, TotalClerkName = "Zoé", TotalBarCodeData = Barcode8 });
                // Weighings 7/1, 7/2 and 8/1 get PluCode 40 + item, so item 2 gives the 42 seen in
                // the lines test.
                foreach (var (ticket, item) in new[] { (7, 1), (7, 2), (8, 1) })
                {
                    c.WriteEntity(new TwsWeighing { TotalReceiptCode = ticket, ItemReceiptCode = item, PluCode = 40 + item, Weight = 500, Quantity = 1, UnitPrice = 1000, PriceAfterUnitPriceOverride = 950, UnitPriceAfterDiscount = 900, TaxCode = 2, ItemName = "Pâté", BarCodeData = new byte[] { 0x02, 0x00, 0x04, 0x10, 0x00, 0x50, 0x07 } });
                }

                // A preset key on the same scale lets the purge test check that only the ticket
                // files are emptied.
                c.WriteEntity(new TwsPresetKey { Code = 99, Name = "Autre" });
            }

            using (var c = new TwsClient(Host, _pc.Port, TwsMetadataManager.Default, ScaleType.Sm5500))
            {
                c.WriteEntity(new TwsPCReceipt { Code = 12, TotalRealTimeDate = date, TotalNet = 300, TotalClerkName = "Hélène", TotalBarCodeData = new byte[8] });
                c.WriteEntity(new TwsPCReceipt { Code = 13, TotalRealTimeDate = date, TotalNet = 600, TotalClerkName = "Noé", TotalBarCodeData = new byte[8] });
                // The lines test expects 12 from 12001 and 13 from 13001 in the field before each
                // full code.
                foreach (var code in new[] { 12001, 12002, 13001 })
                {
                    // Only 12002 gets Flags 4, which the lines test expects to appear as
                    // Correction.
                    c.WriteEntity(new TwsPCWeighing { Code = code, PluCode = 5, Weight = 250, PriceAfterUnitPriceOverride = 300, UnitPrice = 1200, Flags = (TwsWeighingFlags)(code == 12002 ? 4 : 0), ItemName = "Brie", BarCodeData = new byte[7] });
                }
            }
        }

        private void Write120(byte file, int code, string csv) => SampleTests.Write120(_sm120.Port, file, code, csv);

        private void Seed120()
        {
            // Headers go to file 82 under code ticket << 6 (7 gives 448, 8 gives 512). Lines go to
            // file 81 under (ticket << 6) + line.
            Write120(82, 7 << 6, "7;entête");
            Write120(82, 8 << 6, "8;entête");
            Write120(81, (7 << 6) + 1, "7;ligne 1");
            Write120(81, (7 << 6) + 2, "7;ligne 2");
            Write120(81, (8 << 6) + 1, "8;ligne 1");
        }

        private int[] Codes<T>(ScaleType st) where T : TwsEntity
        {
            // Opens a short-lived client on the server for that scale type and lists the codes
            // left in the entity's file, in server key order.
            using var c = new TwsClient(Host, PortOf(st), TwsMetadataManager.Default, st);
            return c.ReadFile<T>().Select(e => e.GetCode()).ToArray();
        }

        [Fact]
        public void TicketHeadersOfEveryScale()
        {
            Seed120();
            // One line per receipt, in code order. The fields, joined by '|', are the date as
            // yyyyMMdd, the discount, the net, the code and the clerk name.
            Assert.Equal("20261210|15|4200|7|Amélie" + NL + "20261210|0|900|8|Zoé", GALVONEX_TWS_TICKET.Tickets_getAll_entete(Host, PortOf(ScaleType.Sm5100), ScaleType.Sm5100));
            Assert.Equal("20261210|0|300|12|Hélène" + NL + "20261210|0|600|13|Noé", GALVONEX_TWS_TICKET.Tickets_getAll_entete(Host, PortOf(ScaleType.Sm5500), ScaleType.Sm5500));
            // For Sm120 the header lines are the stored CSV text exactly as written.
            Assert.Equal("7;entête" + NL + "8;entête", GALVONEX_TWS_TICKET.Tickets_getAll_entete(Host, PortOf(ScaleType.Sm120), ScaleType.Sm120));
        }

        [Fact]
        public void TicketLinesOfEveryTicket()
        {
            Seed120();
            var lines5100 = GALVONEX_TWS_TICKET.Tickets_getAll_Lignes(Host, PortOf(ScaleType.Sm5100), "0", ScaleType.Sm5100).Split(NL);
            Assert.Equal(3, lines5100.Length);
            // Line of weighing 7/2. It starts with PLU 42, weight, quantity, price after override,
            // name, unit price and tax code. It ends with NoMarkdown, the price after discount,
            // ticket 7, item 2, and the bar code bytes 02 00 04 10 00 50 07 cut to their first 13
            // hex digits.
            Assert.Equal("42|500|1|950|Pâté|1000|2|0|NoMarkdown|900|7|2|0200041000500", lines5100[1]);

            var linesPC = GALVONEX_TWS_TICKET.Tickets_getAll_Lignes(Host, PortOf(ScaleType.Sm5500), "0", ScaleType.Sm5500).Split(NL);
            // A zero-filled bar code shows as 13 zeros, and lines without the flag have an empty
            // field where 12002 shows Correction.
            Assert.Equal(new[] { "5|250|0|300|Brie|1200|0||NoMarkdown|0|12|12001|0000000000000", "5|250|0|300|Brie|1200|0|Correction|NoMarkdown|0|12|12002|0000000000000", "5|250|0|300|Brie|1200|0||NoMarkdown|0|13|13001|0000000000000" }, linesPC);

            Assert.Equal("7;ligne 1" + NL + "7;ligne 2" + NL + "8;ligne 1", GALVONEX_TWS_TICKET.Tickets_getAll_Lignes(Host, PortOf(ScaleType.Sm120), "0", ScaleType.Sm120));
        }

        [Fact]
        public void TicketDeletionRemovesOnlyThatTicket()
        {
            // Deleting ticket 7 by code also removes its weighings, leaving only receipt 8 and
            // weighing 8/1.
            Assert.Equal("1", GALVONEX_TWS_TICKET.Ticket_supprime(Host, PortOf(ScaleType.Sm5100), 7, ScaleType.Sm5100, "", "", true));
            Assert.Equal(new[] { 8 }, Codes<TwsReceipt>(ScaleType.Sm5100));
            Assert.Equal(new[] { 8 << 16 | 1 }, Codes<TwsWeighing>(ScaleType.Sm5100));

            // With code 0 the bar code text selects the receipt: 0212345678901 matches the start
            // of Barcode8, so receipt 8 is removed.
            Assert.Equal("1", GALVONEX_TWS_TICKET.Ticket_supprime(Host, PortOf(ScaleType.Sm5100), 0, ScaleType.Sm5100, "0212345678901", "", true));
            Assert.Empty(Codes<TwsReceipt>(ScaleType.Sm5100));

            Assert.Equal("1", GALVONEX_TWS_TICKET.Ticket_supprime(Host, PortOf(ScaleType.Sm5500), 12, ScaleType.Sm5500, "", "", true));
            Assert.Equal("1", GALVONEX_TWS_TICKET.Ticket_supprime(Host, PortOf(ScaleType.Sm5500), 13, ScaleType.Sm5500, "", "", false));
            Assert.Empty(Codes<TwsPCReceipt>(ScaleType.Sm5500));
            Assert.Equal(new[] { 13001 }, Codes<TwsPCWeighing>(ScaleType.Sm5500));
            // Deleting a ticket that is already gone gives an "Exception : " text rather than a
            // thrown exception.
            Assert.StartsWith("Exception : ", GALVONEX_TWS_TICKET.Ticket_supprime(Host, PortOf(ScaleType.Sm5500), 13, ScaleType.Sm5500, "", "", false));

            Seed120();
            // On Sm120, deleting ticket 7 clears both its header in file 82 and its lines in file
            // 81.
            Assert.Equal("1", GALVONEX_TWS_TICKET.Ticket_supprime(Host, PortOf(ScaleType.Sm120), 7, ScaleType.Sm120, "", "", true));
            Assert.Equal("8;entête", GALVONEX_TWS_TICKET.Tickets_getAll_entete(Host, PortOf(ScaleType.Sm120), ScaleType.Sm120));
            Assert.Equal("8;ligne 1", GALVONEX_TWS_TICKET.Tickets_getAll_Lignes(Host, PortOf(ScaleType.Sm120), "0", ScaleType.Sm120));
        }

        [Fact]
        public void PurgeAndDeleteAllEmptyTheTicketFiles()
        {
            // The purge empties receipts and weighings but keeps preset key 99.
            Assert.Equal("1", GALVONEX_TWS_TICKET.Tickets_purge_bal(Host, PortOf(ScaleType.Sm5100), ScaleType.Sm5100));
            Assert.Empty(Codes<TwsReceipt>(ScaleType.Sm5100));
            Assert.Empty(Codes<TwsWeighing>(ScaleType.Sm5100));
            Assert.Equal(new[] { 99 }, Codes<TwsPresetKey>(ScaleType.Sm5100));

            Seed120();
            Assert.Equal("1", GALVONEX_TWS_TICKET.Tickets_purge_bal(Host, PortOf(ScaleType.Sm120), ScaleType.Sm120));
            // An empty file reads back as an empty string, not as an error text.
            Assert.Equal("", GALVONEX_TWS_TICKET.Tickets_getAll_Lignes(Host, PortOf(ScaleType.Sm120), "0", ScaleType.Sm120));

            Seed120();
            // Ticket_supprime_ALL clears both headers and lines, so the two reads together give an
            // empty string.
            Assert.Equal("1", GALVONEX_TWS_TICKET.Ticket_supprime_ALL(Host, PortOf(ScaleType.Sm120), ScaleType.Sm120));
            Assert.Equal("", GALVONEX_TWS_TICKET.Tickets_getAll_entete(Host, PortOf(ScaleType.Sm120), ScaleType.Sm120) + GALVONEX_TWS_TICKET.Tickets_getAll_Lignes(Host, PortOf(ScaleType.Sm120), "0", ScaleType.Sm120));
        }

        [Fact]
        public void KeysAreWrittenAndReset()
        {
            // Writes key code 7; the test expects SwitchNumber 1020003 from the arguments 1, 2 and
            // 3, and key type 1 from the later 1.
            Assert.Equal("1", GALVONEX_TWS_TOUCHE.TOUCHE_ecrire(Host, PortOf(ScaleType.Sm5100), 1, 2, 3, 7, "Pommes", 1, "", ScaleType.Sm5100));
            using (var c = new TwsClient(Host, _sm5100.Port, TwsMetadataManager.Default, ScaleType.Sm5100))
            {
                var key = (TwsPresetKey)c.ReadEntity(c.MetadataManager.GetForType(typeof(TwsPresetKey)), 7);
                Assert.Equal(("Pommes", 1020003, (TwsPresetKeyType)1), (key.Name, key.SwitchNumber, key.KeyType));
                // The written key carries a RecordSize equal to its effective size from the
                // metadata.
                Assert.Equal(c.MetadataManager.GetForType(typeof(TwsPresetKey)).GetEffectiveRecordSize(key), key.RecordSize);
            }

            Assert.Equal("1", GALVONEX_TWS_TOUCHE.TOUCHE_ecrire(Host, PortOf(ScaleType.Sm5500), 1, 2, 3, 8, "Poires", 1, "", ScaleType.Sm5500));
            // On the PC scale the same call stores a TwsPCPresetKey.
            Assert.Equal("Poires", new TwsClient(Host, _pc.Port, TwsMetadataManager.Default, ScaleType.Sm5500).ReadFile<TwsPCPresetKey>().Single(k => k.Code == 8).Name);

            // For Sm120 the numeric arguments are zeros, and the CSV text is stored as a basic
            // entity in file 65 under code 9.
            Assert.Equal("1", GALVONEX_TWS_TOUCHE.TOUCHE_ecrire(Host, _sm120.Port, 0, 0, 0, 9, "", 0, "9;Prunes", ScaleType.Sm120));
            using (var c = new TwsBasicClient(Host, _sm120.Port, ScaleType.Sm120))
            {
                var key = (Tws120Entity)c.ReadEntity(Tws120MetadataFactory.CreateMetadata(65, IntegralEncoding.BinaryBigEndian), 9);
                Assert.Equal("9;Prunes", CommonEncodings.Cp1252Encoding.GetString(key.CsvData));
            }

            // The reset removes every preset key, the seeded key 99 and key 7 alike.
            Assert.Equal("1", GALVONEX_TWS_TOUCHE.Touches_Reset_All(Host, PortOf(ScaleType.Sm5100), ScaleType.Sm5100));
            Assert.Empty(Codes<TwsPresetKey>(ScaleType.Sm5100));
        }

        [Fact]
        public void UnreachableScaleGivesAnExceptionText()
        {
            var port = _sm5100.Port;
            // Disposing the server leaves the port with no listener, and both functions report the
            // failed connection as text.
            _sm5100.Dispose();
            Assert.StartsWith("Exception : ", GALVONEX_TWS_TICKET.Tickets_getAll_entete(Host, port, ScaleType.Sm5100));
            Assert.StartsWith("Exception : ", GALVONEX_TWS_TOUCHE.Touches_Reset_All(Host, port, ScaleType.Sm120));
        }
    }
}
