// A namespace the SNMP tree item imports while the folder that fills it (ServerRack) is left out of the build.
namespace DocuBoard.WPF.Views.ServerRack { }
