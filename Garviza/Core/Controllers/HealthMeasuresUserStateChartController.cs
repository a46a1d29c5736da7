/*
 * Fills the health measures page's user-state chart with fixed monthly counts for diary records,
 * doctor visits and symptoms, with each month dated relative to today.
 */
using System;

using SolmeTix;

using Garviza.Api.Domain;
using Garviza.Api.Requests;
using Garviza.SaaS.Core;

namespace Garviza.Core.Controllers
{
    public class HealthMeasuresUserStateChartController : FrameController<HealthMeasuresPageVM>
    {
        protected override void Bind()
        {
            // Each series is an array of month and count pairs. A month is DateTime.Today moved
            // back by whole months, so if today is 15 May, the first diary entry falls on 15
            // February. The series differ in length: doctor visits have no entry for one month
            // back, and symptoms have none for the current month.
            Frame.UserStateChart.Value = new HealthMeasuresUserStateDto()
            {
                DiaryRecords = new HealthMeasuresUserStateDataDto[] { new HealthMeasuresUserStateDataDto(){ Month = DateTime.Today.AddMonths(-3), Count = 10}, new HealthMeasuresUserStateDataDto(){ Month = DateTime.Today.AddMonths(-2), Count = 0}, new HealthMeasuresUserStateDataDto(){ Month = DateTime.Today.AddMonths(-1), Count = 2}, new HealthMeasuresUserStateDataDto(){ Month = DateTime.Today, Count = 9}},
                DoctorVisits = new HealthMeasuresUserStateDataDto[] { new HealthMeasuresUserStateDataDto(){ Month = DateTime.Today.AddMonths(-3), Count = 1}, new HealthMeasuresUserStateDataDto(){ Month = DateTime.Today.AddMonths(-2), Count = 2}, new HealthMeasuresUserStateDataDto(){ Month = DateTime.Today, Count = 4}},
                Symptoms = new HealthMeasuresUserStateDataDto[] { new HealthMeasuresUserStateDataDto(){ Month = DateTime.Today.AddMonths(-3), Count = 2}, new HealthMeasuresUserStateDataDto(){ Month = DateTime.Today.AddMonths(-2), Count = 0}, new HealthMeasuresUserStateDataDto(){ Month = DateTime.Today.AddMonths(-1), Count = 1}},
            };
        }
    }
}
