/*
 * Holds the details of one quarantined file: its quarantine path, creation time, original path,
 * size in bytes and virus name.
 */
using System;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Security.Permissions;
using System.Web.Services;

namespace DocuBoard.BL.Dalrotia.Quarantine;

public class DalrotiaQuarantineFile
{
	public string QuarantineFilePath { get; set; }

	public DateTime CreationTime { get; set; }

	public string OriginFilePath { get; set; }

	public long FileSizeByte { get; set; }

	public string VirusName { get; set; }
}
