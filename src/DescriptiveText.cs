/*
 * Static lookups that turn a nullable Gender into words for display: descriptions, an object
 * pronoun, the opposite gender's pronouns and a form of address. Each method switches on
 * Gentleman, Lady and Indistinct. A null or any other value falls through to a fallback sentence,
 * so callers get text rather than an exception.
 */
using PrideRel.Core.Enums;

namespace PrideRel.Core
{
	/// <summary>
	/// A set of static methods used to help convert enums to descriptive strings
	/// </summary>
	public class DescriptiveText
	{
		/// <summary>
		/// Returns a noun for use after an article; for example, Lady gives "lady", and null gives
		/// the fallback sentence below.
		/// </summary>
		public static string GenderDescription(Gender? gender)
		{
			switch (gender) {case Gender.Gentleman: return "gentleman"; case Gender.Lady: return "lady"; case Gender.Indistinct: return "individual of mysterious and indistinct gender";}
			return "of some especially unspecified gender. Something is wrong here.";
		}

		/// <summary>
		/// Shorter wording for direct address. Unlike most fallbacks here, this one has no leading
		/// "of".
		/// </summary>
		public static string GenderDescriptionSimple(Gender? gender)
		{
			switch (gender) {case Gender.Gentleman: return "man"; case Gender.Lady: return "woman"; case Gender.Indistinct: return "...whatever you are";}
			return "some especially unspecified gender. Something is wrong here.";
		}

		public static string OppositeGenderPronoun(Gender? gender)
		{
			switch (gender) {case Gender.Gentleman: return "she"; case Gender.Lady: return "he"; case Gender.Indistinct: return "they";}
			return "of some especially unspecified gender. Something is wrong here.";
		}
		public static string ObjectPronoun(Gender? gender)
		{
			switch (gender) { case Gender.Gentleman: return "him"; case Gender.Lady: return "her"; case Gender.Indistinct: return "them";}
			return "of some especially unspecified gender. Something is wrong here.";
		}

		/// <summary>
		/// Object-case counterpart to OppositeGenderPronoun: Gentleman gives "her", Lady gives
		/// "him", and Indistinct stays "them" in every opposite-gender method.
		/// </summary>
		public static string OppositeGenderObjectPronoun(Gender? gender)
		{
			switch (gender) {case Gender.Gentleman: return "her"; case Gender.Lady: return "him";case Gender.Indistinct: return "them";}
			return "of some especially unspecified gender. Something is wrong here.";
			
		}
		
		public static string OppositeGenderPossessive(Gender? gender)
		{
			switch (gender) {case Gender.Gentleman: return "her"; case Gender.Lady: return "his"; case Gender.Indistinct: return "their";}
			return "of some especially unspecified gender. Something is wrong here.";
		}

		public static string GenderTitle(Gender? gender)
		{
			switch (gender) {case Gender.Gentleman: return "Sir"; case Gender.Lady: return "Madam"; case Gender.Indistinct: return "ah, Si-, er, Mad-, er, yes";}
			// This fallback is worded as a form of address and ends with a trailing space.
			return "I don't know what to call you. Something is wrong here. ";
		}
	}
}
