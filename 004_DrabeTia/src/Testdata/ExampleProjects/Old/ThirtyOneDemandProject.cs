/*
 * Builds fixed in-memory requirement projects for tests: one tree of two books and 31 demands,
 * plus variants layered on top of it. Create31DemandProject assembles the tree through the
 * BasicProjectsBooksChaptersDemands helpers, and the weight variant reopens that tree to set a
 * weight on each demand by book, chapter and demand index. The remaining variants start from the
 * weighted project and then write ComplianceIndex values directly, or change compliance types
 * through PTBuilderOld using keys from the shared _testComplianceTypes instance. Some variants
 * stack two layers, changing types first and then setting indices, so each layer depends on the
 * exact shape and positions left by the one below it. Each method starts again from
 * Create31DemandProject instead of reusing an earlier result.
 */
using DrabeTia.Core.Models.Old;
using DrabeTia.Core.Factories;

namespace DrabeTia.Testdata.ExampleProjects.Old
{
    /// <summary>
    /// Static class, so every builder is called on the type and the only state shared between calls
    /// is the compliance-type field below.
    /// </summary>
    public static class ThirtyOneDemandProject
    {
        /// <summary>
        /// Created once, when the class is first used, from Core.Root.Instance. It is read only by
        /// the methods that change compliance types, where it supplies ShallComplianceKey and
        /// ShouldCompliance_3_optionsKey.
        /// </summary>
        private static TestComplianceTypes _testComplianceTypes = new TestComplianceTypes(Core.Root.Instance);

        #region Core
        //Create normal project with 31 Demands
        public static PTProject Create31DemandProject(string aProjectName = "31DemandProject")
        {
            // Starts the project with its first book, named "book1". The helper returns the
            // project rather than the book, so the book is fetched back by position 0.
            PTProject project = BasicProjectsBooksChaptersDemands.CreateProjectWithEmptyBook(aProjectName, "book1");
            PTRequirementBook requirementBook_1 = project.GetBook(0);

            // Book 1 gets 13 demands in total. Chapter 1 holds two of its own plus sub-chapters
            // 1_1 (three demands) and 1_2 (two). Chapter 2 holds none itself and has sub-chapters
            // 2_1 and 2_2 with three each, giving 2+3+2+3+3 = 13. The book and parent chapters are
            // passed by ref, so a helper may replace the caller's variable, and later calls then
            // attach to whatever that variable holds.
            PTChapter chapter_1 = BasicProjectsBooksChaptersDemands.CreateChapterWithTwoDemands(project, ref requirementBook_1, "Chapter 1", "Demand 1_1", "Demand 1_2");
            // Sub-chapters are attached to chapter_1, not to the book. This creates the second
            // nesting level that the later two-step GetChapter paths walk into.
            PTChapter chapter_1_1 = BasicProjectsBooksChaptersDemands.CreateChapterWithThreeDemands(project, ref chapter_1, "Chapter 1_1",
                                                                                                        "Demand 1_1_1", "Demand 1_1_2", "Demand 1_1_3");
            PTChapter chapter_1_2 = BasicProjectsBooksChaptersDemands.CreateChapterWithTwoDemands(project, ref chapter_1, "Chapter 1_2", "Demand 1_2_1", "Demand 1_2_2");
            // Chapter 2 is created empty. Later methods therefore reach its demands only through
            // its sub-chapters and never call GetDemand on this chapter directly.
            PTChapter chapter_2 = BasicProjectsBooksChaptersDemands.CreateEmptyChapter(project, ref requirementBook_1, "Chapter 2");
            PTChapter chapter_2_1 = BasicProjectsBooksChaptersDemands.CreateChapterWithThreeDemands(project, ref chapter_2, "Chapter 2_1",
                                                                                                        "Demand 2_1_1", "Demand 2_1_2", "Demand 2_1_3");
            PTChapter chapter_2_2 = BasicProjectsBooksChaptersDemands.CreateChapterWithThreeDemands(project, ref chapter_2, "Chapter 2_2",
                                                                                                        "Demand 2_2_1", "Demand 2_2_2", "Demand 2_2_3");

            // The second book, "book 2", gets 18 demands. Chapter 1 has three plus sub-chapters
            // 1_1, 1_2 and 1_3 with three each, and an empty Chapter 2 has sub-chapters 2_1 and
            // 2_2 with three each: 3+9+6 = 18, making 13+18 = 31 overall. Here the project itself
            // is passed by ref.
            PTRequirementBook requirementBook_2 = BasicProjectsBooksChaptersDemands.CreateEmptyBook(ref project, "book 2");
            // Chapter and demand names repeat those of book 1, so a name alone does not identify a
            // demand in the project; the book must be known too.
            PTChapter chapter_1_newBook = BasicProjectsBooksChaptersDemands.CreateChapterWithThreeDemands(project, ref requirementBook_2, "Chapter 1",
                                                                                                        "Demand 1_1", "Demand 1_2", "Demand 1_3");
            PTChapter chapter_1_1_newBook = BasicProjectsBooksChaptersDemands.CreateChapterWithThreeDemands(project, ref chapter_1_newBook, "Chapter 1_1",
                                                                                                        "Demand 1_1_1", "Demand 1_1_2", "Demand 1_1_3");
            PTChapter chapter_1_2_newBook = BasicProjectsBooksChaptersDemands.CreateChapterWithThreeDemands(project, ref chapter_1_newBook, "Chapter 1_2",
                                                                                                        "Demand 1_2_1", "Demand 1_2_2", "Demand 1_2_3");
            PTChapter chapter_1_3_newBook = BasicProjectsBooksChaptersDemands.CreateChapterWithThreeDemands(project, ref chapter_1_newBook, "Chapter 1_3",
                                                                                                        "Demand 1_3_1", "Demand 1_3_2", "Demand 1_3_3");
            // This follows the same pattern as book 1: an empty parent chapter whose demands live
            // only in its two sub-chapters.
            PTChapter chapter_2_newBook = BasicProjectsBooksChaptersDemands.CreateEmptyChapter(project, ref requirementBook_2, "Chapter 2");
            PTChapter chapter_2_1_newBook = BasicProjectsBooksChaptersDemands.CreateChapterWithThreeDemands(project, ref chapter_2_newBook, "Chapter 2_1",
                                                                                                        "Demand 2_1_1", "Demand 2_1_2", "Demand 2_1_3");
            PTChapter chapter_2_2_newBook = BasicProjectsBooksChaptersDemands.CreateChapterWithThreeDemands(project, ref chapter_2_newBook, "Chapter 2_2",
                                                                                                        "Demand 2_2_1", "Demand 2_2_2", "Demand 2_2_3");

            // The chapter variables are not returned. Callers reach the tree only through GetBook,
            // GetChapter and GetDemand on the project.
            return project;
        }

