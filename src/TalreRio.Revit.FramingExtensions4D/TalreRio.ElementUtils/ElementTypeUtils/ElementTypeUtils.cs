/*
 * Turns a Revit type's preview bitmap into a WPF BitmapSource by way of a GDI bitmap handle. It
 * tries the smaller size when the first size gives no image, and returns null when both fail.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media.Imaging;
using Autodesk.Revit.DB;
using Size = System.Drawing.Size;

namespace TalreRio.ElementUtils.ElementTypeUtils
{
    public static class ElementTypeUtils
    {
        /// <summary>
        /// Frees a GDI handle. GetHbitmap makes a new handle on each call, and the garbage
        /// collector does not release it.
        /// </summary>
        [DllImport("gdi32.dll")]
        private static extern bool DeleteObject(IntPtr hObject);

        /// <summary>
        /// The type's preview image at the given size, else at the smaller one; null when Revit has none.
        /// </summary>
        public static BitmapSource GetPreviewImage(ElementType elementType, Size size, Size smallerSize)
        {
            using Bitmap bitmap = elementType.GetPreviewImage(size) ?? elementType.GetPreviewImage(smallerSize);
            if (bitmap == null)
            {
                return null;
            }
            var hBitmap = bitmap.GetHbitmap();
            try
            {
                // The BitmapSource keeps its own copy of the pixels, so the handle can be deleted
                // in the finally block even as the result is returned.
                return Imaging.CreateBitmapSourceFromHBitmap(hBitmap, IntPtr.Zero, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
            }
            finally
            {
                DeleteObject(hBitmap);
            }
        }
    }
}
