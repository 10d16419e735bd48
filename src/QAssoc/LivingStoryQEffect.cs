/*
 * Extends BaseQEffect with a LivingStory reference kept in a plain backing field.
 */
namespace PrideRel.Core.QAssoc {
    public class LivingStoryQEffect : BaseClasses.BaseQEffect {
        private LivingStory _LivingStory;
        public virtual LivingStory LivingStory {
            get { return _LivingStory; }
            set { _LivingStory = value; }
        }
    }
}