        #endregion Core

        #region Requirements

        #region Register demand Weight

        /// <summary>
        /// Returns exactly what Create31DemandProject builds, under a different default name. No
        /// weights or compliance values are changed.
        /// </summary>
        public static PTProject CreateProjectWithTwoBooksWith31Demands(string aProjectName = "ProjectWithTwoBooksWith31Demands")
        {
            PTProject project = Create31DemandProject(aProjectName);
 
            return project;
        }

        /// <summary>
        /// Sets a weight on each of the 31 demands, one line per demand, walking book, chapter,
        /// optional sub-chapter and demand by index. The value depends only on position within a
        /// group: demand 0 gets 0, demand 1 gets 8, and demand 2, present only in three-demand
        /// groups, gets 4. There are 11 groups, 9 of them with three demands, so the project ends
        /// with 11 weights of 0, 11 of 8 and 9 of 4, which sum to 88 + 36 = 124.
        /// </summary>
        public static PTProject CreateProjectWithTwoBooksWith31DemandsSetDemandWeights(string aProjecName = "ProjectWithTwoBooksWith31DemandsSetDemandWeights")
        {
           // The caller's name is passed down to the base builder, so the returned project carries
           // the name of the outermost factory method.
           PTProject project = Create31DemandProject(aProjecName);

            // Book 0, chapter 0 has only two demands of its own, so only indices 0 and 1 appear
            // here; GetDemand(2) is never used at this level of book 0.
            project.GetBook(0).GetChapter(0).GetDemand(0).Weight = 0;
            project.GetBook(0).GetChapter(0).GetDemand(1).Weight = 8;
            // Book 0, chapter 0 has two sub-chapters: the first with three demands and the second
            // with two. This matches the three-then-two demand counts of sub-chapters 1_1 and 1_2
            // as created above.
            project.GetBook(0).GetChapter(0).GetChapter(0).GetDemand(0).Weight = 0;
            project.GetBook(0).GetChapter(0).GetChapter(0).GetDemand(1).Weight = 8;
            project.GetBook(0).GetChapter(0).GetChapter(0).GetDemand(2).Weight = 4;
            project.GetBook(0).GetChapter(0).GetChapter(1).GetDemand(0).Weight = 0;
            project.GetBook(0).GetChapter(0).GetChapter(1).GetDemand(1).Weight = 8;

            // Book 0, chapter 1 has no demands of its own, so weights start one level down, in its
            // two sub-chapters of three demands each.
            project.GetBook(0).GetChapter(1).GetChapter(0).GetDemand(0).Weight = 0;
            project.GetBook(0).GetChapter(1).GetChapter(0).GetDemand(1).Weight = 8;
            project.GetBook(0).GetChapter(1).GetChapter(0).GetDemand(2).Weight = 4;
            project.GetBook(0).GetChapter(1).GetChapter(1).GetDemand(0).Weight = 0;
            project.GetBook(0).GetChapter(1).GetChapter(1).GetDemand(1).Weight = 8;
            project.GetBook(0).GetChapter(1).GetChapter(1).GetDemand(2).Weight = 4;

            // Book 1, chapter 0 has three demands of its own and three sub-chapters of three, so
            // this block sets 12 weights.
            project.GetBook(1).GetChapter(0).GetDemand(0).Weight = 0;
            project.GetBook(1).GetChapter(0).GetDemand(1).Weight = 8;
            project.GetBook(1).GetChapter(0).GetDemand(2).Weight = 4;
            project.GetBook(1).GetChapter(0).GetChapter(0).GetDemand(0).Weight = 0;
            project.GetBook(1).GetChapter(0).GetChapter(0).GetDemand(1).Weight = 8;
            project.GetBook(1).GetChapter(0).GetChapter(0).GetDemand(2).Weight = 4;
            project.GetBook(1).GetChapter(0).GetChapter(1).GetDemand(0).Weight = 0;
            project.GetBook(1).GetChapter(0).GetChapter(1).GetDemand(1).Weight = 8;
            project.GetBook(1).GetChapter(0).GetChapter(1).GetDemand(2).Weight = 4;
            project.GetBook(1).GetChapter(0).GetChapter(2).GetDemand(0).Weight = 0;
            project.GetBook(1).GetChapter(0).GetChapter(2).GetDemand(1).Weight = 8;
            project.GetBook(1).GetChapter(0).GetChapter(2).GetDemand(2).Weight = 4;

            // Book 1, chapter 1 is again reached only through its two sub-chapters. These 6
            // weights bring the total to 7 + 6 + 12 + 6 = 31.
            project.GetBook(1).GetChapter(1).GetChapter(0).GetDemand(0).Weight = 0;
            project.GetBook(1).GetChapter(1).GetChapter(0).GetDemand(1).Weight = 8;
            project.GetBook(1).GetChapter(1).GetChapter(0).GetDemand(2).Weight = 4;
            project.GetBook(1).GetChapter(1).GetChapter(1).GetDemand(0).Weight = 0;
            project.GetBook(1).GetChapter(1).GetChapter(1).GetDemand(1).Weight = 8;
            project.GetBook(1).GetChapter(1).GetChapter(1).GetDemand(2).Weight = 4;

            return project;
        }

