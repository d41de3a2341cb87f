/*
 * Holds one constant: the web address of the GravityZone quarantine page for computers and virtual
 * machines.
 */
namespace DocuBoard.BL.Antivirus.Bitdefender
{
    public class BitdefenderConstants
    {
        public const string GravityZoneQuarantineURL = "https://cloudgz.gravityzone.bitdefender.com/#!/computers-and-vms-quarantine";
    }
}
