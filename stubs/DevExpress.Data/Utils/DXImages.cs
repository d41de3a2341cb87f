// Stand-in for DevExpress.Utils.Design.DXImages / ImageType (DevExpress v22.1 image library): the code uses DXImages
// only to find the assembly that holds the DevExpress images, and ImageType to pick an image folder. The stand-in
// assembly holds no images.
namespace DevExpress.Utils.Design
{
    public enum ImageType
    {
        Colored = 0,
        Colored16x16,
        Colored24x24,
        Colored32x32,
        Gray16x16,
        Bitmap
    }

    public static class DXImages
    {
    }
}
