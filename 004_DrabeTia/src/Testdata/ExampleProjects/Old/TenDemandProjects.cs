/*
 * Builds fixed sample requirement projects with two books, five chapters and ten demands, then
 * varies compliance indexes, weights and weight-recalculation modes on top of that layout. Every
 * builder starts from Create10DemandProject, either directly or through a chain of other builders,
 * and then overwrites values at fixed book, chapter and demand positions. Book 0 holds chapters
 * with one and three demands, and book 1 holds three chapters with two demands each, so every
 * index used below depends on that layout. A builder that starts from another builder keeps all of
 * that builder's settings and changes only what it assigns itself, so editing a base builder
 * changes every builder above it. Each call returns a new project, and aProjectName is handed down
 * the chain to the base builder.
 */
using DrabeTia.Core.Models.Old;

namespace DrabeTia.Testdata.ExampleProjects.Old
{
    public static class TenDemandProjects
    {
        /// <summary>
        /// Assembles the shared ten-demand layout that every other builder indexes into; changing
        /// the chapter or demand counts here would make later GetChapter or GetDemand calls point
        /// at different items or run past the end.
        /// </summary>
        public static PTProject Create10DemandProject(string aProjectName = "10DemandProject")
        {
            // Book 0 starts empty and is filled by the two chapter helpers below, in call order,
            // so "Chapter 1" ends up at chapter index 0 and "Chapter 2" at index 1.
            PTProject project = BasicProjectsBooksChaptersDemands.CreateProjectWithEmptyBook(
                aProjectName, "book 1");
            // book is passed by ref to each chapter helper so that the next helper works on
            // whatever book reference the previous one leaves behind.
            PTRequirementBook book = project.GetBook(0);

            // Book 0, chapter 0 gets a single demand, so only GetDemand(0) exists there in every
            // builder below.
            PTChapter c1 = BasicProjectsBooksChaptersDemands
                .CreateChapterWithOneDemand(project, ref book, "Chapter 1", "Demand 1.1");

            // Book 0, chapter 1 gets three demands, at indexes 0 to 2, for a total of four demands
            // in book 0.
            PTChapter c2 = BasicProjectsBooksChaptersDemands
               .CreateChapterWithThreeDemands(project, ref book,
               "Chapter 2", "Demand 2.1", "Demand 2.2", "Demand 2.3");

            // Adds the second book with three chapters of two demands each, which makes six more
            // demands for a total of ten. The builders below reach it as GetBook(1), so they rely
            // on this helper attaching the book to project, which is passed by ref.
            PTRequirementBook book2 = ThreeChapterTestDataInProjectsOrBooksOrChapters
                .CreateThreeChapterBookWithTwoDemandPerChapter(
                ref project, "book 2",
                "Chapter 1", "Chapter 2", "Chapter 3",
                "Demand 1.1", "Demand 1.2", "Demand 2.1", "Demand 2.2",
                "Demand 3.1", "Demand 3.2");
            
            // The returned project holds both books; book2, c1 and c2 serve only as local handles.
            return project;
        }

        /// <summary>
        /// Produces the unchanged base layout under a different default name, with no compliance or
        /// weight changes.
        /// </summary>
        public static PTProject CreateTwoBooksWithChaptersAndTenDemandsUnbalanced(
            string aProjectName = "TwoBooksWithChaptersAndTenDemandsUnbalanced")
        {
            PTProject p = Create10DemandProject(aProjectName);
            return p;
        }

