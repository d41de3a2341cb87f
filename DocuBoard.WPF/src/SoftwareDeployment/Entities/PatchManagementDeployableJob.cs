using System;
using System.Collections.Generic;
using Bradefen.Data.WebServices.DocuBoard.PackageDeployment.Scheduler;
using Bradefen.Interfaces.DocuBoard.PackageDeployment;
using DocuBoard.WPF.Utilities;

namespace DocuBoard.WPF.Views.SoftwareDeployment.Entities
{
    /// <summary>
    /// A patch management job as the job management edits it.
    /// </summary>
    public class PatchManagementDeployableJob : RiverModel
    {
        private string _name;
        private DeployableJobInstallationTyp _installationTyp;
        private bool _availableThroughSoftwareKiosk;
        private bool _forceUpdate;
        private bool _onStartup;
        private DateTime _startJobDateTime;
        private List<string> _tags = new List<string>();

        public PatchManagementDeployableJob()
        {
        }

        public PatchManagementDeployableJob(PatchManagementDeployableJobDTO dto)
        {
            I3D = dto.I3D;
            CustomerI3D = dto.CustomerI3D;
            TemplateJobI3D = dto.TemplateJobI3D;
            CreationDate = dto.CreationDate;
            _name = dto.Name;
            _installationTyp = dto.InstallationTyp;
            _availableThroughSoftwareKiosk = dto.AvailableThroughSoftwareKiosk;
            _forceUpdate = dto.ForceUpdate;
            _onStartup = dto.OnStartup;
            _startJobDateTime = dto.StartJobDateTime;
            _tags = dto.Tags ?? new List<string>();
            SetUnchanged();
        }

        public int? CustomerI3D { get; set; }

        public int? TemplateJobI3D { get; set; }

        public DateTime CreationDate { get; set; }

        [ChangeObservation(ChangeObservationType.Property)]
        public string Name { get => _name; set => Set(ref _name, value); }

        [ChangeObservation(ChangeObservationType.Property)]
        public DeployableJobInstallationTyp InstallationTyp { get => _installationTyp; set => Set(ref _installationTyp, value); }

        [ChangeObservation(ChangeObservationType.Property)]
        public bool AvailableThroughSoftwareKiosk { get => _availableThroughSoftwareKiosk; set => Set(ref _availableThroughSoftwareKiosk, value); }

        [ChangeObservation(ChangeObservationType.Property)]
        public bool ForceUpdate { get => _forceUpdate; set => Set(ref _forceUpdate, value); }

        [ChangeObservation(ChangeObservationType.Property)]
        public bool OnStartup { get => _onStartup; set => Set(ref _onStartup, value); }

        [ChangeObservation(ChangeObservationType.Property)]
        public DateTime StartJobDateTime { get => _startJobDateTime; set => Set(ref _startJobDateTime, value); }

        public List<string> Tags { get => _tags; set => Set(ref _tags, value); }

        public PatchManagementDeployableJobDTO ToDto()
        {
            return new PatchManagementDeployableJobDTO
            {
                I3D = I3D,
                CustomerI3D = CustomerI3D,
                TemplateJobI3D = TemplateJobI3D,
                CreationDate = CreationDate,
                Name = Name,
                InstallationTyp = InstallationTyp,
                AvailableThroughSoftwareKiosk = AvailableThroughSoftwareKiosk,
                ForceUpdate = ForceUpdate,
                OnStartup = OnStartup,
                StartJobDateTime = StartJobDateTime,
                Tags = Tags
            };
        }
    }
}
