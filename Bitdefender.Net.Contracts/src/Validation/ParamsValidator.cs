/*
 * Checks company-creation parameters against a set of rules and records each failure on a
 * CreateCompanyValidationResult instead of stopping at the first one. Validate dispatches on the
 * params type. Company params go to ValidateCompanyParams, which checks the name and account
 * fields and passes any license subscription to ValidateLicenseSubscription. That method calls
 * EnableRequiredServices midway, which changes the caller's license object, so the checks after
 * that call see the adjusted flags. Any other params type gets the base ValidationResult, which is
 * always valid.
 */
using Bitdefender.Net.Contracts.Params;
using Bitdefender.Net.Contracts.Params.Companies;

namespace Bitdefender.Net.Contracts.Validation
{
    public static class ParamsValidator
    {
        /// <summary>
        /// A CreateCompanyParams instance gets the company checks whatever its static type. Any
        /// other value, including null, falls to the discard arm and gets the always-valid base
        /// result, whose ThrowIfInvalid does nothing.
        /// </summary>
        public static ValidationResult Validate<TParams>(this TParams @params)
            where TParams : IRequestParams
        {
            return @params switch
            {
                CreateCompanyParams company => ValidateCompanyParams(company),
                _ => new ValidationResult()
            };
        }

        /// <summary>
        /// When the argument's static type is CreateCompanyParams, C# overload resolution prefers
        /// this non-generic overload, so callers get the typed result with Errors instead of the
        /// base class.
        /// </summary>
        public static CreateCompanyValidationResult Validate(this CreateCompanyParams @params)
        {
            return ValidateCompanyParams(@params);
        }

        /// <summary>
        /// A null company throws NullReferenceException at the Name check. Every rule is checked on
        /// its own, so params missing both the name and the contact-person email return with both
        /// flags set.
        /// </summary>
        private static CreateCompanyValidationResult ValidateCompanyParams(CreateCompanyParams company)
        {
            CreateCompanyValidationResult result = new CreateCompanyValidationResult();
            if (string.IsNullOrEmpty(company.Name))
                result.Register(CreateCompanyParamsVFlags.CompanyNameRequired);
            // Account email and full name are required unless CanBeManagedByAbove is explicitly
            // true; null counts as false here.
            if (SValidate.IsNullOrFalse(company.CanBeManagedByAbove))
            {
                if (string.IsNullOrEmpty(company.AccountEmail))
                    result.Register(CreateCompanyParamsVFlags.AccountEmailRequired);
                if (string.IsNullOrEmpty(company.AccountFullName))
                    result.Register(CreateCompanyParamsVFlags.AccountFullNameRequired);
            }
            if (company.ContactPerson != null &&string.IsNullOrEmpty(company.ContactPerson.Email))
                result.Register(CreateCompanyParamsVFlags.ContactPersonEmailRequired);
            // The company type is passed along because the MDR own-use rule depends on it. Without
            // a license subscription, none of the license rules run.
            if (company.LicenseSubscription != null) ValidateLicenseSubscription(company.LicenseSubscription, company.Type, result);
            return result;
        }

