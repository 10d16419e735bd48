using PrideRel.Core.Enums;
using PrideRel.Core.ExtensionMethods;

namespace PrideRel.Core
{
    /// <summary>
    /// A levelled quality that characters, instances and users can hold. The three level texts
    /// use the "0|text~5|text" form read by QualityDescriptionHelper.
    /// </summary>
    public class Quality : Entity
    {
        public Quality()
        {
            // A pyramid level must cost more than 0, or XPChangeStrategy never leaves its loop.
            PyramidNumberIncreaseLimit = 50;
            DifficultyScaler = 60;
        }

        public virtual string Name { get; set; }
        public virtual string Description { get; set; }
        public virtual string Image { get; set; }
        public virtual Category Category { get; set; }
        public virtual Nature Nature { get; set; }
        public virtual QualityAllowedOn AllowedOn { get; set; }
        public virtual int? Cap { get; set; }
        public virtual bool UsePyramidNumbers { get; set; }
        public virtual int PyramidNumberIncreaseLimit { get; set; }
        public virtual int DifficultyScaler { get; set; }
        public virtual DifficultyTestType DifficultyTestType { get; set; }
        public virtual bool RelationshipCapable { get; set; }
        public virtual string LevelDescriptionText { get; set; }
        public virtual string ChangeDescriptionText { get; set; }
        public virtual string LevelImageText { get; set; }

        /// <summary>
        /// The level followed by its level description, e.g. "5 - Troubled", or the level alone.
        /// </summary>
        public virtual string QualityLevelDescription(int level)
        {
            var description = QualityDescriptionHelper.GetQualityDescription<QualityLevelDescription>(LevelDescriptionText, level);
            if (description == null)
                return level.ToString();
            return level + " - " + description.Description;
        }

        /// <summary>
        /// The level description alone, or the level when none applies.
        /// </summary>
        public virtual string QualityChangeDescription(int level)
        {
            var description = QualityDescriptionHelper.GetQualityDescription<QualityLevelDescription>(LevelDescriptionText, level);
            if (description == null)
                return level.ToString();
            return description.Description;
        }

        /// <summary>
        /// The text written for reaching this level, or null.
        /// </summary>
        public virtual string GetDescriptionForChange(int level)
        {
            var description = QualityDescriptionHelper.GetQualityDescription<QualityChangeDescription>(ChangeDescriptionText, level);
            if (description == null)
                return null;
            return description.Description;
        }

        /// <summary>
        /// The image for this level, or Image when none applies.
        /// </summary>
        public virtual string GetImageForLevel(int level)
        {
            var image = QualityDescriptionHelper.GetQualityDescription<QualityLevelImage>(LevelImageText, level);
            if (image == null)
                return Image;
            return image.Description;
        }

        public virtual bool UsesDifficultyRewardScheme()
        {
            return Category == Category.BasicAbility && UsePyramidNumbers;
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
