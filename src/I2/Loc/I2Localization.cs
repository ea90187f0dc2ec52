/*
 * Declares three small contracts: one for loading assets from bundles, one for resolving named
 * parameter values, and one for reading or replacing a LanguageSourceData, each without naming a
 * concrete type. It also declares ScriptTerms, a static class of string constants. The interfaces
 * hold no state and impose no call order, and each has a single member. In ScriptTerms every
 * constant's value is the exact text of its own name, so a reference such as ScriptTerms.U142
 * evaluates to "U142".
 */
using System;

using UnityEngine;
using Object = UnityEngine.Object;
using I2.Loc;
using System.Runtime.CompilerServices;

namespace I2.Loc
{
	#region Interfaces

	// Interface for Localization Using Bundles
	public interface IResourceManager_Bundles
	{
		/// <summary>
		/// Object here is UnityEngine.Object through the alias at the top, because with both System
		/// and UnityEngine imported the bare name would be ambiguous between System.Object and
		/// UnityEngine.Object. Implementers receive the path and the requested asset Type and hand
		/// back a UnityEngine.Object.
		/// </summary>
		Object LoadFromBundle (string path, Type assetType);
	}

	/// <summary>
	/// This is a single lookup from a parameter name to its string value; the interface fixes
	/// nothing about what an unknown name yields, so that behaviour belongs to each implementer.
	/// </summary>
	public interface ILocalizationParamsManager
	{
		string GetParameterValue (string Param);
	}

	public interface ILanguageSource
	{
		/// <summary>
		/// Both a getter and a setter are required, so an implementing type must let callers swap
		/// in a different LanguageSourceData as well as read the current one.
		/// </summary>
		LanguageSourceData SourceData { set; get; }
	}

	#endregion