        #endregion

        #region Register demands full

        /// <summary>
        /// Starts from the weighted project and sets ComplianceIndex on all 31 demands by position.
        /// Demand 0 of each group gets 1, and demands 1 and 2 get 2. Combined with the weights,
        /// every weight-0 demand gets 1 and every demand of weight 8 or 4 gets 2: 11 demands at
        /// index 1 and 20 at index 2. Compliance types are not changed, so each index applies to
        /// whatever type the demand had from creation.
        /// </summary>
        public static PTProject CreateProjectWithTwoBooksWith31DemandsWithDemandFully(string aProjectName = "ProjectWithTwoBooksWith31DemandsWithDemandFully")
        {
            // Passing the name on keeps the caller's project name through both layers.
            PTProject project = CreateProjectWithTwoBooksWith31DemandsSetDemandWeights(aProjectName);

            project.GetBook(0).GetChapter(0).GetDemand(0).ComplianceIndex = 1;
            project.GetBook(0).GetChapter(0).GetDemand(1).ComplianceIndex = 2;
            project.GetBook(0).GetChapter(0).GetChapter(0).GetDemand(0).ComplianceIndex = 1;
            project.GetBook(0).GetChapter(0).GetChapter(0).GetDemand(1).ComplianceIndex = 2;
            project.GetBook(0).GetChapter(0).GetChapter(0).GetDemand(2).ComplianceIndex = 2;
            project.GetBook(0).GetChapter(0).GetChapter(1).GetDemand(0).ComplianceIndex = 1;
            project.GetBook(0).GetChapter(0).GetChapter(1).GetDemand(1).ComplianceIndex = 2;

            project.GetBook(0).GetChapter(1).GetChapter(0).GetDemand(0).ComplianceIndex = 1;
            project.GetBook(0).GetChapter(1).GetChapter(0).GetDemand(1).ComplianceIndex = 2;
            project.GetBook(0).GetChapter(1).GetChapter(0).GetDemand(2).ComplianceIndex = 2;
            project.GetBook(0).GetChapter(1).GetChapter(1).GetDemand(0).ComplianceIndex = 1;
            project.GetBook(0).GetChapter(1).GetChapter(1).GetDemand(1).ComplianceIndex = 2;
            project.GetBook(0).GetChapter(1).GetChapter(1).GetDemand(2).ComplianceIndex = 2;

            // Book 1, chapter 0 is the only top-level chapter of book 1 with demands of its own.
            // Its three demands get 1, 2, 2, like every other three-demand group.
            project.GetBook(1).GetChapter(0).GetDemand(0).ComplianceIndex = 1;
            project.GetBook(1).GetChapter(0).GetDemand(1).ComplianceIndex = 2;
            project.GetBook(1).GetChapter(0).GetDemand(2).ComplianceIndex = 2;
            project.GetBook(1).GetChapter(0).GetChapter(0).GetDemand(0).ComplianceIndex = 1;
            project.GetBook(1).GetChapter(0).GetChapter(0).GetDemand(1).ComplianceIndex = 2;
            project.GetBook(1).GetChapter(0).GetChapter(0).GetDemand(2).ComplianceIndex = 2;
            project.GetBook(1).GetChapter(0).GetChapter(1).GetDemand(0).ComplianceIndex = 1;
            project.GetBook(1).GetChapter(0).GetChapter(1).GetDemand(1).ComplianceIndex = 2;
            project.GetBook(1).GetChapter(0).GetChapter(1).GetDemand(2).ComplianceIndex = 2;
            project.GetBook(1).GetChapter(0).GetChapter(2).GetDemand(0).ComplianceIndex = 1;
            project.GetBook(1).GetChapter(0).GetChapter(2).GetDemand(1).ComplianceIndex = 2;
            project.GetBook(1).GetChapter(0).GetChapter(2).GetDemand(2).ComplianceIndex = 2;

            project.GetBook(1).GetChapter(1).GetChapter(0).GetDemand(0).ComplianceIndex = 1;
            project.GetBook(1).GetChapter(1).GetChapter(0).GetDemand(1).ComplianceIndex = 2;
            project.GetBook(1).GetChapter(1).GetChapter(0).GetDemand(2).ComplianceIndex = 2;
            project.GetBook(1).GetChapter(1).GetChapter(1).GetDemand(0).ComplianceIndex = 1;
            project.GetBook(1).GetChapter(1).GetChapter(1).GetDemand(1).ComplianceIndex = 2;
            project.GetBook(1).GetChapter(1).GetChapter(1).GetDemand(2).ComplianceIndex = 2;

            return project;
        }

