/*
 * Builds small, fixed requirement structures for tests: projects, requirement books, chapters and
 * demands with preset defaults. Each public method either makes a new project or adds a book or
 * chapter to one the caller passes in, then returns the new element. Chapter builders come in
 * pairs that share a private Internal method and differ only in whether the result is attached to
 * a book or nested in another chapter. All demands draw their compliance keys from one shared
 * TestComplianceTypes instance, the same one that supplies the project's compliance types and
 * default keys.
 */
using DrabeTia.Core.Factories;
using DrabeTia.Core.Models.Old;

namespace DrabeTia.Testdata.ExampleProjects.Old
{
    public static class BasicProjectsBooksChaptersDemands
    {
        /// <summary>
        /// Created once when the class is first used and shared by every method, so the keys put on
        /// demands come from the same object whose CreateDefaultComplianceTypes result is stored on
        /// projects by CreateProjectWithEmptyBook.
        /// </summary>
        private static TestComplianceTypes
            _testComplianceTypes =
                new TestComplianceTypes(DrabeTia.Core.Root.Instance);

        /// <summary>
        /// Makes a non-mandatory book with weight 1 and internal weight recalculation, and
        /// registers it in the project under aBookName. The project is passed by ref so
        /// PTBuilderOld.AddToProject can work on the caller's variable.
        /// </summary>
        public static PTRequirementBook CreateEmptyBook(ref PTProject aProject, string aBookName = "book")
        {
            var book = new PTRequirementBook();
            book.Mandatory = false;
            book.Weight = 1;
            book.WeightRecalculation = EWeightRecalculation.WeightDeterminedInternally;
            PTBuilderOld.AddToProject(ref aProject, aBookName, book);
            return book;
        }

        /// <summary>
        /// The project gets weight 0, while books and chapters made here get weight 1. Its default
        /// shall key and default should key (the three-option variant) are set before any book
        /// exists.
        /// </summary>
        public static PTProject CreateProjectWithEmptyBook(string aProjectName = "Project with empty book",
            string aBookName = "Empty Book")
        {
            var project = new PTProject();
            project.Mandatory = false;
            project.Weight = 0;
            project.ProjectName = aProjectName;
            project.ComplianceTypes = _testComplianceTypes.CreateDefaultComplianceTypes();
            project.DefaultShallComplianceKey = _testComplianceTypes.ShallComplianceKey;
            project.DefaultShouldComplianceKey = _testComplianceTypes.ShouldCompliance_3_optionsKey;
            // The returned book is not used further; callers reach it through the project, as
            // CreateProjectWithBookWithEmptyChapter does with GetBook(0).
            var book = CreateEmptyBook(ref project, aBookName);
            return project;
        }

        /// <summary>
        /// Starts from a fresh project holding one book, so index 0 is expected to be that book.
        /// The empty chapter is then added to it under aChapter.
        /// </summary>
        public static PTProject CreateProjectWithBookWithEmptyChapter(string aProjectName =
                "ProjectWithBookWithEmptyChapter",
            string aBookName = "Book with empty chapter", string aChapter = "Empty chapter")
        {
            var project = CreateProjectWithEmptyBook(aProjectName, aBookName);
            var book = project.GetBook(0);
            var chapter = new PTChapter();
            chapter.Mandatory = false;
            chapter.Weight = 1;
            chapter.WeightRecalculation = EWeightRecalculation.WeightDeterminedInternally;
            PTBuilderOld.AddToRequirementBook(ref book, aChapter, chapter);
            return project;
        }

        /// <summary>
        /// Unlike CreateProjectWithBookWithEmptyChapter, this adds the book to an existing project
        /// and returns the book rather than the project. The chapter gets the same defaults as
        /// CreateEmptyChapterInternal.
        /// </summary>
        public static PTRequirementBook CreateBookWithEmptyChapter(ref PTProject project,
            string aBookName = "Book with empty chapter", string aChapter = "Empty chapter")
        {
            var book = CreateEmptyBook(ref project, aBookName);
            var chapter = new PTChapter();
            chapter.Mandatory = false;
            chapter.Weight = 1;
            chapter.WeightRecalculation = EWeightRecalculation.WeightDeterminedInternally;
            PTBuilderOld.AddToRequirementBook(ref book, aChapter, chapter);
            return book;
        }

