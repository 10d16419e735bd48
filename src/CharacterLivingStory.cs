/*
 * Pairs a character with a living story and runs that story once for the character. The
 * constructor stamps CreatedAt from the shared clock. Execute records when it ran and asks the
 * story whether it is open for the character. If so, it applies the story's quality effects and
 * returns a follow-on pairing for any linked story, due after that story's AfterHours. World is
 * read through the story, so LivingStory must be set before World or Execute is used.
 */
using System;
using PrideRel.Core.Provider;
using PrideRel.Core.Result;
using PrideRel.Core.Interfaces;
namespace PrideRel.Core
{

	public class CharacterLivingStory : Entity, IWorldContained
	{
		private Character _character;
		private LivingStory _livingStory;
		private DateTime _createdAt;
		public CharacterLivingStory()
		{
            CreatedAt = Clock.Instance.Now();
		}

		public virtual Character Character
		{
			get { return _character; }
			set { _character = value; }
		}
		public virtual LivingStory LivingStory
		{
			get { return _livingStory; }
			set { _livingStory = value; }
		}
        public virtual DateTime CreatedAt
        {
            get { return _createdAt; }
            set { _createdAt = value; }
        }
        public virtual DateTime DateTimeToExecute { get; set; }
        public virtual DateTime? DateTimeExecuted { get; set; }
        public virtual string LogMessage { get; set; }
		
		public virtual Result<CharacterLivingStory> Execute()
		{
            // DateTimeExecuted is set first, so the run is recorded even when the character turns
            // out not to be eligible.
            DateTimeExecuted = Clock.Instance.Now();
			CharacterLivingStory newCharacterLivingStory = null;
			string log = "Not eligible";

			// Starts as a failure carrying "Not eligible"; only a story that is open for the
			// character replaces it with a success.
			Result<CharacterLivingStory> result = Result<CharacterLivingStory>.Failure(log);
			
			if (LivingStory.OpenFor(Character))
			{
				result = Result<CharacterLivingStory>.Success();
				var livingStoryResult = LivingStory.BestowQualityEffects(Character);
				result.Message = livingStoryResult.GetMessagesAsString();
								
				//Don't log very much. Log if there is a new Living Story
				log = "Eligible";
				
				if (LivingStory.LinkedLivingStory != null)
				{
					log += " , new linked story : " + LivingStory.LinkedLivingStory.Name;
					// Worked example: with AfterHours of 24 the follow-on pairing is due a day
					// after this call. It is only handed back as Content, not stored anywhere
					// here.
					newCharacterLivingStory = new CharacterLivingStory()
					                          	{
					                          		Character = Character, 
													LivingStory = LivingStory.LinkedLivingStory,
                                                    DateTimeToExecute = Clock.Instance.Now().AddHours(LivingStory.LinkedLivingStory.AfterHours)
					                          	};
					result.Content = newCharacterLivingStory;
				}

			}
			// The log is stamped with a fresh clock reading, taken separately from
			// DateTimeExecuted.
			LogMessage = log + " " + Clock.Instance.Now();
			return result;
		}

		public virtual World World
		{
			// A null LivingStory makes this throw a NullReferenceException.
			get { return LivingStory.World; }
		}
	}
}
