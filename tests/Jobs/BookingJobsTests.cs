/*
 * UI tests that drive the running Android app through the booking wizard, using the App helpers. A
 * test opens the services tab, picks a bookable service, walks the selection pages by the text
 * their items show, takes the first free time and confirms. It then finds the new service on the
 * services tab. List data arrives asynchronously, so the helpers poll with StartedApp.WaitFor and
 * read or click lists on the main loop through App.Run. All tests share the app's session and the
 * portal's data. The test that clears the home apartment and the test that switches to a
 * short-session portal both restore what they change in finally.
 */
using System;
using System.Linq;
using Android.App;
using Garviza.Api;
using Garviza.SaaS.Core;
using Garviza.SaaS.Core.ViewModels;
using SolmeTix;
using SolmeTix.Extended.Core;
using Xunit;

namespace Garviza.Tests
{
    public class BookingJobsTests
    {
        /// <summary>
        /// The texts an item shows, joined.
        /// </summary>
        internal static string Texts(object item)
        {
            // Reads every public property typed as ITextFrame or a subtype and keeps the non-null
            // Text values. An item with frames "A", null and "B" gives "A / B". Callers only
            // search this with Contains, so the order of the properties does not matter.
            return string.Join(" / ", item.GetType().GetProperties().Where(x => typeof(ITextFrame).IsAssignableFrom(x.PropertyType))
                .Select(x => ((ITextFrame)x.GetValue(item))?.Text).Where(x => x != null));
        }

        /// <summary>
        /// On the selection page T, once listed, presses the first item showing the text.
        /// </summary>
        internal static T Pick<T>(string text) where T : SelectionPageVM
        {
            // Waits until T is the current page, then presses the matching item. Returns the page
            // so its scenario can be inspected.
            var page = App.Page<T>();
            Press(page.Items, text);
            return page;
        }

        /// <summary>
        /// Presses the first item of the list showing the text, once listed.
        /// </summary>
        internal static void Press<TItem>(ListFrame<TItem> list, string text) where TItem : ExtendedItemVM
        {
            TItem item = null;
            // DataSource is null until the list loads, so the null check keeps the poll going
            // instead of failing. The match is a substring match, so a surname alone finds a
            // doctor's item. The failure message is evaluated after WaitFor returns, so it lists
            // the items shown at that moment.
            Assert.True(StartedApp.WaitFor(() => (item = App.Run(() => list.DataSource?.FirstOrDefault(x => Texts(x).Contains(text)))) != null),
                $"no \"{text}\" in: {App.Run(() => string.Join(" | ", list.DataSource?.Select(x => Texts(x)) ?? new string[0]))}");
            App.Run(() => list.ItemClick(item));
        }

        /// <summary>
        /// From the services tab, "Выбрать услугу" and the bookable service named.
        /// </summary>
        internal static void StartBooking(string name)
        {
            var tab = ServicesJobsTests.ServicesTab();
            App.Press(tab.AddMedServiceOrAuthorization);
            var available = App.Page<AvailableServicesPageVM>();
            SingleTitleWithImageItemVM item = null;
            // Unlike Press, the service's title must equal the name exactly.
            Assert.True(StartedApp.WaitFor(() => (item = App.Run(() => available.MedServices.DataSource?.FirstOrDefault(x => x.Title.Text == name))) != null));
            App.Run(() => available.MedServices.ItemClick(item));
        }

        /// <summary>
        /// Picks the first free time on the schedule page.
        /// </summary>
        internal static DateTime PickFirstSlot()
        {
            var schedule = App.Page<DoctorSchedulePageVM>();
            ScheduleTimeItemVM slot = null;
            Assert.True(StartedApp.WaitFor(() => (slot = App.Run(() => schedule.Schedules.DataSource?.FirstOrDefault())) != null), "no free time");
            App.Run(() => schedule.Schedules.ItemClick(slot));
            // The clicked slot's time is what later identifies the new service on the services
            // tab.
            return slot.Time.Value;
        }

        /// <summary>
        /// Once back on the tabs, the services tab's item of the type dated as booked.
        /// </summary>
        internal static MedServiceItemVM OnServicesTab(MedServiceType type, DateTime date)
        {
            // Both sides are converted to local time, so a UTC and a local value for the same
            // instant compare equal. A service with no date gives null and never matches.
            return OnServicesTab(x => x.MedType.Value == type && x.Date.Value?.ToLocalTime() == date.ToLocalTime());
        }

