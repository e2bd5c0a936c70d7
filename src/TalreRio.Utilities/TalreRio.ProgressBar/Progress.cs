/*
 * A static flag for the cancel button. It starts visible, and once hidden, nothing here shows it
 * again.
 */
namespace TalreRio.ProgressBar
{
    public static class Progress
    {
        public static bool IsCancelButtonVisible { get; private set; } = true;

        public static void HideCancelButton()
        {
            IsCancelButtonVisible = false;
        }
    }
}
