/*
 * Registers diagram shapes loaded from the diagram service in the DevExpress diagram toolbox.
 * Forms are grouped by category, and each category maps to a stencil whose id and name equal that
 * category. A stencil is created and registered only when none with that id exists yet. The bulk
 * load is wrapped in a lazy task that runs on first request, and a single form can be added later
 * through the same lookup-or-create path. Each form's SVG markup becomes a shape keyed by its I3D
 * value.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.Diagrams;
using DevExpress.Diagram.Core;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen.Diagrams;
using Microsoft.VisualStudio.Threading;

namespace DocuBoard.WPF.Helpers
{
    public static class DiagramHelper
    {
        public static AsyncLazy<bool> InitDxDiagramFormsForDxDiagramEditor()
        {
            var initFunction = new Func<Task<bool>>(async () =>
            {
                var service = IoC.Get<IDiagramService>();

                var dxDiagramFormsListResult = await service.GetDxDiagramForms(new DxDiagramFormFilter()
                {
                    DontLoadImages = true
                });

                // A failed service call leaves the toolbox untouched and yields false.
                if (dxDiagramFormsListResult.IsError) return false;


                var groups = dxDiagramFormsListResult.Data.GroupBy(form => form.Category);

                foreach (var group in groups)
                {
                    var found = false;

                    var stencil = DiagramToolboxRegistrator.Stencils.FirstOrDefault(x =>
                        x.Id == group.Key);

                    if (stencil == null)
                    {
                        // Set only for a newly created stencil, so stencils already in the toolbox
                        // are not registered a second time.
                        found = true;
                        stencil = new DiagramStencil(group.Key, group.Key);
                    }

                    foreach (var dxDiagramFormDTO in group)
                    {
                        var shape = GetShape(dxDiagramFormDTO);
                        stencil.RegisterShape(shape);
                    }


                    if (found)
                        DiagramToolboxRegistrator.RegisterStencil(stencil);
                }

                return true;
            });

            // Nothing runs until the first GetValueAsync call, and later callers share the same
            // task and result.
            var task = new Microsoft.VisualStudio.Threading.AsyncLazy<bool>(initFunction, null);

            return task;
        }


        public static void AddFormForDxDiagramShapes(DxDiagramFormDTO form)
        {
            var found = false;

            var stencil = DiagramToolboxRegistrator.Stencils.FirstOrDefault(x =>
                x.Id == form.Category);

            if (stencil == null)
            {
                found = true;
                stencil = new DiagramStencil(form.Category, form.Category);
            }


            var shape = GetShape(form);
            stencil.RegisterShape(shape);


            if (found)
                DiagramToolboxRegistrator.RegisterStencil(stencil);
        }


        private static ShapeDescription GetShape(DxDiagramFormDTO shape)
        {
            var bytes = System.Text.Encoding.ASCII.GetBytes(shape.Form);
            var memStream = new System.IO.MemoryStream(bytes);

            // The single connection point sits at the shape's centre, for example (50, 30) for a
            // 100×60 shape.
            return ShapeDescription.CreateSvgShape(shape.I3D.ToString(), shape.Name, memStream, false, (Size s) =>
            {
                return new Point[] {new Point(s.Width / 2, s.Height / 2)};
            }, ShapeTransformResource.Blur, ShapeTransformResource.Rotate);
        }
    }
}
