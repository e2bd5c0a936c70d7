/*
 * A generic class that declares no members.
 */
namespace TalreRio.Wpf.Extensions.EventsHandlers.WeakAction
{
    public class WeakFunc<T>
    {
    }
}
