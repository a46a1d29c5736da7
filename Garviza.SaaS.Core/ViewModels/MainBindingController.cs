/*
 * Drives the app's start page. It wires the page's buttons to the login, email login, account
 * creation, skip and region-change actions. On bind it runs a startup chain of app compatibility,
 * region and saved-authorization checks, unless the page was opened to skip them or the session is
 * already authenticated. The button handlers route their work through CheckCustomUrlAndContinue:
 * while a custom base URL is switched on, it validates the address typed into the page and points
 * the HTTP client at it before continuing. The third logo tap, and each tap after it, toggles that
 * custom-URL mode, and _initialBaseUrl lets it restore the server address captured at bind time.
 */
using SolmeTix;
using SolmeTix.Extended.Core;
using System;
using Garviza.Api;

namespace Garviza.SaaS.Core.ViewModels
{
    public class MainBindingController
        : FrameController<MainPageVM>
    {
        /// <summary>
        /// Counts down on each logo tap. Starting at 3, the first two taps only decrement (3→2→1)
        /// and the third reaches 0 and toggles custom-URL mode. It is never reset, so every later
        /// tap (−1, −2, …) toggles the mode again.
        /// </summary>
        private int _touches = 3;
        /// <summary>
        /// Base URL as it was when the page bound. OnTouchLogoCommand writes it back when
        /// custom-URL mode is turned off, which undoes any URL accepted by
        /// CheckCustomUrlAndContinue.
        /// </summary>
        private Uri _initialBaseUrl;

        protected override void Bind()
        {
            // These three buttons start hidden. In this controller only URLAccept is shown again,
            // by OnTouchLogoCommand when custom-URL mode turns on.
            Frame.LoginViaEmail.Hide();
            Frame.CreateAccount.Hide();
            Frame.URLAccept.Hide();

            _initialBaseUrl = CoreContext.Features.BaseURL;

            if (CoreContext.Features.CustomBaseUrlEnabled)
            {
                // Prefills the editor with the host only, because CheckCustomUrlAndContinue
                // rebuilds the full address by wrapping the editor text in LeftURLPart and
                // RightURLPart.
                Frame.EditorURL.Text = _initialBaseUrl.Host;
            }

            Frame.TouchLogoCommand.Execute = OnTouchLogoCommand;
            Frame.Login.Execute = Login;
            Frame.LoginViaEmail.Execute = LoginViaEmail;
            Frame.CreateAccount.Execute = CreateAccount;
            Frame.SkipLogin.Execute = SkipLogin;
            Frame.URLAccept.Execute = OnURLAcceptClick;

            // NeedsSkipEnterActions is set in MainPageVM.OnPassArguments, for example when the
            // page is opened from a chat notification. The buttons stay wired, but the startup
            // checks below are skipped.
            if (Frame.NeedsSkipEnterActions) return;
            if (CoreContext.SessionService.IsAutentificated)
            {
                // An existing session bypasses the startup checks and replaces the navigation
                // stack with the tabs page.
                Frame.GlobalNavigationManager.ShowView<TabsPageVM>(NavParams.ClearStack);
                return;
            }

            // Startup chain of three stages: app compatibility, region, then saved authorization.
            // A stage ends either by calling scenario.Complete or by showing a page, after which
            // the chain continues via ThenGoBackToAndComplete<MainPageVM>. Every API call here
            // gets scenario.Token.
            Scenario
                .Init(Frame, (frame, scenario) =>
                {
                    var page = (DefaultPageVM)frame;
                    CoreContext.Api.GetApp(scenario.Token, CoreContext.Features.AppVersion)
                        .AttachFaultIndicator(page.LoadingIndicator)
                        .OnFaultOnUI(page.HandleException)
                        .OnCompletedOnUI(app =>
                    {
                        // OPTIONAL_UPDATE and MANDATORY_UPDATE both open the update page and
                        // differ only in the IsMandatoryUpdate parameter. Any other status
                        // completes the stage at once.
                        switch (app.Compatibility)
                        {
                            case CompatibilityStatus.OPTIONAL_UPDATE:
                                scenario.ShowWithParameter<UpdateApplicationPageVM>(frame.NavigationManager, "IsMandatoryUpdate", false, NavParams.CreateNewNavigation);
                                break;
                            case CompatibilityStatus.MANDATORY_UPDATE:
                                scenario.ShowWithParameter<UpdateApplicationPageVM>(frame.NavigationManager, "IsMandatoryUpdate", true, NavParams.CreateNewNavigation);
                                break;
                            default:
                                scenario.Complete(frame);
                                break;
                        }
                    });

                }).ThenGoBackToAndComplete<MainPageVM>().Then((frame, scenario) =>
                {
                    // Regions are fetched only when none is stored. A null or empty list completes
                    // the stage without a selection page; otherwise the user is sent to pick a
                    // region first.
                    if (AppSettings.CurrentRegion == null)
                    {
                        CoreContext.Api.GetRegion(scenario.Token)
                        .OnFaultOnUI((ex) =>
                        {
                            ((DefaultPageVM)frame).HandleException(ex);
                        })
                        .OnCompletedOnUI((regions) =>
                        {
                            if (regions.IsNullOrEmpty())
                            {
                                scenario.Complete(frame);
                                return;
                            }
                            scenario.Show<RegionSelectionPageVM>(frame.NavigationManager, NavParams.CreateNewNavigation);
                        });
                        return;
                    }
                    scenario.Complete(frame);
                })
                .ThenGoBackToAndComplete<MainPageVM>().Then<MainPageVM>((frame, scenario) =>
                {
                    // With fakes enabled or a session already present there is nothing to restore,
                    // so only the loading indicator is cleared.
                    if (Fakes.IsEnabled || CoreContext.SessionService.IsAutentificated)
                    {
                        frame.LoadingIndicator.HideIndicator();
                        return;
                    }
                    CoreContext.SessionService.RestoreAuthorization(scenario.Token)
                        .AttachFaultIndicator(frame.LoadingIndicator)
                        .OnCompletedOnUI(() =>
                        {
                        // A restored session goes straight to the tabs page with a cleared stack.
                        // Otherwise the indicator is hidden and the user stays here to choose a
                        // login option.
                        if (CoreContext.SessionService.IsAutentificated)
                            {
                                CoreContext.GlobalNavigationManager.ShowView<TabsPageVM>(NavParams.ClearStack);
                                return;
                            }
                            frame.LoadingIndicator.HideIndicator();
                        });
                }).Run();
        }

        /// <summary>
        /// Once the custom URL is validated and applied, fetches regions from that server with a
        /// fresh token. An empty list shows an error instead of the selection page; otherwise a new
        /// scenario opens region selection in the global navigation manager and then leads back to
        /// this page.
        /// </summary>
        private void OnURLAcceptClick()
        {
            CheckCustomUrlAndContinue(() =>
            {
                CoreContext.Api.GetRegion(RecreateToken())
                        .OnFaultOnUI(ex => Frame.HandleException(ex))
                        .OnCompletedOnUI(regions =>
                        {
                            if (regions.IsNullOrEmpty())
                            {
                                Frame.SimpleInteractions.ShowError("Список регионов пуст, поэтому смена региона невозможна на этом сервере!");
                                return;
                            }

                            Scenario.InitWithShow<RegionSelectionPageVM>(Frame, NavigationManagerType.Global, NavParams.CreateNewNavigation)
                            .ThenGoBackToAndComplete<MainPageVM>()
                            .Run();

                        })
                        .AttachIndicator(Frame.LoadingIndicator);
            });
        }

        private void OnTouchLogoCommand()
        {
            // The pre-decrement means the check sees the new value: taps 1 and 2 leave 2 and 1 and
            // return early.
            if (--_touches > 0) return;

            if (CoreContext.Features.CustomBaseUrlEnabled)
            {
                // Turning the mode off restores both the feature setting and the HTTP client's
                // address to _initialBaseUrl, so later requests go to the original server again.
                CoreContext.Features.BaseURL = _initialBaseUrl;
                CoreContext.HttpService.Client.BaseAddress = _initialBaseUrl;
                CoreContext.Features.CustomBaseUrlEnabled = false;
                Frame.URLAccept.Hide();
                Frame.URLEditorPanel.Exists = false;
            }
            else
            {
                // Turning the mode on only reveals the editor and the accept button. The base URL
                // changes later, when CheckCustomUrlAndContinue accepts a typed address.
                CoreContext.Features.CustomBaseUrlEnabled = true;
                Frame.URLAccept.ShowAndEnable();
                Frame.URLEditorPanel.Exists = true;
            }
        }

        private void SkipLogin()
        {
            CheckCustomUrlAndContinue(() =>
            {
                CoreContext.Api.GetApp(RecreateToken())
                    .OnFaultOnUI(ex => Frame.HandleException(ex))
                    .OnCompletedOnUI(app =>
                {
                    // The IEMK URL is replaced only when the app reports a non-blank value;
                    // otherwise the current setting is kept. The four flags below are overwritten
                    // from the response every time.
                    if (!app.IEMK_PATIENT_CARD_WS_URL.IsNullOrWhiteSpace())
                    {
                        CoreContext.Features.IemkURL = new Uri(app.IEMK_PATIENT_CARD_WS_URL);
                    }

                    CoreContext.Features.DistrictSearchAvailable = app.DISTRICT_SEARCH_AVAILABLE;
                    CoreContext.Features.ServiceHistoryAvailable = app.SERVICE_HISTORY_AVAILABLE;
                    CoreContext.Features.InfoCatalogsAvailable = app.INFO_CATALOGS_AVAILABLE;
                    CoreContext.Features.RegionSelectionAvailable = app.REGION_SELECTION_AVAILABLE;

                    // ShouldGoBackOnClosing comes from the navigation arguments. A page opened
                    // with it set goes back; otherwise the tabs page replaces the stack.
                    if (Frame.ShouldGoBackOnClosing)
                    {
                        Frame.NavigationManager.GoBack();
                    }
                    else
                    {
                        ShowTabsPage();
                    }
                });
            });
        }

        private void CreateAccount()
        {
            CheckCustomUrlAndContinue(() =>
            {
                CoreContext.GlobalNavigationManager.ShowView<CreateAccountPageVM>(NavParams.CreateNewNavigation);
            });
        }

        private void Login()
        {
            // An existing session goes straight to the tabs page without checking the custom URL.
            if (CoreContext.SessionService.IsAutentificated)
            {
                ShowTabsPage();
                return;
            }
            CheckCustomUrlAndContinue(LoginSession);
        }

        private void LoginSession()
        {
            // The indicator is shown before the login task starts. HandleAuthTask hides it on
            // failure or when login finishes without a session.
            Frame.LoadingIndicator.ShowIndicator();
            HandleAuthTask(CoreContext.SessionService.Login());
        }

        private void LoginViaEmail()
        {
            if (CoreContext.SessionService.IsAutentificated)
            {
                CoreContext.GlobalNavigationManager.ShowView<TabsPageVM>(NavParams.ClearStack);
                return;
            }
            CheckCustomUrlAndContinue(() =>
            {
                CoreContext.GlobalNavigationManager.ShowView<EmailLoginPageVM>(NavParams.CreateNewNavigation);
            });
        }

        /// <summary>
        /// Waits for a login task on the UI thread. A fault hides the indicator and shows the
        /// message built from the innermost exception. Completion without a session only hides the
        /// indicator so the user can try again. A successful login goes back or opens the tabs
        /// page, chosen the same way SkipLogin chooses.
        /// </summary>
        private void HandleAuthTask(System.Threading.Tasks.Task task)
        {
            task
                .OnFaultOnUI(ex =>
                {
                    Frame.LoadingIndicator.HideIndicator();
                    ex = ex.GetBaseException();
                    Frame.SimpleInteractions.ShowError(ex.BuildExceptionMessage());
                })
                .OnCompletedOnUI(() =>
                {
                    if(!CoreContext.SessionService.IsAutentificated)
                    {
                        Frame.LoadingIndicator.HideIndicator();
                    }
                    else
                    {
                        if (Frame.ShouldGoBackOnClosing)
                        {
                            Frame.NavigationManager.GoBack();
                        }
                        else
                        {
                            ShowTabsPage();
                        }
                    }
                });
        }

        private void ShowTabsPage()
        {
            CoreContext.GlobalNavigationManager.ShowView<TabsPageVM>(NavParams.ClearStack);
        }

        private void CheckCustomUrlAndContinue(Action complete)
        {
            if (CoreContext.Features.CustomBaseUrlEnabled)
            {
                try
                {
                    // Text that cannot form a URI makes the Uri constructor throw; the catch below
                    // turns that into the same invalid-URL error as a validation fault.
                    var url = new Uri($"{Frame.LeftURLPart.Text}{Frame.EditorURL.Text}{Frame.RightURLPart.Text}");
                    CoreContext.HttpService.ValidateUrl(url)
                            .OnFaultOnUI(ex =>
                            {
                                Frame.SimpleInteractions.ShowError("Неверный url", "Ошибка входа");
                            })
                             .OnCompletedOnUI(result =>
                             {
                                 if (result)
                                 {
                                     CoreContext.Features.BaseURL = url;
                                     CoreContext.HttpService.Client.BaseAddress = CoreContext.Features.BaseURL;
                                     complete();
                                 }
                                 else
                                 {
                                     Frame.SimpleInteractions.ShowError("Такого url не существует", "Ошибка входа");
                                 }
                             });
                }
                catch
                {
                    Frame.SimpleInteractions.ShowError("Неверный url", "Ошибка входа");
                }

            }
            else
            {
                complete();
            }

        }
    }
}
