/*
 * Tells whether an address is the user's home address or another one.
 */
namespace Garviza.SaaS.Core
{
    public enum AddressType
    {
        MyHomeAddress,
        OtherAddress
    }
}
