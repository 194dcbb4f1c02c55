/*
 * Login methods numbered 1 to 3: ID, phone and third-party.
 */
namespace ServiceApi.User
{
    public enum LoginType
    {
        ID = 1,
        PHONE = 2,
        THIRD = 3,
    }
}
