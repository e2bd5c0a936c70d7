/*
 * Defines logging severity levels, each marked with a Description attribute holding an upper-case
 * label.
 */
using System.ComponentModel;

namespace TalreRio.LoggingUtility.Enums;
public enum LoggingType
{
    [Description("EMPTY")]
    Empty,
    [Description("DEBUG")]
    Debug,
    [Description("ERROR")]
    Error,
    [Description("SOFT ERROR")]
    SoftError,
    [Description("HARD ERROR")]
    HardError

}
