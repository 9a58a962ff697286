namespace Fentetor.Tws.Metadata
{
    /// <summary>
    /// Numéros des fichiers TWS (TWSxxx) des modèles à base PC.
    /// </summary>
    public static class TwsFileTypes
    {
        /// <summary>
        /// Fichier des tickets (TWS082).
        /// </summary>
        public const byte PCReceipt = 82;

        /// <summary>
        /// Fichier des groupes d'articles, version 2 (TWS036).
        /// </summary>
        public const byte PCPluGroup2 = 36;

        /// <summary>
        /// Fichier des articles, version 2 (TWS038).
        /// </summary>
        public const byte PCPlu2 = 38;

        /// <summary>
        /// Fichier des articles, version 6 (TWS039).
        /// </summary>
        public const byte PCPlu6 = 39;

        /// <summary>
        /// Fichier des touches de préselection (TWS065).
        /// </summary>
        public const byte PCPresetKey = 65;

        /// <summary>
        /// Fichier des informations produit (TWS220).
        /// </summary>
        public const byte PCProductInfo = 220;

        /// <summary>
        /// Fichier des éléments d'information produit (TWS221).
        /// </summary>
        public const byte PCProductInfoItem = 221;

        /// <summary>
        /// Fichier des listes de médias produit (TWS222).
        /// </summary>
        public const byte PCProductMediaList = 222;

        /// <summary>
        /// Fichier des éléments de liste de lecture (TWS233).
        /// </summary>
        public const byte PCPlaylistItem = 233;
    }
}
