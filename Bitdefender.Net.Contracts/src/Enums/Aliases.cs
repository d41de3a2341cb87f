// The license models name these two enums by other names as well.
global using IMDataRetention = Bitdefender.Net.Contracts.Enums.LicenseImDataRetention;
global using MdrServiceOwnUse = Bitdefender.Net.Contracts.Enums.MdrService;
