/*
 * Kinds of framing member. Every value except INVALID carries a Description, which
 * EnumHellper.GetDescription returns as the shown name, so HeaderStud shows as "Header" and
 * TopStud as "Top Plate".
 */
using System.ComponentModel;

namespace TalreRio.Revit.FramingExtensions4D.Classes.Mark
{
    public enum StudType
    {
        /// <summary>
        /// Zero, so it is the value of any unset field. It has no Description, so it is shown as
        /// its own name.
        /// </summary>
        INVALID,
        [Description("Header")]
        HeaderStud,
        [Description("Top Support Header")]
        TopSupportHeaderStud,
        [Description("King Stud")]
        KingStud,
        [Description("Sill")]
        SillStud,
        [Description("Trimmer Stud")]
        TrimmerStud,
        [Description("Top Trimmer Stud")]
        TopTrimmerStud,
        [Description("Bottom Cripple Stud")]
        BottomCripleStud,
        [Description("Top Cripple Stud")]
        TopCrippleStud,
        [Description("Bottom Trimmer Stud")]
        BottomTrimmerStud,
        [Description("Wall End")]
        WallEndFEnd,
        [Description("Top Plate")]
        TopStud,
        [Description("Bottom Plate")]
        BottomStud,
        [Description("Nogging")]
        NoggingStud,
        [Description("Vertical Stud")]
        VerticalStud
    }
}
