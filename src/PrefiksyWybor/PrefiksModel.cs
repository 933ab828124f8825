/*
 * Holds three settable values, with Warsztatowy mirrored as private "T"/"N" text.
 */
namespace SelroTro.Komponenty.PrefiksyWybor
{
	public class PrefiksModel
	{
		public string Prefiks { get; set; }

		public string Wlasnosc { get; set; }

		public bool Warsztatowy { get; set; }

		private string WarsztatowyDb
		{
			get { return Warsztatowy ? "T" : "N"; }
			// Anything but exact "T", even null or "t", yields false.
			set { Warsztatowy = value == "T"; }
		}
	}
}
