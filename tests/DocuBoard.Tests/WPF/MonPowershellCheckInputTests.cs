using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Bradefen.Interfaces.DocuBoard.MonScripts;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Tests.BL;
using DocuBoard.Tests.Connection;
using DocuBoard.WPF.Views.Monitoring.Checks.Entities.Other;
using RMM.Checks.Shared.Entities.PowershellCheck;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.MonScripts;
using Xunit;

namespace DocuBoard.Tests.WPF
{
    /// <summary>
    /// Editing a PowerShell check: one linked to a script of the script library takes the script's text, exit codes and parameters.
    /// </summary>
    public class MonPowershellCheckInputTests : BlTestBase
    {
        public MonPowershellCheckInputTests(BradefenServerFixture fixture) : base(fixture)
        {
        }

        /// <summary>
        /// Stored values are kept, except for parameters bound to a custom category column; the script's new
        /// parameters come with their defaults, dropped ones go; each value type reaches the agent's check as its kind.
        /// </summary>
        [Fact]
        public async Task ALinkedCheckTakesTheLibraryScriptsParametersWithTheirKinds()
        {
            var scripts = Get<IAssetManagementMonScriptService>();
            // With a type of the script library's choice (MonScriptViewModel.ScriptTypes), as its save sends it.
            var script = (await scripts.SaveOrUpdateMonScript(new MonScriptDTO { Name = "disk", ScriptType = MonScriptType.PreDefined, Script = "library", ExitCodeSuccess = 10, ExitCodeWarning = 11, ExitCodeError = 12 })).Data;
            MonScriptParameterDTO Parameter(string name, MonScriptParameterValueType type, string value, int? column = null) => new MonScriptParameterDTO
            {
                ScriptI3D = script.I3D, ParameterName = name, ValueType = type, DefaultValue = value, AssetManagementCustomCategoryColumnI3D = column
            };
            await scripts.SaveOrUpdateScriptParameters(new List<MonScriptParameterDTO>
            {
                Parameter("Path", MonScriptParameterValueType.Text, "C:\\"),
                Parameter("Owner", MonScriptParameterValueType.CustomCategory, "from column", 5),
                Parameter("Since", MonScriptParameterValueType.Date, "2026-01-01"),
                Parameter("Limit", MonScriptParameterValueType.Number, "80"),
                Parameter("Key", MonScriptParameterValueType.Password, "pw")
            });
            await scripts.SaveOrUpdateScriptReturnParameters(new List<MonScriptReturnParameterDTO>
            {
                new MonScriptReturnParameterDTO { ScriptI3D = script.I3D, ParameterName = "Free", ValueType = MonScriptReturnParameterValueType.Decimal }
            });
            PowershellCheckInputParameter Stored(string name, string value) => new PowershellCheckInputParameter { ParameterName = name, Value = value };

            var check = new MonPowershellCheckInput(new PowershellCheckInput
            {
                Script = "stored",
                MonScriptI3D = script.I3D,
                Parameters = new List<PowershellCheckInputParameter> { Stored("Path", "D:\\"), Stored("Owner", "old"), Stored("Gone", "x") }
            });
            for (var i = 0; i < 250 && check.ReturnParameters.Count == 0; i++)
            {
                await Task.Delay(20);
            }

            var agentCheck = (PowershellCheckInput)check.ToRmmEntity();
            Assert.Equal(("library", 10, 11, 12), (agentCheck.Script, agentCheck.ExitCodeSuccess, agentCheck.ExitCodeWarning, agentCheck.ExitCodeError));
            Assert.Equal(new[]
                         {
                             ("Path", PowershellCheckInputValueType.Text, "D:\\"), ("Owner", PowershellCheckInputValueType.CustomCategory, "from column"),
                             ("Since", PowershellCheckInputValueType.Date, "2026-01-01"), ("Limit", PowershellCheckInputValueType.Number, "80"),
                             ("Key", PowershellCheckInputValueType.Password, "pw")
                         },
                         agentCheck.Parameters.Select(p => (p.ParameterName, p.ValueType, p.Value)));
            Assert.Equal("Free Decimal", agentCheck.ReturnParameters.Select(p => $"{p.ParameterName} {p.ValueType}").Single());
        }

        /// <summary>
        /// A check without a library script keeps its stored parameters when it is saved again.
        /// </summary>
        [Fact]
        public void AnUnlinkedCheckKeepsItsParameters()
        {
            var check = new MonPowershellCheckInput(new PowershellCheckInput
            {
                Script = "stored",
                Parameters = new List<PowershellCheckInputParameter> { new PowershellCheckInputParameter { ParameterName = "Path", Value = "D:\\" } }
            });

            var agentCheck = (PowershellCheckInput)check.ToRmmEntity();
            Assert.Equal(new[] { ("Path", "D:\\") }, agentCheck.Parameters.Select(p => (p.ParameterName, p.Value)));
        }
    }
}
