/*
 * Tells whether the agreement page is opened from chat or from sign-in.
 */
namespace Garviza.SaaS.Core
{
    public enum AgreementPageType
    {
        Chat,
        Auth
    }
}
