/*
 * Holds the editable settings of an EvteTo check as bindable properties and converts them to and
 * from the shared EvteToCheckInput entity. ToRmmEntity encrypts the password and maps each
 * datastore and machine entry through that entry's own ToRmmEntity. FromRmmEntity decrypts the
 * password and rebuilds both collections as new bindable wrappers around the entity's entries. The
 * entity constructor chains to the parameterless one, so the port default and the empty
 * collections exist before FromRmmEntity overwrites them.
 */
using System.Collections.Generic;
using System.Linq;
using Caliburn.Micro;
using DocuBoard.WPF.Views.Monitoring.Checks.Entities.General;
using RMM.Checks.Shared.Entities.EvteToCheck;

namespace DocuBoard.WPF.Views.Monitoring.Checks.Entities.Systems.EvteTo
{
    /// <summary>
    /// Editable EvteTo check settings; the constructor always creates empty collections, so
    /// ToRmmEntity can project them without a null check.
    /// </summary>
    public class MonEvteToCheckInput : MonCheckInputBase
    {
        // backing fields
        private BindableCollection<MonEvteToCheckDatastoreConfiguration> _datastoreLimitConfigurations;
        private string _hostname;
        private string _password;
        private int _port;
        private string _username;
        private BindableCollection<MonEvteToCheckMachineConfiguration> _evteToCheckMachineConfigurations;
        private bool _checkAlarms;


        public MonEvteToCheckInput()
        {
            // Assigned through the property rather than the field, so the value passes the same
            // clamping as any later edit.
            Port = 443;

            DatastoreLimitConfigurations = new BindableCollection<MonEvteToCheckDatastoreConfiguration>();
            EvteToCheckMachineConfigurations = new BindableCollection<MonEvteToCheckMachineConfiguration>();
        }

        /// <summary>
        /// Chaining to this() runs the defaults first, so anything FromRmmEntity does not set keeps
        /// its default value.
        /// </summary>
        public MonEvteToCheckInput(EvteToCheckInput input) : this()
        {
            FromRmmEntity(input);
        }

        // public properties
        public string Hostname
        {
            get => _hostname;
            set => Set(ref _hostname, value);
        }

        public int Port
        {
            get => _port;
            set
            {
                // Out-of-range ports are replaced silently instead of rejected, which keeps the
                // value inside the valid TCP range of 1 to 65535. For example, 0 becomes 1 and
                // 70000 becomes 65535.
                if (value < 1)
                    value = 1;

                if (value > 65535)
                    value = 65535;

                Set(ref _port, value);
            }
        }

        public string Username
        {
            get => _username;
            set => Set(ref _username, value);
        }

        public string Password
        {
            get => _password;
            set => Set(ref _password, value);
        }

        public BindableCollection<MonEvteToCheckDatastoreConfiguration> DatastoreLimitConfigurations
        {
            get => _datastoreLimitConfigurations;
            set => Set(ref _datastoreLimitConfigurations, value);
        }

        public BindableCollection<MonEvteToCheckMachineConfiguration> EvteToCheckMachineConfigurations
        {
            get => _evteToCheckMachineConfigurations;
            set => Set(ref _evteToCheckMachineConfigurations, value);
        }

        public bool CheckAlarms
        {
            get => _checkAlarms;
            set => Set(ref _checkAlarms, value);
        }

        // conversion methods
        public override object ToRmmEntity()
        {
            // Both collections are read here without a null check, so neither may be null. ToList
            // turns each projection into a list before the entity is returned, so the entity does
            // not hold a lazy query over the bindable collections.
            return new EvteToCheckInput
            {
                Hostname = Hostname,
                Port = Port,
                Username = Username,
                Password = DocuBoard.Common.Helper.StringCipher.Encrypt(Password),
                DataStoreLimitConfigurations = DatastoreLimitConfigurations.Select(config => config.ToRmmEntity())
                    .ToList(),
                EvteToCheckMachineConfigurations = EvteToCheckMachineConfigurations
                    .Select(config => config.ToRmmEntity()).ToList(),
                CheckAlarms = CheckAlarms
            };
        }

        public override void FromRmmEntity(object checkInput)
        {
            // The cast throws if the object is not a EvteToCheckInput.
            var input = (EvteToCheckInput) checkInput;

            Hostname = input.Hostname;
            // A stored port also passes through the clamp, so an entity port of 0 comes back as 1.
            Port = input.Port;
            Username = input.Username;
            // This pairs with the Encrypt call in ToRmmEntity, so the property always holds the
            // plain text while the entity carries the ciphertext.
            Password = DocuBoard.Common.Helper.StringCipher.Decrypt(input.Password);

            // A new collection instance replaces the old one rather than being refilled. Because
            // Set raises a change notification, bound views pick up the new instance.
            DatastoreLimitConfigurations =
                new BindableCollection<MonEvteToCheckDatastoreConfiguration>(
                    input.DataStoreLimitConfigurations.Select(config => new MonEvteToCheckDatastoreConfiguration(config)));


            EvteToCheckMachineConfigurations =
                new BindableCollection<MonEvteToCheckMachineConfiguration>(
                    input.EvteToCheckMachineConfigurations.Select(config => new MonEvteToCheckMachineConfiguration(config))
                        .ToList());

            // The entity's value is nullable, and a missing value maps to false.
            CheckAlarms = input.CheckAlarms.GetValueOrDefault();
        }
    }
}
