/*
 * Two address choices: the user's home address or another address.
 */
namespace Garviza.SaaS.Core
{
    public enum AddressType
    {
        MyHomeAddress,
        OtherAddress
    }
}
