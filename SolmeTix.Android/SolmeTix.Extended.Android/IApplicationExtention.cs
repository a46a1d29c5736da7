using SolmeTix.Extended.Core;

namespace SolmeTix.Extended.Android
{
    /// <summary>
    /// A view extension of the application model, made by the application.
    /// </summary>
    public interface IApplicationExtention
    {
        void CleanUp();

        void OnExtended(BindableApplication view, ApplicationVM viewModel);
    }
}
