/*
 * Decides whether the current user holds the licences and numeric rights a caller asks for, and
 * exposes the licence outcome as the bindable HasLicense and Visibility properties. Callers
 * configure it fluently through the Set and AllRequired methods, which store the required lists
 * and all-or-any flags in fields that the later checks read. Rights are first looked up through
 * the local user rights service. When that call fails with exit code 2142, each right is
 * translated through the fixed _webRightDictionary table and checked with the web account service
 * instead. Failures are logged, and some paths show a warning dialog or throw
 * AuthenticationHandlerException carrying this instance.
 */
using Caliburn.Micro;
using Bradefen.Interfaces;
using Bradefen.Interfaces.Administration.Logins;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.DAL.Entities;
using DocuBoard.Logging;
using DocuBoard.Resources;
using DocuBoard.WPF.Exceptions;
using DocuBoard.WPF.Resources;
using Nito.AsyncEx;
using Zenvirix.MVVM.Util.Interfaces;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;

namespace DocuBoard.WPF.Setup
{
    /// <summary>
    /// PropertyChangedBase supplies Set, which raises change notifications so that bindings to
    /// Visibility and HasLicense update.
    /// </summary>
    public class AuthenticationHandler : PropertyChangedBase, IAuthenticationHandler
    {
        private readonly IUserRightsService _userRightsService;
        private readonly ILicenceService _licenseService;

        /// <summary>
        /// Null until SetRequiredLicenses is called; RefreshLicenseCheck treats null or empty as no
        /// licence needed.
        /// </summary>
        private List<ApplicationKind> _requiredLicenses;
        /// <summary>
        /// Null means no right is required, so the parameterless HasRight and
        /// ValidateWebAccountRights both return true.
        /// </summary>
        private List<int> _requiredRights;

        /// <summary>
        /// Set only by ThrowIfRightIsMissing just before it throws, so whoever catches the
        /// exception can read it from the instance the exception carries.
        /// </summary>
        public string MissingRightName { get; private set; }

        public bool IsMissingRightException { get; private set; }

        private bool _hasLicense;
        private Visibility _visibility;
        /// <summary>
        /// False gives any-of semantics in ValidateLicenses; true requires every listed licence.
        /// </summary>
        private bool _allLicensesRequired;
        private bool _allRightsRequired;
        private bool _throwOnMissingLicense;
        public List<ApplicationKind> MissingLicenses { get; private set; }

        private readonly IWebAccountService _userWebAccountService;
        /// <summary>
        /// Maps local right numbers to web right numbers; it is built once in the constructor and
        /// only read afterwards.
        /// </summary>
        private readonly Dictionary<int, int> _webRightDictionary;

        public Visibility Visibility
        {
            get => _visibility;
            private set => Set(ref _visibility, value);
        }

        public bool HasLicense
        {
            get => _hasLicense;
            private set => Set(ref _hasLicense, value);
        }

        public IAuthenticationHandler ThrowOnMissingLicense
        {
            get
            {
                _throwOnMissingLicense = !_throwOnMissingLicense;
                return this;
            }
        }

        public AuthenticationHandler(IUserRightsService userRightsService, IWebAccountService webAccountService, ILicenceService licenceService)
        {
            _userRightsService = userRightsService;
            _userWebAccountService = webAccountService;
            _licenseService = licenceService;

            _webRightDictionary = SetDictionary();
        }

        /// <summary>
        /// Two keys may share one value; lookups only go from key to value, so the shared value
        /// causes no clash.
        /// </summary>
        private Dictionary<int, int> SetDictionary()
        {
            var dict = new Dictionary<int, int>
            {
                { 20800066, 60424 },
                { 20800067, 60426 },
                { 20800068, 60427 },
                { 20800069, 60428 },
                { 20800070, 60429 },
                { 20800071, 60425 },
                { 20800072, 60430 },
                { 20800087, 60437 },
                { 20800058, 60433 },
                { 20800059, 60434 },
                { 20800060, 60435 },
                { 20800062, 60436 },
                { 20400076, 60438 },
                { 20400077, 60438 },
                { 20800048, 60422 },
                { 20800047, 60421 },
                { 20800049, 60423 },
                { 20800090, 60439 },
                { 20800064, 60441 },
                { 25010001, 25011 }
            };
            return dict;
        }