        #endregion

        #region Register demands With Some Shall and Some Should

        /// <summary>
        /// Works like the fully variant, except that within each group demands 0 and 1 get
        /// ComplianceIndex 1 and demand 2 gets 0. Only three-demand groups have a demand 2, so 9
        /// demands end at 0, all of them the weight-4 ones, and the other 22 end at 1. Compliance
        /// types stay as created.
        /// </summary>
        public static PTProject CreateProjectWithTwoBooksWith31DemandsShallFullyShouldPartlyNone(string aProjectName = "ProjectWithTwoBooksWith31DemandsShallFullyShouldPartlyNone")
        {
            PTProject project = CreateProjectWithTwoBooksWith31DemandsSetDemandWeights(aProjectName);

            project.GetBook(0).GetChapter(0).GetDemand(0).ComplianceIndex = 1;
            project.GetBook(0).GetChapter(0).GetDemand(1).ComplianceIndex = 1;
            project.GetBook(0).GetChapter(0).GetChapter(0).GetDemand(0).ComplianceIndex = 1;
            project.GetBook(0).GetChapter(0).GetChapter(0).GetDemand(1).ComplianceIndex = 1;
            // Sub-chapter 0's third demand holds the only index-0 value in book 0, chapter 0's
            // branch. The chapter's own group and sub-chapter 1 have only two demands each.
            project.GetBook(0).GetChapter(0).GetChapter(0).GetDemand(2).ComplianceIndex = 0;
            project.GetBook(0).GetChapter(0).GetChapter(1).GetDemand(0).ComplianceIndex = 1;
            project.GetBook(0).GetChapter(0).GetChapter(1).GetDemand(1).ComplianceIndex = 1;

            project.GetBook(0).GetChapter(1).GetChapter(0).GetDemand(0).ComplianceIndex = 1;
            project.GetBook(0).GetChapter(1).GetChapter(0).GetDemand(1).ComplianceIndex = 1;
            project.GetBook(0).GetChapter(1).GetChapter(0).GetDemand(2).ComplianceIndex = 0;
            project.GetBook(0).GetChapter(1).GetChapter(1).GetDemand(0).ComplianceIndex = 1;
            project.GetBook(0).GetChapter(1).GetChapter(1).GetDemand(1).ComplianceIndex = 1;
            project.GetBook(0).GetChapter(1).GetChapter(1).GetDemand(2).ComplianceIndex = 0;

            // The chapter's own third demand is one of the 9 set to 0. Its sub-chapters repeat the
            // same 1, 1, 0 pattern.
            project.GetBook(1).GetChapter(0).GetDemand(0).ComplianceIndex = 1;
            project.GetBook(1).GetChapter(0).GetDemand(1).ComplianceIndex = 1;
            project.GetBook(1).GetChapter(0).GetDemand(2).ComplianceIndex = 0;
            project.GetBook(1).GetChapter(0).GetChapter(0).GetDemand(0).ComplianceIndex = 1;
            project.GetBook(1).GetChapter(0).GetChapter(0).GetDemand(1).ComplianceIndex = 1;
            project.GetBook(1).GetChapter(0).GetChapter(0).GetDemand(2).ComplianceIndex = 0;
            project.GetBook(1).GetChapter(0).GetChapter(1).GetDemand(0).ComplianceIndex = 1;
            project.GetBook(1).GetChapter(0).GetChapter(1).GetDemand(1).ComplianceIndex = 1;
            project.GetBook(1).GetChapter(0).GetChapter(1).GetDemand(2).ComplianceIndex = 0;
            project.GetBook(1).GetChapter(0).GetChapter(2).GetDemand(0).ComplianceIndex = 1;
            project.GetBook(1).GetChapter(0).GetChapter(2).GetDemand(1).ComplianceIndex = 1;
            project.GetBook(1).GetChapter(0).GetChapter(2).GetDemand(2).ComplianceIndex = 0;

            project.GetBook(1).GetChapter(1).GetChapter(0).GetDemand(0).ComplianceIndex = 1;
            project.GetBook(1).GetChapter(1).GetChapter(0).GetDemand(1).ComplianceIndex = 1;
            project.GetBook(1).GetChapter(1).GetChapter(0).GetDemand(2).ComplianceIndex = 0;
            project.GetBook(1).GetChapter(1).GetChapter(1).GetDemand(0).ComplianceIndex = 1;
            project.GetBook(1).GetChapter(1).GetChapter(1).GetDemand(1).ComplianceIndex = 1;
            project.GetBook(1).GetChapter(1).GetChapter(1).GetDemand(2).ComplianceIndex = 0;

            return project;
        }

