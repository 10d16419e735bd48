/*
 * Declares the event data-access contract. Get by id and GetByName come through
 * IRepositoryWithNameGet. It adds queries that return lists of events, decks or branches, filtered
 * by character, world, tag, search text, linking event or quality level range, and single events
 * or branches loaded by id. Every list query returns IList, so callers can index and count the
 * results.
 */
using System.Collections.Generic;
using PrideRel.Core.Enums;

namespace PrideRel.Core.DataInterfaces
{
    public interface IEventRepository : IRepositoryWithNameGet<Event>
    {
        IList<Event> SearchFor(string searchText, World world);
        IList<Event> GetAllStoryletContentEagerly();
        /// <summary>
        /// currentHand is a sequence of ints, so callers pass event identifiers rather than Event
        /// objects.
        /// </summary>
        IList<Event> GetNonAlwaysRootEventsForCharacter(Character c, IEnumerable<int> currentHand);
        IList<Event> GetAlwaysRootEventsForCharacter(Character c);
        IList<Event> GetEventsThatAffectQuality(Quality q, int min, int max, QualityEffectType qualityEffectType, World world);
        IList<Event> GetEventsThatRequireQuality(Quality q, int min, int max, QualityRequirementType qualityRequirementType, World world);
        IList<Event> GetEventsForCharacterForMessageFeed(Character c);
        IList<Event> GetEventsForCharactersForMessageFeed(IEnumerable<Character> characters);
        IList<Event> GetRootEventsForWorld(World world);
        IList<Deck> GetDecksAvailableToCharacter(Character c);
        IList<Branch> GetBranchesAndBranchRequirementsForEvent(int eventId);
        Event GetEventWithRequirementsAndEffects(int eventId);
        Branch GetBranchWithRequirementsAndChildren(int branchId);
        IList<Event> GetByTag(string tagName, World world);
        IList<Event> GetByTagAndBranchCount(string tagName, World world);
        Event GetEventWithBranchesAndTheirRequirements(int eventId);
        Event GetRootEventByNameForWorld(string name, World world);
        IList<Event> GetLinkingEvents(Event theEvent);
    }
}
