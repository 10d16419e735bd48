/*
 * Message contract carrying text, combat text, an image with tooltip, a headline and a relevant
 * quality. Visualization, Script and MessageType are read-only. ToString is redeclared with new,
 * and RenderScript returns a string.
 */
namespace PrideRel.Core.Result
{
    public interface ICoreMessage
    {
        string Message { get; set; }
        string CombatMessage { get; set; }
        string Visualization { get; }

        string ImageTooltip { get; set; }
        string Image { get; set; }
        string RelevantQualityName { get; set; }
        int? RelevantQualityId { get; set; }
        string Headline { get; set; }
        string Script { get; }

        new string ToString();

        string RenderScript();

        string MessageType { get; }
    }
}
