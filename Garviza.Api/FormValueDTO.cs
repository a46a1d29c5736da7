/*
 * Body of the chat form and message form updates, wrapping the submitted values.
 */
namespace Garviza.Api
{
    public class FormValueDTO
    {
        public FormValue Form { get; set; }
    }
}
