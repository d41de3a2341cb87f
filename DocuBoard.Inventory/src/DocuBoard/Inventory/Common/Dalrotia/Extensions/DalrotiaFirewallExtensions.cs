/*
 * Stores the firewall flags of the public, private and domain profiles as one JSON string and
 * reads them back. Writing maps each bool to 1 or 0 in the private JSON classes at the bottom and
 * serializes them with Json.NET. Reading deserializes into the same classes and treats only the
 * value 1 as true. On empty input or on any exception, reading returns a fixed default settings
 * object instead, logging the failing JSON through the given logger.
 */
using System;
using DocuBoard.Inventory.Interfaces;
using Newtonsoft.Json;

namespace DocuBoard.Inventory.Common.Dalrotia.Extensions;

public static class DalrotiaFirewallExtensions
{
    public static string DalrotiaFirewallSettingsToDalrotiaIniString(this DalrotiaFirewallSettings firewallSettings)
    {
        // Produces JSON such as
        // {"managedFirewall":{"public":{"state":1,"notify":1,"blockIn":0},"private":{...},"domain":{...}}},
        // with key names taken from the JsonProperty attributes below. A null firewallSettings
        // throws NullReferenceException here.
        var data = new DalrotiaFirewallJsonObject
        {
            ManagedFirewall = new DalrotiaFirewallSetting
            {
                Public = new DalrotiaFirewallState
                {
                    State = firewallSettings.PublicFirewallActive ? 1 : 0,
                    Notify = firewallSettings.PublicFirewallNotification ? 1 : 0,
                    BlockIn = firewallSettings.PublicFirewallBlockIncomingConnections ? 1 : 0
                },
                Private = new DalrotiaFirewallState
                {
                    State = firewallSettings.PrivateFirewallActive ? 1 : 0,
                    Notify = firewallSettings.PrivateFirewallNotification ? 1 : 0,
                    BlockIn = firewallSettings.PrivateFirewallBlockIncomingConnections ? 1 : 0
                },
                Domain = new DalrotiaFirewallState
                {
                    State = firewallSettings.DomainFirewallActive ? 1 : 0,
                    Notify = firewallSettings.DomainFirewallNotification ? 1 : 0,
                    BlockIn = firewallSettings.DomainFirewallBlockIncomingConnections ? 1 : 0
                }
            }
        };
        return JsonConvert.SerializeObject(data);
    }

    /// <summary>
    /// Reads the JSON written by DalrotiaFirewallSettingsToDalrotiaIniString. An empty value or any
    /// failure falls back to the defaults: all profiles active and notifying, none blocking
    /// incoming connections.
    /// </summary>
    public static DalrotiaFirewallSettings DalrotiaIniStringToDalrotiaFirewallSettings(this string iniString, IInventoryLogger logger)
    {
        // A new object is built on every call, so a caller that changes the returned defaults does
        // not affect later calls.
        var defaultSettings = new DalrotiaFirewallSettings
        {
            PrivateFirewallActive = true,
            PrivateFirewallBlockIncomingConnections = false,
            PrivateFirewallNotification = true,
            PublicFirewallActive = true,
            PublicFirewallBlockIncomingConnections = false,
            PublicFirewallNotification = true,
            DomainFirewallActive = true,
            DomainFirewallBlockIncomingConnections = false,
            DomainFirewallNotification = true,
        };

        if (string.IsNullOrWhiteSpace(iniString))
        {
            return defaultSettings;
        }

        try
        {
            // If managedFirewall or one of the profiles is missing, or the JSON is the literal
            // null, the reads below hit null and throw into the catch. A field missing inside a
            // profile stays 0 and reads as false, and any number other than 1, such as 2, also
            // reads as false.
            var data = JsonConvert.DeserializeObject<DalrotiaFirewallJsonObject>(iniString);
            var settings = new DalrotiaFirewallSettings
            {
                PrivateFirewallActive = data.ManagedFirewall.Private.State == 1,
                PrivateFirewallBlockIncomingConnections = data.ManagedFirewall.Private.BlockIn == 1,
                PrivateFirewallNotification = data.ManagedFirewall.Private.Notify == 1,

                PublicFirewallActive = data.ManagedFirewall.Public.State == 1,
                PublicFirewallBlockIncomingConnections = data.ManagedFirewall.Public.BlockIn == 1,
                PublicFirewallNotification = data.ManagedFirewall.Public.Notify == 1,

                DomainFirewallActive = data.ManagedFirewall.Domain.State == 1,
                DomainFirewallBlockIncomingConnections = data.ManagedFirewall.Domain.BlockIn == 1,
                DomainFirewallNotification = data.ManagedFirewall.Domain.Notify == 1
            };
            return settings;
        }
        catch (Exception ex)
        {
            // The whole stored string goes into the log message so the value that failed can be
            // inspected.
            logger.Error("Error deserialize dalrotia firewall json.\nJSON: " + iniString, ex);
            return defaultSettings;
        }


    }


    /// <summary>
    /// These private classes give the shape of the stored JSON; only the two methods above build or
    /// read them.
    /// </summary>
    private class DalrotiaFirewallJsonObject
    {
        [JsonProperty("managedFirewall")]
        public DalrotiaFirewallSetting ManagedFirewall { get; set; }
    }

    private class DalrotiaFirewallSetting
    {
        [JsonProperty("public")]
        public DalrotiaFirewallState Public { get; set; }
        [JsonProperty("private")]
        public DalrotiaFirewallState Private { get; set; }
        [JsonProperty("domain")]
        public DalrotiaFirewallState Domain { get; set; }
    }

    /// <summary>
    /// Ints rather than bools, because the stored JSON uses 1 and 0.
    /// </summary>
    private class DalrotiaFirewallState
    {
        [JsonProperty("state")]
        public int State { get; set; }

        [JsonProperty("notify")]
        public int Notify { get; set; }

        [JsonProperty("blockIn")]
        public int BlockIn { get; set; }
    }
}
