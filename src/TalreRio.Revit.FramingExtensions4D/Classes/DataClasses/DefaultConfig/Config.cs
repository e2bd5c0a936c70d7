/*
 * Nests the ConfigurationType enum. Its NONE value carries the Description "<None>", and
 * EnumHellper.GetDescription returns that text in place of the value's name.
 */
using System.ComponentModel;

namespace TalreRio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig
{
    public class Config
    {
        public enum ConfigurationType
        {
            [Description("<None>")]
            NONE,
            Wood,
            WoodLog,
            Siding,
            VerticalSiding,
            Batting
        }
    }
}