        /// <summary>
        /// Gives all ten demands a compliance index. The first demand of each chapter gets 1 and
        /// every later demand gets 2, which makes five 1s and five 2s.
        /// </summary>
        public static PTProject CreateTwoBooksWithChaptersAndTenDemandsUnbalancedReplied_ver1(
          string aProjectName = "TwoBooksWithChaptersAndTenDemandsUnbalancedReplied_ver1")
        {
            PTProject p = Create10DemandProject(aProjectName);

            // Book 0: chapter 0 has only demand 0, while chapter 1 gets 1, 2, 2 for its three
            // demands.
            p.GetBook(0).GetChapter(0).GetDemand(0).ComplianceIndex = 1;
            p.GetBook(0).GetChapter(1).GetDemand(0).ComplianceIndex = 1;
            p.GetBook(0).GetChapter(1).GetDemand(1).ComplianceIndex = 2;
            p.GetBook(0).GetChapter(1).GetDemand(2).ComplianceIndex = 2;

            // Book 1: each of the three chapters gets 1 for demand 0 and 2 for demand 1.
            p.GetBook(1).GetChapter(0).GetDemand(0).ComplianceIndex = 1;
            p.GetBook(1).GetChapter(0).GetDemand(1).ComplianceIndex = 2;
            p.GetBook(1).GetChapter(1).GetDemand(0).ComplianceIndex = 1;
            p.GetBook(1).GetChapter(1).GetDemand(1).ComplianceIndex = 2;
            p.GetBook(1).GetChapter(2).GetDemand(0).ComplianceIndex = 1;
            p.GetBook(1).GetChapter(2).GetDemand(1).ComplianceIndex = 2;
            return p;
        }

        /// <summary>
        /// Sets only the first demand of each of the five chapters to 1. The other five demands
        /// keep whatever compliance index the base layout gave them.
        /// </summary>
        public static PTProject CreateTwoBooksWithChaptersAndTenDemandsUnbalancedReplied_ver2(
          string aProjectName = "TwoBooksWithChaptersAndTenDemandsUnbalancedReplied_ver2")
        {
            PTProject p = Create10DemandProject(aProjectName);

            // Book 0 has no chapter with more than one demand changed here, so chapter 1's demands
            // 1 and 2 stay at their base values.
            p.GetBook(0).GetChapter(0).GetDemand(0).ComplianceIndex = 1;
            p.GetBook(0).GetChapter(1).GetDemand(0).ComplianceIndex = 1;

            // One assignment per book 1 chapter, at demand 0 only.
            p.GetBook(1).GetChapter(0).GetDemand(0).ComplianceIndex = 1;
            p.GetBook(1).GetChapter(1).GetDemand(0).ComplianceIndex = 1;
            p.GetBook(1).GetChapter(2).GetDemand(0).ComplianceIndex = 1;
            return p;
        }

        /// <summary>
        /// Sets book and chapter weights and recalculation modes without touching compliance, and
        /// serves as the base for most of the builders below. Book weights .75 + .25 add up to 1.0,
        /// book 0 chapter weights 0.4 + 0.6 add up to 1.0, and book 1's three chapters at 1/3 each
        /// add up to about 1.
        /// </summary>
        public static PTProject CreateTwoBooksWithChaptersAndTenDemandsChangedChapterWeights_ver1(
          string aProjectName = "TwoBooksWithChaptersAndTenDemandsChangedChapterWeights_ver1")
        {
            PTProject p = Create10DemandProject(aProjectName);

            // Book 0 uses ByChildren and book 1 uses ByParent, so both recalculation modes appear
            // at book level in one project.
            p.GetBook(0).Weight = .75;
            p.GetBook(0).WeightRecalculation = EWeightRecalculation.ByChildren;
            p.GetBook(1).Weight = .25;
            p.GetBook(1).WeightRecalculation = EWeightRecalculation.ByParent;

            // Book 0's chapters likewise get one ByChildren and one ByParent chapter, with weights
            // 2/5 and 3/5.
            p.GetBook(0).GetChapter(0).Weight = 2.0/5.0;
            p.GetBook(0).GetChapter(0).WeightRecalculation = EWeightRecalculation.ByChildren;
            p.GetBook(0).GetChapter(1).Weight = 3.0 / 5.0;
            p.GetBook(0).GetChapter(1).WeightRecalculation = EWeightRecalculation.ByParent;
            // Book 1's chapters get only weights here; their WeightRecalculation keeps the value
            // set by the base layout.
            p.GetBook(1).GetChapter(0).Weight = 1.0 / 3.0;
            p.GetBook(1).GetChapter(1).Weight = 1.0 / 3.0;
            p.GetBook(1).GetChapter(2).Weight = 1.0 / 3.0;

            return p;
        }

