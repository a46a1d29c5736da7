/*
 * Questionnaire question and table kinds, numbered implicitly: None and none are 0 and the
 * defaults, then table = 1 up to condition = 3.
 */
namespace Garviza.Api
{
  public enum QuestionnaireQuestionType
    {
        None = 0,
        table,
        complex,
        condition
    }
  public enum QuestionTableType
    {
        none = 0,
        multiple,
        questionLine,
        questionColumn,
        questionLineColumn      
    }
}