        /// <summary>
        /// Keeps the weights and changes demands 1 and 2 of every group to the shall type through
        /// PTBuilderOld, which receives the whole project along with each demand. Demand 0 of each
        /// group, the weight-0 one, keeps its original type. That makes 11 + 9 = 20 changed
        /// demands: 4 in book 0 chapter 0's branch, 4 in book 0 chapter 1's, 8 in book 1 chapter
        /// 0's and 4 in book 1 chapter 1's. No ComplianceIndex is set here.
        /// </summary>
        public static PTProject CreateProjectWithTwoBooksWith31DemandsOnlyShallDemandsNone(string aProjectName = "ProjectWithTwoBooksWith31DemandsOnlyShallDemandsNone")
        {
            PTProject project = CreateProjectWithTwoBooksWith31DemandsSetDemandWeights(aProjectName);

            // Each call looks up its demand again from the project by path, so the tree must still
            // have the shape built by Create31DemandProject. Any change to that builder must be
            // mirrored in every path here.
            PTBuilderOld.ChangeComplianceTypeForDemand(project, project.GetBook(0).GetChapter(0).GetDemand(1), _testComplianceTypes.ShallComplianceKey);
            PTBuilderOld.ChangeComplianceTypeForDemand(project, project.GetBook(0).GetChapter(0).GetChapter(0).GetDemand(1), _testComplianceTypes.ShallComplianceKey);
            PTBuilderOld.ChangeComplianceTypeForDemand(project, project.GetBook(0).GetChapter(0).GetChapter(0).GetDemand(2), _testComplianceTypes.ShallComplianceKey);
            PTBuilderOld.ChangeComplianceTypeForDemand(project, project.GetBook(0).GetChapter(0).GetChapter(1).GetDemand(1), _testComplianceTypes.ShallComplianceKey);

            PTBuilderOld.ChangeComplianceTypeForDemand(project, project.GetBook(0).GetChapter(1).GetChapter(0).GetDemand(1), _testComplianceTypes.ShallComplianceKey);
            PTBuilderOld.ChangeComplianceTypeForDemand(project, project.GetBook(0).GetChapter(1).GetChapter(0).GetDemand(2), _testComplianceTypes.ShallComplianceKey);
            PTBuilderOld.ChangeComplianceTypeForDemand(project, project.GetBook(0).GetChapter(1).GetChapter(1).GetDemand(1), _testComplianceTypes.ShallComplianceKey);
            PTBuilderOld.ChangeComplianceTypeForDemand(project, project.GetBook(0).GetChapter(1).GetChapter(1).GetDemand(2), _testComplianceTypes.ShallComplianceKey);

            // Book 1, chapter 0 has three demands of its own, so its demands 1 and 2 change type
            // here, as well as those in its three sub-chapters.
            PTBuilderOld.ChangeComplianceTypeForDemand(project, project.GetBook(1).GetChapter(0).GetDemand(1), _testComplianceTypes.ShallComplianceKey);
            PTBuilderOld.ChangeComplianceTypeForDemand(project, project.GetBook(1).GetChapter(0).GetDemand(2), _testComplianceTypes.ShallComplianceKey);
            PTBuilderOld.ChangeComplianceTypeForDemand(project, project.GetBook(1).GetChapter(0).GetChapter(0).GetDemand(1), _testComplianceTypes.ShallComplianceKey);
            PTBuilderOld.ChangeComplianceTypeForDemand(project, project.GetBook(1).GetChapter(0).GetChapter(0).GetDemand(2), _testComplianceTypes.ShallComplianceKey);
            PTBuilderOld.ChangeComplianceTypeForDemand(project, project.GetBook(1).GetChapter(0).GetChapter(1).GetDemand(1), _testComplianceTypes.ShallComplianceKey);
            PTBuilderOld.ChangeComplianceTypeForDemand(project, project.GetBook(1).GetChapter(0).GetChapter(1).GetDemand(2), _testComplianceTypes.ShallComplianceKey);
            PTBuilderOld.ChangeComplianceTypeForDemand(project, project.GetBook(1).GetChapter(0).GetChapter(2).GetDemand(1), _testComplianceTypes.ShallComplianceKey);
            PTBuilderOld.ChangeComplianceTypeForDemand(project, project.GetBook(1).GetChapter(0).GetChapter(2).GetDemand(2), _testComplianceTypes.ShallComplianceKey);

            PTBuilderOld.ChangeComplianceTypeForDemand(project, project.GetBook(1).GetChapter(1).GetChapter(0).GetDemand(1), _testComplianceTypes.ShallComplianceKey);
            PTBuilderOld.ChangeComplianceTypeForDemand(project, project.GetBook(1).GetChapter(1).GetChapter(0).GetDemand(2), _testComplianceTypes.ShallComplianceKey);
            PTBuilderOld.ChangeComplianceTypeForDemand(project, project.GetBook(1).GetChapter(1).GetChapter(1).GetDemand(1), _testComplianceTypes.ShallComplianceKey);
            PTBuilderOld.ChangeComplianceTypeForDemand(project, project.GetBook(1).GetChapter(1).GetChapter(1).GetDemand(2), _testComplianceTypes.ShallComplianceKey);

            return project;
        }

