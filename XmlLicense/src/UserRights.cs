/*
 * Permission levels for users; Admin is the enum's zero value.
 */
namespace XmlLicense
{
    public enum UserRights
    {
        Admin = 0, User = 1, None = 2
    }
}