        private void ValidateLicenses()
        {
            // Null reaches this point only if SetRequiredLicenses was never called, because
            // RefreshLicenseCheck filters that case out first.
            if (_requiredLicenses == null)
            {
                throw new ArgumentException(LocalizedStrings.AuthenticationHandler_License_List_cant_be_null);
            }

            var results = new Dictionary<ApplicationKind, bool>();
            // Add throws if the list contains the same ApplicationKind twice.
            _requiredLicenses.ForEach(x => results.Add(x, _licenseService.CheckLicence(x.LicenseGuid)));
            // Example: with licence A held and B not held, all-required gives false and any-of
            // gives true; MissingLicenses lists B in both cases.
            HasLicense = _allLicensesRequired ? results.All(x => x.Value) : results.Any(x => x.Value);
            MissingLicenses = results.Where(x=>!x.Value).Select(x=>x.Key).ToList();

            Visibility = HasLicense ? Visibility.Visible : Visibility.Collapsed;

            // The throw comes after HasLicense, MissingLicenses and Visibility are updated, so the
            // exception's handler sees the current state.
            if (!HasLicense && _throwOnMissingLicense)
            {
                throw new AuthenticationHandlerException(this);
            }
        }
        public bool CheckLicense(Guid license)
        {
            return _licenseService.CheckLicence(license);
        }

        public void RefreshLicenseCheck()
        {
            // The guard matters for an empty list, where ValidateLicenses would compute Any over
            // nothing and report false. Visibility and MissingLicenses keep their previous values
            // here.
            if (_requiredLicenses == null || _requiredLicenses.Count == 0)
            {
                HasLicense = true;
                return;
            }

            ValidateLicenses();
        }

        public async Task<bool> ValidateWebAccountRights()
        {
            if (_requiredRights == null)
            {
                return true;
            }

            var hasRightDic = new Dictionary<int, bool>();
            foreach (var right in _requiredRights)
            {
                // A key that is not in the table yields the default pair, whose Value is 0, so 0
                // means no mapping.
                var wRight = _webRightDictionary.FirstOrDefault(x => x.Key == right).Value;
                if (wRight == 0)
                {
                    DocuBoardLogging.DocuBoardBllLogger.Error(string.Format(LocalizedStrings.Right_not_found_for_webright_ID_0_, right));
                    // An unmapped right counts as not held instead of stopping the loop; a
                    // duplicate right in the list would make Add throw.
                    hasRightDic.Add(right, false);
                    continue;
                }
                // Rights are queried one after another, each awaited before the next.
                var webAccountResult = await _userWebAccountService.WebAccountHasRequestedRight(wRight);
                if (webAccountResult.IsSuccess.Equals(false))
                {
                    DocuBoardLogging.DocuBoardBllLogger.Error(LocalizedStrings.Rights_Could_not_get_UserRights_ + webAccountResult.Message);
                    hasRightDic.Add(right, false);
                    continue;
                }

                hasRightDic.Add(right, webAccountResult.Data);
            }

            // Example: required {1, 2} with only 1 granted gives true for any-of and false for
            // all. An empty list gives true for all and false for any-of.
            return _allRightsRequired
                ? hasRightDic.All(x => x.Value)
                : hasRightDic.Any(x => x.Value);
        }

        public async Task<bool> HasWebRight(int right)
        {
            var webAccountResult = await _userWebAccountService.WebAccountHasRequestedRight(right);
            if (webAccountResult.IsSuccess)
            {
                return webAccountResult.Data;
            }
            DocuBoardLogging.DocuBoardBllLogger.Error(LocalizedStrings.Rights_Could_not_get_UserRights_ + webAccountResult.Message);
            return false;
        }