        /// <summary>
        /// Makes the same 20 type changes as the shall-only variant, except that the last two take
        /// ShouldCompliance_3_optionsKey instead. Those two are demands 1 and 2 of book 1, chapter
        /// 1, sub-chapter 1, so 18 demands become shall and 2 become should. The body repeats the
        /// shall-only list instead of calling that method, so the two lists must be kept in step by
        /// hand.
        /// </summary>
        public static PTProject CreateProjectWithTwoBooksWith31Demands2ShouldDemandsNone(string aProjectName = "ProjectWithTwoBooksWith31Demands2ShouldDemandsNone")
        {
            PTProject project = CreateProjectWithTwoBooksWith31DemandsSetDemandWeights(aProjectName);

            PTBuilderOld.ChangeComplianceTypeForDemand(project, project.GetBook(0).GetChapter(0).GetDemand(1), _testComplianceTypes.ShallComplianceKey);
            PTBuilderOld.ChangeComplianceTypeForDemand(project, project.GetBook(0).GetChapter(0).GetChapter(0).GetDemand(1), _testComplianceTypes.ShallComplianceKey);
            PTBuilderOld.ChangeComplianceTypeForDemand(project, project.GetBook(0).GetChapter(0).GetChapter(0).GetDemand(2), _testComplianceTypes.ShallComplianceKey);
            PTBuilderOld.ChangeComplianceTypeForDemand(project, project.GetBook(0).GetChapter(0).GetChapter(1).GetDemand(1), _testComplianceTypes.ShallComplianceKey);

            PTBuilderOld.ChangeComplianceTypeForDemand(project, project.GetBook(0).GetChapter(1).GetChapter(0).GetDemand(1), _testComplianceTypes.ShallComplianceKey);
            PTBuilderOld.ChangeComplianceTypeForDemand(project, project.GetBook(0).GetChapter(1).GetChapter(0).GetDemand(2), _testComplianceTypes.ShallComplianceKey);
            PTBuilderOld.ChangeComplianceTypeForDemand(project, project.GetBook(0).GetChapter(1).GetChapter(1).GetDemand(1), _testComplianceTypes.ShallComplianceKey);
            PTBuilderOld.ChangeComplianceTypeForDemand(project, project.GetBook(0).GetChapter(1).GetChapter(1).GetDemand(2), _testComplianceTypes.ShallComplianceKey);

            PTBuilderOld.ChangeComplianceTypeForDemand(project, project.GetBook(1).GetChapter(0).GetDemand(1), _testComplianceTypes.ShallComplianceKey);
            PTBuilderOld.ChangeComplianceTypeForDemand(project, project.GetBook(1).GetChapter(0).GetDemand(2), _testComplianceTypes.ShallComplianceKey);
            PTBuilderOld.ChangeComplianceTypeForDemand(project, project.GetBook(1).GetChapter(0).GetChapter(0).GetDemand(1), _testComplianceTypes.ShallComplianceKey);
            PTBuilderOld.ChangeComplianceTypeForDemand(project, project.GetBook(1).GetChapter(0).GetChapter(0).GetDemand(2), _testComplianceTypes.ShallComplianceKey);
            PTBuilderOld.ChangeComplianceTypeForDemand(project, project.GetBook(1).GetChapter(0).GetChapter(1).GetDemand(1), _testComplianceTypes.ShallComplianceKey);
            PTBuilderOld.ChangeComplianceTypeForDemand(project, project.GetBook(1).GetChapter(0).GetChapter(1).GetDemand(2), _testComplianceTypes.ShallComplianceKey);
            PTBuilderOld.ChangeComplianceTypeForDemand(project, project.GetBook(1).GetChapter(0).GetChapter(2).GetDemand(1), _testComplianceTypes.ShallComplianceKey);
            PTBuilderOld.ChangeComplianceTypeForDemand(project, project.GetBook(1).GetChapter(0).GetChapter(2).GetDemand(2), _testComplianceTypes.ShallComplianceKey);

            PTBuilderOld.ChangeComplianceTypeForDemand(project, project.GetBook(1).GetChapter(1).GetChapter(0).GetDemand(1), _testComplianceTypes.ShallComplianceKey);
            PTBuilderOld.ChangeComplianceTypeForDemand(project, project.GetBook(1).GetChapter(1).GetChapter(0).GetDemand(2), _testComplianceTypes.ShallComplianceKey);
            // These two are the only demands anywhere set to the should type. The fully variant
            // below gives exactly these two a ComplianceIndex of 2.
            PTBuilderOld.ChangeComplianceTypeForDemand(project, project.GetBook(1).GetChapter(1).GetChapter(1).GetDemand(1), _testComplianceTypes.ShouldCompliance_3_optionsKey);
            PTBuilderOld.ChangeComplianceTypeForDemand(project, project.GetBook(1).GetChapter(1).GetChapter(1).GetDemand(2), _testComplianceTypes.ShouldCompliance_3_optionsKey);

            return project;
        }

