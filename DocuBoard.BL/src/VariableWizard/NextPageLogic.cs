using System;
using System.Collections.Generic;

namespace DocuBoard.BL.VariableWizard
{
    /// <summary>
    /// Class to configure the <see cref="VariableWizardPage"/> for next page logic
    /// </summary>
    public class NextPageLogic
    {
        private List<string> _refreshNextPageLogicProperties;

        /// <summary>
        /// Ctor
        /// </summary>
        public NextPageLogic()
        {
            // Starts as an empty list, so callers can add property names without a null check.
            RefreshNextPageLogicProperties = new();
        }

        /// <summary>
        /// Whats the next page after this page
        /// </summary>
        public Func<VariableWizardPage, VariableWizardPage> GetNextPageLogic { get; set; }

        /// <summary>
        /// Defines the properties of the page, which needs to be refreshed, if it changed on this page
        /// </summary>
        public List<string> RefreshNextPageLogicProperties
        {
            get => _refreshNextPageLogicProperties;
            set
            {
                // A null assignment is replaced by an empty list, keeping the getter from ever
                // returning null.
                if (value is null)
                {
                    value = new();
                }
                _refreshNextPageLogicProperties = value;
            }
        }
    }
}
