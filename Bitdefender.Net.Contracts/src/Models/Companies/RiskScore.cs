using Bitdefender.Net.Contracts.JsonHelpers;
using Newtonsoft.Json;

/* This is the structure of the values in the API
 "riskScore" :{
 	"value": "17%",
 	"impact": "minor",
 	"misconfigurations": "0%",
 	"appVulnerabilities": "0%",
 	"humanRisks": "30%",
 	"industryModifier": "10%"
 } 
 */

namespace Bitdefender.Net.Contracts.Models.Companies;
/// <summary>
/// The API sends each percentage as a string such as "17%" (see the sample above).
/// PercentStringToDoubleConverter turns those into doubles and decides their scale. Impact is left
/// as the raw string, e.g. "minor". The double properties are non-nullable, so a missing key reads
/// as 0.
/// </summary>
public class RiskScore
{
	/// <summary>
	/// Gets or sets the overall risk score.
	/// </summary>
	[JsonProperty("value"), JsonConverter(typeof(PercentStringToDoubleConverter))]
	public double Value { get; set; }

	/// <summary>
	/// Gets or sets the risk impact level.
	/// </summary>
	[JsonProperty("impact")]
	public string? Impact { get; set; }

	/// <summary>
	/// Gets or sets the misconfigurations percentage.
	/// </summary>
	[JsonProperty("misconfigurations"), JsonConverter(typeof(PercentStringToDoubleConverter))]
	public double Misconfigurations { get; set; }

	/// <summary>
	/// Gets or sets the application vulnerabilities percentage.
	/// </summary>
	[JsonProperty("appVulnerabilities"), JsonConverter(typeof(PercentStringToDoubleConverter))]
	public double AppVulnerabilities { get; set; }

	/// <summary>
	/// Gets or sets the human risks percentage.
	/// </summary>
	[JsonProperty("humanRisks"), JsonConverter(typeof(PercentStringToDoubleConverter))]
	public double HumanRisks { get; set; }

	/// <summary>
	/// Gets or sets the industry modifier percentage.
	/// </summary>
	[JsonProperty("industryModifier"), JsonConverter(typeof(PercentStringToDoubleConverter))]
	public double IndustryModifier { get; set; }
}
