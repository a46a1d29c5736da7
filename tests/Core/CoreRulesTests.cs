/*
 * Unit tests of pure app rules, with no server or running app. They cover chat titles, message
 * time stamps, display names of booking types and weekdays, and how Scenario's typed getters read
 * values in the form the booking steps store them.
 */
using System;
using Garviza.Api;
using Garviza.SaaS.Core;
using Garviza.SaaS.Core.ViewModels;
using Newtonsoft.Json;
using SolmeTix;
using SolmeTix.Extended.Core;
using Xunit;

namespace Garviza.Tests
{
    public class CoreRulesTests
    {
        /// <summary>
        /// A bare page view model for the scenario to belong to.
        /// </summary>
        private class StepPageVM : ExtendedPageVM
        {
        }

        [Fact]
        public void AChatIsTitledByItsNameElseItsSpecialization()
        {
            Assert.Equal("Поддержка", ChatMessagesHelper.BuildTitle(new ChatLOM { Name = "Поддержка", Specialization = "Терапевт" }));
            // A name of only whitespace counts as missing, so the specialization is used. With
            // neither set, the title falls back to a fixed text.
            Assert.Equal("Терапевт", ChatMessagesHelper.BuildTitle(new ChatLOM { Name = " ", Specialization = "Терапевт" }));
            Assert.Equal("Консультация", ChatMessagesHelper.BuildTitle(new ChatLOM()));
        }

        [Fact]
        public void TodaysMessagesShowTheTimeAndOlderOnesTheDateToo()
        {
            // 09:05 today in local time is passed as UTC. The helper must convert it back to
            // local: today gives "09:05", three days earlier gives "dd.MM.yyyy 09:05".
            var today = DateTime.Today.AddHours(9).AddMinutes(5);

            Assert.Equal("09:05", ChatMessagesHelper.ToMessageDateString(today.ToUniversalTime()));
            Assert.Equal(today.AddDays(-3).ToString("dd.MM.yyyy") + " 09:05", ChatMessagesHelper.ToMessageDateString(today.AddDays(-3).ToUniversalTime()));
        }

        [Fact]
        public void EachBookingTypeAndWeekdayHasItsName()
        {
            Assert.Equal("Запись на прием", MedServiceType.Appointment.BuildName());
            Assert.Equal("Телемедицинская консультация", MedServiceType.CONSULTATION.BuildName());
            Assert.Equal("Вызов врача на дом", MedServiceType.DOCTOR_REQUEST.BuildName());
            Assert.Equal("Запись на профосмотр", MedServiceType.EXAMINATION.BuildName());
            Assert.Equal("Запись в лист ожидания", MedServiceType.Waitlist.BuildName());
            Assert.Equal("Воскресенье", Weekdays.SUNDAY.BuildName());
        }

        [Fact]
        public void ScenarioValuesAreReadAsTheirStepsStoreThem()
        {
            // Each value is stored in a different form. Weekdays go in as JSON, the slot as a
            // serialized SlotIdDTO and the pay method as the enum itself. Each getter must decode
            // its own form.
            var scenario = Scenario.InitWithValue(new StepPageVM(), ScenariosKeys.WEEKDAYS, new[] { Weekdays.MONDAY, Weekdays.FRIDAY }.AsJson());
            scenario.Set("SLOT_ID", JsonConvert.SerializeObject(new SlotIdDTO { SlotId = "s1" }));
            scenario.Set("PAY_METHOD_TYPE", PayMethodType.DMS);

            Assert.Equal(new[] { Weekdays.MONDAY, Weekdays.FRIDAY }, scenario.GetWeekdays());
            Assert.Equal("s1", scenario.GetSlotId().SlotId);
            Assert.Equal(PayMethodType.DMS, scenario.GetPayMethodType());
        }
    }
}
