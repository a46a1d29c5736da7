/*
 * Tests the composition, navigation, message bus, scenario and dispatcher pieces of SolmeTix.
 * Composition is set up once, during CoreTests' static initialization, with this assembly's
 * controllers and services. The navigation manager is therefore shared by every test, and each
 * navigation test begins with ClearStack; test parallelization is disabled for the assembly.
 * FirstPageController binds to FirstPageVM, sets its button text and counts PingMessage
 * publications while bound.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using SolmeTix;
using SolmeTix.Extended.Core;
using Xunit;

namespace Garviza.Tests
{
    public interface ICounterService
    {
    }

    [Service]
    public class CounterService : ICounterService
    {
    }

    public class PingMessage
    {
    }

    public class FirstPageVM : ExtendedPageVM
    {
        public override ITextFrame Title { get; } = new TextFrame();
        public ButtonFrame Next { get; } = new ButtonFrame();
        public int Pings;
        public string Argument;

        /// <summary>
        /// Reads the Argument value passed with the page, as a ShowView bundle callback or a
        /// scenario step sets it.
        /// </summary>
        protected override void OnPassArguments(IPageVMBundle bundle)
        {
            Argument = bundle.GetString("Argument");
        }
    }

    public class SecondPageVM : ExtendedPageVM
    {
        public override ITextFrame Title { get; } = new TextFrame();
    }

    public class FirstPageController : FrameController<FirstPageVM>
    {
        protected override void Bind()
        {
            Frame.Next.Text = "Далее";
            // The subscription lasts while the controller is bound, so a ping after the page
            // closes is not counted.
            SubscribeOn<PingMessage>(x => Frame.Pings++);
        }
    }

    public class CoreTests
    {
        private static readonly GlobalNavigationManager Navigation = Start();

        private static GlobalNavigationManager Start()
        {
            Composition.RegisterModules(new SolmeTixModule(), new TestsModule());
            return (GlobalNavigationManager)Service<IGlobalNavigationManager>.GetInstance();
        }

        private class TestsModule : Module
        {
            public override void RegisterServices(ICompositionBatch batch)
            {
                batch.RegisterAllAssemblyControllersAndServices();
            }
        }

        [Fact]
        public void AServiceHasOneInstanceForEveryTypeItServes()
        {
            var first = Service<ICounterService>.GetInstance();

            Assert.Same(first, Service<ICounterService>.GetInstance());
            Assert.Same(first, Service<CounterService>.GetInstance());
        }

        [Fact]
        public void AControllerBindsWhenItsPageIsShownAndItsSubscriptionsEndWhenItCloses()
        {
            // ClearStack starts from an empty stack; the bundle callback passes Argument 42 to the
            // page.
            Navigation.ShowView<FirstPageVM>(NavParams.ClearStack, null, bundle => bundle.SetString("Argument", "42"));
            var page = (FirstPageVM)Navigation.CurrentPageVM;
            GlobalMessageBus.Publish(new PingMessage());

            Navigation.ShowView<SecondPageVM>(NavParams.ShouldGoForward);
            // Two GoBack calls close the second page and then the first, unbinding its controller;
            // the later ping therefore leaves Pings at 1.
            Navigation.GoBack();
            Navigation.GoBack();
            GlobalMessageBus.Publish(new PingMessage());

            Assert.Equal("42", page.Argument);
            Assert.Equal("Далее", page.Next.Text);
            Assert.Equal(1, page.Pings);
            Assert.False(FrameBinder.IsBound(page));
        }

        [Fact]
        public void ShowViewWithClearStackLeavesOnePage()
        {
            Navigation.ShowView<FirstPageVM>(NavParams.ClearStack);
            var first = Navigation.CurrentPageVM;
            // A second FirstPageVM in a new navigation; the ClearStack below must remove both.
            Navigation.ShowView<FirstPageVM>(NavParams.CreateNewNavigation);

            Navigation.ShowView<SecondPageVM>(NavParams.ClearStack);

            Assert.Null(Navigation.FindView<FirstPageVM>());
            Assert.False(FrameBinder.IsBound(first));
            Assert.True(Navigation.CurrentPageVM.Active);
            Navigation.GoBack();
            Assert.Null(Navigation.CurrentPageVM);
        }

        [Fact]
        public void AScenarioShowsItsStepsInOrderAndPassesValuesOn()
        {
            Navigation.ShowView<SecondPageVM>(NavParams.ClearStack);
            var start = Navigation.CurrentPageVM;
            ExtendedPageVM completedBy = null;
            string seen = null;

            // The scenario carries SESSION_ID s1, shows FirstPageVM with Argument a, and runs its
            // last step only when the shown page completes it. Completing with CHOICE c gives seen
            // = s1 + c = s1c.
            Scenario.InitWithValue(start, "SESSION_ID", "s1")
                .ThenShowWithParameter<FirstPageVM>("Argument", "a")
                .Then((frame, scenario) => { completedBy = frame; seen = scenario.Get<string>("SESSION_ID") + scenario.Get<string>("CHOICE"); })
                .Run();
            var shown = (FirstPageVM)Navigation.CurrentPageVM;
            Assert.Null(completedBy);
            shown.Scenario.Complete(shown, "CHOICE", "c");

            Assert.Equal("a", shown.Argument);
            Assert.Same(shown, completedBy);
            Assert.Equal("s1c", seen);
        }

        [Fact]
        public void AnOnUIContinuationRunsOnTheMainThread()
        {
            using var main = new MainThread();
            Dispatcher.MainContext = main;
            try
            {
                var ran = new TaskCompletionSource<int>();
                // The task finishes on the pool; the callback is expected on the
                // Dispatcher.MainContext thread, whose id is compared below.
                Task.Run(() => 1).OnCompletedOnUI(x => ran.SetResult(Thread.CurrentThread.ManagedThreadId));

                Assert.True(ran.Task.Wait(5000));
                Assert.Equal(main.ThreadId, ran.Task.Result);
            }
            finally
            {
                // Clears the main context so later tests do not post to the disposed loop.
                Dispatcher.MainContext = null;
            }
        }
    }
}
