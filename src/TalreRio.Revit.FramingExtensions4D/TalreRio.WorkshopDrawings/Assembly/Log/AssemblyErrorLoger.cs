/*
 * Collects error entries, each made of a type, a view and a message, in one static list for the
 * process. Entries stay until a caller clears the list.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using TalreRio.Revit.FramingExtensions4D.Forms.AssemblyErrorReport;

namespace TalreRio.WorkshopDrawings.Assembly.Log
{
    public static class AssemblyErrorLoger
    {
        public static List<(ReportItemType Type, View View, string Message)> Items { get; } = [];

        public static void Log(ReportItemType type, View view, string message)
        {
            Items.Add((type, view, message));
        }
    }
}
