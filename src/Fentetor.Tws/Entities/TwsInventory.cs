/*
 * Maps file number 29 to an inventory record of fixed-size fields, 58 in total with the inherited
 * Code and RecordSize. TwsPCInventory uses the same file number, positions and sizes, but it has a
 * yyMMdd date pattern and its own InventoryType enum, so the two classes differ in how Date is
 * laid out.
 */
using System;
using Fentetor.Tws.Metadata;

namespace Fentetor.Tws.Entities
{
    [TwsFile(29)]
    public sealed class TwsInventory : TwsCodedEntity
    {
        [TwsProperty(3, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd)]
        public int PluCode { get; set; }

        [TwsProperty(4, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd)]
        public int WeightInGrams { get; set; }

        [TwsProperty(5, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd)]
        public int Quantity { get; set; }

        [TwsProperty(6, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd)]
        public int UnitPrice { get; set; }

        [TwsProperty(7, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd)]
        public int TotalPrice { get; set; }

        [TwsProperty(8, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd)]
        public int ClerkCode { get; set; }

        /// <summary>
        /// Seven raw bytes with no integral encoding.
        /// </summary>
        [TwsProperty(9, 7, SizeConstraint.Fixed)]
        public byte[] BarCodeData { get; set; }

        [TwsProperty(10, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryBigEndian)]
        public TwsInventoryType InventoryType { get; set; }

        [TwsProperty(11, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryBigEndian)]
        public TwsInventoryFlags Flags { get; set; }

        /// <summary>
        /// Day first: the six ddMMyy digits fill three BCD bytes, two per byte.
        /// </summary>
        [TwsProperty(12, 3, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, DateTimeBcdFormat = "ddMMyy")]
        public DateTime Date { get; set; }

        /// <summary>
        /// Two BCD bytes give four digits, and no DateTimeBcdFormat is set for this TimeSpan.
        /// </summary>
        [TwsProperty(13, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd)]
        public TimeSpan Time { get; set; }

        [TwsProperty(14, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd)]
        public int InventoryNumber { get; set; }

        /// <summary>
        /// This field has only two BCD bytes, so ScaleCode tops out at 9999, while the four-byte
        /// codes around it reach 99999999.
        /// </summary>
        [TwsProperty(15, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd)]
        public int ScaleCode { get; set; }

        [TwsProperty(16, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd)]
        public int DepartmentCode { get; set; }

        [TwsProperty(17, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd)]
        public int PluGroupCode { get; set; }
    }
}
