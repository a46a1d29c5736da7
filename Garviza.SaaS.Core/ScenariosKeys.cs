/*
 * String keys under which booking steps store and read values in the shared scenario. Each
 * constant's value is spelled exactly like its own name, so two keys collide only if two names
 * match. For example, WeekdaysPickerBindingController writes the chosen days as a JSON array under
 * WEEKDAYS and then completes its step.
 */
namespace Garviza.SaaS.Core
{
    /// <summary>
    /// Because these are const fields, their values are compiled into every caller. Changing a
    /// value means rebuilding every assembly that reads it, or old and new keys will disagree.
    /// </summary>
    public static class ScenariosKeys
    {
        public const string SESSION_ID = "SESSION_ID";
        public const string MED_SERVICE_TYPE = "MED_SERVICE_TYPE";
        public const string USER_AGE_TYPE = "USER_AGE_TYPE";
        public const string USER_AGE_TYPE_FOR_CHOICE = "USER_AGE_TYPE_FOR_CHOICE";
        public const string PATIENT = "PATIENT";
        public const string PAY_METHOD_TYPE = "PAY_METHOD_TYPE";
        public const string OMS = "OMS";
        public const string DMS = "DMS";
        public const string INSURANCE_ID = "INSURANCE_ID";
        public const string USER_ID = "USER_ID";
        public const string SPECIALIZATION_ID = "SPECIALIZATION_ID";
        public const string SPECIALIZATION_NAME = "SPECIALIZATION_NAME";
        public const string CLINIC_ID = "CLINIC_ID";
        public const string CLINIC_NAME = "CLINIC_NAME";
        public const string DOCTOR_ID = "DOCTOR_ID";
        public const string DOCTOR_NAME = "DOCTOR_NAME";
        public const string DOCTOR_POSITION = "DOCTOR_POSITION";
        public const string SERVICE_ID = "SERVICE_ID";
        public const string SERVICE_NAME = "SERVICE_NAME";
        public const string EXAMINATION_SERVICE = "EXAMINATION_SERVICE";
        public const string DATE_RANGE_TIME = "DATE_RANGE_TIME";
        public const string START_DATE = "START_DATE";
        public const string END_DATE = "END_DATE";
        public const string START_TIME = "START_TIME";
        public const string END_TIME = "END_TIME";
        /// <summary>
        /// WeekdaysPickerBindingController.CompleteChoice writes this key only when at least one
        /// day is checked. Otherwise it shows an error and leaves the key untouched.
        /// </summary>
        public const string WEEKDAYS = "WEEKDAYS";
        public const string SCHEDULE_DATE = "SCHEDULE_DATE";
        public const string SCHEDULE_ID = "SCHEDULE_ID";
        public const string SLOT_ID = "SLOT_ID";
        public const string ADDRESS = "ADDRESS";
        public const string ADDRESS_TYPE = "ADDRESS_TYPE";
        public const string REASON = "REASON";
        public const string GARVIZA_CONSULTATION_TYPE = "GARVIZA_CONSULTATION_TYPE";
    }
}
