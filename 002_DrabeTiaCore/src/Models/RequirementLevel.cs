namespace DrabeTia.Core.Models
{
    /// <summary>
    /// A points value paired with free text describing the scale those points belong to.
    /// </summary>
    public class RequirementLevel
    {
        /// <summary>
        /// If you want to keep track of the requirement that the points will belong to, i.e. Percentage score, 1-10, yes/no, etc.
        /// </summary>
        public string RequirementDescription { get; set; }

        /// <summary>
        /// The number of points.
        /// </summary>
        public int Points { get; set; }
    }
}
