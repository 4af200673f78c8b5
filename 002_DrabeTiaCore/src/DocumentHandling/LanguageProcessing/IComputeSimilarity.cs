namespace DrabeTia.Core.DocumentHandling.LanguageProcessing
{
    public interface IComputeSimilarity
    {
        /// <summary>
        /// Dependency Injection
        /// </summary>
        IRoot Root { set; }

        /// <summary>
        /// Calculates the similarity of two strings using <para>Jaro and   Winkler Similarity.</para>
        /// </summary>
        /// <param name="aSource">source of string</param>
        /// <param name="aTarget">target string</param>
        /// <returns>a value between 0-1 of the similarity</returns>
        double CalculateSimilarity(string aSource, string aTarget);
    }
}