        /// <summary>
        /// Combines the weights and modes of ChangedChapterWeights_ver1 with the same compliance
        /// pattern as the Replied_ver1 builder: 1 for each chapter's first demand and 2 for every
        /// later one.
        /// </summary>
        public static PTProject CreateTwoBooksWithChaptersAndTenDemandsChangedChapterWeights_ver2(
          string aProjectName = "TwoBooksWithChaptersAndTenDemandsChangedChapterWeights_ver2")
        {
            PTProject p = CreateTwoBooksWithChaptersAndTenDemandsChangedChapterWeights_ver1(
                aProjectName);

            // Book 0: 1 for chapter 0, then 1, 2, 2 across chapter 1's three demands.
            p.GetBook(0).GetChapter(0).GetDemand(0).ComplianceIndex = 1;
            p.GetBook(0).GetChapter(1).GetDemand(0).ComplianceIndex = 1;
            p.GetBook(0).GetChapter(1).GetDemand(1).ComplianceIndex = 2;
            p.GetBook(0).GetChapter(1).GetDemand(2).ComplianceIndex = 2;

            p.GetBook(1).GetChapter(0).GetDemand(0).ComplianceIndex = 1;
            p.GetBook(1).GetChapter(0).GetDemand(1).ComplianceIndex = 2;
            p.GetBook(1).GetChapter(1).GetDemand(0).ComplianceIndex = 1;
            p.GetBook(1).GetChapter(1).GetDemand(1).ComplianceIndex = 2;
            p.GetBook(1).GetChapter(2).GetDemand(0).ComplianceIndex = 1;
            p.GetBook(1).GetChapter(2).GetDemand(1).ComplianceIndex = 2;
            return p;
        }

        /// <summary>
        /// Same weights as ChangedChapterWeights_ver1, but every demand after the first in its
        /// chapter gets 0 instead of 2. That gives five demands at 1 and five at 0.
        /// </summary>
        public static PTProject CreateTwoBooksWithChaptersAndTenDemandsChangedChapterWeights_ver3(
          string aProjectName = "TwoBooksWithChaptersAndTenDemandsChangedChapterWeights_ver3")
        {
            PTProject p = CreateTwoBooksWithChaptersAndTenDemandsChangedChapterWeights_ver1(
                aProjectName);

            // Book 0: 1, then 1, 0, 0 in chapter 1.
            p.GetBook(0).GetChapter(0).GetDemand(0).ComplianceIndex = 1;
            p.GetBook(0).GetChapter(1).GetDemand(0).ComplianceIndex = 1;
            p.GetBook(0).GetChapter(1).GetDemand(1).ComplianceIndex = 0;
            p.GetBook(0).GetChapter(1).GetDemand(2).ComplianceIndex = 0;

            // Book 1: 1 then 0 in each of its three chapters.
            p.GetBook(1).GetChapter(0).GetDemand(0).ComplianceIndex = 1;
            p.GetBook(1).GetChapter(0).GetDemand(1).ComplianceIndex = 0;
            p.GetBook(1).GetChapter(1).GetDemand(0).ComplianceIndex = 1;
            p.GetBook(1).GetChapter(1).GetDemand(1).ComplianceIndex = 0;
            p.GetBook(1).GetChapter(2).GetDemand(0).ComplianceIndex = 1;
            p.GetBook(1).GetChapter(2).GetDemand(1).ComplianceIndex = 0;
            return p;
        }

