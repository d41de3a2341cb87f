using System;

namespace Bitdefender.Net.Contracts.Params.Companies
{
    /// <summary>
    /// One flag per rule a CreateCompanyParams can break; ParamsValidator registers them.
    /// </summary>
    [Flags]
    public enum CreateCompanyParamsVFlags : long
    {
        None = 0,
        CompanyNameRequired = 1L << 0,
        AccountEmailRequired = 1L << 1,
        AccountFullNameRequired = 1L << 2,
        ContactPersonEmailRequired = 1L << 3,
        InvalidSkip2FAPeriod = 1L << 4,
        InvalidLicenseType = 1L << 5,
        LicenseKeyRequired = 1L << 6,
        InvalidImDataRetention = 1L << 7,
        ImDataRetentionTrialRestriction = 1L << 8,
        InvalidAssignedProductType = 1L << 9,
        AssignedProductTypeNotInAdditional = 1L << 10,
        InvalidProtectionModel = 1L << 11,
        ProtectionModelRestriction = 1L << 12,
        RemoteScanningRequiresALaCarte = 1L << 13,
        ContainerProtectionRequiresALaCarte = 1L << 14,
        XdrRequiresEdr = 1L << 15,
        InvalidMdrServiceType = 1L << 16,
        MdrServiceCustomerOnly = 1L << 17,
        ServicesRequireMonthlySubscription = 1L << 18,
        MutuallyExclusiveRemoteScanning = 1L << 19,
        MutuallyExclusiveHyperDetect = 1L << 20,
        MutuallyExclusiveSandboxAnalyzer = 1L << 21,
        MutuallyExclusiveEventCorrelator = 1L << 22,
        MutuallyExclusiveContainerProtection = 1L << 23,

        /// <summary>
        /// The company has no name.
        /// </summary>
        InvalidCompanyName = CompanyNameRequired,

        /// <summary>
        /// The account that manages the company lacks its email or full name.
        /// </summary>
        MissingBaseInformation = AccountEmailRequired | AccountFullNameRequired,

        /// <summary>
        /// The contact person lacks an email.
        /// </summary>
        InvalidContactPersonInformation = ContactPersonEmailRequired
    }
}
