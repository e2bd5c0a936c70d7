/*
 * A marker attribute that may be placed only on methods and has no members of its own.
 */
using System;

namespace TalreRio.Revit.FramingExtensions4D.Annotations
{
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class NotifyPropertyChangedInvocatorAttribute : Attribute
    {
    }
}
