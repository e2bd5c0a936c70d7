/*
 * Gets and sets a Revit view's name. A name that Revit rejects with ArgumentException, such as one
 * already in use, is dropped silently and the old name stays.
 */
using Autodesk.Revit.DB;

namespace TalreRio.ElementUtils
{
    public static class ViewNameExtensions
    {
        public static void SetViewName(this View view, string name)
        {
            try
            {
                view.Name = name;
            }
            catch (System.ArgumentException) { }
        }

        public static string GetViewName(this View view)
        {
            return view.Name;
        }
    }
}
