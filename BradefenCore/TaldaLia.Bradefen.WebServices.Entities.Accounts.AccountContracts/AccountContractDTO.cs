using System;

namespace TaldaLia.Bradefen.WebServices.Entities.Accounts.AccountContracts
{
    public class AccountContractDTO
    {
        public int? AccountContractKindI3D { get; set; }

        public int AccountI3D { get; set; }

        public string AdditionalText { get; set; }

        public bool AutomatedProlongation { get; set; }

        public int? BranchI3D { get; set; }

        public DateTime ChangedDate { get; set; }

        public string ChangedVersion { get; set; }

        public DateTime? ContractBegin { get; set; }

        public DateTime? ContractEnd { get; set; }

        public DateTime? ContractTermination { get; set; }

        public DateTime CreatedDate { get; set; }

        public string CreatedVersion { get; set; }

        public decimal CurrencyFactor { get; set; }

        public int CurrencyI3D { get; set; }

        public string CurrencyString { get; set; }

        public DateTime Date { get; set; }

        public int? DirectoryI3D { get; set; }

        public int? Duration { get; set; }

        public int? DurationKind { get; set; }

        public int? DurationTime { get; set; }

        public string Email { get; set; }

        public int? EmployeeI3D { get; set; }

        public string Fax { get; set; }

        public DateTime? FinishDate { get; set; }

        public decimal GrossTotalPrice { get; set; }

        public int I3D { get; set; }

        public string Information { get; set; }

        public bool IsClosed { get; set; }

        public string Name { get; set; }

        public decimal NetTotalPrice { get; set; }

        public string Phone { get; set; }

        public int? Prolongation { get; set; }

        public string ReferenceNumber { get; set; }

        public DateTime? ReminderDate { get; set; }

        public int? TerminationDeadlineDuration1 { get; set; }

        public int? TerminationDeadlineDuration2 { get; set; }

        public int? TerminationDeadlineKind1 { get; set; }

        public int? TerminationDeadlineKind2 { get; set; }

        public int? TerminationKind { get; set; }

        public string TerminationReason { get; set; }
    }
}
