/*
 * Declares the translation, language-data, plural-category and spreadsheet-update enums, with
 * unreachable-code warning CS0162 suppressed below.
 */
using UnityEngine;
using I2.Loc;


#pragma warning disable 162

namespace I2.Loc
{
	public enum TranslationFlag : byte
	{
		Normal = 1,
		AutoTranslated = 2
	}

	public enum eLanguageDataFlags
	{
		/// <summary>
		/// The values are distinct bits, so they combine bitwise: DISABLED | NOT_LOADED gives 5.
		/// </summary>
		DISABLED	= 1,
		KEEP_LOADED = 2,
		NOT_LOADED	= 4,
	}

	public enum ePluralType
	{
		Zero,
		One,
		Two,
		Few,
		Many,
		Plural
	}

	public enum eSpreadsheetUpdateMode {
		None,
		Replace,
		Merge,
		AddNewTerms
	}
}