        static void ValidateLicenseSubscription(
            Models.Companies.LicenseSubscription license,
            Enums.BitdefenderCompanyType companyType,
            CreateCompanyValidationResult result)
        {
            // Any type outside these six registers InvalidLicenseType, and the later checks still
            // run against it.
            if (license.Type is not (
                    Enums.LicenseSubscriptionType.Trial or
                    Enums.LicenseSubscriptionType.License or
                    Enums.LicenseSubscriptionType.MonthlySubscription or
                    Enums.LicenseSubscriptionType.MonthlyLicenseTrial or
                    Enums.LicenseSubscriptionType.MonthlySubscriptionTrial or
                    Enums.LicenseSubscriptionType.FractionalLicenseTrial))
                result.Register(CreateCompanyParamsVFlags.InvalidLicenseType);

            if (license.Type == Enums.LicenseSubscriptionType.License &&
                string.IsNullOrEmpty(license.LicenseKey))
                result.Register(CreateCompanyParamsVFlags.LicenseKeyRequired);

            // An unset ImDataRetention passes. For monthly subscription trials, a value that is
            // set must be SevenDays.
            if (license.Type == Enums.LicenseSubscriptionType.MonthlySubscriptionTrial &&
                license.ImDataRetention.HasValue &&
                license.ImDataRetention != Enums.LicenseImDataRetention.SevenDays)
                result.Register(CreateCompanyParamsVFlags.ImDataRetentionTrialRestriction);

            bool validationFailed;
            // Example: a protection model with type MonthlySubscription but a product type other
            // than EndpointSecurity registers ProtectionModelRestriction. No model at all never
            // registers it, whatever the type.
            bool protectionModelSet = license.AssignedProtectionModel != null;
           if (protectionModelSet &&
                (license.Type != Enums.LicenseSubscriptionType.MonthlySubscription ||
                license.AssignedProductType != Enums.AssignedProductType.EndpointSecurity))
                validationFailed = true;
           else
               validationFailed = false;

            if (validationFailed)
                result.Register(CreateCompanyParamsVFlags.ProtectionModelRestriction);

            // The model is compared through its string form, case-sensitively, so only a value
            // whose ToString is exactly aLaCarte counts. A null model gives false, and then
            // ManageRemoteEnginesScanning or ManageContainerProtection set to true each register
            // their own flag.
            bool isALaCarteDefined = "aLaCarte".Equals(license.AssignedProtectionModel?.ToString());
            if (license.ManageRemoteEnginesScanning == true && !isALaCarteDefined)
                result.Register(CreateCompanyParamsVFlags.RemoteScanningRequiresALaCarte);

            if (license.ManageContainerProtection == true && !isALaCarteDefined)
                result.Register(CreateCompanyParamsVFlags.ContainerProtectionRequiresALaCarte);

            // Only the four OwnUse XDR switches count, each only when true. A null OwnUse makes
            // them all false.
            bool isXDRSensorsDefined = license.OwnUse?.ManageXDRIdentityProviders == true ||
                                       license.OwnUse?.ManageXDRProductivityApps == true ||
                                       license.OwnUse?.ManageXDRNetwork == true ||
                                       license.OwnUse?.ManageXDRCloudWorkloads == true;

            // The Resell event correlator does not satisfy the XDR rule; only the top-level or
            // OwnUse one does.
            bool isEDRDefined = license.ManageEventCorrelator == true ||
                                license.OwnUse?.ManageEventCorrelator == true;

            if (isXDRSensorsDefined && ! isEDRDefined)
                result.Register(CreateCompanyParamsVFlags.XdrRequiresEdr);

            // EnableRequiredServices changes the caller's license before the exclusion check.
            // Example: ManageEventCorrelator is true, ManageHyperDetect is null and
            // OwnUse.ManageHyperDetect is false. The call sets ManageHyperDetect to true, so
            // ValidateMutuallyExclusiveParams then registers MutuallyExclusiveHyperDetect. The
            // changes stay on the object even when validation fails.
            EnableRequiredServices(license);
            ValidateMutuallyExclusiveParams(license, result);

           // Runs only when an MDR own-use value is given. Any value other than Disabled requires
           // the company type Customer.
           if (license.LicensedServices?.MdrServiceOwnUse.HasValue == true)
            {
                if (license.LicensedServices.MdrServiceOwnUse.Value != Enums.MdrService.Disabled && companyType != Enums.BitdefenderCompanyType.Customer)
                    result.Register(CreateCompanyParamsVFlags.MdrServiceCustomerOnly);
            }

            bool isMonthly = license.Type == Enums.LicenseSubscriptionType.MonthlySubscription 
                || license.Type == Enums.LicenseSubscriptionType.MonthlySubscriptionTrial;

            // Any manage flag set to true counts as a service or add-on, and so does a non-null
            // OwnUse or Resell object, even an empty one. Example: a Trial license with an empty
            // OwnUse object registers ServicesRequireMonthlySubscription.
            bool hasSubServicesOrAddons = license.ManageEncryption == true ||
                                          license.ManageRemoteEnginesScanning == true ||
                                          license.ManageHyperDetect == true ||
                                          license.ManageSandboxAnalyzer == true ||
                                          license.ManageEventCorrelator == true ||
                                          license.ManageEmailSecurity == true ||
                                          license.ManageMobileSecurity == true ||
                                          license.ManageContainerProtection == true ||
                                          license.OwnUse != null ||
                                          license.Resell != null;

            if (!isMonthly && hasSubServicesOrAddons)
                result.Register(CreateCompanyParamsVFlags.ServicesRequireMonthlySubscription);

        }

