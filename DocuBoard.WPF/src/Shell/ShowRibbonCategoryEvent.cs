/*
 * Event message that carries one RibbonCategoryViewModel, which is set only through its
 * constructor.
 */
using DocuBoard.WPF.Abstractions.Ribbon;

namespace DocuBoard.WPF.Views.Shell
{
    public class ShowRibbonCategoryEvent
    {
        public ShowRibbonCategoryEvent(RibbonCategoryViewModel category)
        {
            Category = category;
        }

        public RibbonCategoryViewModel Category { get; private set; }
    }
}
