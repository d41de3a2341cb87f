/*
 * Holds one year of monthly provision goals for an employee as twelve nullable decimals, January
 * to December. The constructor checks its arguments and fills each month from the matching DTO in
 * the optional goals collection. GetGoals turns the months back into DTOs. A month without a value
 * counts as having no goal and is left out of GetGoals, so a year that is loaded and read back
 * unchanged yields one DTO per month that had a value.
 */
using Bradefen.Core;
using Bradefen.Core.Mvvm;
using TaldaLia.Bradefen.WebServices.Entities.Sales.Receipts;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Bradefen.Controls.EmployeeManagement.ProvisionEmployeeGoals
{
    public class YearViewModel : BradefenBindableBase
    {
        public YearViewModel(CultureInfo currencyCulture, string employeeName, int year, ICollection<ReceiptProvisionEmployeeGoalDTO>? goals = null)
        {
            Guard.NotNull(currencyCulture, nameof(currencyCulture));
            Guard.NotNull(employeeName, nameof(employeeName));
            // Year must lie between 1 and 9999, the year range DateTime supports.
            Guard.Not(year is < 1 or > 9999, nameof(year));

            CurrencyCulture = currencyCulture;
            // A null name is rejected above, but an empty or whitespace-only name is replaced by a
            // fixed placeholder instead of failing.
            EmployeeName = string.IsNullOrWhiteSpace(employeeName) ? "[kein Name]" : employeeName;
            Year = year;

            January = GetGoal(1);
            February = GetGoal(2);
            March = GetGoal(3);
            April = GetGoal(4);
            May = GetGoal(5);
            June = GetGoal(6);
            July = GetGoal(7);
            August = GetGoal(8);
            September = GetGoal(9);
            October = GetGoal(10);
            November = GetGoal(11);
            December = GetGoal(12);

            // Returns the Goal of the first DTO for this month, or null if goals is null or has no
            // entry for it. Later duplicates and months outside 1 to 12 are ignored.
            decimal? GetGoal(int month)
            {
                return goals?.FirstOrDefault(f => f.Month == month)?.Goal;
            }
        }

        public List<ReceiptProvisionEmployeeGoalDTO> GetGoals()
        {
            // Months come out in calendar order with empty ones filtered out. For example, March
            // 500 and July 0 with the rest null give two DTOs, for months 3 and 7, since 0 still
            // has a value.
            return new ReceiptProvisionEmployeeGoalDTO?[]
            {
                CreateGoal(January, 1),
                CreateGoal(February, 2),
                CreateGoal(March, 3),
                CreateGoal(April, 4),
                CreateGoal(May, 5),
                CreateGoal(June, 6),
                CreateGoal(July, 7),
                CreateGoal(August, 8),
                CreateGoal(September, 9),
                CreateGoal(October, 10),
                CreateGoal(November, 11),
                CreateGoal(December, 12),
            }.Where(f => f != null).ToList()!;

            // The call list above fixes each month number, so every DTO's Month matches the
            // property it came from.
            ReceiptProvisionEmployeeGoalDTO? CreateGoal(decimal? goal, int month)
            {
                return goal.HasValue
                    ? new ReceiptProvisionEmployeeGoalDTO() { Month = month, Goal = goal.Value }
                    : null;
            }
        }

        /// <summary>
        /// These three are set once in the constructor and never change for the life of the object.
        /// </summary>
        public CultureInfo CurrencyCulture { get; }
        public string EmployeeName { get; }
        public int Year { get; }

        /// <summary>
        /// Null means no goal is set for the month, which differs from a goal of 0.
        /// </summary>
        public decimal? January
        {
            get => GetProperty(() => January);
            set => SetProperty(value);
        }

        public decimal? February
        {
            get => GetProperty(() => February);
            set => SetProperty(value);
        }

        public decimal? March
        {
            get => GetProperty(() => March);
            set => SetProperty(value);
        }

        public decimal? April
        {
            get => GetProperty(() => April);
            set => SetProperty(value);
        }

        public decimal? May
        {
            get => GetProperty(() => May);
            set => SetProperty(value);
        }

        public decimal? June
        {
            get => GetProperty(() => June);
            set => SetProperty(value);
        }

        public decimal? July
        {
            get => GetProperty(() => July);
            set => SetProperty(value);
        }

        public decimal? August
        {
            get => GetProperty(() => August);
            set => SetProperty(value);
        }

        public decimal? September
        {
            get => GetProperty(() => September);
            set => SetProperty(value);
        }

        public decimal? October
        {
            get => GetProperty(() => October);
            set => SetProperty(value);
        }

        public decimal? November
        {
            get => GetProperty(() => November);
            set => SetProperty(value);
        }

        public decimal? December
        {
            get => GetProperty(() => December);
            set => SetProperty(value);
        }
    }
}
