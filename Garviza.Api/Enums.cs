/*
 * Declares value sets for users, medical organisations and services, scenarios, urgency and
 * question answers, plus a push-token data struct. MedOrganisationType is a [Flags] bit set; every
 * other enum here is a plain list whose zero member is its default value.
 */
using System;

namespace Garviza.Api
{
    public enum ProviderType
    {
        Phone,
        ESIA
    }
    public enum UserStatus
    {
        ONLINE,
        OFFLINE,
        MISSING
    }
	/// <summary>
	/// Numbered implicitly, from DOCTOR = 0 to SUPERADMIN = 9.
	/// </summary>
	public enum UserType
    {
        DOCTOR,
        PATIENT,
        OPERATOR,
        SYSTEM,
        GLOBAL_INTEGRATION,
        COMMON_INTEGRATION,
        GLOBAL_BOT,
        CLINIC_ADMIN,
        REGION_ADMIN,
        SUPERADMIN
    }
    /// <summary>
    /// Each member is its own bit, so values combine, e.g. CLINIC | HOSPITAL = 3; zero matches no
    /// named member.
    /// </summary>
    [Flags]
    public enum MedOrganisationType
    {
		CLINIC = 1,
        HOSPITAL = 2,
        DENTISTRY = 4,
		AMBULANCE = 8
    }

    public enum MedServiceStatus
    {
        UNDER_CONSIDERATION = 0,
        UNDER_CONSIDERATION_CRT_APPOINTMENT = 1,
        UNDER_CONSIDERATION_CNCL_APPOINTMENT = 2,
        APPROVED = 3,
        DECLINED = 4,
        CANCELLED = 5,
        COMPLETED = 6,
        EXPERT = 7
    }

    public enum VaccinationCardType
    {
        PLANVACCINATION,
        FACTVACCINATION
    }
    
    public enum ScenarioType
    {
        NONE = 0,
        BRANCHES = 1,
        DEPARTMENTS = 2,
        APPOINTMENT_TYPES = 3,
        SCHEDULE_ROUTES = 4,
        CUSTOM_SCHEDULE = 5,
        URGENCY = 6,
        ADDITIONAL_INFO = 7,
        URGENCY_TYPES = 8
    }

    public enum SingleChoiceScenario
    {
        PAY_METHODS = 0,
        CLINICS = 1,
        SPECIALIZATIONS = 2,
        DOCTORS = 3,
        USERS = 4,
        BRANCHES = 5,
        DEPARTMENTS = 6,
        APPOINTMENT_TYPES = 7
    }

    /// <summary>
    /// Values match System.DayOfWeek, Sunday = 0 to Saturday = 6, so a cast between the two keeps
    /// the day.
    /// </summary>
    public enum Weekdays
    {
        SUNDAY = 0,
        MONDAY = 1,
        TUESDAY = 2,
        WEDNESDAY = 3,
        THURSDAY = 4,
        FRIDAY = 5,
        SATURDAY = 6
    }

    public enum Relation
    {
        Equals,
        GreaterThan,
        LessThan,
        GreaterThanOrEquals,
        LessThanOrEquals
    }

    /// <summary>
    /// A value type: every field of a default instance is null, and each copy has its own fields.
    /// </summary>
    public struct UpdatePushTokenDTO
    {
        public string DeviceId;
        public string PushToken;
        public string VoipPushToken;
        public string Type;
        public string Version;
        public string ApiVersion;
    }

    public enum UrgencyType
    {
        SCHEDULED = 0,
        URGENT = 1,
        EMERGENCY = 2,
        /// <summary>
        /// NULL is a named member worth 3, not a null reference; the default UrgencyType is
        /// SCHEDULED.
        /// </summary>
        NULL = 3
    }

    public enum QuestionAnswerType
    {
        NONE = 0,
        /// <summary>
        /// Implicit values follow NONE, from ONE_IN_MANY = 1 up to DATE = 6.
        /// </summary>
        ONE_IN_MANY,
        MANY_IN_MANY,
        BOOL,
        NUMBER,
        STRING,
        DATE
    }
}
