/*
 * Stores a medical service request as a flat row of the SQLite table MedServiceDBO. MedServiceLOM
 * holds the type, status, pay method, dates, patient, doctor, clinic and schedule as enums,
 * nullable DateTimes or DTOs, but here each of them is a string.
 */
using System;

using SQLite;

namespace Garviza.SaaS.Core
{
	[Table( "MedServiceDBO" )]
	public class MedServiceDBO : DataBaseObject
	{
		public string	Type					{ get; set; }
		public string	Status					{ get; set; }
        /// <summary>
        /// The patient, doctor, clinic and schedule are objects in MedServiceLOM but single strings
        /// in this row.
        /// </summary>
        public string	Patient					{ get; set; }
        public string	CreatedBy				{ get; set; }
        public string	CreatedDate				{ get; set; }
        public string	LastUpdateDate			{ get; set; }
        public string	Doctor					{ get; set; }
        public string	Clinic					{ get; set; }
        public string	ScheduleDate			{ get; set; }
        public string	Address					{ get; set; }
        public string	Reason					{ get; set; }
        public string	Subname					{ get; set; }
        public string	Schedule				{ get; set; }
        /// <summary>
        /// One of the few fields with the same type here and in MedServiceLOM.
        /// </summary>
        public int	    PositionInQueue			{ get; set; }
        public string	InstanceID				{ get; set; }
        /// <summary>
        /// A string here, while MedServiceLOM holds it as a PayMethodType.
        /// </summary>
        public string	PayMethod				{ get; set; }
    }
}