        /// <summary>
        /// Builds on the variant with two should demands, so the type changes are already in place
        /// before any index is written. It then sets ComplianceIndex 1 on 29 demands and 2 on the
        /// two should demands. The 11 weight-0 demands, whose type was never changed, also get
        /// index 1.
        /// </summary>
        public static PTProject CreateProjectWithTwoBooksWith31Demands2ShouldDemandsFully(string aProjectName = "ProjectWithTwoBooksWith31Demands2ShouldDemandsFully")
        {
            PTProject project = CreateProjectWithTwoBooksWith31Demands2ShouldDemandsNone(aProjectName);

            // Every demand is written explicitly, including demand 0 of each group, which was
            // never passed to ChangeComplianceTypeForDemand.
            project.GetBook(0).GetChapter(0).GetDemand(0).ComplianceIndex = 1;
            project.GetBook(0).GetChapter(0).GetDemand(1).ComplianceIndex = 1;
            project.GetBook(0).GetChapter(0).GetChapter(0).GetDemand(0).ComplianceIndex = 1;
            project.GetBook(0).GetChapter(0).GetChapter(0).GetDemand(1).ComplianceIndex = 1;
            project.GetBook(0).GetChapter(0).GetChapter(0).GetDemand(2).ComplianceIndex = 1;
            project.GetBook(0).GetChapter(0).GetChapter(1).GetDemand(0).ComplianceIndex = 1;
            project.GetBook(0).GetChapter(0).GetChapter(1).GetDemand(1).ComplianceIndex = 1;

            project.GetBook(0).GetChapter(1).GetChapter(0).GetDemand(0).ComplianceIndex = 1;
            project.GetBook(0).GetChapter(1).GetChapter(0).GetDemand(1).ComplianceIndex = 1;
            project.GetBook(0).GetChapter(1).GetChapter(0).GetDemand(2).ComplianceIndex = 1;
            project.GetBook(0).GetChapter(1).GetChapter(1).GetDemand(0).ComplianceIndex = 1;
            project.GetBook(0).GetChapter(1).GetChapter(1).GetDemand(1).ComplianceIndex = 1;
            project.GetBook(0).GetChapter(1).GetChapter(1).GetDemand(2).ComplianceIndex = 1;

            project.GetBook(1).GetChapter(0).GetDemand(0).ComplianceIndex = 1;
            project.GetBook(1).GetChapter(0).GetDemand(1).ComplianceIndex = 1;
            project.GetBook(1).GetChapter(0).GetDemand(2).ComplianceIndex = 1;
            project.GetBook(1).GetChapter(0).GetChapter(0).GetDemand(0).ComplianceIndex = 1;
            project.GetBook(1).GetChapter(0).GetChapter(0).GetDemand(1).ComplianceIndex = 1;
            project.GetBook(1).GetChapter(0).GetChapter(0).GetDemand(2).ComplianceIndex = 1;
            project.GetBook(1).GetChapter(0).GetChapter(1).GetDemand(0).ComplianceIndex = 1;
            project.GetBook(1).GetChapter(0).GetChapter(1).GetDemand(1).ComplianceIndex = 1;
            project.GetBook(1).GetChapter(0).GetChapter(1).GetDemand(2).ComplianceIndex = 1;
            project.GetBook(1).GetChapter(0).GetChapter(2).GetDemand(0).ComplianceIndex = 1;
            project.GetBook(1).GetChapter(0).GetChapter(2).GetDemand(1).ComplianceIndex = 1;
            project.GetBook(1).GetChapter(0).GetChapter(2).GetDemand(2).ComplianceIndex = 1;

            project.GetBook(1).GetChapter(1).GetChapter(0).GetDemand(0).ComplianceIndex = 1;
            project.GetBook(1).GetChapter(1).GetChapter(0).GetDemand(1).ComplianceIndex = 1;
            project.GetBook(1).GetChapter(1).GetChapter(0).GetDemand(2).ComplianceIndex = 1;
            project.GetBook(1).GetChapter(1).GetChapter(1).GetDemand(0).ComplianceIndex = 1;
            // Only these two lines differ from the shall-only fully variant. They are the demands
            // switched to ShouldCompliance_3_optionsKey, and they alone get 2.
            project.GetBook(1).GetChapter(1).GetChapter(1).GetDemand(1).ComplianceIndex = 2;
            project.GetBook(1).GetChapter(1).GetChapter(1).GetDemand(2).ComplianceIndex = 2;

            return project;
        }