        /// <summary>
        /// Both demands use the three-option should key. Each description is the demand name plus "
        /// description"; with the defaults, the first becomes "Demand 1 description".
        /// </summary>
        public static PTRequirementBook CreateBookWithTwoDemands(ref PTProject aProject,
            string aBookName = "Book with two demands", string aDemand_1 = "Demand 1", string aDemand_2 = "Demand 2")
        {
            // Create a requirement book
            var book = CreateEmptyBook(ref aProject, aBookName);

            // Create first demand
            var demand1 = PTBuilderOld.CreateDemand(aProject, ref book, aDemand_1,
                _testComplianceTypes.ShouldCompliance_3_optionsKey, aDemand_1 + " description");

            // Create second demand
            var demand2 = PTBuilderOld.CreateDemand(aProject, ref book, aDemand_2,
                _testComplianceTypes.ShouldCompliance_3_optionsKey, aDemand_2 + " description");

            return book;
        }

        /// <summary>
        /// Holds the default settings for an empty chapter (not mandatory, weight 1, internal
        /// recalculation), shared by both CreateEmptyChapter overloads.
        /// </summary>
        private static PTChapter CreateEmptyChapterInternal()
        {
            var resultChapter = new PTChapter();
            resultChapter.Mandatory = false;
            resultChapter.Weight = 1;
            resultChapter.WeightRecalculation = EWeightRecalculation.WeightDeterminedInternally;
            return resultChapter;
        }

        /// <summary>
        /// Attaches the empty chapter to a requirement book under aChapterName.
        /// </summary>
        public static PTChapter CreateEmptyChapter(PTProject aProject, ref PTRequirementBook aTarget, string aChapterName)
        {
            var resultChapter = CreateEmptyChapterInternal();
            PTBuilderOld.AddToRequirementBook(ref aTarget, aChapterName, resultChapter);
            return resultChapter;
        }

        /// <summary>
        /// Same as the book overload, but nests the empty chapter inside another chapter.
        /// </summary>
        public static PTChapter CreateEmptyChapter(PTProject aProject, ref PTChapter aTarget, string aChapterName)
        {
            var resultChapter = CreateEmptyChapterInternal();
            PTBuilderOld.AddToChapter(ref aTarget, aChapterName, resultChapter);
            return resultChapter;
        }

        /// <summary>
        /// Builds a detached chapter holding one demand with the shall key. The demand is first
        /// created against the chapter through CreateDemand, then also passed to AddToChapter under
        /// its own name.
        /// </summary>
        private static PTChapter CreateChapterWithOneDemandInternal(PTProject aProject,
            string aDemand1 = "Demand 1.1")
        {
            var chapter = new PTChapter();
            chapter.Mandatory = false;
            chapter.Weight = 1;
            chapter.WeightRecalculation = EWeightRecalculation.WeightDeterminedInternally;

            var demand1 = PTBuilderOld.CreateDemand(aProject, ref chapter, aDemand1,
                _testComplianceTypes.ShallComplianceKey, aDemand1 + " description");
            PTBuilderOld.AddToChapter(ref chapter, aDemand1, demand1);

            return chapter;
        }

        /// <summary>
        /// Attaches the one-demand chapter to a requirement book under aChapterName, defaulting to
        /// "Chapter 1".
        /// </summary>
        public static PTChapter CreateChapterWithOneDemand(PTProject aProject, ref PTRequirementBook aTarget,
            string aChapterName = "Chapter 1", string aDemand1 = "Demand 1.1")
        {
            var chapter = CreateChapterWithOneDemandInternal(aProject, aDemand1);
            PTBuilderOld.AddToRequirementBook(ref aTarget, aChapterName, chapter);
            return chapter;
        }

        /// <summary>
        /// Nests the one-demand chapter inside another chapter under aChapterName.
        /// </summary>
        public static PTChapter CreateChapterWithOneDemand(PTProject aProject, ref PTChapter aTarget,
            string aChapterName = "Chapter 1", string aDemand1 = "Demand 1.1")
        {
            var chapter = CreateChapterWithOneDemandInternal(aProject, aDemand1);
            PTBuilderOld.AddToChapter(ref aTarget, aChapterName, chapter);
            return chapter;
        }