        internal static MedServiceItemVM OnServicesTab(Func<MedServiceItemVM, bool> match)
        {
            var tabs = App.Page<TabsPageVM>();
            // The services list is taken as the second tab. The cast throws if that tab is a
            // different page.
            var services = (MedServicesPageVM)tabs.Pages.DataSource[1];
            MedServiceItemVM item = null;
            Assert.True(StartedApp.WaitFor(() => (item = App.Run(() => services.MedServices.DataSource
                .FirstOrDefault(match))) != null), "the new service is not on the services tab");
            return item;
        }

        internal static void Fill(InputFormPageVM form, string title, string text)
        {
            // The field title must match exactly. First throws when no field has that title.
            var field = App.Run(() => form.Items.DataSource.OfType<TitleWithTextFieldItemVM>().First(x => x.Title.Text == title));
            App.Type(field.Text, text);
        }

        [Fact]
        public void AnAppointmentIsBookedAndShownOnTheServicesTab()
        {
            // Books an OMS appointment for the signed-in patient, from the clinic down to the
            // doctor, at the doctor's first free time.
            StartBooking("Запись на приём");
            Pick<UserAgeTypeSelectionPageVM>("Записать себя");
            Pick<PayMethodSelectionPageVM>("Обязательное медицинское страхование");
            Pick<ClinicSelectionPageVM>("Подольская городская поликлиника № 1");
            Pick<ConsultationTypeSelectionPageVM>("Первичная консультация");
            Pick<SpecializationSelectionPageVM>("Терапевт");
            Pick<DoctorSelectionPageVM>("Сидоров");
            var date = PickFirstSlot();
            var confirm = App.Page<ServiceConfirmPageVM>();
            // The confirmation page must show the signed-in patient's name among its item texts.
            Assert.Contains("Иванов И.И.", App.Run(() => string.Join("\n", confirm.Items.DataSource.Select(Texts))));
            App.Press(confirm.ConfirmAppointment);

            var item = OnServicesTab(MedServiceType.Appointment, date);
            // The status text expected for a new OMS appointment.
            Assert.Equal("Заявка принята", item.StatusText.Text);
        }
    
        [Fact]
        public void ATelemedicineConsultationIsBookedForAChild()
        {
            StartBooking("Телемедицинская консультация");
            Pick<UserAgeTypeSelectionPageVM>("Записать ребенка");
            // The child list is pressed directly, on the page shown after "Записать ребенка".
            Press(App.Page<ChildSelectionPageVM>().Items, "Иванова М.И.");
            Pick<PayMethodSelectionPageVM>("Платное лечение");
            Pick<ClinicSelectionPageVM>("Подольская городская поликлиника № 1");
            Pick<ConsultationTypeSelectionPageVM>("Первичная консультация");
            Pick<SpecializationSelectionPageVM>("Первичная консультация терапевта");
            Pick<DoctorSelectionPageVM>("Сидоров");
            var date = PickFirstSlot();
            App.Press(App.Page<ServiceConfirmPageVM>().ConfirmAppointment);

            // The new consultation must name the chosen child as its patient, not the signed-in
            // user.
            var item = OnServicesTab(MedServiceType.CONSULTATION, date);
            Assert.Equal("Иванова М.И.", item.PatientName.Text);
        }

        [Fact]
        public void ADoctorIsCalledToAnotherAddress()
        {
            StartBooking("Вызов врача на дом");
            Pick<UserAgeTypeSelectionPageVM>("Записать себя");
            Pick<PayMethodSelectionPageVM>("Обязательное медицинское страхование");
            // Choosing another address opens a form, which is filled field by field by title.
            Pick<AddressSelectionPageVM>("Другой адрес");
            var form = App.Page<InputFormPageVM>();
            Fill(form, "Регион", "Московская область");
            Fill(form, "Город", "Химки");
            Fill(form, "Улица", "Московская");
            Fill(form, "Номер дома", "7");
            Fill(form, "Номер квартиры", "3");
            App.Press(form.ActionButton);
            // Declining the save keeps the profile's home address unchanged. The home-address test
            // below expects that address.
            App.Dialog("Сохранить как мой домашний адрес?", DialogButtonType.Negative);
            // The page after the phone choice carries the scenario, whose address is the street
            // typed into the form.
            Assert.Equal("Московская", Pick<TelephoneNumberSelectionPageVM>("Мой номер телефона").Scenario.GetAddress().Street);
            var reason = App.Page<AddReasonCallingDoctorPageVM>();
            // The keyboard's Go with no reason yet stays on the page, as the hidden button does.
            App.Run(() => reason.Reason.RequestAction());
            Assert.Same(reason, App.Page<AddReasonCallingDoctorPageVM>());
            App.Type(reason.Reason, "Температура 38,5");
            // Once a reason is typed, the blue next command moves on to the schedule.
            App.Press(reason.NextCommandBlue);
            var date = PickFirstSlot();
            App.Press(App.Page<ServiceConfirmPageVM>().ConfirmAppointment);

            App.Toast("Запрос на вызов врача отправлен!");
            var item = OnServicesTab(MedServiceType.DOCTOR_REQUEST, date);
            // The status and doctor the portal gives a new home call. The doctor's text starts
            // with the expected surname.
            Assert.Equal("На согласовании", item.StatusText.Text);
            Assert.StartsWith("Волков", item.DoctorName.Text);
        }