        public async Task<bool> HasRight()
        {
            var userRightsResult = await _userRightsService.GetRightsFromCurrentUser();
            if (userRightsResult.IsSuccess.Equals(false))
            {
                // Only this exit code switches to the web account check; any other failure is
                // logged and denies.
                if (userRightsResult.ExitCode == 2142)
                {
                    // On this path, a null _requiredRights also yields true, which matches the
                    // local branch below.
                    return await ValidateWebAccountRights();
                }

                DocuBoardLogging.DocuBoardBllLogger.Error(LocalizedStrings.Rights_Could_not_get_UserRights_ + userRightsResult.Message);
                return false;
            }

            if (_requiredRights == null)
            {
                return true; // No Rights neccessary
            }

            // With all-required, each required right must match the I3D of some returned entry;
            // otherwise one match is enough.
            return _allRightsRequired
                ? _requiredRights.All(right => userRightsResult.Data.Any(x => x.I3D == right))
                : _requiredRights.Any(x => userRightsResult.Data.Any(y => y.I3D == x));
        }

        /// <summary>
        /// Returns a Result instead of throwing. withMessageBox adds a warning dialog only when the
        /// right is known to be missing, not when the lookup itself fails. forceReload is passed on
        /// to the rights service.
        /// </summary>
        public async Task<Result> HasRight(int right, bool withMessageBox = false, string rightName = null, bool forceReload = false)
        {
            var userRightsResult = await _userRightsService.GetRightsFromCurrentUser(forceReload);
            if (userRightsResult.IsSuccess.Equals(false))
            {
                // fallback to webright check
                if (userRightsResult.ExitCode == 2142)
                {
                    var wRight = _webRightDictionary.FirstOrDefault(x => x.Key == right).Value;
                    if (wRight == 0)
                    {
                        var errMessage = string.Format(LocalizedStrings.Right_not_found_for_webright_ID_0_, right);
                        DocuBoardLogging.DocuBoardBllLogger.Error(errMessage);
                        return Result.AsError(errMessage);
                    }
                    var webAccountResult = await _userWebAccountService.WebAccountHasRequestedRight(wRight);
                    if (webAccountResult.IsSuccess.Equals(false))
                    {
                        DocuBoardLogging.DocuBoardBllLogger.Error(LocalizedStrings.Rights_Could_not_get_UserRights_ + webAccountResult.Message);
                        return Result.AsError(webAccountResult.Message);
                    }
                    if (!withMessageBox)
                    {
                        // Without a dialog, a denied web right returns the web service's message,
                        // whereas the local branch below returns the localized missing-right text.
                        return webAccountResult.Data ? Result.AsSuccess() : Result.AsError(webAccountResult.Message);
                    }

                    if (webAccountResult.Data)
                    {
                        return Result.AsSuccess();
                    }
                    PushErrorMessageToUi(rightName);
                    return Result.AsError(LocalizedStrings.HasRightHandle_MissingRight);
                }

                DocuBoardLogging.DocuBoardBllLogger.Error(LocalizedStrings.Rights_Could_not_get_UserRights_ + userRightsResult.Message);
                return Result.AsError(userRightsResult.Message);
            }

            // Check lokal rights
            if (userRightsResult.Data.Any(x => x.I3D == right))
            {
                return Result.AsSuccess();
            }
            if (!withMessageBox)
            {
                return Result.AsError(LocalizedStrings.HasRightHandle_MissingRight);
            }

            PushErrorMessageToUi(rightName);
            return Result.AsError(LocalizedStrings.HasRightHandle_MissingRight);
        }

