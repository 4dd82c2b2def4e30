/*
 * Drive whose serial number and status come from the latest driver information.
 */
using SSI_Managed;

namespace Components
{
    public class Drive : StorageObject<ssi_drive_info>
    {
        public string SerialNumber => Info.SerialNumber;

        public ssi_drive_status Status => Info.Status;
    }
}
