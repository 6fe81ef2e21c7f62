// Stand-in for the licence check (Licensing): it never grants a private licence. Every call answers
// LicenceType.Free, so the add-in runs as the Basic edition; no key, setting, date or argument
// changes that answer.
namespace Licensing
{
    public enum LicenceType
    {
        Free,
        PrivateFromMeldeTra,
        PrivateFromInternet
    }

    public class License
    {
        public LicenceType verifyLicense(bool showDialog)
        {
            return LicenceType.Free;
        }
    }
}
