/*
 * Lists the push notification kinds the app tells apart, from calls and messages to reminders and
 * questionnaires.
 */
namespace Garviza.SaaS.Core
{
    public enum PushNotificationType
    {
        /// <summary>
        /// UNKNOWN comes first, so it is the enum's default value zero.
        /// </summary>
        UNKNOWN,
        INCOMING_CALL,
        INCOMING_MESSAGE,
        PATIENT_TRACKING_REMINDER,
        REMINDER_HEALTH_DIARY,
        REMINDER_APPOINTMENT,
        CALL_CANCELLED,
        CALL_ACCEPTED,
        SERVICE_STATUS_UPDATED,
        VACCINATION_FORM_CREATED,
        MEDICATION_REMINDER,
        SERVICE_COMPLETED,
        PUSH_QUESTIONARY_BY_MIS,
    }
}
