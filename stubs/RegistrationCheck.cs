// Stand-in for the password check of the registration (a licence check). There is no key and
// none is made here: every callsign and password is refused.
namespace ZalleDor
{
    static class RegistrationCheck
    {
        public static bool PasswordIsValid(string callsign, string password)
        {
            return false;
        }
    }
}
