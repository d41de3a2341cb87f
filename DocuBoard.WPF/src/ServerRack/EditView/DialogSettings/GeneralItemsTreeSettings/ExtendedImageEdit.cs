/*
 * Extends the DevExpress ImageEdit so that loading an image opens its own file dialog. The chosen
 * file is read into memory; SVG files are rendered through the DevExpress SVG helpers, and other
 * files go through ImageHelper.CreateImageFromStream. The result then replaces the editor's image.
 */
using DevExpress.Utils.Svg;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Core.Native;
using DevExpress.Xpf.Editors;
using Microsoft.Win32;
using System.IO;
using System.Windows.Media;

namespace DocuBoard.WPF.Views.ServerRack.EditView.DialogSettings.GeneralItemsTreeSettings
{
    public class ExtendedImageEdit : ImageEdit
    {
        protected override void LoadCore()
        {
            var image = LoadImage();
            // A cancelled dialog yields null, which leaves the current image in place.
            if (image != null)
            {
                EditStrategy.SetImage(image);
            }
        }

        private ImageSource LoadImage()
        {
            var openFileDialog = new OpenFileDialog
            {
                Filter =
                    @"Все поддерживаемые форматы (*.BMP,*.JPG,*.JPEG,*.PNG,*.TIF,*.TIFF,*.GIF,*.PNG,*.EMF,*.SVG)|*.BMP;*.JPG;*.JPEG;*.PNG;*.TIF;*.TIFF;*.GIF;*.PNG;*EMF;*.SVG"
            };

            var opened = openFileDialog.ShowDialog();

            if (!opened.GetValueOrDefault())
            {
                return null;
            }

            using (var stream = openFileDialog.OpenFile())
            {
                // The whole file is copied into a MemoryStream that the decoders read.
                var memoryStream = new MemoryStream(stream.GetDataFromStream());
                // The extension comes from the FileStream's path and is lowercased, so ".SVG" and
                // ".svg" both take the SVG branch.
                var extension = Path.GetExtension(((FileStream) stream).Name);

                if (extension.ToLower() == ".svg")
                {
                    var svgImage = SvgImageHelper.CreateImage(memoryStream);
                    return WpfSvgRenderer.CreateImageSource(svgImage, 1.0, null);
                }
                else
                {
                    return ImageHelper.CreateImageFromStream(memoryStream);
                }
            }
        }
    }
}
