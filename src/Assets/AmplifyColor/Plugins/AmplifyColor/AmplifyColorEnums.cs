/*
 * Integer-backed option sets for render quality and tonemapping mode.
 */
namespace AmplifyColor
{
	public enum Quality
	{
		Mobile = 0,
		Standard = 1
	}

	public enum Tonemapping
	{
		Disabled = 0,
		Photographic = 1,
		FilmicHable = 2,
		FilmicACES = 3
	}
}
