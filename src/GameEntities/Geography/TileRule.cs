/*
 * Pairs a tile rule type with a rule string. After construction the type holds its default value
 * and the rule string is null.
 */
using System;


namespace PrideRel.Core.GameEntities.Geography
{
    public class TileRule
    {
        private TileRuleType _type;
        private string _rule;

        public TileRuleType Type
        {
            get { return _type; }
            set { _type = value; }
        }

        public string Rule
        {
            get { return _rule; }
            set { _rule = value; }
        }


        public TileRule()
        {
        }
    }
}