        /// <summary>
        /// Sets the same weights and compliance values as ChangedChapterWeights_ver2, under its own
        /// default name.
        /// </summary>
        public static PTProject CreateTwoBooksWithTenDemandsChangedChapterAndShouldWeights_ver1(
          string aProjectName = "TwoBooksWithTenDemandsChangedChapterAndShouldWeights_ver1")
        {
            PTProject p = CreateTwoBooksWithChaptersAndTenDemandsChangedChapterWeights_ver1(
                aProjectName);

            p.GetBook(0).GetChapter(0).GetDemand(0).ComplianceIndex = 1;
            p.GetBook(0).GetChapter(1).GetDemand(0).ComplianceIndex = 1;
            p.GetBook(0).GetChapter(1).GetDemand(1).ComplianceIndex = 2;
            // d1 refers to the same demand as the line above, so the value stays 2.
            PTDemand d1 = p.GetBook(0).GetChapter(1).GetDemand(1);
            d1.ComplianceIndex = 2;
            p.GetBook(0).GetChapter(1).GetDemand(2).ComplianceIndex = 2;

            p.GetBook(1).GetChapter(0).GetDemand(0).ComplianceIndex = 1;
            p.GetBook(1).GetChapter(0).GetDemand(1).ComplianceIndex = 2;
            p.GetBook(1).GetChapter(1).GetDemand(0).ComplianceIndex = 1;
            p.GetBook(1).GetChapter(1).GetDemand(1).ComplianceIndex = 2;
            p.GetBook(1).GetChapter(2).GetDemand(0).ComplianceIndex = 1;
            p.GetBook(1).GetChapter(2).GetDemand(1).ComplianceIndex = 2;

            return p;
        }

        /// <summary>
        /// Starts from ChangedChapterWeights_ver1 and then overwrites every book and chapter weight
        /// with 1 and every mode with None, so only the layout and the compliance values set below
        /// remain distinct. Its default name is the same string as that of
        /// ChangedChapterAndShouldWeights_ver1.
        /// </summary>
        public static PTProject CreateTwoBooksWithTenDemandsChangedChapterWeights_ResetChapterWeights_ver1(
          string aProjectName = "TwoBooksWithTenDemandsChangedChapterAndShouldWeights_ver1")
        {
            PTProject p = CreateTwoBooksWithChaptersAndTenDemandsChangedChapterWeights_ver1(
                aProjectName);

            PTChapter c1 = p.GetBook(0).GetChapter(0);
            PTChapter c2 = p.GetBook(0).GetChapter(1);
            // The weights and modes set by ChangedChapterWeights_ver1 are replaced here, so
            // changing them there has no effect on this builder or on anything built from it.
            p.GetBook(0).Weight = 1.0;
            p.GetBook(0).WeightRecalculation = EWeightRecalculation.None;
            p.GetBook(1).Weight = 1.0;
            p.GetBook(1).WeightRecalculation = EWeightRecalculation.None;

            // All five chapters get weight 1 with mode None, including book 1's chapters, whose
            // mode the base weight builder did not set.
            p.GetBook(0).GetChapter(0).Weight = 1;
            p.GetBook(0).GetChapter(0).WeightRecalculation = EWeightRecalculation.None;
            p.GetBook(0).GetChapter(1).Weight = 1;
            p.GetBook(0).GetChapter(1).WeightRecalculation = EWeightRecalculation.None;
            p.GetBook(1).GetChapter(0).Weight = 1;
            p.GetBook(1).GetChapter(0).WeightRecalculation = EWeightRecalculation.None;
            p.GetBook(1).GetChapter(1).Weight = 1;
            p.GetBook(1).GetChapter(1).WeightRecalculation = EWeightRecalculation.None;
            p.GetBook(1).GetChapter(2).Weight = 1;
            p.GetBook(1).GetChapter(2).WeightRecalculation = EWeightRecalculation.None;
            
            // Compliance pattern: 1 for each chapter's first demand and 2 for the rest.
            // CreateTwoBooksWithTenDemandsChangedBookWeights_ver1 inherits this pattern unchanged.
            p.GetBook(0).GetChapter(0).GetDemand(0).ComplianceIndex = 1;
            p.GetBook(0).GetChapter(1).GetDemand(0).ComplianceIndex = 1;
            p.GetBook(0).GetChapter(1).GetDemand(1).ComplianceIndex = 2;
            PTDemand d1 = p.GetBook(0).GetChapter(1).GetDemand(1);
            d1.ComplianceIndex = 2;
            p.GetBook(0).GetChapter(1).GetDemand(2).ComplianceIndex = 2;

            p.GetBook(1).GetChapter(0).GetDemand(0).ComplianceIndex = 1;
            p.GetBook(1).GetChapter(0).GetDemand(1).ComplianceIndex = 2;
            p.GetBook(1).GetChapter(1).GetDemand(0).ComplianceIndex = 1;
            p.GetBook(1).GetChapter(1).GetDemand(1).ComplianceIndex = 2;
            p.GetBook(1).GetChapter(2).GetDemand(0).ComplianceIndex = 1;
            p.GetBook(1).GetChapter(2).GetDemand(1).ComplianceIndex = 2;

            return p;
        }

