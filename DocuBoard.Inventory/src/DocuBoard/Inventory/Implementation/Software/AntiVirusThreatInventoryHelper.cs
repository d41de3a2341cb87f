/*
 * Collects Windows Defender threat detections on the local machine into the inventory DTO.
 * InventoryData skips remote targets, resets the threat list, and queries the Defender WMI
 * namespace only while the windefend service is running. Each MSFT_MpThreatDetection row is joined
 * to its MSFT_MpThreat row by ThreatID, and the two are merged into one AntivirusThreatDTO.
 * Progress messages go to TaskResult, which CreateTaskResult sets; until then the null checks drop
 * them. Failures in the service check or the queries give false or a shorter list, not an error
 * result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.ServiceProcess;
using System.Threading;
using System.Threading.Tasks;
using Bradefen.Data.WebServices.Monitoring;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Antivirus;
using DocuBoard.Common.Helper;
using DocuBoard.Common.Utilities;
using DocuBoard.Contracts.Images;
using DocuBoard.Contracts.VariableWizard;
using DocuBoard.Inventory.Interfaces;
using DocuBoard.Inventory.Resources;

namespace DocuBoard.Inventory.Implementation.Software
{
  public class AntiVirusThreatInventoryHelper : InventoryHelperBase
  {
    public AntiVirusThreatInventoryHelper(IInventoryLogger inventoryLogger, IBradefenLocalization bradefenLocalization, IImageService imageService)
      : base(inventoryLogger, bradefenLocalization, imageService)
    {
    }

    public override Task<Result<AssetManagementWMIInformationDTO>> InventoryData(ManagementScopeHelper scopeHelper, AssetManagementWMIInformationDTO wmiInformation, CancellationToken token)
    {
      // For a remote address the task is closed with a notice and the DTO is returned unchanged as
      // a success, so AntivirusThreats keeps whatever value it had.
      if (!Utility.IsLocalMachine(scopeHelper.Ip))
      {
        TaskResult?.FinishTask(LocalizedStrings.AntiVirusThreatInventoryHelper_InventoryData_Inventarisierung_kann_nur_lokal_ausgeführt_werden_);
        return Task.FromResult(Result<AssetManagementWMIInformationDTO>.AsSuccess(wmiInformation));
      }

      TaskResult?.UpdateWorkingMessage(LocalizedStrings.AntiVirusThreatInventoryHelper_InventoryData_Suche_nach_Threats___);
      // The list is replaced before the Defender check, so a stopped or missing Defender still
      // leaves an empty list rather than an old or null one.
      wmiInformation.AntivirusThreats = new List<AntivirusThreatDTO>();

      var isWindowsDefenderRunning = IsWindowsDefenderRunning();
      if (isWindowsDefenderRunning)
      {
        var defenderThreats = GetDefenderThreats();
        if (defenderThreats.Any())
        {
          wmiInformation.AntivirusThreats.AddRange(defenderThreats);
        }
      }

      return Task.FromResult(Result<AssetManagementWMIInformationDTO>.AsSuccess(wmiInformation));
    }

    private List<AntivirusThreatDTO> GetDefenderThreats()
    {
      var defenderThreats = new List<AntivirusThreatDTO>();
      TaskResult?.UpdateWorkingMessage(LocalizedStrings.AntiVirusThreatInventoryHelper_GetDefenderThreats_Suche_nach_Defender_Threats___);
      // Any exception ends the whole scan, and the threats gathered up to that point are still
      // returned.
      try
      {
        // No scope is passed, so the searcher connects to the local machine, which is why
        // InventoryData runs only locally.
        var query = new ManagementObjectSearcher(@"root\Microsoft\Windows\Defender", "SELECT * FROM MSFT_MpThreatDetection");
        var result = query.Get();
        foreach (var detection in result)
        {
          var threatId = Convert.ToInt64(detection.GetPropertyValue("ThreatID"));
          // One extra query runs per detection, looking up the threat details by the detection's
          // numeric ThreatID.
          var threatQuery = new ManagementObjectSearcher(@"root\Microsoft\Windows\Defender", $"SELECT * FROM MSFT_MpThreat WHERE ThreatID = {threatId}");
          var threat = threatQuery.Get();
          var threatObject = threat.OfType<ManagementObject>().FirstOrDefault();
          // A detection with no matching threat row is skipped.
          if (threatObject != null)
          {
            // Name, category, type and severity come from the threat row; process, time, action
            // and GUID come from the detection row. The numeric IDs are cast straight to the
            // enums.
            var threatItem = new AntivirusThreatDTO
            {
                ThreatName = Convert.ToString(threatObject.GetPropertyValue("ThreatName")),
                ProcessName = Convert.ToString(detection.GetPropertyValue("ProcessName")),
                DetectionTime = ManagementDateTimeConverter.ToDateTime(Convert.ToString(detection.GetPropertyValue("InitialDetectionTime"))),
                Category = (ThreatCategory)Convert.ToByte(threatObject.GetPropertyValue("CategoryID")),
                Type = (ThreatType)Convert.ToByte(threatObject.GetPropertyValue("TypeID")),
                Severity = (ThreatSeverity)Convert.ToByte(threatObject.GetPropertyValue("SeverityID")),
                Action = (ThreatAction)Convert.ToByte(detection.GetPropertyValue("CurrentThreatExecutionStatusID")),
                ProductType = ProductType.Defender,
                ThreatGUID = Convert.ToString(detection.GetPropertyValue("DetectionID"))
            };
            defenderThreats.Add(threatItem);
          }
        }
      }
      catch (Exception)
      {
      }

      return defenderThreats;
    }

    private bool IsWindowsDefenderRunning()
    {
      try
      {
        var winDefenderService = new ServiceController("windefend");
        return winDefenderService.Status == ServiceControllerStatus.Running;
      }
      catch (Exception)
      {
        // A missing service or a denied status query counts as not running, so no WMI query is
        // made.
        return false;
      }
    }

    public override IVariableWizardTaskResult CreateTaskResult(IVariableWizardTaskResult parentResult)
    {
      // The new sub-result is stored in TaskResult, so the messages sent from InventoryData and
      // GetDefenderThreats go to it.
      TaskResult = parentResult.CreateSubResult(LocalizedStrings.AntiVirusThreatInventoryHelper_CreateTaskResult_Threat_Detection, LocalizedStrings.AntiVirusThreatInventoryHelper_CreateTaskResult_Warte_auf_Beginn___, false, ImageService.Antivirus, 31u, false);
      return TaskResult;
    }
  }
}
