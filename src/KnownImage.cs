/*
 * Lists image identifiers as fixed integers, each group in its own numeric block.
 */
namespace Wochenplan {
	public enum KnownImage {
		/// <summary>
		/// Zero is the default of any unassigned KnownImage, so such values read as Unknown.
		/// </summary>
		Unknown = 0,

		Stern1x = 1,
		Stern2x = 2,
		Stern3x = 3,
		Stern4x = 4,

		BlauesBuch = 201,
		RotesBuch = 202,
		GruenesBuch = 203,
		LilaBuch = 204,
		GelbesBuch = 205,

		Arbeitsblatt = 211,
		Arbeitsheft = 212,
		Heft = 213,

		Schularbeit = 221,
		Hausarbeit = 222,

		Wuerfel = 241,
		Zusatz = 242,
		Tafel = 243,
		Erarbeiten = 244,
		Tablet = 245,
		Film = 246,
		Link = 247,

		Mathe = 251,
		Deutsch = 252,
		Geographie = 253,
		Religion = 254,
		Englisch = 255,

		Alleine = 301,
		Duo = 302,
		Gruppe = 303,

		Vogel1 = 304,
		Vogel2 = 305,
		Vogel3 = 306,
		Vogel4 = 307,
		Vogel5 = 308,

		Kreis = 401,
		Kaestchen = 402,
		Leerraum = 403,

		/// <summary>
		/// None, at 999, is a separate value from Unknown.
		/// </summary>
		None = 999,
	}
}