        /// <summary>
        /// Starts from the reset builder and keeps its compliance values, then weights only the
        /// books. Book 0 gets .75 with ByChildren and book 1 gets .25 with None, while all chapters
        /// stay at weight 1 with mode None.
        /// </summary>
        public static PTProject CreateTwoBooksWithTenDemandsChangedBookWeights_ver1(
          string aProjectName = "TwoBooksWithTenDemandsChangedBookAndShouldWeights_ver1")
        {
            PTProject p = CreateTwoBooksWithTenDemandsChangedChapterWeights_ResetChapterWeights_ver1(
                aProjectName);

            PTChapter c1 = p.GetBook(0).GetChapter(0);
            PTChapter c2 = p.GetBook(0).GetChapter(1);
            // Unlike ChangedChapterWeights_ver1, book 1 uses None here instead of ByParent.
            p.GetBook(0).Weight = .75;
            p.GetBook(0).WeightRecalculation = EWeightRecalculation.ByChildren;
            p.GetBook(1).Weight = .25;
            p.GetBook(1).WeightRecalculation = EWeightRecalculation.None;

            // These chapter assignments repeat what the reset builder already set, so the chapter
            // state matches it.
            p.GetBook(0).GetChapter(0).Weight = 1;
            p.GetBook(0).GetChapter(0).WeightRecalculation = EWeightRecalculation.None;
            p.GetBook(0).GetChapter(1).Weight = 1;
            p.GetBook(0).GetChapter(1).WeightRecalculation = EWeightRecalculation.None;
            p.GetBook(1).GetChapter(0).Weight = 1;
            p.GetBook(1).GetChapter(0).WeightRecalculation = EWeightRecalculation.None;
            p.GetBook(1).GetChapter(1).Weight = 1;
            p.GetBook(1).GetChapter(1).WeightRecalculation = EWeightRecalculation.None;
            p.GetBook(1).GetChapter(2).Weight = 1;
            p.GetBook(1).GetChapter(2).WeightRecalculation = EWeightRecalculation.None;

            return p;
        }

