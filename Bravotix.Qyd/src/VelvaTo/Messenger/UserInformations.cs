/*
 * Plain data holder for one user's profile: identity, name variants, portrait image bytes and
 * contact details, all public fields left null until set.
 */
namespace VelvaTo.Messenger
{
    public class UserInformations
    {
        public string TENO;
        public string FirstName;
        public string LastName;
        public string DisplayName;
        public string Nickname;
        public byte[] Portrait;
        public string Department;
        public string Email;
        public string WebURL;
        public string Address;
        public string Phone;
        public string Mobile;
        public string Fax;
    }
}
