/*
 * Tells whether the PIN code page signs the user in or edits the PIN.
 */
namespace Garviza.Core.PinCode
{
    public enum PinCodePageType
    {
        SignIn,
        Edit
    }
}
