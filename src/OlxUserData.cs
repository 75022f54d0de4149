/*
 * Holds a user profile with its flags, contact details, images and showroom address.
 * Newtonsoft.Json maps every property by name except Language, which reads the "lang" key.
 */
using Newtonsoft.Json;

namespace Obsalin
{
	public class OlxUserData
	{
		public string about { get; set; }

		public bool anonymous { get; set; }

		public bool has_phone { get; set; }

		public int Id { get; set; }

		public OlxUserImages[] images { get; set; }

		public bool is_banned { get; set; }

		public bool is_business { get; set; }

		public bool is_phone_visible { get; set; }

		[JsonProperty("lang")]
		public string Language { get; set; }

		/// <summary>
		/// Typed as object, so the JSON value is kept in whatever untyped form the deserializer
		/// produces, and callers must inspect it themselves.
		/// </summary>
		public object locations { get; set; }

		public string Name { get; set; }

		public bool name_provided { get; set; }

		public string phone { get; set; }

		public OlxShowroomAddress showroom_address { get; set; }

		public string verification_status { get; set; }
	}
}
