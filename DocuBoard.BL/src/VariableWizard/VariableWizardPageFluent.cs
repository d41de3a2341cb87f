using System;
using System.Linq;

namespace DocuBoard.BL.VariableWizard
{
    /// <summary>
    /// Fluent builder of a page chain: each call configures the current page, NextPage moves on,
    /// EndConfigure gives the first page of the chain.
    /// </summary>
    public class VariableWizardPageFluent
    {
        private readonly VariableWizardPage _firstPage;
        private readonly VariableWizardPage _currentPage;

        public VariableWizardPageFluent(VariableWizardPage firstPage, VariableWizardPage currentPage)
        {
            _firstPage = firstPage;
            _currentPage = currentPage;
        }

        /// <summary>
        /// Makes the actions of the current page configurable.
        /// </summary>
        public VariableWizardActionFluent ConfigureActions => new(_currentPage.VariableWizardActions, this);

        /// <summary>
        /// Puts the page after the current page and goes on with it. A chain that starts with the
        /// page stays linked behind it.
        /// </summary>
        public VariableWizardPageFluent NextPage(VariableWizardPage nextPage)
        {
            _currentPage.NextVariableWizardPage = nextPage;
            return new VariableWizardPageFluent(_firstPage, nextPage);
        }

        /// <summary>
        /// The current page stays disabled until it has received data of each of these types.
        /// </summary>
        public VariableWizardPageFluent AutoEnablePageWhenDataReceived(params Type[] dataTypes)
        {
            _currentPage.SetEnableWhenDataReceived(dataTypes);
            return this;
        }

        /// <summary>
        /// Lets the current page choose its next page when the wizard moves on; the named
        /// properties or data make the choice to be taken again.
        /// </summary>
        public VariableWizardPageFluent GetNextPageLogic(Func<VariableWizardPage, VariableWizardPage> nextPageLogic, params string[] refreshNextPageLogicProperties)
        {
            _currentPage.NextPageLogic = new NextPageLogic
            {
                GetNextPageLogic = nextPageLogic,
                RefreshNextPageLogicProperties = refreshNextPageLogicProperties.ToList()
            };
            return this;
        }

        /// <summary>
        /// Ends the configuration and gives the first page of the chain.
        /// </summary>
        public VariableWizardPage EndConfigure()
        {
            return _firstPage;
        }
    }
}
