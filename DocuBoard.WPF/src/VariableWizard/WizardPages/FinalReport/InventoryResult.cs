/*
 * Tree node for one inventory outcome, with an image, a success flag, a module, a message, a
 * free-form payload and child results. CreateSubResult grows the tree, and GetData pulls a typed
 * value out of the payload.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows.Media;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.FinalReport;

public class InventoryResult
{
    public ImageSource Image { get; set; }

    public bool Success { get; set; }

    public string Module { get; set; }

    public string Message { get; set; }

    public object Data { get; set; }

    public IList<InventoryResult> Parts { get; set; }

    public InventoryResult()
    {
        this.Parts = new List<InventoryResult>();
    }

    public T GetData<T>()
    {
        // Returns Data itself when it is a T, otherwise the first element of an enumerable Data
        // that is a T, otherwise default. For example, Data = [1, "x"] with GetData<string>()
        // yields "x".
        if (this.Data is T)
        {
            return (T)this.Data;
        }
        else if (this.Data is IEnumerable) 
        {
            foreach (var item in (IEnumerable)this.Data)
            {
                if (item is T)
                {
                    return (T)item;
                }
            }
        }

        return default(T);
    }

    public InventoryResult CreateSubResult(
        string module,
        string message,
        bool success)
    {
        // The child takes the parent's Image, is appended to Parts, and is returned so that
        // callers can nest further results.
        var subResult = new InventoryResult
        {
            Image = this.Image,
            Module = module,
            Message = message,
            Success = success
        };

        this.Parts.Add(subResult);

        return subResult;
    }
}
