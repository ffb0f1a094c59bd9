// Stands in for the CSkin skin library: SkinDataGridView, a DataGridView that keeps the skin colours.
using System.Drawing;
using System.Windows.Forms;

namespace CCWin.SkinControl
{
    /// <summary>
    /// DataGridView with the skin's colours (kept; the grid draws with its own cell styles).
    /// </summary>
    public class SkinDataGridView : DataGridView
    {
        /// <summary>Back colour of alternate rows (kept).</summary>
        public Color AlternatingCellBackColor { get; set; }

        /// <summary>Text colour of the cells (kept).</summary>
        public Color ColumnForeColor { get; set; }

        /// <summary>Back colour of selected cells (kept).</summary>
        public Color ColumnSelectBackColor { get; set; }

        /// <summary>Text colour of selected cells (kept).</summary>
        public Color ColumnSelectForeColor { get; set; }

        /// <summary>Text colour of the headers (kept).</summary>
        public Color HeadForeColor { get; set; }

        /// <summary>Back colour of a selected header (kept).</summary>
        public Color HeadSelectBackColor { get; set; }

        /// <summary>Text colour of a selected header (kept).</summary>
        public Color HeadSelectForeColor { get; set; }

        /// <summary>Colour of the row numbers (kept).</summary>
        public Color LineNumberForeColor { get; set; }

        /// <summary>Colour of the grid lines (kept).</summary>
        public Color SkinGridColor { get; set; }

        /// <summary>Start colour of the header gradient (kept).</summary>
        public Color TitleBackColorBegin { get; set; }

        /// <summary>End colour of the header gradient (kept).</summary>
        public Color TitleBackColorEnd { get; set; }

        /// <summary>Font of the cells (kept).</summary>
        public Font ColumnFont { get; set; }

        /// <summary>Font of the headers (kept).</summary>
        public Font HeadFont { get; set; }

        /// <summary>Background image of the headers (kept).</summary>
        public Image TitleBack { get; set; }
    }
}
