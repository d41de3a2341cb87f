-- Arcserve Backup (database ARCserve_DB): one row per job run; its times are seconds since 1970.
-- Status is the job status as Arcserve stores it; BackupInventoryHelper maps it.
SELECT CONVERT(nvarchar(20), j.jobid) AS JobID,
       j.comment AS Name,
       CONVERT(nvarchar(max), NULL) AS AdditionalInformation,
       DATEADD(second, j.starttime, '19700101') AS StartTime,
       DATEADD(second, j.endtime, '19700101') AS EndTime,
       CONVERT(nvarchar(max), NULL) AS Reason,
       CONVERT(int, j.status) AS Status,
       N'Arcserve' AS BackupKind,
       CONVERT(nvarchar(50), NULL) AS BackupVersion
FROM [dbo].[asjob] j
ORDER BY j.starttime DESC