        /// <summary>
        /// Builds on the shall-only variant and sets ComplianceIndex 1 on all 31 demands, including
        /// the 11 weight-0 demands that kept their original type. It differs from the 2-should
        /// fully variant only at book 1, chapter 1, sub-chapter 1, demands 1 and 2, which here are
        /// shall type with index 1.
        /// </summary>
        public static PTProject CreateProjectWithTwoBooksWith31ShallDemandsFully(string aProjectName = "ProjectWithTwoBooksWith31ShallDemandsFully")
        {
            // The layers apply in order: weights from the weight builder, then shall types, then
            // the indices below. The indices are written only after the type changes are in place.
            PTProject project = CreateProjectWithTwoBooksWith31DemandsOnlyShallDemandsNone(aProjectName);

            // Every position gets the same value, so the difference between weight-0 demands and
            // shall-typed ones shows only in weights and types, not in the indices.
            project.GetBook(0).GetChapter(0).GetDemand(0).ComplianceIndex = 1;
            project.GetBook(0).GetChapter(0).GetDemand(1).ComplianceIndex = 1;
            project.GetBook(0).GetChapter(0).GetChapter(0).GetDemand(0).ComplianceIndex = 1;
            project.GetBook(0).GetChapter(0).GetChapter(0).GetDemand(1).ComplianceIndex = 1;
            project.GetBook(0).GetChapter(0).GetChapter(0).GetDemand(2).ComplianceIndex = 1;
            project.GetBook(0).GetChapter(0).GetChapter(1).GetDemand(0).ComplianceIndex = 1;
            project.GetBook(0).GetChapter(0).GetChapter(1).GetDemand(1).ComplianceIndex = 1;

            project.GetBook(0).GetChapter(1).GetChapter(0).GetDemand(0).ComplianceIndex = 1;
            project.GetBook(0).GetChapter(1).GetChapter(0).GetDemand(1).ComplianceIndex = 1;
            project.GetBook(0).GetChapter(1).GetChapter(0).GetDemand(2).ComplianceIndex = 1;
            project.GetBook(0).GetChapter(1).GetChapter(1).GetDemand(0).ComplianceIndex = 1;
            project.GetBook(0).GetChapter(1).GetChapter(1).GetDemand(1).ComplianceIndex = 1;
            project.GetBook(0).GetChapter(1).GetChapter(1).GetDemand(2).ComplianceIndex = 1;

            project.GetBook(1).GetChapter(0).GetDemand(0).ComplianceIndex = 1;
            project.GetBook(1).GetChapter(0).GetDemand(1).ComplianceIndex = 1;
            project.GetBook(1).GetChapter(0).GetDemand(2).ComplianceIndex = 1;
            project.GetBook(1).GetChapter(0).GetChapter(0).GetDemand(0).ComplianceIndex = 1;
            project.GetBook(1).GetChapter(0).GetChapter(0).GetDemand(1).ComplianceIndex = 1;
            project.GetBook(1).GetChapter(0).GetChapter(0).GetDemand(2).ComplianceIndex = 1;
            project.GetBook(1).GetChapter(0).GetChapter(1).GetDemand(0).ComplianceIndex = 1;
            project.GetBook(1).GetChapter(0).GetChapter(1).GetDemand(1).ComplianceIndex = 1;
            project.GetBook(1).GetChapter(0).GetChapter(1).GetDemand(2).ComplianceIndex = 1;
            project.GetBook(1).GetChapter(0).GetChapter(2).GetDemand(0).ComplianceIndex = 1;
            project.GetBook(1).GetChapter(0).GetChapter(2).GetDemand(1).ComplianceIndex = 1;
            project.GetBook(1).GetChapter(0).GetChapter(2).GetDemand(2).ComplianceIndex = 1;

            project.GetBook(1).GetChapter(1).GetChapter(0).GetDemand(0).ComplianceIndex = 1;
            project.GetBook(1).GetChapter(1).GetChapter(0).GetDemand(1).ComplianceIndex = 1;
            project.GetBook(1).GetChapter(1).GetChapter(0).GetDemand(2).ComplianceIndex = 1;
            project.GetBook(1).GetChapter(1).GetChapter(1).GetDemand(0).ComplianceIndex = 1;
            project.GetBook(1).GetChapter(1).GetChapter(1).GetDemand(1).ComplianceIndex = 1;
            project.GetBook(1).GetChapter(1).GetChapter(1).GetDemand(2).ComplianceIndex = 1;

            return project;
        }
        #endregion

        #endregion Requirements
    }
}
