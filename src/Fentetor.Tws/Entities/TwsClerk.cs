/*
 * Maps file number 68 to a clerk record of fixed-size fields: a name, a language-coded type, file
 * and scale numbers, a password, status and access level, and a pair of PLU code bounds.
 */
using Fentetor.Tws.Metadata;

namespace Fentetor.Tws.Entities
{
    [TwsFile(68)]
    public sealed class TwsClerk : TwsCodedEntity
    {
        [TwsProperty(3, 16, SizeConstraint.Fixed)]
        public string Name { get; set; }

        [TwsProperty(4, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryBigEndian)]
        public TwsLanguageCode CodeType { get; set; }

        /// <summary>
        /// One BCD byte holds two decimal digits, so FileNumber runs from 0 to 99.
        /// </summary>
        [TwsProperty(5, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd)]
        public int FileNumber { get; set; }

        [TwsProperty(6, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd)]
        public int ScaleNumber { get; set; }

        [TwsProperty(7, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd)]
        public int Password { get; set; }

        [TwsProperty(8, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryBigEndian)]
        public TwsClerkStatus Status { get; set; }

        [TwsProperty(9, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryBigEndian)]
        public TwsClerkAccessLevel AccessLevel { get; set; }

        /// <summary>
        /// Both bounds have the same four-byte BCD width as the PluCode fields of other records, so
        /// each holds up to eight digits.
        /// </summary>
        [TwsProperty(10, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd)]
        public int LowerPluRange { get; set; }

        [TwsProperty(11, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd)]
        public int UpperPluRange { get; set; }
    }
}