        /// <summary>
        /// Keeps book weights .75 and .25 from ChangedBookWeights_ver1, which are assigned again
        /// here with the same values, and replaces the compliance values.
        /// </summary>
        public static PTProject CreateTwoBooksWithTenDemandsChangedBookWeights_ver2(
         string aProjectName = "TwoBooksWithTenDemandsChangedBookWeights_ver2")
        {
            PTProject p = CreateTwoBooksWithTenDemandsChangedBookWeights_ver1(
                aProjectName);

            PTChapter c1 = p.GetBook(0).GetChapter(0);
            PTChapter c2 = p.GetBook(0).GetChapter(1);
            // The book weight and mode assignments come before the compliance changes below,
            // matching their order in ChangedBookWeights_ver1.
            p.GetBook(0).Weight = .75;
            p.GetBook(0).WeightRecalculation = EWeightRecalculation.ByChildren;
            p.GetBook(1).Weight = .25;
            p.GetBook(1).WeightRecalculation = EWeightRecalculation.None;

            // Book 0 gets 1 for chapter 0 and 1, 0, 2 in chapter 1, so its last demand keeps index
            // 2 while book 1 uses only 1 and 0.
            p.GetBook(0).GetChapter(0).GetDemand(0).ComplianceIndex = 1;
            p.GetBook(0).GetChapter(1).GetDemand(0).ComplianceIndex = 1;
            p.GetBook(0).GetChapter(1).GetDemand(1).ComplianceIndex = 0;
            p.GetBook(0).GetChapter(1).GetDemand(2).ComplianceIndex = 2;

            // Book 1: 1 then 0 in each chapter.
            p.GetBook(1).GetChapter(0).GetDemand(0).ComplianceIndex = 1;
            p.GetBook(1).GetChapter(0).GetDemand(1).ComplianceIndex = 0;
            p.GetBook(1).GetChapter(1).GetDemand(0).ComplianceIndex = 1;
            p.GetBook(1).GetChapter(1).GetDemand(1).ComplianceIndex = 0;
            p.GetBook(1).GetChapter(2).GetDemand(0).ComplianceIndex = 1;
            p.GetBook(1).GetChapter(2).GetDemand(1).ComplianceIndex = 0;

            return p;
        }

        /// <summary>
        /// Starts from ChangedChapterWeights_ver1, sets compliance values, and then gives a demand
        /// weight of 12 to every demand that is not first in its chapter, five demands in all.
        /// </summary>
        public static PTProject CreateTwoBooksWithTenDemandsChangedChapterAndShouldWeights_ver2(
         string aProjectName = "TwoBooksWithTenDemandsChangedChapterAndShouldWeights_ver2")
        {
            PTProject p = CreateTwoBooksWithChaptersAndTenDemandsChangedChapterWeights_ver1(
                aProjectName);

            // Book 0 uses 1, 1, 2, 2 and book 1 uses 1, 0 in each chapter, so the weighted demands
            // in book 0 have index 2 and those in book 1 have index 0.
            p.GetBook(0).GetChapter(0).GetDemand(0).ComplianceIndex = 1;
            p.GetBook(0).GetChapter(1).GetDemand(0).ComplianceIndex = 1;
            p.GetBook(0).GetChapter(1).GetDemand(1).ComplianceIndex = 2;
            p.GetBook(0).GetChapter(1).GetDemand(2).ComplianceIndex = 2;

            p.GetBook(1).GetChapter(0).GetDemand(0).ComplianceIndex = 1;
            p.GetBook(1).GetChapter(0).GetDemand(1).ComplianceIndex = 0;
            p.GetBook(1).GetChapter(1).GetDemand(0).ComplianceIndex = 1;
            p.GetBook(1).GetChapter(1).GetDemand(1).ComplianceIndex = 0;
            p.GetBook(1).GetChapter(2).GetDemand(0).ComplianceIndex = 1;
            p.GetBook(1).GetChapter(2).GetDemand(1).ComplianceIndex = 0;

            // The five demands weighted 12 are book 0 chapter 1 demands 1 and 2, plus demand 1 of
            // each book 1 chapter. Every first demand keeps its base weight.
            p.GetBook(0).GetChapter(1).GetDemand(1).Weight = 12;
            p.GetBook(0).GetChapter(1).GetDemand(2).Weight = 12;
            p.GetBook(1).GetChapter(0).GetDemand(1).Weight = 12;
            p.GetBook(1).GetChapter(1).GetDemand(1).Weight = 12;
            p.GetBook(1).GetChapter(2).GetDemand(1).Weight = 12;

            return p;
        }

