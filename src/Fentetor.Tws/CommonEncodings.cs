using System.Text;

namespace Fentetor.Tws
{
    /// <summary>
    /// Encodages de caractères usités par les balances.
    /// </summary>
    public static class CommonEncodings
    {
        /// <summary>
        /// Encodage Windows-1252 (CP1252) des textes des enregistrements.
        /// </summary>
        public static Encoding Cp1252Encoding { get; }

        static CommonEncodings()
        {
            // On .NET Core, code page 1252 is available only after this provider is registered.
            // Swapping these two lines makes GetEncoding throw.
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
            Cp1252Encoding = Encoding.GetEncoding(1252);
        }
    }
}