        private void PushErrorMessageToUi(string rightName)
        {
            // Builds two parts: the localized notice with a line break placed at its {0}, then the
            // missing right's name; a null rightName is formatted as empty.
            var missingRightMessage = string.Format(LocalizedStrings.AuthenticationHandlerExceptionHandler_Handle_Sie_haben_nicht_das_Recht__um_die_gewünschte_Aktion_auszuführen__0_Bitte_wenden_Sie_sich_an_Ihren_Administrator_, Environment.NewLine) + Environment.NewLine + string.Format(LocalizedStrings.AuthenticationHandlerExceptionHandler_Handle_Fehlendes_Recht___0_, rightName);
            // Invoke runs the dialog code synchronously on the UI thread, because callers may be
            // on a continuation thread after an await.
            Application.Current.Dispatcher.Invoke(() =>
            {
                // Resolved from the Caliburn container at call time instead of being injected.
                var msgManager = IoC.Get<IMessageManager>();
                msgManager.Show(missingRightMessage, LocalizedStrings.Lizenzen, MessageBoxButton.OK, MessageBoxImage.Warning);
            });
        }

        /// <summary>
        /// Returns normally only when the right is found locally or is granted through its mapped
        /// web right; every other outcome sets the missing-right state and throws.
        /// </summary>
        public async Task ThrowIfRightIsMissing(int right, string rightName)
        {
            var userRightsResult = await _userRightsService.GetRightsFromCurrentUser();
            if (userRightsResult.IsSuccess.Equals(false))
            {
                if (userRightsResult.ExitCode == 2142)
                {
                    var wRight = _webRightDictionary.FirstOrDefault(x => x.Key == right).Value;
                    // An unmapped right is logged and falls through to the throw below.
                    if (wRight == 0)
                    {
                        DocuBoardLogging.DocuBoardBllLogger.Error(string.Format(LocalizedStrings.Right_not_found_for_webright_ID_0_, right));
                    }
                    else if (await HasWebRight(wRight))
                    {
                        return;
                    }
                }
                else
                {
                    DocuBoardLogging.DocuBoardBllLogger.Error(LocalizedStrings.Rights_Could_not_get_UserRights_ + userRightsResult.Message);
                }

                IsMissingRightException = true;
                MissingRightName = rightName;
                throw new AuthenticationHandlerException(this);
            }

            // All over an empty rights list is true, so a user with no rights fails here.
            var hasNoRight = userRightsResult.Data.All(x => x.I3D != right);
            if (hasNoRight)
            {
                IsMissingRightException = true;
                MissingRightName = rightName;
                throw new AuthenticationHandlerException(this);
            }
        }

        /// <summary>
        /// Validates immediately, so AllLicensesRequired must be called before this to affect the
        /// result; this call may throw AuthenticationHandlerException.
        /// </summary>
        public IAuthenticationHandler SetRequiredLicenses(params ApplicationKind[] requiredLicenses)
        {
            _requiredLicenses = requiredLicenses.ToList();
            ValidateLicenses();
            return this;
        }

        /// <summary>
        /// Always uses any-of semantics, regardless of _allLicensesRequired, and changes no state;
        /// an empty argument list gives false.
        /// </summary>
        public bool HasSpecificLicense(params ApplicationKind[] licensesToValidate)
        {
            var results = new Dictionary<ApplicationKind, bool>();
            licensesToValidate.ToList().ForEach(x => results.Add(x, _licenseService.CheckLicence(x.LicenseGuid)));
            return results.Any(x => x.Value);
        }

        public IAuthenticationHandler SetRequiredRights(params int[] requiredRights)
        {
            // Unlike licences, rights are not checked here; they are evaluated later, when
            // HasRight() or ValidateWebAccountRights runs.
            _requiredRights = requiredRights.ToList();
            return this;
        }

        public IAuthenticationHandler AllLicensesRequired(bool allLicensesRequired)
        {
            _allLicensesRequired = allLicensesRequired;
            return this;
        }

        public IAuthenticationHandler AllRightsRequired(bool allRightsRequired)
        {
            _allRightsRequired = allRightsRequired;
            return this;
        }

        /// <summary>
        /// AsyncContext.Run blocks the caller until HasRight completes and runs its continuations
        /// on the caller's thread, so this synchronous property can return the async result.
        /// </summary>
        public bool UserHasRight => AsyncContext.Run(HasRight);
    }
}
