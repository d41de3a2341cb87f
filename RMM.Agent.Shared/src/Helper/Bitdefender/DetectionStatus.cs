namespace RMM.Agent.Shared.Helper.Bitdefender
{
	/// <summary>
	/// First field of the EPS.RMM "-detect" answer ("0|..." no agent, "1|..." agent found).
	/// </summary>
	public enum DetectionStatus
	{
		NoDetection = 0,
		Detected = 1,
		Incomplete = 2
	}
}