        [Fact]
        public void TheHomeAddressIsTakenForADoctorsCallWithNoForm()
        {
            StartBooking("Вызов врача на дом");
            Pick<UserAgeTypeSelectionPageVM>("Записать себя");
            Pick<PayMethodSelectionPageVM>("Обязательное медицинское страхование");
            Pick<AddressSelectionPageVM>("Мой домашний адрес");
            var phone = App.Page<TelephoneNumberSelectionPageVM>();
            // The profile's home address is taken as it is, so the wizard goes straight to the
            // phone choice.
            Assert.Equal("Ленина", phone.Scenario.GetAddress().Street);

            // A home address with no apartment is not taken: the form asks for the address.
            var address = App.Run(() => CoreContext.SessionService.Data.Address);
            // The apartment is kept so finally can restore it. Later tests then see the full home
            // address again.
            var apartment = address.Apartment;
            try
            {
                // The apartment is cleared on the main loop, on the address read from the session.
                App.Run(() => address.Apartment = null);
                StartBooking("Вызов врача на дом");
                Pick<UserAgeTypeSelectionPageVM>("Записать себя");
                Pick<PayMethodSelectionPageVM>("Обязательное медицинское страхование");
                Pick<AddressSelectionPageVM>("Мой домашний адрес");
                // With no apartment, the same choice must lead to the address form instead.
                App.Page<InputFormPageVM>();
            }
            finally
            {
                App.Run(() => address.Apartment = apartment);
            }
        }

        [Fact]
        public void APreventiveExaminationIsBookedForAChildOrAnotherAdult()
        {
            StartBooking("Диспансеризация");
            Pick<UserAgeTypeSelectionPageVM>("Записать ребенка");
            Press(App.Page<ChildSelectionPageVM>().Items, "Иванова М.И.");
            // The examination is booked once for a child and once for a newly entered adult. Each
            // run must show that person as the patient.
            Assert.Equal("Иванова М.И.", BookTheEyeExamination());

            StartBooking("Диспансеризация");
            Pick<UserAgeTypeSelectionPageVM>("Записать другого взрослого");
            var person = App.Page<FillPersonalDataPageVM>();
            var fields = App.Run(() => person.Items.DataSource.OfType<TitleWithTextFieldItemVM>().ToList());
            // Zip pairs the form's text fields, in their listed order, with surname, first name,
            // patronymic and two digit strings. It stops at the shorter of the two lists.
            foreach (var (field, text) in fields.Zip(new[] { "Смирнов", "Олег", "Ильич", "98765432100", "5000000000000099" }))
                App.Type(field.Text, text);
            // The birth date is set on the calendar item directly instead of being typed.
            App.Run(() => person.Items.DataSource.OfType<TitleWithCalendarAndTextFieldItemVM>().Single().Date.SelectedDate = new DateTime(1960, 5, 4));
            // The single button item submits the personal data.
            App.Press(App.Run(() => person.Items.DataSource.OfType<ItemWithButtonItemVM>().Single()).Command);
            // The patient shown is the surname followed by the initials of the first name and the
            // patronymic.
            Assert.Equal("Смирнов О.И.", BookTheEyeExamination());

            // Books it on OMS at its doctor's first free time and gives the patient the services tab shows.
            static string BookTheEyeExamination()
            {
                Pick<PayMethodSelectionPageVM>("Обязательное медицинское страхование");
                Pick<ServiceSelectionPageVM>("Осмотр офтальмолога");
                Pick<ClinicSelectionPageVM>("Подольская городская поликлиника № 1");
                Pick<DoctorSelectionPageVM>("Орлова");
                var date = PickFirstSlot();
                App.Press(App.Page<ServiceConfirmPageVM>().ConfirmAppointment);
                return OnServicesTab(MedServiceType.EXAMINATION, date).PatientName.Text;
            }
        }

