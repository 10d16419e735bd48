/*
 * Sidebar panel data for an area: title, description, teaser text and image reference.
 */
namespace PrideRel.Core
{
    public class SidebarContent : Entity
    {
		public virtual string Title { get; set; }
		public virtual string Description { get; set; }
		public virtual Area Area { get; set; }
		public virtual string Image { get; set; }
		public virtual string Teaser { get; set; }
    }
}
