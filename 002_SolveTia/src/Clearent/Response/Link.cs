/*
 * Link entries; having no attributes, their keys are matched by property name.
 */
namespace SolveTia.Clearent.Response
{
    public class Link
    {
        public string Rel { get; set; }
        public string Href { get; set; }
        public string Id { get; set; }
    }
}
