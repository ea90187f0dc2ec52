// Stand-in for the I2 Localization plug-in's LanguageSourceData (not the vendor's code):
// the game only names the type in its I2.Loc interfaces, so it stays empty.
namespace I2.Loc
{
	public class LanguageSourceData
	{
	}
}
