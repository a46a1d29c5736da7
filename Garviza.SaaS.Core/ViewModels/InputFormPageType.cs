/*
 * Four input form page kinds: district address, doctor request address, wait-list date, wait-list
 * time.
 */
namespace Garviza.SaaS.Core.ViewModels
{
    public enum InputFormPageType
    {
        Address_District,
        Address_Doctor_Request,
        WaitList_Date,
        WaitList_Time
    }
}
