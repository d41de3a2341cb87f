namespace TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.ActivityFeed
{
    public enum MonSourceKind
    {
        None,
        Client,
        Service,
        Job,
        Check,
        BradefenCloud,
        Scheduler,
        BackupMonitoring,
        DriveScan,
        DocuBoard,
        Monitoring,
        Antivirus,
        Backup,
        Firewall,
        Alerting,
        Inventory,
        Security,
        PatchManagement
    }
}
