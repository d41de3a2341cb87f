-- Acronis Backup & Recovery management server: one row per finished activity of a backup plan.
-- Status is the activity's result as Acronis stores it; BackupInventoryHelper maps it.
SELECT CONVERT(nvarchar(36), a.id) AS JobID,
       a.name AS Name,
       CONVERT(nvarchar(max), NULL) AS AdditionalInformation,
       a.start_time AS StartTime,
       a.finish_time AS EndTime,
       a.error_message AS Reason,
       CONVERT(int, a.result) AS Status,
       N'Acronis' AS BackupKind,
       CONVERT(nvarchar(50), NULL) AS BackupVersion
FROM [dbo].[activities] a
ORDER BY a.start_time DESC
