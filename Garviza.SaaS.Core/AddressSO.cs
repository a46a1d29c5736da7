using System;
using Garviza.Api;

namespace Garviza.SaaS.Core
{
	/// <summary>
	/// Marked serializable so instances can be kept as scenario values and read back with Get.
	/// </summary>
	[Serializable]
	public class AddressSO
	{
		/// <summary>
		/// Регион.
		/// </summary>
		public string Region { get; set; }

		/// <summary>
		/// Город.
		/// </summary>
		public string City { get; set; }

		/// <summary>
		/// Улица.
		/// </summary>
		public string Street { get; set; }

		/// <summary>
		/// Номер дома.
		/// </summary>
		public string House { get; set; }

		/// <summary>
		/// Номер корпуса.
		/// </summary>
		public string Housing { get; set; }

		/// <summary>
		/// Номер строения.
		/// </summary>
		public string Structure { get; set; }

		/// <summary>
		/// Номер квартиры.
		/// </summary>
		public string Apartment { get; set; }

		/// <summary>
		/// Почтовый индекс.
		/// </summary>
		public string Zip { get; set; }

		/// <summary>
		/// Примечание.
		/// </summary>
		public string Notes { get; set; }
	}
}
