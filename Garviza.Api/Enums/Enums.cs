/*
 * Declares StartPage and VCSType; UNKNOWN is VCSType's zero and default member.
 */
namespace Garviza.Api.Enums
{
	public enum StartPage
	{
		General,
		MyServiceRecord,
	    Consultation,
        HealthDiary,
        Profile,
        StayHome,
        HealthMeasures,
		MainPage
    }
	public enum VCSType
    {
      UNKNOWN,
      TRUECONF,
      GALLENO
    }
}
