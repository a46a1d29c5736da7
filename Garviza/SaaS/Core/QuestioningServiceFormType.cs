/*
 * Distinguishes a questioning form showing questions from one showing answers.
 */
namespace Garviza.SaaS.Core
{
	public enum QuestioningServiceFormType
	{
		Questions, // Вопросы
		Answers // Ответы
	}
}
