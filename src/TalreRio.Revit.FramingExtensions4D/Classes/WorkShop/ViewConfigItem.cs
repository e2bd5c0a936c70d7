using Autodesk.Revit.DB;

using TalreRio.ElementUtils;
using TalreRio.Revit.FramingExtensions4D.Forms.AssemblyErrorReport;
using TalreRio.Revit.FramingExtensions4D.Resources.ML;
using TalreRio.WorkshopDrawings.Assembly.Log;

using System;
using System.Text;

namespace TalreRio.Revit.FramingExtensions4D.Classes.WorkShop
{
    public class ViewConfigItem
    {
        /// <summary>
        /// Returns true when the view ends up named prefix + name. It also returns true when the
        /// view is null or the combined name is blank, because then nothing is attempted. Failures
        /// are logged unless addErrorsToLog is false.
        /// </summary>
        public bool SetViewName(View view, string name, string viewNamePrefix = "", bool tryToSetOtherNameIfFailedToSetPassedOne = false, bool addErrorsToLog = true)
        {
            try
            {
                if (view != null && !String.IsNullOrWhiteSpace(viewNamePrefix + name))
                {
                    if (tryToSetOtherNameIfFailedToSetPassedOne)
                    {
                        String candidateName = name;
                        String baseName = candidateName;
                        // Trailing digits are stripped so that retries renumber instead of
                        // appending. For example, "Plan 3" gives the base "Plan ", and the next
                        // candidates are "Plan 1", "Plan 2" and so on. The first character is
                        // always kept, even when it is a digit.
                        while (baseName.Length > 1 && char.IsDigit(baseName[baseName.Length - 1]))
                            baseName = baseName.Substring(0, baseName.Length - 1);
                        // Makes at most 50 attempts. When all of them fail, the loop simply ends.
                        for (int i = 1; i <= 50; i++)
                        {
                            // If setting the name throws, the next candidate is the original name
                            // plus the counter with no space, so "Plan" becomes "Plan1".
                            try
                            {
                                view.SetViewName(viewNamePrefix + candidateName);
                                // Success is judged by reading the name back, not by the absence
                                // of an exception.
                                if (view.GetViewName() == viewNamePrefix + candidateName)
                                    break;
                                // Keeps exactly one space between the base and the counter, so
                                // "Plan" becomes "Plan 1".
                                if (baseName[baseName.Length - 1] != ' ')
                                    baseName += ' ';
                                candidateName = baseName + i.ToString();
                            }
                            catch { candidateName = name + i.ToString(); }
                        }
                    }
                    else
                        view.SetViewName(viewNamePrefix + name);

                    // Compares with the requested prefix + name, not with any renumbered
                    // candidate.
                    if (view.GetViewName() != viewNamePrefix + name)
                    {
                        if (addErrorsToLog)
                            AssemblyErrorLoger.Log(ReportItemType.Fail, view,
                                    String.Format(SmartAssembliesML.GetString(SmartAssemblies.warnSettingAssemblyViewNameFailed), viewNamePrefix + name));
                        return false;
                    }
                }
            }
            catch
            {
                // Any exception outside the retry loop, including one from the single set in the
                // else branch, ends here with false.
                if (addErrorsToLog)
                    AssemblyErrorLoger.Log(ReportItemType.Fail, view,
                            String.Format(SmartAssembliesML.GetString(SmartAssemblies.warnSettingAssemblyViewNameFailed), viewNamePrefix + name));
                return false;
            }
            return true;
        }
    }
}
