/*
 * Collects the rule violations found when validating company-creation parameters as a set of
 * flags, and maps each flag to a readable message. ParamsValidator creates one result per
 * validation and calls Register once for each failed rule. The caller then reads IsValid or calls
 * the inherited ThrowIfInvalid. That method splits Errors into single flags and asks
 * GetMessageForEnum for one line of exception text per flag.
 */
using System;
using Bitdefender.Net.Contracts.Params.Companies;

namespace Bitdefender.Net.Contracts.Validation
{
    /// <summary>
    /// Fixes the flag type to CreateCompanyParamsVFlags, so Errors, Register and the thrown
    /// ValidationException all carry that enum.
    /// </summary>
    public class CreateCompanyValidationResult : ValidationResult<CreateCompanyParams, CreateCompanyParamsVFlags>
    {
        /// <summary>
        /// Valid only while Errors still equals None, that is, while no failed rule has changed it
        /// through Register.
        /// </summary>
        public override bool IsValid => Errors == CreateCompanyParamsVFlags.None;

        public override void Register(CreateCompanyParamsVFlags flag)
        {
            // Bitwise OR accumulates failures. Registering the same flag twice leaves Errors
            // unchanged, and registering CompanyNameRequired and then LicenseKeyRequired keeps
            // both for the exception message.
            Errors |= flag;
        }

        /// <summary>
        /// Returns one message per flag, and ThrowIfInvalid calls it once for each flag GetFlags
        /// yields from Errors. None maps to null. Any value without its own arm throws
        /// ArgumentOutOfRangeException, so a new enum member needs an arm here, or ThrowIfInvalid
        /// will throw that exception instead of a ValidationException.
        /// </summary>
        protected override string GetMessageForEnum(CreateCompanyParamsVFlags value) => value switch
        {
            CreateCompanyParamsVFlags.None => null,
            CreateCompanyParamsVFlags.CompanyNameRequired => "Company name is required.",
            CreateCompanyParamsVFlags.AccountEmailRequired => "Account email is required on company with canBeManagedByAbove set to false.",
            CreateCompanyParamsVFlags.AccountFullNameRequired => "Account full name is required on company with canBeManagedByAbove set to false.",
            CreateCompanyParamsVFlags.ContactPersonEmailRequired => "Contact person email is required when ContactPerson is specified.",
            CreateCompanyParamsVFlags.InvalidSkip2FAPeriod => "Skip2FAPeriod must be one of the following values: 0, 1, 3, 7, 14, 30, 90.",
            CreateCompanyParamsVFlags.InvalidLicenseType => "License subscription type must be one of the following values: 1 (trial), 2 (license), 3 (monthly subscription), 4 (monthly license trial), 5 (monthly subscription trial), or 6 (FRAT subscription).",
            CreateCompanyParamsVFlags.LicenseKeyRequired => "License key is required for license subscription type 2 (License).",
            CreateCompanyParamsVFlags.InvalidImDataRetention => "ImDataRetention must be one of the following values: 0, 1, 2, 3.",
            CreateCompanyParamsVFlags.ImDataRetentionTrialRestriction => "Companies with license type set to 5 (monthly subscription trial) can only have ImDataRetention set to 0 (7 days retention).",
            CreateCompanyParamsVFlags.InvalidAssignedProductType => "AssignedProductType must be one of the following values: 0 (Endpoint Security), 3 (Bitdefender EDR).",
            CreateCompanyParamsVFlags.AssignedProductTypeNotInAdditional => "AdditionalProductTypes must contain the value of AssignedProductType.",
            CreateCompanyParamsVFlags.InvalidProtectionModel => "AssignedProtectionModel must be one of the following values: aLaCarte, mspSecure, mspSecurePlus, mspSecureExtra.",
            CreateCompanyParamsVFlags.ProtectionModelRestriction => "AssignedProtectionModel can only be used when license type is 3 (monthly subscription) and assignedProductType is 0 (Endpoint Security).",
            CreateCompanyParamsVFlags.RemoteScanningRequiresALaCarte => "ManageRemoteEnginesScanning can only be set to true if assignedProtectionModel is aLaCarte.",
            CreateCompanyParamsVFlags.ContainerProtectionRequiresALaCarte => "ManageContainerProtection can only be set to true if assignedProtectionModel is aLaCarte.",
            CreateCompanyParamsVFlags.XdrRequiresEdr => "To enable XDR sensors (Identity, Productivity, Network, Cloud), manageEventCorrelator or ownUse.manageEventCorrelator must be set to true.",
            CreateCompanyParamsVFlags.InvalidMdrServiceType => "MdrServiceOwnUse must be one of the following values: 0 (Disabled), 1 (Foundations).",
            CreateCompanyParamsVFlags.MdrServiceCustomerOnly => "MdrServiceOwnUse can only be enabled for customer companies (type = 1).",
            CreateCompanyParamsVFlags.ServicesRequireMonthlySubscription => "Services and add-ons can only be configured for monthly subscriptions (type 3 or 5).",
            CreateCompanyParamsVFlags.MutuallyExclusiveRemoteScanning => "Parameter manageRemoteEnginesScanning cannot be used with ownUse.manageRemoteEnginesScanning or resell.manageRemoteEnginesScanningResell.",
            CreateCompanyParamsVFlags.MutuallyExclusiveHyperDetect => "Parameter manageHyperDetect cannot be used with ownUse.manageHyperDetect or resell.manageHyperDetectResell.",
            CreateCompanyParamsVFlags.MutuallyExclusiveSandboxAnalyzer => "Parameter manageSandboxAnalyzer cannot be used with ownUse.manageSandboxAnalyzer or resell.manageSandboxAnalyzerResell.",
            CreateCompanyParamsVFlags.MutuallyExclusiveEventCorrelator => "Parameter manageEventCorrelator cannot be used with ownUse.manageEventCorrelator or resell.manageEventCorrelatorResell.",
            CreateCompanyParamsVFlags.MutuallyExclusiveContainerProtection => "Parameter manageContainerProtection cannot be used with ownUse.manageContainerProtection or resell.manageContainerProtectionResell.",
            _ => throw new ArgumentOutOfRangeException(nameof(value), value, null)
        };
    }
}
