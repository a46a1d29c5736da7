using System;
using Garviza.Api;

namespace Garviza.SaaS.Core
{
	/// <summary>
	/// Serializable so the patient can be stored in a scenario and read back through GetPatient.
	/// </summary>
	[Serializable]
	public class PatientSO
	{
		public string Id { get; set; }

		public string FirstName { get; set; }

		public string LastName { get; set; }

		public String MiddleName { get; set; }

		public string Snils { get; set; }

		public  DateTime BirthdayDate { get; set; }

		public string Phone { get; set; }

		public Gender SexEnum { get; set; }

		public string OmsNumber { get; set; }

		/// <summary>
		/// A single DMS policy alongside the full list; the two are set separately and not kept in step.
		/// </summary>
		public DmsNumber DmsNumber { get; set; }

		public DmsNumber[] DmsNumbers { get; set; }
	}
}