        [Fact]
        public void APlaceOnTheWaitingListIsAskedForOnChosenWeekdays()
        {
            StartBooking("Лист ожидания");
            Pick<UserAgeTypeSelectionPageVM>("Записать себя");
            Pick<PayMethodSelectionPageVM>("Обязательное медицинское страхование");
            Pick<TelephoneNumberSelectionPageVM>("Мой номер телефона");
            Pick<ClinicSelectionPageVM>("Химкинская областная больница");
            Pick<SpecializationSelectionPageVM>("Терапевт");
            Pick<DoctorSelectionPageVM>("Волков");
            Pick<DateRangeTypeSelectionPageVM>("Выбрать день недели");
            var weekdays = App.Page<WeekdaysPickerPageVM>();
            // Pressing next with no weekday chosen brings a dialog, which is dismissed with the
            // positive button.
            App.Press(weekdays.Next);
            App.Dialog("Вы не выбрали ни одного дня недели.", DialogButtonType.Positive);
            Press(weekdays.Items, "Понедельник");
            App.Press(weekdays.Next);
            Pick<DateRangeTypeSelectionPageVM>("Выбрать период времени");
            var times = App.Page<InputFormPageVM>();
            // Select is lazy, so ToList forces it to run. The pickers are set in order to 10:00 +
            // 2·i hours: the first to 10:00, the second to 12:00. That is the range the info page
            // must show.
            App.Run(() => times.Items.DataSource.OfType<TimePickerItemVM>().Select((x, i) => x.Date.SelectedDate = DateTime.Today.AddHours(10 + 2 * i)).ToList());
            App.Press(times.ActionButton);
            App.Press(App.Page<ServiceConfirmPageVM>().ConfirmAppointment);

            App.Toast("Запрос на запись в лист ожидания отправлен.");
            // A waiting-list entry has no slot time, so it is matched by its type and clinic.
            var item = OnServicesTab(x => x.MedType.Value == MedServiceType.Waitlist && x.ClinicName.Text == "Химкинская областная больница");
            var services = (MedServicesPageVM)App.Page<TabsPageVM>().Pages.DataSource[1];
            App.Run(() => services.MedServices.ItemClick(item));
            var info = App.Page<MedServiceInfoPageVM>();
            Assert.Contains("Любая дата, С 10:00 до 12:00", App.Run(() => string.Join("\n", info.Items.DataSource.Select(Texts))));
        }
    
        [Fact]
        public void AnAppointmentIsBookedUnderANewDmsPolicy()
        {
            StartBooking("Запись на приём");
            Pick<UserAgeTypeSelectionPageVM>("Записать себя");
            Pick<PayMethodSelectionPageVM>("Добровольное медицинское страхование");
            Pick<InsuranceSelectionPageVM>("Ингосстрах");
            var dms = App.Page<AddDMSPageVM>();
            // The next command stays hidden until the policy number is non-empty. Typing "7" and
            // then clearing it checks that it hides again.
            Assert.False(dms.NextCommandBlue.IsVisible());
            var number = App.Run(() => dms.Items.DataSource.OfType<TitleWithTextFieldItemVM>().Single()).Text;
            App.Type(number, "7");
            App.Type(number, "");
            Assert.False(dms.NextCommandBlue.IsVisible());
            App.Type(number, "DMS-777");
            Assert.True(dms.NextCommandBlue.IsVisible());
            App.Press(dms.NextCommandBlue);
            var clinics = App.Page<ClinicSelectionPageVM>();
            // Waiting for the clinics to load keeps the absence check from passing on an empty
            // list.
            Assert.True(StartedApp.WaitFor(() => App.Run(() => clinics.Items.DataSource.Count) > 0));
            Assert.DoesNotContain("Химкинская областная больница", App.Run(() => string.Join("\n", clinics.Items.DataSource.Select(Texts))));
            // Going on from the policy page saved the policy in the session under the chosen
            // insurer's id.
            Assert.Contains(App.Run(() => CoreContext.SessionService.Data.Dms), x => x.InsuranceId == "ins-2" && x.Number == "DMS-777");
            Pick<ClinicSelectionPageVM>("Стоматология «Улыбка»");
            Pick<ConsultationTypeSelectionPageVM>("Первичная консультация");
            Pick<SpecializationSelectionPageVM>("Стоматолог");
            Pick<DoctorSelectionPageVM>("Зайцева");
            var schedule = App.Page<DoctorSchedulePageVM>();
            // A doctor with no free time shows the empty message, and GoBack leaves the schedule.
            Assert.True(StartedApp.WaitFor(() => schedule.EmptyMessage.IsVisible()));
            Assert.Equal("Нет доступного времени", schedule.EmptyMessage.Text);
            App.Press(schedule.GoBack);

            // The policy is saved: the same insurer leads straight to the clinics.
            StartBooking("Запись на приём");
            Pick<UserAgeTypeSelectionPageVM>("Записать себя");
            Pick<PayMethodSelectionPageVM>("Добровольное медицинское страхование");
            // With the policy already saved, the insurer leads straight to the clinic list, with
            // no policy page between.
            Pick<InsuranceSelectionPageVM>("Ингосстрах");
            Pick<ClinicSelectionPageVM>("Стоматология «Улыбка»");
            Pick<ConsultationTypeSelectionPageVM>("Первичная консультация");
            Pick<SpecializationSelectionPageVM>("Стоматолог");
            Pick<DoctorSelectionPageVM>("Лебедева");
            var date = PickFirstSlot();
            App.Press(App.Page<ServiceConfirmPageVM>().ConfirmAppointment);

            var item = OnServicesTab(MedServiceType.Appointment, date);
            // The status the portal gives an appointment under a policy.
            Assert.Equal("Согласовано страховой", item.StatusText.Text);
        }

