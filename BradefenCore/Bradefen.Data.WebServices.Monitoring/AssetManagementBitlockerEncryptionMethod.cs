namespace Bradefen.Data.WebServices.Monitoring {
	/// <summary>
	/// How BitLocker unlocks a device's system drive.
	/// </summary>
	public enum AssetManagementBitlockerEncryptionMethod {
		TPM,
		TPM_and_Pin,
		Password
	}
}
