/*
 * Assigns each category an explicit integer with gaps between groups, so a value does not depend
 * on declaration order. Values cluster: 1 for Currency, 100 to 200 for the first group, 1000 to
 * 3000 next, then 5000 to 5600 around Story.
 */
namespace PrideRel.Core.Enums
{
    public enum Category
    {
        Unspecified = 0,
        Currency = 1,
        Light = 100,
        Weapon = 101,
        /// <summary>
        /// The value 102 is unused between Weapon and Hat.
        /// </summary>
        Hat = 103,
        Gloves = 104,
        Boots = 105,
        Companion = 106,
        Clothing = 107,
        Curiosity = 150,
        Advantage = 160,
        Document = 170,
        Goods = 200,

        BasicAbility = 1000,
        SpecificAbility = 2000,
        Profession = 3000,
        Story = 5000,
        Intrigue = 5001,
        Dreams = 5002,
        Reputation = 5003,
        Quirk = 5004,
        Acquaintance = 5025,
        Accomplishment = 5050,
        Venture = 5100,
        Progress = 5200,
        Menace = 5500,
        Home = 5600,
        /// <summary>
        /// From Contacts at 6000, values step by 1000 up to Objective at 40000, skipping 38000.
        /// </summary>
        Contacts = 6000,
        Ambition = 7000,
        Route = 8000,
        Seasonal = 9000,
        Ship = 10000,
        ConstantCompanion = 11000,
        Club = 12000,
        Affiliation = 13000,
        Transportation = 14000,
        HomeComfort = 15000,
        Academic = 16000,
        Cartography = 17000,
        Contraband = 18000,
        Elder = 19000,
        Infernal = 20000,
        Influence = 21000,
        Literature = 22000,
        Luminosity = 23000,
        Mysteries = 24000,
        Nostalgia = 25000,
        RagTrade = 26000,
        Ratness = 27000,
        Rumour = 28000,
        Legal = 29000,
        WildWords = 30000,
        Wines = 31000,
        Rubbery = 32000,
        SidebarAbility = 33000,
        MajorLateral = 34000,
        Quest = 35000,
        MinorLateral = 36000,
        Circumstance = 37000,
        Avatar = 39000,
        Objective = 40000,

        /// <summary>
        /// Knowledge sits alone at 50000, clear of the stepped run.
        /// </summary>
        Knowledge = 50000
    }
}