        /// <summary>
        /// At each of the three levels, an enabled event correlator forces sandbox analyzer and
        /// HyperDetect to true at that same level. The levels do not affect each other, and a false
        /// or null correlator leaves the flags as given.
        /// </summary>
        private static void EnableRequiredServices(
            Models.Companies.LicenseSubscription license)
        {
            if (license.ManageEventCorrelator == true && (license.ManageSandboxAnalyzer != true || license.ManageHyperDetect != true))
            {
                license.ManageSandboxAnalyzer = true;
                license.ManageHyperDetect = true;
            }

            if (license.OwnUse?.ManageEventCorrelator == true && (license.OwnUse.ManageSandboxAnalyzer != true || license.OwnUse.ManageHyperDetect != true))
            {
                license.OwnUse.ManageSandboxAnalyzer = true;
                license.OwnUse.ManageHyperDetect = true;
            }

            if (license.Resell?.ManageEventCorrelatorResell == true && (license.Resell.ManageSandboxAnalyzerResell != true || license.Resell.ManageHyperDetectResell != true))
            {
                license.Resell.ManageSandboxAnalyzerResell = true;
                license.Resell.ManageHyperDetectResell = true;
            }
        }

        /// <summary>
        /// A top-level switch conflicts with its OwnUse or Resell counterpart whenever both are
        /// present, whatever their values. For example, ManageSandboxAnalyzer false with
        /// Resell.ManageSandboxAnalyzerResell false still registers
        /// MutuallyExclusiveSandboxAnalyzer.
        /// </summary>
        private static void ValidateMutuallyExclusiveParams(
           Models.Companies.LicenseSubscription license,
           CreateCompanyValidationResult result)
        {
                bool isRemoteScanningDefined = license.ManageRemoteEnginesScanning.HasValue &&
                (
                license.OwnUse?.ManageRemoteEnginesScanning != null ||
                license.Resell?.ManageRemoteEnginesScanningResell != null
                );

            if (isRemoteScanningDefined)
                result.Register(CreateCompanyParamsVFlags.MutuallyExclusiveRemoteScanning);

            bool isHyperDetectDefined = license.ManageHyperDetect.HasValue &&
            (     license.OwnUse?.ManageHyperDetect != null ||
                license.Resell?.ManageHyperDetectResell != null
            );

            if (isHyperDetectDefined)
                result.Register(CreateCompanyParamsVFlags.MutuallyExclusiveHyperDetect);

            bool isSandboxAnalyzerDefined = license.ManageSandboxAnalyzer.HasValue &&
            (   license.OwnUse?.ManageSandboxAnalyzer != null ||
                license.Resell?.ManageSandboxAnalyzerResell != null
            );

            if(isSandboxAnalyzerDefined)
                result.Register(CreateCompanyParamsVFlags.MutuallyExclusiveSandboxAnalyzer);

            bool isEventCorrelatorDefined = license.ManageEventCorrelator.HasValue &&
            (    license.OwnUse?.ManageEventCorrelator != null ||
                license.Resell?.ManageEventCorrelatorResell != null
            );

            if (isEventCorrelatorDefined)
                result.Register(CreateCompanyParamsVFlags.MutuallyExclusiveEventCorrelator);

            bool isContainerProtectionDefined = license.ManageContainerProtection.HasValue &&
            (    license.OwnUse?.ManageContainerProtection != null ||
                license.Resell?.ManageContainerProtectionResell != null
            );

            if (isContainerProtectionDefined)
                result.Register(CreateCompanyParamsVFlags.MutuallyExclusiveContainerProtection);
        }
    }
}
