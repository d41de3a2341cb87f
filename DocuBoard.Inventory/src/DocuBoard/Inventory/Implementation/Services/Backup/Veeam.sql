-- Veeam Backup & Replication (database VeeamBackup): one row per job session.
-- Status is the session's result as Veeam stores it; BackupInventoryHelper maps it.
SELECT CONVERT(nvarchar(36), s.id) AS JobID,
       s.job_name AS Name,
       (SELECT s.job_type AS jobType, s.state AS state FOR XML PATH('session')) AS AdditionalInformation,
       s.creation_time AS StartTime,
       s.end_time AS EndTime,
       s.reason AS Reason,
       CONVERT(int, s.result) AS Status,
       N'Veeam' AS BackupKind,
       CONVERT(nvarchar(50), NULL) AS BackupVersion
FROM [dbo].[Backup.Model.JobSessions] s
ORDER BY s.creation_time DESC