        /// <summary>
        /// The two demands use different keys: the first uses the shall key and the second the
        /// three-option should key. With the defaults, "Demand 1.1" is shall and "Demand 1.2" is
        /// should.
        /// </summary>
        private static PTChapter CreateChapterWithTwoDemandsInternal(PTProject aProject,
            string aDemand1 = "Demand 1.1", string aDemand2 = "Demand 1.2")
        {
            var chapter = new PTChapter();
            chapter.Mandatory = false;
            chapter.Weight = 1;
            chapter.WeightRecalculation = EWeightRecalculation.WeightDeterminedInternally;
            var demand1 = PTBuilderOld.CreateDemand(aProject, ref chapter, aDemand1,
                _testComplianceTypes.ShallComplianceKey, aDemand1 + " description");
            var demand2 = PTBuilderOld.CreateDemand(aProject, ref chapter, aDemand2,
                _testComplianceTypes.ShouldCompliance_3_optionsKey, aDemand2 + " description");
            return chapter;
        }

        /// <summary>
        /// Nests the two-demand chapter inside aTarget, so demands sit one level deeper than in the
        /// book overload.
        /// </summary>
        public static PTChapter CreateChapterWithTwoDemands(PTProject aProject, ref PTChapter aTarget,
            string aChapterName = "Chapter 1", string aDemand1 = "Demand 1.1", string aDemand2 = "Demand 1.2")
        {
            var chapter = CreateChapterWithTwoDemandsInternal(aProject, aDemand1, aDemand2);
            PTBuilderOld.AddToChapter(ref aTarget, aChapterName, chapter);
            return chapter;
        }

        /// <summary>
        /// Attaches the two-demand chapter directly to a requirement book.
        /// </summary>
        public static PTChapter CreateChapterWithTwoDemands(PTProject aProject, ref PTRequirementBook aTarget,
            string aChapterName = "Chapter 1", string aDemand1 = "Demand 1.1", string aDemand2 = "Demand 1.2")
        {
            var chapter = CreateChapterWithTwoDemandsInternal(aProject, aDemand1, aDemand2);
            PTBuilderOld.AddToRequirementBook(ref aTarget, aChapterName, chapter);
            return chapter;
        }

        /// <summary>
        /// Only the first demand uses the shall key; the second and third use the three-option
        /// should key. With the defaults, that gives one shall demand and two should demands.
        /// </summary>
        private static PTChapter CreateChapterWithThreeDemandsInternal(PTProject aProject,
            string aDemand1 = "Demand 1.1", string aDemand2 = "Demand 1.2", string aDemand3 = "Demand 1.3")
        {
            var chapter = new PTChapter();
            chapter.Mandatory = false;
            chapter.Weight = 1;
            chapter.WeightRecalculation = EWeightRecalculation.WeightDeterminedInternally;
            var demand1 = PTBuilderOld.CreateDemand(aProject, ref chapter, aDemand1,
                _testComplianceTypes.ShallComplianceKey, aDemand1 + " description");
            var demand2 = PTBuilderOld.CreateDemand(aProject, ref chapter, aDemand2,
                _testComplianceTypes.ShouldCompliance_3_optionsKey, aDemand2 + " description");
            var demand3 = PTBuilderOld.CreateDemand(aProject, ref chapter, aDemand3,
                _testComplianceTypes.ShouldCompliance_3_optionsKey, aDemand3 + " description");
            return chapter;
        }

        /// <summary>
        /// Nests the three-demand chapter inside another chapter under aChapterName.
        /// </summary>
        public static PTChapter CreateChapterWithThreeDemands(PTProject aProject, ref PTChapter aTarget,
            string aChapterName = "Chapter 1", string aDemand1 = "Demand 1.1", string aDemand2 = "Demand 1.2",
            string aDemand3 = "Demand 1.3")
        {
            var chapter = CreateChapterWithThreeDemandsInternal(aProject, aDemand1, aDemand2, aDemand3);
            PTBuilderOld.AddToChapter(ref aTarget, aChapterName, chapter);
            return chapter;
        }

        /// <summary>
        /// Attaches the three-demand chapter directly to a requirement book under aChapterName.
        /// </summary>
        public static PTChapter CreateChapterWithThreeDemands(PTProject aProject, ref PTRequirementBook aTarget,
            string aChapterName = "Chapter 1", string aDemand1 = "Demand 1.1", string aDemand2 = "Demand 1.2",
            string aDemand3 = "Demand 1.3")
        {
            var chapter = CreateChapterWithThreeDemandsInternal(aProject, aDemand1, aDemand2, aDemand3);
            PTBuilderOld.AddToRequirementBook(ref aTarget, aChapterName, chapter);
            return chapter;
        }
    }
}
