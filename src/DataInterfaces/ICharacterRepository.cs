/*
 * Declares character lookup by numeric ID or by name, a Save that returns a Character, and a
 * listing of all character names.
 */
using System;
using System.Collections.Generic;

namespace PrideRel.Core.DataInterfaces
{
    public interface ICharacterRepository : IRepositoryWithNameGet<Character>, IRepository<Character>
    {
        Character Get(Int32 id);

        Character GetByName(String name);
        Character Save(Character character);
        IEnumerable<String> GetCharacterNames();

    }
}
