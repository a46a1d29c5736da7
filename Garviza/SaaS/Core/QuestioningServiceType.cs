namespace Garviza.SaaS.Core
{
	/// <summary>
	/// Lists either available or already filled surveys.
	/// </summary>
	public enum QuestioningServiceType
	{
		Available, // Доступные опросы
		Filled // Заполненные опросы
	}
}