        /// <summary>
        /// Mirrors ChangedChapterAndShouldWeights_ver2 with the books swapped: book 0's later
        /// demands get 0, book 1's get 2, and the same five demands are weighted 12.
        /// </summary>
        public static PTProject CreateTwoBooksWithTenDemandsChangedChapterAndShouldWeights_ver3(
          string aProjectName = "TwoBooksWithTenDemandsChangedChapterAndShouldWeights_ver3")
        {
            PTProject p = CreateTwoBooksWithChaptersAndTenDemandsChangedChapterWeights_ver1(
                aProjectName);

            // Book 0: 1, then 1, 0, 0 in chapter 1.
            p.GetBook(0).GetChapter(0).GetDemand(0).ComplianceIndex = 1;
            p.GetBook(0).GetChapter(1).GetDemand(0).ComplianceIndex = 1;
            p.GetBook(0).GetChapter(1).GetDemand(1).ComplianceIndex = 0;
            p.GetBook(0).GetChapter(1).GetDemand(2).ComplianceIndex = 0;

            // Book 1: 1 then 2 in each chapter.
            p.GetBook(1).GetChapter(0).GetDemand(0).ComplianceIndex = 1;
            p.GetBook(1).GetChapter(0).GetDemand(1).ComplianceIndex = 2;
            p.GetBook(1).GetChapter(1).GetDemand(0).ComplianceIndex = 1;
            p.GetBook(1).GetChapter(1).GetDemand(1).ComplianceIndex = 2;
            p.GetBook(1).GetChapter(2).GetDemand(0).ComplianceIndex = 1;
            p.GetBook(1).GetChapter(2).GetDemand(1).ComplianceIndex = 2;

            // The demand weights are assigned after the compliance values, with the same positions
            // and value 12 as in ver2.
            p.GetBook(0).GetChapter(1).GetDemand(1).Weight = 12;
            p.GetBook(0).GetChapter(1).GetDemand(2).Weight = 12;
            p.GetBook(1).GetChapter(0).GetDemand(1).Weight = 12;
            p.GetBook(1).GetChapter(1).GetDemand(1).Weight = 12;
            p.GetBook(1).GetChapter(2).GetDemand(1).Weight = 12;

            return p;
        }

        /// <summary>
        /// Sets the same compliance values and demand weights as
        /// ChangedChapterAndShouldWeights_ver3 on the same base; only the default project name
        /// differs.
        /// </summary>
        public static PTProject CreateTwoBooksWithTenDemandsChangedChapterAndShouldWeights_ver4(
          string aProjectName = "TwoBooksWithTenDemandsChangedChapterAndShouldWeights_ver4")
        {
            PTProject p = CreateTwoBooksWithChaptersAndTenDemandsChangedChapterWeights_ver1(
                aProjectName);

            // Book 0: 1, then 1, 0, 0; book 1: 1 then 2 in each chapter.
            p.GetBook(0).GetChapter(0).GetDemand(0).ComplianceIndex = 1;
            p.GetBook(0).GetChapter(1).GetDemand(0).ComplianceIndex = 1;
            p.GetBook(0).GetChapter(1).GetDemand(1).ComplianceIndex = 0;
            p.GetBook(0).GetChapter(1).GetDemand(2).ComplianceIndex = 0;

            p.GetBook(1).GetChapter(0).GetDemand(0).ComplianceIndex = 1;
            p.GetBook(1).GetChapter(0).GetDemand(1).ComplianceIndex = 2;
            p.GetBook(1).GetChapter(1).GetDemand(0).ComplianceIndex = 1;
            p.GetBook(1).GetChapter(1).GetDemand(1).ComplianceIndex = 2;
            p.GetBook(1).GetChapter(2).GetDemand(0).ComplianceIndex = 1;
            p.GetBook(1).GetChapter(2).GetDemand(1).ComplianceIndex = 2;

            // The same five later-in-chapter demands get weight 12.
            p.GetBook(0).GetChapter(1).GetDemand(1).Weight = 12;
            p.GetBook(0).GetChapter(1).GetDemand(2).Weight = 12;
            p.GetBook(1).GetChapter(0).GetDemand(1).Weight = 12;
            p.GetBook(1).GetChapter(1).GetDemand(1).Weight = 12;
            p.GetBook(1).GetChapter(2).GetDemand(1).Weight = 12;

            return p;
        }
    }
}
