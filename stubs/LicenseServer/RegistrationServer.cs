// Stand-in for the online software-registration server (a licence server), which can't be had
// here. It refuses every request, as a licence server's stand-in must: no customer login, no
// sign-up, and no registration or re-registration code. Its caller is 007_VV's OnlineSoftRegCtrl.
namespace LicenseServer
{
    public class RegistrationServer
    {
        public bool Login(string loginID, string password)
        {
            return false;
        }

        public bool SignUp(string loginID, string password, string companyName, string email)
        {
            return false;
        }

        public bool Register(string serialNo, string authCode, string hardwareCode, out string regCode, out string regCodeUdp)
        {
            regCode = string.Empty;
            regCodeUdp = string.Empty;
            return false;
        }

        public bool ReRegister(string serialNo, string authCode, string unregCode, out string regCode)
        {
            regCode = string.Empty;
            return false;
        }
    }
}
