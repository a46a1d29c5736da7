/*
 * Declares the navigation request flags, the choice of manager for Scenario, the manager
 * interfaces and the description of a page to show.
 */
using System;

namespace SolmeTix.Extended.Core
{
    /// <summary>
    /// The values are distinct powers of two and can be combined, for example ClearStack |
    /// CreateNewNavigation = 18. GlobalNavigationManager.ShowNow reads ClearStack,
    /// NavigateToMainPage, RemovePrevious and CreateNewNavigation.
    /// </summary>
    [Flags]
    public enum NavParams
    {
        None = 0,
        ShouldGoForward = 1,
        CreateNewNavigation = 2,
        EmbedToNavigation = 4,
        Animated = 8,
        ClearStack = 16,
        RemovePrevious = 32,
        NavigateToMainPage = 64,
        BackRoot = 128,
        ShouldGoBack = 256,
        self = 512,
        showAction = 1024,
        weakAction = 2048,
        unique = 4096,
    }

    /// <summary>
    /// Scenario picks the page's GlobalNavigationManager for Global and its own NavigationManager
    /// otherwise.
    /// </summary>
    public enum NavigationManagerType
    {
        Default,
        Global,
    }

    public interface INavigationManager
    {
        void ShowView<T>(NavParams navParams = NavParams.None, object transitionStyle = null, Action<IPageVMBundle> modificator = null) where T : ExtendedPageVM, new();
        void ShowView<T>(Action<IPageVMBundle> modificator) where T : ExtendedPageVM, new();
        void GoBack();
        void GoBackToRoot();
        void GoBackTo<T>() where T : ExtendedPageVM;
        object FindView<T>() where T : ExtendedPageVM;
        void Close();
    }

    public interface IGlobalNavigationManager : INavigationManager
    {
        INavigationManager CurrentManager { get; }
        ExtendedPageVM CurrentPageVM { get; }
        void ShowViews(params ShowInfo[] views);
    }

    /// <summary>
    /// A page to show and how to fill its bundle.
    /// </summary>
    public class ShowInfo
    {
        /// <summary>
        /// A factory, so each show makes a new page.
        /// </summary>
        internal Func<ExtendedPageVM> Create { get; private set; }
        internal Action<IPageVMBundle> Modificator { get; private set; }

        public static ShowInfo FromViewModel<T>(Action<IPageVMBundle> modificator = null) where T : ExtendedPageVM, new()
        {
            return new ShowInfo { Create = () => new T(), Modificator = modificator };
        }
    }
}
