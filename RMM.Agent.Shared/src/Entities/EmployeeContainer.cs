using Bradefen.Data.WebServices.EmployeeArea;

namespace RMM.Agent.Shared.Entities;

/// <summary>
/// Holds up to six advisors in fixed slots; any slot may be null.
/// </summary>
public class EmployeeContainer
{
	/// <summary>
	/// Advisor One
	/// </summary>
	public EmployeeDTO AdvisorOne { get; set; }

	/// <summary>
	/// Advisor Two
	/// </summary>
	public EmployeeDTO AdvisorTwo { get; set; }

	/// <summary>
	/// Advisor Three
	/// </summary>
	public EmployeeDTO AdvisorThree { get; set; }

	/// <summary>
	/// Advisor Four
	/// </summary>
	public EmployeeDTO AdvisorFour { get; set; }

	/// <summary>
	/// Advisor five
	/// </summary>
	public EmployeeDTO AdvisorFive { get; set; }

	/// <summary>
	/// Advisor Six
	/// </summary>
	public EmployeeDTO AdvisorSix { get; set; }
}