        [Fact]
        public void AnotherPhoneForABookingTakesFiveToElevenDigits()
        {
            StartBooking("Лист ожидания");
            // The phone is read first, to check after the wizard that declining the save kept it.
            var mine = App.Run(() => CoreContext.SessionService.Data.Phone);
            Pick<UserAgeTypeSelectionPageVM>("Записать себя");
            Pick<PayMethodSelectionPageVM>("Обязательное медицинское страхование");
            Pick<TelephoneNumberSelectionPageVM>("Другой номер телефона");
            var phone = App.Page<AddTelephoneNumberPageVM>();
            var field = App.Run(() => phone.Items.DataSource.OfType<TitleWithTextFieldItemVM>().Single());
            // Typing and clearing a valid-length number checks that the button hides again when
            // the field empties.
            App.Type(field.Text, "12345");
            App.Type(field.Text, "");
            Assert.False(phone.NextCommandBlue.IsVisible());
            App.Type(field.Text, "1234");
            // The button is expected hidden for four digits, and for twelve digits after a plus.
            Assert.False(phone.NextCommandBlue.IsVisible());
            App.Type(field.Text, "+791612345678");
            Assert.False(phone.NextCommandBlue.IsVisible());
            // "1-2-3" is pressed, and the app answers with an invalid-number dialog.
            App.Type(field.Text, "1-2-3");
            App.Press(phone.NextCommandBlue);
            App.Dialog("Номер телефона введен некорректно", DialogButtonType.Positive);
            App.Type(field.Text, "+79161234567");
            // Eleven digits after a plus show the button and are accepted.
            Assert.True(phone.NextCommandBlue.IsVisible());
            App.Press(phone.NextCommandBlue);
            App.Dialog("Сохранить как мой номер телефона?", DialogButtonType.Negative);
            App.Page<ClinicSelectionPageVM>();
            Assert.Equal(mine, App.Run(() => CoreContext.SessionService.Data.Phone));
        }

