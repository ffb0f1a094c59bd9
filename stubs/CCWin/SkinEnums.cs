// Stands in for the CSkin skin library: the CCWin.SkinControl enums the designers set.
namespace CCWin.SkinControl
{
    /// <summary>
    /// Art effect of a SkinLabel's text.
    /// </summary>
    public enum ArtTextStyle
    {
        /// <summary>Plain text.</summary>
        None
    }

    /// <summary>
    /// Animation of a SkinTabControl when the page changes.
    /// </summary>
    public enum AnimationType
    {
        /// <summary>Pages slide horizontally.</summary>
        HorizSlide
    }

    /// <summary>
    /// How a SkinTabControl draws its tab heads.
    /// </summary>
    public enum DrawStyle
    {
        /// <summary>Drawn with colours.</summary>
        Draw
    }
}
