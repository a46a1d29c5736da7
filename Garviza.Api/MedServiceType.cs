namespace Garviza.Api
{
    /// <summary>
    /// The kind of a medical service and of the booking flow that creates it. HomeService is the
    /// schedule lookup (clinic, specialization, doctor, free slots) that books nothing.
    /// </summary>
    public enum MedServiceType
    {
        Appointment,
        CONSULTATION,
        DOCTOR_REQUEST,
        EXAMINATION,
        Waitlist,
        DISTRICT_CONSULTATION,
        HomeService,
        PharmacyConsult
    }
}
