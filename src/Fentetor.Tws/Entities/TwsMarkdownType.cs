using JetBrains.Annotations;

namespace Fentetor.Tws.Entities
{
    /// <summary>
    /// Type de démarque.
    /// </summary>
    [UsedImplicitly(ImplicitUseTargetFlags.Members)]
    public enum TwsMarkdownType
    {
        /// <summary>
        /// Zero is the value of an unset property, so a zero field reads as NoMarkdown.
        /// </summary>
        NoMarkdown = 0
    }
}
