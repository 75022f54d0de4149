/*
 * Holds a showroom's address and map coordinates, all kept as plain strings with no parsing or
 * checks.
 */
namespace Obsalin
{
	public class OlxShowroomAddress
	{
		public string Pincode { get; set; }

		public string addressLine1 { get; set; }

		public string addressLine2 { get; set; }

		public string locality { get; set; }

		public string City { get; set; }

		public string state { get; set; }

		public string latitude { get; set; }

		public string longitude { get; set; }
	}
}
