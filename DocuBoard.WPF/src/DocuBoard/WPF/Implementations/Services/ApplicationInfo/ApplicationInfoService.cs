/*
 * Supplies the product name, reading it from AssemblyExtensions on first access and keeping it in
 * _productName for later reads.
 */
using DocuBoard.Contracts.ApplicationInfo;
using DocuBoard.WPF.Extensions;

namespace DocuBoard.WPF.Implementations.Services.ApplicationInfo
{
    public class ApplicationInfoService : IApplicationInfoService
    {
        string _productName;
        #region Implementation of IApplicationInfoService

        public string ProductName
        {
            get
            {
                // A null result is not kept, so it would be read again on the next access.
                if(_productName == null)
                {
                    _productName = AssemblyExtensions.ProductName;
                }
                return _productName;
            }
        }

        #endregion
    }
}
