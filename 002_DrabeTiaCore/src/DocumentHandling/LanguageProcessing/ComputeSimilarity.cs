/*
 * Scores how alike two strings are on a 0 to 1 scale, based on their Levenshtein distance: the
 * number of single-character insertions, deletions and substitutions that turn one into the other.
 * Null or empty input scores 0, and equal strings score 1 before any distance is computed.
 */
using System;

namespace DrabeTia.Core.DocumentHandling.LanguageProcessing
{
	public class ComputeSimilarity : IComputeSimilarity
	{
        public IRoot Root { private get; set; }

        public double CalculateSimilarity(string aSource, string aTarget)
        {
            if ((aSource == null) || (aTarget == null)) return 0.0;
            if ((aSource.Length == 0) || (aTarget.Length == 0)) return 0.0;
            if (aSource == aTarget) return 1.0;

            int stepsToSame = ComputeLevenshteinDistance(aSource, aTarget);
            // The distance is normalized by the longer length; for example, "kitten" against
            // "sitting" has distance 3 over length 7, giving 1 - 3/7 ≈ 0.571.
            return (1.0 - ((double)stepsToSame / (double)Math.Max(aSource.Length, aTarget.Length)));
        }

        private int ComputeLevenshteinDistance(string source, string target)
        {
            if ((source == null) || (target == null)) return 0;
            if ((source.Length == 0) || (target.Length == 0)) return 0;
            if (source == target) return source.Length;

            int sourceWordCount = source.Length;
            int targetWordCount = target.Length;

            // Step 1
            if (sourceWordCount == 0)
                return targetWordCount;

            if (targetWordCount == 0)
                return sourceWordCount;

            // Cell [i,j] holds the distance between the first i characters of source and the first
            // j of target. Row and column 0 are seeded with 0..n, because turning a prefix into an
            // empty string costs its length.
            int[,] distance = new int[sourceWordCount + 1, targetWordCount + 1];

            // Step 2
            for (int i = 0; i <= sourceWordCount; distance[i, 0] = i++) { }
            for (int j = 0; j <= targetWordCount; distance[0, j] = j++) { }

            for (int i = 1; i <= sourceWordCount; i++)
            {
                // Each cell takes the cheapest of three moves: a deletion from above, an insertion
                // from the left, or a diagonal step that costs 0 when the characters match and 1
                // otherwise.
                for (int j = 1; j <= targetWordCount; j++)
                {
                    // Step 3
                    int cost = (target[j - 1] == source[i - 1]) ? 0 : 1;

                    // Step 4
                    distance[i, j] = Math.Min(Math.Min(distance[i - 1, j] + 1, distance[i, j - 1] + 1), distance[i - 1, j - 1] + cost);
                }

            }
            return distance[sourceWordCount, targetWordCount];
        }
    }
}
