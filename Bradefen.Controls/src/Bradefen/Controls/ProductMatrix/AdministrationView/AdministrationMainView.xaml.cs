/*
 * Handles drag and drop in a tree list of categories and products by changing each item's Position
 * and, for products, its parent category. OnStartDrag turns dropping on, OnDragOver asks CanDrop
 * whether the pending drop is allowed, and OnDrop applies it. OnDrop takes the dragged item from
 * ViewModel.SelectedProductMatrixData, not from the event arguments, and the target from the tree
 * node's content. A new Position is either the midpoint between two neighbours or four times the
 * largest or last position, so items are ordered by their numbers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Bradefen.Controls.ProductMatrix.Data;
using Bradefen.Controls.ProductMatrix.ViewModels;
using DevExpress.Data.TreeList;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Grid.DragDrop;

namespace Bradefen.Controls.ProductMatrix.AdministrationView
{
	/// <summary>
	/// Interaktionslogik für AdministrationMainView.xaml
	/// </summary>
	public partial class AdministrationMainView : UserControl
	{
		/// <summary>
		/// Null when DataContext is not an AdministrationMainViewModel; the drop handler reads both
		/// the dragged item and the category list through it.
		/// </summary>
		public AdministrationMainViewModel ViewModel { get{ return DataContext as AdministrationMainViewModel; } }
		
		public AdministrationMainView()
		{
			InitializeComponent();
		}

		private void DragDropManager_OnDrop(object sender, TreeListDropEventArgs e)
		{
			var dNode = e.TargetNode?.Content as ProductMatrixData;

			// No target node means the drop landed outside any row; CanDrop lets only a category
			// reach this case, and the category moves to the end.
			if (dNode == null)
			{
				if(ViewModel.SelectedProductMatrixData.ProductMatrixType == ProductMatrixType.Category)
				{
					CategoryViewModel cDragProductData = (CategoryViewModel)ViewModel.SelectedProductMatrixData;
					// If the last category entry is null, the position becomes 4; otherwise the
					// largest category position is quadrupled, so 12 gives 48.
					if (ViewModel.Categories.Last() == null)
						cDragProductData.Position = 4;
					else
						cDragProductData.Position = ViewModel.Categories.Max(f => f.Position) * 4;
				}
			}
			else
			{
				if ((ViewModel.SelectedProductMatrixData.ProductMatrixType == ProductMatrixType.Product) && (dNode.ProductMatrixType == ProductMatrixType.Product))
				{
					ProductViewModel pDragProductData = (ProductViewModel)ViewModel.SelectedProductMatrixData;
					ProductViewModel pTargetProductData = (ProductViewModel)dNode;
					// Produkte verschieben (==> Position)
					if (pDragProductData.CategoryParent != pTargetProductData.CategoryParent)
					{
						pDragProductData.CategoryParent= pTargetProductData.CategoryParent;
					}

					// Produkt vor dem Zielprodukt einfügen
					if (e.DropTargetType == DropTargetType.BeforeItem)
					{
						// Before a target product, the dragged product takes the midpoint between the
						// preceding product (or 0) and the target: a first target at 8 gives 4.
						int pTargetIndex = pTargetProductData.CategoryParent.Products.IndexOf(pTargetProductData);
						pDragProductData.Position = ((pTargetIndex > 0 ? pTargetProductData.CategoryParent.Products[pTargetIndex - 1].Position : 0) + pTargetProductData.Position) / 2;
					}
					// Produkt nach dem Zielprodukt einfügen
					if (e.DropTargetType == DropTargetType.AfterItem)
					{
						// When the target is the category's last product, its position is
						// quadrupled, so a target at 8 gives 32.
						if (pTargetProductData.CategoryParent.Products.Last() == pTargetProductData)
						{
							pDragProductData.Position = pTargetProductData.Position * 4;
						}
						else
						{
							// Otherwise the position is the midpoint between the target and the product
							// following it in the category's Products list: a target at 8 and a next
							// sibling at 12 give 10.
							pDragProductData.Position = (pTargetProductData.Position + pTargetProductData.CategoryParent.Products[pTargetProductData.CategoryParent.Products.IndexOf(pTargetProductData) + 1].Position) / 2;
						}
					}
				}

				if ((ViewModel.SelectedProductMatrixData.ProductMatrixType == ProductMatrixType.Category) && (dNode.ProductMatrixType == ProductMatrixType.Category))
				{
					CategoryViewModel cDragProductData = (CategoryViewModel)ViewModel.SelectedProductMatrixData;
					CategoryViewModel cTargetProductData = (CategoryViewModel)dNode;

					// Kategorie vor der Zielkategorie einfügen
					if (e.DropTargetType == DropTargetType.BeforeItem)
					{
						// Categories use the same midpoint and quadrupling rule as products,
						// applied to ViewModel.Categories.
						int cTargetIndex = ViewModel.Categories.IndexOf(cTargetProductData);
						cDragProductData.Position = ((cTargetIndex > 0 ? ViewModel.Categories[cTargetIndex - 1].Position : 0) + cTargetProductData.Position) / 2;
					}
					// Kategorie nach der Zielkategorie einfügen
					if (e.DropTargetType == DropTargetType.AfterItem)
					{
						if (ViewModel.Categories.Last() == cTargetProductData)
						{
							// As with products, a last target at 8 puts the dragged category at
							// 32.
							cDragProductData.Position = cTargetProductData.Position * 4;
						}
						else
						{
							cDragProductData.Position = (cTargetProductData.Position + ViewModel.Categories[ViewModel.Categories.IndexOf(cTargetProductData) + 1].Position) / 2;
						}
					}
				}

				// Dropping a product onto a category moves it to the end of that category. The
				// position is 4 when the category is empty, otherwise four times the highest
				// product position. Only this branch sets HasChenged.
				if ((ViewModel.SelectedProductMatrixData.ProductMatrixType == ProductMatrixType.Product) && (dNode.ProductMatrixType == ProductMatrixType.Category))
				{
					ProductViewModel pDragProductData = (ProductViewModel)ViewModel.SelectedProductMatrixData;
					CategoryViewModel cTargetProductData = (CategoryViewModel)dNode;
					pDragProductData.CategoryParent = cTargetProductData;
					pDragProductData.Position = cTargetProductData.Products.Count == 0 ? 4 : cTargetProductData.Products.Max(x => x.Position) * 4;
					pDragProductData.HasChenged = true;
				}
			}
		}

		private void DragDropManager_OnStartDrag(object sender, TreeListStartDragEventArgs e)
		{
			// Set at the start of each drag; the per-row decision comes later from OnDragOver.
			e.Manager.AllowDrop = true;
		}

		private void DragDropManager_OnDragOver(object sender, TreeListDragOverEventArgs e)
		{
			// Each dragged row's Content is cast to ProductMatrixData, and the target becomes null
			// when the pointer is not over a node.
			var draggedItems = e.DraggedRows.OfType<TreeListNode>().Select(f =>(ProductMatrixData)f.Content).ToList();
			var targetItem = (ProductMatrixData) e.TargetNode?.Content;
			e.AllowDrop = CanDrop(draggedItems, e.DropTargetType, targetItem);
			e.Handled = true;
		}

		private bool CanDrop(IList<ProductMatrixData> draggedItems, DropTargetType dropTargetType, ProductMatrixData targetItem)
		{
			// Exactly one dragged item is accepted, because OnDrop moves only the selected item.
			if (draggedItems.Count != 1)
				return false;

			var firstItem = draggedItems.FirstOrDefault();
			if (firstItem == null)
				return false;
			if (firstItem.ProductMatrixType == ProductMatrixType.Product)
			{
				// A product always needs a target row and a defined drop type. A category with no
				// target falls through and is allowed, which matches OnDrop's move-to-end case.
				if (dropTargetType == DropTargetType.None || targetItem == null || dropTargetType == DropTargetType.Undefined)
					return false;
			}
			// Dropping onto an item is allowed only for a product onto a category; the other three
			// pairings are rejected here.
			if (dropTargetType == DropTargetType.OnItem )
			{
				if ((firstItem.ProductMatrixType == ProductMatrixType.Category) && (targetItem.ProductMatrixType == ProductMatrixType.Product))
					return false;
				if ((firstItem.ProductMatrixType == ProductMatrixType.Category) && (targetItem.ProductMatrixType == ProductMatrixType.Category))
					return false;
				if ((firstItem.ProductMatrixType == ProductMatrixType.Product) && (targetItem.ProductMatrixType == ProductMatrixType.Product))
					return false;
			}

			// Before and after drops reorder items only among their own kind, so a mixed pair of
			// category and product is refused.
			if ((dropTargetType == DropTargetType.BeforeItem) || (dropTargetType == DropTargetType.AfterItem))
			{
				if ((firstItem.ProductMatrixType == ProductMatrixType.Category) && (targetItem.ProductMatrixType == ProductMatrixType.Product))
					return false;
				if ((firstItem.ProductMatrixType == ProductMatrixType.Product) && (targetItem.ProductMatrixType == ProductMatrixType.Category))
					return false;
			}
			
			return true;
		}
	}
}
