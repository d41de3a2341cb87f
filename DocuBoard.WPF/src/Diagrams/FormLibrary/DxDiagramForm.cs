using System;
using System.IO;
using System.Text;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using Svg;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.Diagrams;
using Zenvirix.MVVM.Util.Util.Images;

namespace DocuBoard.WPF.Views.Diagrams.FormLibrary
{
    /// <summary>
    /// A diagram shape of the form library: its SVG markup, its category path ("A/B") and a preview.
    /// </summary>
    public class DxDiagramForm : PropertyChangedBase
    {
        private string _name;
        private BitmapImage _formPreview;

        public DxDiagramForm()
        {
        }

        /// <summary>
        /// The preview is drawn from the stored SVG markup; markup that cannot be drawn leaves it empty.
        /// </summary>
        public DxDiagramForm(DxDiagramFormDTO dto)
        {
            I3D = dto.I3D;
            Name = dto.Name;
            Category = dto.Category;
            Form = dto.Form;
            if (string.IsNullOrEmpty(Form))
                return;
            try
            {
                using (var stream = new MemoryStream(Encoding.UTF8.GetBytes(Form)))
                {
                    FormPreview = BitmapImageHelper.BitmapToBitmapImage(SvgDocument.Open<SvgDocument>(stream).Draw(64, 64));
                }
            }
            catch (Exception)
            {
                FormPreview = null;
            }
        }

        public int I3D { get; set; }

        public string Name
        {
            get => _name;
            set => Set(ref _name, value);
        }

        public string Category { get; set; }

        /// <summary>
        /// The SVG markup.
        /// </summary>
        public string Form { get; set; }

        public BitmapImage FormImage { get; set; }

        public BitmapImage FormPreview
        {
            get => _formPreview;
            set => Set(ref _formPreview, value);
        }

        public DxDiagramFormDTO ToDto()
        {
            return new DxDiagramFormDTO
            {
                I3D = I3D,
                Name = Name,
                Category = Category,
                Form = Form
            };
        }
    }
}
