/*
 * Names the two service agreement page kinds, Main and General.
 */
namespace Garviza.SaaS.Core
{
    public enum ServiceAgreementPage
    {
        Main,
        General
    }
}
