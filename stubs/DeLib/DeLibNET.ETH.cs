// Stand-in for the vendor's DELIB driver: encrypted connections to the simulated Ethernet modules.
// A module takes an encrypted connection (DAPI_OPENMODULEEX_STRUCT.encryption_type 1 or 2) only
// with the password held in its named parameter "tcp_encryption_password" (set through
// DapiSpecialCommandExt 0xF000001E, kept in the module's state file); a plain connection is always
// taken.
namespace DeLib
{
    public partial class DeLibNET
    {
        const string PARAM_ENCRYPTION_PASSWORD = "tcp_encryption_password";

        static bool EncryptionAccepted(SimModule m, DAPI_OPENMODULEEX_STRUCT s)
        {
            if (s.encryption_type == 0)
                return true;
            lock (DeLibSim.sync)
            {
                string password;
                if (m.parameters.TryGetValue(PARAM_ENCRYPTION_PASSWORD, out password) && password != "" && password == s.encryption_password)
                    return true;
            }
            DeLibSim.SetError(DeLibErrorCodes.DAPI_ERR_DEVICE_NOT_FOUND, "module " + m.name + " refuses the encrypted connection");
            return false;
        }
    }
}