	/// <summary>
	/// These are const fields, so C# copies their values into every compiled reference; changing a
	/// value without rebuilding the referencing assemblies leaves those assemblies using the old
	/// text. Names are unique by language rule, and because each value equals its name, the values
	/// are unique as well.
	/// </summary>
	public static class ScriptTerms
	{
		/// <summary>
		/// The declaration order is neither numeric nor strictly grouped by prefix (for example,
		/// U143 precedes U142 and the P entries are scattered), but nothing depends on it, since
		/// constants are reached only by name.
		/// </summary>
		public const string U119 = "U119";
		public const string U120 = "U120";
		public const string U121 = "U121";
		public const string U122 = "U122";
		public const string U123 = "U123";
		public const string U124 = "U124";
		public const string U125 = "U125";
		public const string U138 = "U138";
		public const string U139 = "U139";
		public const string U140 = "U140";
		public const string U141 = "U141";
		public const string U143 = "U143";
		public const string U142 = "U142";
		public const string U144 = "U144";
		public const string U145 = "U145";
		public const string U187 = "U187";
		public const string U188 = "U188";
		public const string U189 = "U189";
		public const string U190 = "U190";
		public const string U191 = "U191";
		public const string U192 = "U192";
		public const string U193 = "U193";
		public const string U194 = "U194";
		public const string U195 = "U195";
		public const string U196 = "U196";
		public const string U197 = "U197";
		public const string U198 = "U198";
		public const string U199 = "U199";
		public const string U200 = "U200";
		public const string U201 = "U201";
		public const string U483 = "U483";
		public const string U484 = "U484";
		public const string U488 = "U488";
		public const string U490 = "U490";
		public const string U491 = "U491";
		public const string U492 = "U492";
		public const string U493 = "U493";
		public const string U495 = "U495";
		public const string U494 = "U494";
		public const string U496 = "U496";
		public const string U485 = "U485";
		public const string U486 = "U486";
		public const string U487 = "U487";
		public const string U489 = "U489";
		public const string U43 = "U43";
		public const string U44 = "U44";
		public const string U45 = "U45";
		public const string U46 = "U46";
		public const string U47 = "U47";
		public const string U48 = "U48";
		public const string U49 = "U49";
		public const string U50 = "U50";
		public const string U51 = "U51";
		public const string U52 = "U52";
		public const string U53 = "U53";
		/// <summary>
		/// Constants with the P prefix appear here and again further down, and each still follows
		/// the value-equals-name rule.
		/// </summary>
		public const string P13 = "P13";
		public const string U99 = "U99";
		public const string U98 = "U98";
		public const string U116 = "U116";
		public const string U117 = "U117";
		public const string P4 = "P4";
		public const string U36 = "U36";
		public const string U465 = "U465";
		public const string U333 = "U333";
		public const string U334 = "U334";
		public const string U324 = "U324";
		public const string U32 = "U32";
		public const string U408 = "U408";
		public const string U402 = "U402";
		public const string U420 = "U420";
		public const string U439 = "U439";
		public const string U441 = "U441";
		public const string U401 = "U401";
		public const string U406 = "U406";
		public const string U414 = "U414";
		public const string U415 = "U415";
		public const string U416 = "U416";
		public const string U417 = "U417";
		public const string U418 = "U418";
		public const string U427 = "U427";
		public const string U428 = "U428";
		public const string U429 = "U429";
		public const string U430 = "U430";
		public const string U431 = "U431";
		public const string U432 = "U432";
		public const string U433 = "U433";
		public const string U434 = "U434";
		public const string U437 = "U437";
		public const string U436 = "U436";
		public const string U435 = "U435";
		public const string U442 = "U442";
		public const string U443 = "U443";
		public const string U444 = "U444";
		public const string U445 = "U445";
		public const string U446 = "U446";
		public const string U447 = "U447";
		public const string U448 = "U448";
		public const string U450 = "U450";
		public const string U451 = "U451";
		public const string U452 = "U452";
		public const string U453 = "U453";
		public const string U454 = "U454";
		public const string U449 = "U449";
		public const string U300 = "U300";
		public const string U299 = "U299";
		public const string U297 = "U297";
		public const string U293 = "U293";
		public const string U296 = "U296";
		public const string U378 = "U378";
		public const string U379 = "U379";
		public const string U380 = "U380";
		public const string P15 = "P15";
		public const string U374 = "U374";
		public const string P16 = "P16";
		public const string U541 = "U541";
		public const string U542 = "U542";
		public const string P17 = "P17";
		public const string U502 = "U502";
		/// <summary>
		/// The E entries run consecutively from E14 to E22, with E13 declared separately near the
		/// end of the class.
		/// </summary>
		public const string E14 = "E14";
		public const string E15 = "E15";
		public const string E16 = "E16";
		public const string E17 = "E17";
		public const string E18 = "E18";
		public const string E19 = "E19";
		public const string E20 = "E20";
		public const string E21 = "E21";
		public const string E22 = "E22";
		public const string U34 = "U34";
		public const string U35 = "U35";
		public const string U501 = "U501";
		public const string U523 = "U523";
		public const string U524 = "U524";
		public const string U525 = "U525";
		public const string U111 = "U111";
		public const string U516 = "U516";
		public const string U517 = "U517";
		public const string U518 = "U518";
		public const string U519 = "U519";
		public const string U520 = "U520";
		public const string U515 = "U515";
		public const string U522 = "U522";
		public const string U530 = "U530";
		public const string U531 = "U531";
		public const string U533 = "U533";
		public const string U534 = "U534";
		public const string U535 = "U535";
		public const string U536 = "U536";
		public const string U537 = "U537";
		public const string U532 = "U532";
		public const string U309 = "U309";
		public const string U310 = "U310";
		public const string U311 = "U311";
		public const string U312 = "U312";
		public const string U313 = "U313";
		public const string U314 = "U314";
		public const string U219 = "U219";
		public const string U243 = "U243";
		public const string P1 = "P1";
		public const string P3 = "P3";
		public const string P5 = "P5";
		public const string P6 = "P6";
		public const string P7 = "P7";
		public const string P8 = "P8";
		public const string P9 = "P9";
		public const string P10 = "P10";
		public const string P11 = "P11";
		public const string P12 = "P12";
		public const string P14 = "P14";
		public const string P18 = "P18";
		public const string U497 = "U497";
		public const string P62 = "P62";
		public const string P63 = "P63";
		public const string P64 = "P64";
		public const string P65 = "P65";
		public const string P55 = "P55";
		public const string P61 = "P61";
		/// <summary>
		/// Unlike the prefixed-number entries, these constants have readable names, but they follow
		/// the same rule: City_Tokyo holds the string "City_Tokyo".
		/// </summary>
		public const string City_Beijing = "City_Beijing";
		public const string City_Hongkong = "City_Hongkong";
		public const string City_London = "City_London";
		public const string City_NewYork = "City_NewYork";
		public const string City_Paris = "City_Paris";
		public const string City_Seoul = "City_Seoul";
		public const string City_Singapore = "City_Singapore";
		public const string City_Sydney = "City_Sydney";
		public const string City_Taipei = "City_Taipei";
		public const string City_Tokyo = "City_Tokyo";
		public const string U40 = "U40";
		public const string U54 = "U54";
		public const string U79 = "U79";
		public const string U114 = "U114";
		public const string E13 = "E13";
		public const string P60 = "P60";
		public const string U303 = "U303";
		public const string U302 = "U302";
		public const string U375 = "U375";
		public const string U376 = "U376";
		public const string U377 = "U377";
		public const string P68 = "P68";
		public const string U528 = "U528";
		public const string U529 = "U529";
		/// <summary>
		/// This is the last entry; a new constant whose value is identical to its name keeps the
		/// rule that lets any entry's string be read straight from its identifier.
		/// </summary>
		public const string U317 = "U317";
	}
}
