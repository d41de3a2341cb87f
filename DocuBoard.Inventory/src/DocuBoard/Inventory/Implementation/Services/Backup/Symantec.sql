-- Backup Exec (database BEDB): one row per run in the job history.
-- Status is the run's final job status as Backup Exec stores it; BackupInventoryHelper maps it.
SELECT CONVERT(nvarchar(36), h.JobHistoryID) AS JobID,
       h.JobName AS Name,
       CONVERT(nvarchar(max), NULL) AS AdditionalInformation,
       h.ActualStartTime AS StartTime,
       h.EndTime AS EndTime,
       CASE WHEN h.FinalErrorCode <> 0 THEN CONVERT(nvarchar(20), h.FinalErrorCode) END AS Reason,
       CONVERT(int, h.FinalJobStatus) AS Status,
       N'Symantec' AS BackupKind,
       CONVERT(nvarchar(50), NULL) AS BackupVersion
FROM [dbo].[JobHistorySummary] h
ORDER BY h.ActualStartTime DESC