        [Fact]
        public void TheSharedStepsStopOnMissingPatientDataOrAddress()
        {
            StartBooking("Диспансеризация");
            Pick<UserAgeTypeSelectionPageVM>("Записать другого взрослого");
            var person = App.Page<FillPersonalDataPageVM>();
            var next = App.Run(() => person.Items.DataSource.OfType<ItemWithButtonItemVM>().Single());
            // With every field empty, pressing the button gives a toast about the missing surname
            // and stays on the same page.
            App.Press(next.Command);
            App.Toast("Поле с фамилией не заполнено");
            Assert.Same(person, App.Page<FillPersonalDataPageVM>());

            StartBooking("Вызов врача на дом");
            Pick<UserAgeTypeSelectionPageVM>("Записать себя");
            Pick<PayMethodSelectionPageVM>("Обязательное медицинское страхование");
            Pick<AddressSelectionPageVM>("Другой адрес");
            var form = App.Page<InputFormPageVM>();
            // With only the city filled, the dialog lists each missing required field in quotes.
            // The building field is optional, so it is not listed.
            Fill(form, "Город", "Химки");
            App.Press(form.ActionButton);
            var dialog = App.Dialog("Необходимо заполнить поля");
            Assert.Contains("\"Регион\"", dialog.Message);
            Assert.Contains("\"Номер квартиры\"", dialog.Message);
            Assert.DoesNotContain("\"Корпус\"", dialog.Message);
            Assert.Same(form, App.Page<InputFormPageVM>());

            // An address that no district serves stops at the schedule with the portal's answer.
            App.CloseDialogs();
            // The remaining required fields are filled with an address in a region no district
            // serves. The portal's refusal only appears once the schedule is asked for.
            Fill(form, "Регион", "Тверская область");
            Fill(form, "Город", "Тверь");
            Fill(form, "Номер дома", "3");
            Fill(form, "Номер квартиры", "1");
            App.Press(form.ActionButton);
            App.Dialog("Сохранить как мой домашний адрес?", DialogButtonType.Negative);
            Pick<TelephoneNumberSelectionPageVM>("Мой номер телефона");
            App.Type(App.Page<AddReasonCallingDoctorPageVM>().Reason, "Кашель");
            App.Press(App.Page<AddReasonCallingDoctorPageVM>().NextCommandBlue);
            App.Dialog("Адрес не относится ни к одному участку");
        }

        [Fact]
        public void ABookingSessionThatExpiredLeadsBackToTheServiceList()
        {
            // The shared portal's sessions last 15 minutes; this test signs in to one of its own
            // whose sessions last a second, as the app does with a saved server address.
            App.SignedOut();
            // The app's own server address is kept so finally can restore it.
            var home = CoreContext.Features.BaseURL;
            // A separate portal whose booking sessions last one second. The using declaration
            // disposes it when the test ends.
            using var portal = StartedApp.StartPortal(out var url, "BOOKING_SESSION_SECONDS", "1");
            try
            {
                // Both the saved address and the HTTP client's base address are switched, so every
                // later request reaches the short-session portal.
                App.Run(() => { CoreContext.Features.BaseURL = url; CoreContext.HttpService.Client.BaseAddress = url; });
                StartBooking("Запись на приём");
                Pick<UserAgeTypeSelectionPageVM>("Записать себя");
                Pick<PayMethodSelectionPageVM>("Обязательное медицинское страхование");
                var clinics = App.Page<ClinicSelectionPageVM>();
                // Waiting for the clinics means the booking session is open before the 1.5 s sleep
                // outlasts it.
                Assert.True(StartedApp.WaitFor(() => App.Run(() => clinics.Items.DataSource.Count) > 0));
                System.Threading.Thread.Sleep(1500);
                Pick<ClinicSelectionPageVM>("Подольская городская поликлиника № 1");
                Pick<ConsultationTypeSelectionPageVM>("Первичная консультация");

                // The page's text names 15 minutes even though this session lasted one second.
                var expired = App.Page<SessionExpiredPageVM>();
                Assert.Equal("Истекло время ожидания сессии, Вы записывались более 15 минут", expired.Text.Text);
                App.Press(expired.GoBackToServiceSelectionPageCommand);
                App.Page<AvailableServicesPageVM>();

                // An examination's services refreshed once its session expired lead back the same way.
                StartBooking("Диспансеризация");
                Pick<UserAgeTypeSelectionPageVM>("Записать себя");
                Pick<PayMethodSelectionPageVM>("Обязательное медицинское страхование");
                var services = App.Page<ServiceSelectionPageVM>();
                Assert.True(StartedApp.WaitFor(() => App.Run(() => services.Items.DataSource.Count) > 0));
                System.Threading.Thread.Sleep(1500);
                // A manual refresh repeats the request with the expired session, which must lead
                // to the same expired page.
                App.Run(() => services.Refreshable.StartRefresh());
                App.Page<SessionExpiredPageVM>();
            }
            finally
            {
                // Signing out and restoring both addresses returns the app to the shared portal.
                // Kill(true) ends the portal's process tree.
                App.SignedOut();
                App.Run(() => { CoreContext.Features.BaseURL = home; CoreContext.HttpService.Client.BaseAddress = home; });
                portal.Kill(true);
            }
        }
    }
}
