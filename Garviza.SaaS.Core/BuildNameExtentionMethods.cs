/*
 * Static extension methods that turn domain objects into short Russian display text. People become
 * a last name followed by initials, an address becomes one labelled line, enum values become
 * readable labels, and empty values become an en dash. All person formatters build initials
 * through GetFirstLetter. Two formatting styles exist side by side: DoctorDTO and PatientSO put
 * the dots in the format string, while UserLOM, UserDTO and PatientShortDTO let GetFirstLetter add
 * each dot.
 */
using System;
using System.Linq;
using Garviza.Api;

namespace Garviza.SaaS.Core
{
	public static class BuildNameExtentionMethods
	{
        /// <summary>
        /// Gets initials without dots and adds the dots in the format, so "Ivanov", "Petr",
        /// "Sergeevich" gives "Ivanov P.S."; when specialization is true, Position is appended in
        /// parentheses.
        /// </summary>
        public static string BuildName( this DoctorDTO doctor, bool specialization = false )
        {
            string result = string.Format( "{0} {1}.{2}.", doctor.LastName, GetFirstLetter( doctor.FirstName, false ), GetFirstLetter( doctor.MiddleName, false ) );
            if( specialization )
            {
                result += string.Format( " ({0})", doctor.Position );
            }
            return result;
        }

        public static string BuildName( this PatientSO user )
        {
            return string.Format( "{0} {1}.{2}.", user.LastName, GetFirstLetter( user.FirstName, false ), GetFirstLetter( user.MiddleName, false ) );
        }

        /// <summary>
        /// A null address gives an empty string instead of a line of empty labels.
        /// </summary>
        public static string BuildName( this AddressDTO address )
        {
            if( address == null )
            {
                return string.Empty;
            }

            return string.Format( "г. {0}, ул. {1}, д. {2}, кв. {3}", address?.City, address?.Street, address?.House, address?.Apartment );
        }

        /// <summary>
        /// Each initial brings its own dot only when a letter exists, so a missing middle name
        /// gives "Ivanov P." and not a stray extra dot.
        /// </summary>
        public static string BuildName( this UserLOM user, bool specialization = false )
        {
            string result = string.Format( "{0} {1}{2}", user.LastName, GetFirstLetter( user.FirstName, true ), GetFirstLetter( user.MiddleName, true ) );
            if( specialization )
            {
                result += string.Format( " ({0})", user.Specialization );
            }
            return result;
        }

        /// <summary>
        /// Takes the first character of the string, or nothing for null or empty input; a dot is
        /// added only when withDot is true and a character was found, so "Anna" gives "A." and null
        /// gives "".
        /// </summary>
        public static string GetFirstLetter( this string str, bool withDot = true )
        {
            string result = string.IsNullOrEmpty( str ) ? string.Empty : str.First().ToString();
            if( !withDot || string.IsNullOrEmpty( result ) ) return result;

            return result + ".";
        }

        /// <summary>
        /// Same output as the UserLOM overload, but a null user gives "" instead of formatting.
        /// </summary>
        public static string BuildName( this UserDTO user, bool specialization = false )
        {
            if( user == null )
            {
                return "";
            }
            string result = string.Format( "{0} {1}{2}", user.LastName, GetFirstLetter( user.FirstName, true ), GetFirstLetter( user.MiddleName, true ) );
            if( specialization )
            {
                result += string.Format( " ({0})", user.Specialization );
            }
            return result;
        }

        public static string BuildName( this PatientShortDTO patient )
        {
            return string.Format( "{0} {1}{2}", patient.LastName, GetFirstLetter( patient.FirstName, true ), GetFirstLetter( patient.MiddleName, true ) );
        }

        /// <summary>
        /// Any MedServiceType value without a case here falls to the shared "unknown" label.
        /// </summary>
        public static string BuildName( this MedServiceType type )
        {
            switch( type )
            {
                case MedServiceType.DOCTOR_REQUEST: return "Вызов врача на дом";
                case MedServiceType.CONSULTATION: return "Телемедицинская консультация";
                case MedServiceType.EXAMINATION: return "Запись на профосмотр";
                case MedServiceType.Waitlist: return "Запись в лист ожидания";
                case MedServiceType.Appointment: return "Запись на прием";
                default: return "Неизвестно";
            }
        }

        public static string BuildName( this Weekdays day )
        {
            switch( day )
            {
                case Weekdays.MONDAY: return "Понедельник";
                case Weekdays.TUESDAY: return "Вторник";
                case Weekdays.WEDNESDAY: return "Среда";
                case Weekdays.THURSDAY: return "Четверг";
                case Weekdays.FRIDAY: return "Пятница";
                case Weekdays.SATURDAY: return "Суббота";
                case Weekdays.SUNDAY: return "Воскресенье";

                default: return "Неизвестно";
            }
        }

        /// <summary>
        /// Returns an en dash placeholder when IsNullOrEmpty reports the text as empty; otherwise
        /// the text comes back unchanged.
        /// </summary>
        public static string ToDashIfNull( this string str )
        {
            if( str.IsNullOrEmpty() )
            {
                return "–";
            }

            return str;
        }

        /// <summary>
        /// The default DateTime counts as "no date" and becomes an en dash; any other value is
        /// printed as two-digit day and month, then the four-digit year, dot-separated.
        /// </summary>
        public static string ToDashIfNull( this System.DateTime date )
        {
            if( date != default(System.DateTime) )
            {
                return date.ToString( "dd.MM.yyyy" );
            }

            return "–";
        }
    }
}
