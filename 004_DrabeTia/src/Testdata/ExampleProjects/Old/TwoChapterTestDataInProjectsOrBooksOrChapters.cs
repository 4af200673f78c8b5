/*
 * Builds in-memory example projects, each holding one requirement book with two chapters that are
 * either empty or hold two demands each. The project factories create a PTProject with the shared
 * compliance types and default keys, then pass it by ref to the book builders. Those builders
 * chain from CreateEmptyTwoChapterBook through BasicProjectsBooksChaptersDemands and PTBuilderOld.
 * The Replied and WeightedChapters variants all start from the same four-demand project and then
 * overwrite compliance indexes, chapter weights or one demand's compliance type, reaching each
 * item by position. All keys come from the one static _testComplianceTypes instance, so the keys
 * given to demands are the same ones set as the project's defaults.
 */
using DrabeTia.Core.Factories;
using DrabeTia.Core.Models.Old;
using DrabeTia.Testdata.ExampleProjects;

namespace DrabeTia.Testdata.ExampleProjects.Old
{
	/// <summary>
	/// Static factory holder for the two-chapter fixtures; it keeps no state other than the shared
	/// compliance-types helper.
	/// </summary>
	public static class TwoChapterTestDataInProjectsOrBooksOrChapters
	{
		/// <summary>
		/// Created once, when the class is first used, from DrabeTia.Core.Root.Instance and then
		/// shared by every factory here. ShallComplianceKey and ShouldCompliance_3_optionsKey are
		/// read from it both for project defaults and for individual demands, so the two stay
		/// consistent.
		/// </summary>
		static TestComplianceTypes _testComplianceTypes = new TestComplianceTypes(
			DrabeTia.Core.Root.Instance
		);

		/// <summary>
		/// Returns a whole project rather than just the book. With defaults, demand descriptions
		/// are derived as name plus " description", for example "Demand 2_2" becomes "Demand 2_2
		/// description".
		/// </summary>
		public static PTProject CreateProjectTwoChapterBookWithTwoDemandsPerChapter(
			string aProjectName = "ProjectTwoChapterBookWithTwoDemandsPerChapter",
			string aBookName = "Empty two chapter book",
			string aChapter1 = "Chapter 1",
			string aChapter2 = "Chapter 2",
			string aDemand_1_1 = "Demand 1_1",
			string aDemand_1_2 = "Demand 1_1",
			string aDemand_2_1 = "Demand 2_1",
			string aDemand_2_2 = "Demand 2_2"
		)
		{
			// Each project gets its own result from CreateDefaultComplianceTypes, while the
			// default shall and should keys come from the shared helper. The project itself has
			// Weight 0 and is not mandatory.
			PTProject project = new PTProject()
			{
				Mandatory = false,
				Weight = 0,
				ProjectName = aProjectName,
				ComplianceTypes = _testComplianceTypes.CreateDefaultComplianceTypes(),
				DefaultShallComplianceKey = _testComplianceTypes.ShallComplianceKey,
				DefaultShouldComplianceKey = _testComplianceTypes.ShouldCompliance_3_optionsKey
			};

			// The project is passed by ref so the book builder can attach the book to it. The
			// returned book is not used here, because the caller reaches it through
			// project.GetBook(0).
			PTRequirementBook requirementBook = CreateTwoChapterBookWithTwoDemandsPerChapter(
				ref project,
				aBookName,
				aChapter1,
				aChapter2,
				aDemand_1_1,
				aDemand_1_2,
				aDemand_2_1,
				aDemand_2_2
			);

			// The project is returned with its book, two chapters and four demands already
			// attached by the builders above.
			return project;
		}

		/// <summary>
		/// Same project setup as the four-demand variant, but the two chapters are left without
		/// demands.
		/// </summary>
		public static PTProject CreateProjectEmptyBookWithTwoEmptyChapters(
			string aProjectName = "ProjectEmptyBookWithTwoEmptyChapters",
			string aBookName = "Empty two chapter book",
			string aChapter1 = "Chapter 1",
			string aChapter2 = "Chapter 2"
		)
		{
			// Same initialisation as in CreateProjectTwoChapterBookWithTwoDemandsPerChapter, so
			// both kinds of fixture share compliance types and default keys.
			PTProject project = new PTProject()
			{
				Mandatory = false,
				Weight = 0,
				ProjectName = aProjectName,
				ComplianceTypes = _testComplianceTypes.CreateDefaultComplianceTypes(),
				DefaultShallComplianceKey = _testComplianceTypes.ShallComplianceKey,
				DefaultShouldComplianceKey = _testComplianceTypes.ShouldCompliance_3_optionsKey
			};

			// Only the side effect on the project matters here; the returned book reference is
			// kept in a local and not used further.
			PTRequirementBook requirementBook = CreateEmptyTwoChapterBook(
				ref project,
				aBookName,
				aChapter1,
				aChapter2
			);

			return project;
		}

		/// <summary>
		/// Creates the book through BasicProjectsBooksChaptersDemands.CreateEmptyBook on the given
		/// project, then appends two chapters. The book is returned so callers can add demands
		/// without looking it up again.
		/// </summary>
		public static PTRequirementBook CreateEmptyTwoChapterBook(
			ref PTProject aProject,
			string aBookName = "Empty two chapter book",
			string aChapter1 = "Chapter 1",
			string aChapter2 = "Chapter 2"
		)
		{
			// The book is created against aProject by ref, so it belongs to the caller's project
			// rather than standing alone.
			PTRequirementBook requirementBook = BasicProjectsBooksChaptersDemands.CreateEmptyBook(
				ref aProject,
				aBookName
			);

			// Both chapters start with Weight 1, are not mandatory and have
			// EWeightRecalculation.notDefined. Variants that need other weights overwrite these
			// values afterwards.
			PTChapter chapter1 = new PTChapter()
			{
				Mandatory = false,
				Weight = 1,
				WeightRecalculation = EWeightRecalculation.notDefined
			};

			PTChapter chapter2 = new PTChapter()
			{
				Mandatory = false,
				Weight = 1,
				WeightRecalculation = EWeightRecalculation.notDefined
			};

			// The two calls are made in this order so that aChapter1 is paired with chapter1 and
			// aChapter2 with chapter2. Later code reaches them positionally through GetChapter(0)
			// and GetChapter(1).
			PTBuilderOld.AddToRequirementBook(ref requirementBook, aChapter1, chapter1);
			PTBuilderOld.AddToRequirementBook(ref requirementBook, aChapter2, chapter2);

			return requirementBook;
		}

		/// <summary>
		/// Builds the empty two-chapter book first and then adds two demands to each chapter. In
		/// each chapter the first demand uses the shall key and the second uses the should key.
		/// </summary>
		public static PTRequirementBook CreateTwoChapterBookWithTwoDemandsPerChapter(
			ref PTProject aProject,
			string aBookName = "TwoChapterBookWithTwoDemandsPerChapter",
			string aChapter_1 = "Chapter 1",
			string aChapter_2 = "Chapter 2",
			string aDemand_1_1 = "Demand 1_1",
			string aDemand_1_2 = "Demand 1_1",
			string aDemand_2_1 = "Demand 2_1",
			string aDemand_2_2 = "Demand 2_2"
		)
		{
			// Reuses the empty-book builder so chapter settings are defined in one place; the
			// chapters are then fetched back by index.
			PTRequirementBook requirementBook = CreateEmptyTwoChapterBook(
				ref aProject,
				aBookName,
				aChapter_1,
				aChapter_2
			);

			// Chapter 0 is the first chapter added in CreateEmptyTwoChapterBook. It is passed by
			// ref to CreateDemand so the demands are created in this chapter.
			PTChapter chapter_1 = requirementBook.GetChapter(0);
			// Each CreateDemand call receives the project, so the compliance key can be given in
			// the project's own terms. The description is the demand name with " description"
			// appended, for example "Demand 1_1 description".
			PTDemand demand_1_1 = PTBuilderOld.CreateDemand(
				aProject,
				ref chapter_1,
				aDemand_1_1,
				_testComplianceTypes.ShallComplianceKey,
				aDemand_1_1 + " description"
			);
			// Second demand of chapter 1, created with the should key. The resulting order within
			// the chapter matches the GetDemand(0) and GetDemand(1) lookups used by the variants
			// below.
			PTDemand demand_1_2 = PTBuilderOld.CreateDemand(
				aProject,
				ref chapter_1,
				aDemand_1_2,
				_testComplianceTypes.ShouldCompliance_3_optionsKey,
				aDemand_1_2 + " description"
			);

			// Chapter index 1 is the second chapter appended, and its two demands follow the same
			// shall-then-should pattern as chapter 1.
			PTChapter chapter_2 = requirementBook.GetChapter(1);
			PTDemand demand_2_1 = PTBuilderOld.CreateDemand(
				aProject,
				ref chapter_2,
				aDemand_2_1,
				_testComplianceTypes.ShallComplianceKey,
				aDemand_2_1 + " description"
			);
			PTDemand demand_2_2 = PTBuilderOld.CreateDemand(
				aProject,
				ref chapter_2,
				aDemand_2_2,
				_testComplianceTypes.ShouldCompliance_3_optionsKey,
				aDemand_2_2 + " description"
			);
			// The demand locals are not read again; the demands are reached through the book and
			// project.
			return requirementBook;
		}

		/// <summary>
		/// Builds the default four-demand project under its own name and then sets a fixed
		/// ComplianceIndex on each demand. The pattern here is 1, 2 for chapter 1 and 1, 2 for
		/// chapter 2.
		/// </summary>
		public static PTProject CreateTwoChapterBookWithTwoDemandsPerChapterReplied_ver1(
			string aProjectName = "TwoChapterBookWithTwoDemandsPerChapterReplied_ver1"
		)
		{
			// All book, chapter and demand names are passed explicitly with the same values as the
			// defaults, so only the project name differs between variants.
			PTProject project = CreateProjectTwoChapterBookWithTwoDemandsPerChapter(
				aProjectName,
				"Empty two chapter book",
				"Chapter 1",
				"Chapter 2",
				"Demand 1_1",
				"Demand 1_1",
				"Demand 2_1",
				"Demand 2_2"
			);

			// Demands are addressed as book 0, chapter n, demand m. The lines are listed in the
			// order chapter 1 first demand, chapter 1 second demand, chapter 2 first demand,
			// chapter 2 second demand.
			project.GetBook(0).GetChapter(0).GetDemand(0).ComplianceIndex = 1;
			project.GetBook(0).GetChapter(0).GetDemand(1).ComplianceIndex = 2;
			project.GetBook(0).GetChapter(1).GetDemand(0).ComplianceIndex = 1;
			project.GetBook(0).GetChapter(1).GetDemand(1).ComplianceIndex = 2;

			return project;
		}

		public static PTProject CreateTwoChapterBookWithTwoDemandsPerChapterReplied_ver2(
			string aProjectName = "TwoChapterBookWithTwoDemandsPerChapterReplied_ver2"
		)
		{
			PTProject project = CreateProjectTwoChapterBookWithTwoDemandsPerChapter(
				aProjectName,
				"Empty two chapter book",
				"Chapter 1",
				"Chapter 2",
				"Demand 1_1",
				"Demand 1_1",
				"Demand 2_1",
				"Demand 2_2"
			);

			// Index pattern 1, 0, 1, 0: the second demand of each chapter gets 0 and the first
			// demand of each chapter gets 1.
			project.GetBook(0).GetChapter(0).GetDemand(0).ComplianceIndex = 1;
			project.GetBook(0).GetChapter(0).GetDemand(1).ComplianceIndex = 0;
			project.GetBook(0).GetChapter(1).GetDemand(0).ComplianceIndex = 1;
			project.GetBook(0).GetChapter(1).GetDemand(1).ComplianceIndex = 0;

			return project;
		}

		public static PTProject CreateTwoChapterBookWithTwoDemandsPerChapterReplied_ver3(
			string aProjectName = "TwoChapterBookWithTwoDemandsPerChapterReplied_ver3"
		)
		{
			PTProject project = CreateProjectTwoChapterBookWithTwoDemandsPerChapter(
				aProjectName,
				"Empty two chapter book",
				"Chapter 1",
				"Chapter 2",
				"Demand 1_1",
				"Demand 1_1",
				"Demand 2_1",
				"Demand 2_2"
			);

			// Index pattern 1, 2, 0, 2, which differs from ver1 only in the first demand of
			// chapter 2.
			project.GetBook(0).GetChapter(0).GetDemand(0).ComplianceIndex = 1;
			project.GetBook(0).GetChapter(0).GetDemand(1).ComplianceIndex = 2;
			project.GetBook(0).GetChapter(1).GetDemand(0).ComplianceIndex = 0;
			project.GetBook(0).GetChapter(1).GetDemand(1).ComplianceIndex = 2;

			return project;
		}

		public static PTProject CreateTwoChapterBookWithTwoDemandsPerChapterReplied_ver4(
			string aProjectName = "TwoChapterBookWithTwoDemandsPerChapterReplied_ver4"
		)
		{
			PTProject project = CreateProjectTwoChapterBookWithTwoDemandsPerChapter(
				aProjectName,
				"Empty two chapter book",
				"Chapter 1",
				"Chapter 2",
				"Demand 1_1",
				"Demand 1_1",
				"Demand 2_1",
				"Demand 2_2"
			);

			// Index pattern 1, 2, 1, 0, which differs from ver1 only in the last demand.
			project.GetBook(0).GetChapter(0).GetDemand(0).ComplianceIndex = 1;
			project.GetBook(0).GetChapter(0).GetDemand(1).ComplianceIndex = 2;
			project.GetBook(0).GetChapter(1).GetDemand(0).ComplianceIndex = 1;
			project.GetBook(0).GetChapter(1).GetDemand(1).ComplianceIndex = 0;

			return project;
		}

		public static PTProject CreateTwoChapterBookWithTwoDemandsPerChapterReplied_ver5(
			string aProjectName = "TwoChapterBookWithTwoDemandsPerChapterReplied_ver5"
		)
		{
			PTProject project = CreateProjectTwoChapterBookWithTwoDemandsPerChapter(
				aProjectName,
				"Empty two chapter book",
				"Chapter 1",
				"Chapter 2",
				"Demand 1_1",
				"Demand 1_1",
				"Demand 2_1",
				"Demand 2_2"
			);

			// Index pattern 1, 2, 1, 1, which differs from ver1 only in the last demand.
			project.GetBook(0).GetChapter(0).GetDemand(0).ComplianceIndex = 1;
			project.GetBook(0).GetChapter(0).GetDemand(1).ComplianceIndex = 2;
			project.GetBook(0).GetChapter(1).GetDemand(0).ComplianceIndex = 1;
			project.GetBook(0).GetChapter(1).GetDemand(1).ComplianceIndex = 1;

			return project;
		}

		public static PTProject CreateTwoChapterBookWithTwoDemandsPerChapterReplied_ver6(
			string aProjectName = "TwoChapterBookWithTwoDemandsPerChapterReplied_ver6"
		)
		{
			PTProject project = CreateProjectTwoChapterBookWithTwoDemandsPerChapter(
				aProjectName,
				"Empty two chapter book",
				"Chapter 1",
				"Chapter 2",
				"Demand 1_1",
				"Demand 1_1",
				"Demand 2_1",
				"Demand 2_2"
			);

			// Index pattern 1, 0, 1, 2, which differs from ver1 only in the second demand of
			// chapter 1.
			project.GetBook(0).GetChapter(0).GetDemand(0).ComplianceIndex = 1;
			project.GetBook(0).GetChapter(0).GetDemand(1).ComplianceIndex = 0;
			project.GetBook(0).GetChapter(1).GetDemand(0).ComplianceIndex = 1;
			project.GetBook(0).GetChapter(1).GetDemand(1).ComplianceIndex = 2;

			return project;
		}

		public static PTProject CreateTwoChapterBookWithTwoDemandsPerChapterReplied_ver7(
			string aProjectName = "TwoChapterBookWithTwoDemandsPerChapterReplied_ver7"
		)
		{
			PTProject project = CreateProjectTwoChapterBookWithTwoDemandsPerChapter(
				aProjectName,
				"Empty two chapter book",
				"Chapter 1",
				"Chapter 2",
				"Demand 1_1",
				"Demand 1_1",
				"Demand 2_1",
				"Demand 2_2"
			);

			// Index pattern 1, 1, 1, 2.
			project.GetBook(0).GetChapter(0).GetDemand(0).ComplianceIndex = 1;
			project.GetBook(0).GetChapter(0).GetDemand(1).ComplianceIndex = 1;
			project.GetBook(0).GetChapter(1).GetDemand(0).ComplianceIndex = 1;
			project.GetBook(0).GetChapter(1).GetDemand(1).ComplianceIndex = 2;

			return project;
		}

		public static PTProject CreateTwoChapterBookWithTwoDemandsPerChapterReplied_ver8(
			string aProjectName = "TwoChapterBookWithTwoDemandsPerChapterReplied_ver8"
		)
		{
			PTProject project = CreateProjectTwoChapterBookWithTwoDemandsPerChapter(
				aProjectName,
				"Empty two chapter book",
				"Chapter 1",
				"Chapter 2",
				"Demand 1_1",
				"Demand 1_1",
				"Demand 2_1",
				"Demand 2_2"
			);

			// All four demands receive ComplianceIndex 1.
			project.GetBook(0).GetChapter(0).GetDemand(0).ComplianceIndex = 1;
			project.GetBook(0).GetChapter(0).GetDemand(1).ComplianceIndex = 1;
			project.GetBook(0).GetChapter(1).GetDemand(0).ComplianceIndex = 1;
			project.GetBook(0).GetChapter(1).GetDemand(1).ComplianceIndex = 1;

			return project;
		}

		public static PTProject CreateTwoChapterBookWithTwoDemandsPerChapterReplied_ver9(
			string aProjectName = "TwoChapterBookWithTwoDemandsPerChapterReplied_ver9"
		)
		{
			PTProject project = CreateProjectTwoChapterBookWithTwoDemandsPerChapter(
				aProjectName,
				"Empty two chapter book",
				"Chapter 1",
				"Chapter 2",
				"Demand 1_1",
				"Demand 1_1",
				"Demand 2_1",
				"Demand 2_2"
			);

			// Index pattern 1, 1, 1, 0.
			project.GetBook(0).GetChapter(0).GetDemand(0).ComplianceIndex = 1;
			project.GetBook(0).GetChapter(0).GetDemand(1).ComplianceIndex = 1;
			project.GetBook(0).GetChapter(1).GetDemand(0).ComplianceIndex = 1;
			project.GetBook(0).GetChapter(1).GetDemand(1).ComplianceIndex = 0;

			return project;
		}

		public static PTProject CreateTwoChapterBookWithTwoDemandsPerChapterReplied_ver10(
			string aProjectName = "TwoChapterBookWithTwoDemandsPerChapterReplied_ver10"
		)
		{
			PTProject project = CreateProjectTwoChapterBookWithTwoDemandsPerChapter(
				aProjectName,
				"Empty two chapter book",
				"Chapter 1",
				"Chapter 2",
				"Demand 1_1",
				"Demand 1_1",
				"Demand 2_1",
				"Demand 2_2"
			);

			// All four demands receive ComplianceIndex 1.
			project.GetBook(0).GetChapter(0).GetDemand(0).ComplianceIndex = 1;
			project.GetBook(0).GetChapter(0).GetDemand(1).ComplianceIndex = 1;
			project.GetBook(0).GetChapter(1).GetDemand(0).ComplianceIndex = 1;
			project.GetBook(0).GetChapter(1).GetDemand(1).ComplianceIndex = 1;

			return project;
		}

		public static PTProject CreateTwoChapterBookWithTwoDemandsPerChapterReplied_ver11(
			string aProjectName = "TwoChapterBookWithTwoDemandsPerChapterReplied_ver11"
		)
		{
			PTProject project = CreateProjectTwoChapterBookWithTwoDemandsPerChapter(
				aProjectName,
				"Empty two chapter book",
				"Chapter 1",
				"Chapter 2",
				"Demand 1_1",
				"Demand 1_1",
				"Demand 2_1",
				"Demand 2_2"
			);

			// Index pattern 0, 2, 1, 2, which differs from ver1 only in the first demand.
			project.GetBook(0).GetChapter(0).GetDemand(0).ComplianceIndex = 0;
			project.GetBook(0).GetChapter(0).GetDemand(1).ComplianceIndex = 2;
			project.GetBook(0).GetChapter(1).GetDemand(0).ComplianceIndex = 1;
			project.GetBook(0).GetChapter(1).GetDemand(1).ComplianceIndex = 2;

			return project;
		}

		public static PTProject CreateTwoChapterBookWithTwoDemandsPerChapterReplied_ver12(
			string aProjectName = "TwoChapterBookWithTwoDemandsPerChapterReplied_ver12"
		)
		{
			PTProject project = CreateProjectTwoChapterBookWithTwoDemandsPerChapter(
				aProjectName,
				"Empty two chapter book",
				"Chapter 1",
				"Chapter 2",
				"Demand 1_1",
				"Demand 1_1",
				"Demand 2_1",
				"Demand 2_2"
			);

			// Index pattern 1, 0, 1, 1.
			project.GetBook(0).GetChapter(0).GetDemand(0).ComplianceIndex = 1;
			project.GetBook(0).GetChapter(0).GetDemand(1).ComplianceIndex = 0;
			project.GetBook(0).GetChapter(1).GetDemand(0).ComplianceIndex = 1;
			project.GetBook(0).GetChapter(1).GetDemand(1).ComplianceIndex = 1;

			return project;
		}

		/// <summary>
		/// Starts from the default four-demand project and passes 0.25 to
		/// PTBuilderOld.ChangeChapterWeight for chapter 0. It also gives demand 2_1 the should key
		/// before setting the indexes.
		/// </summary>
		public static PTProject CreateTwoChapterBookWithTwoDemandsPerChapterWeightedChapters_ver1(
			string aProjectName = "TwoChapterBookWithTwoDemandsPerChapterWeightedChapters_ver1"
		)
		{
			PTProject project = CreateProjectTwoChapterBookWithTwoDemandsPerChapter(
				aProjectName,
				"Empty two chapter book",
				"Chapter 1",
				"Chapter 2",
				"Demand 1_1",
				"Demand 1_1",
				"Demand 2_1",
				"Demand 2_2"
			);
			// Unlike ver2 to ver7, this variant routes the weight of 0.25 through
			// PTBuilderOld.ChangeChapterWeight with the owning book. It does not assign Weight or
			// WeightRecalculation directly, and chapter 1 keeps the Weight of 1 set at creation.
			PTBuilderOld.ChangeChapterWeight(
				project.GetBook(0),
				project.GetBook(0).GetChapter(0),
				0.25
			);
			// Demand 2_1 was created with the shall key. After this call both demands of chapter 2
			// have been given the should key.
			PTBuilderOld.ChangeComplianceTypeForDemand(
				project,
				project.GetBook(0).GetChapter(1).GetDemand(0),
				_testComplianceTypes.ShouldCompliance_3_optionsKey
			);

			// The indexes are written after the compliance-type change, so they are the last
			// values this method assigns to each demand. Pattern: 1, 2, 2, 2.
			project.GetBook(0).GetChapter(0).GetDemand(0).ComplianceIndex = 1;
			project.GetBook(0).GetChapter(0).GetDemand(1).ComplianceIndex = 2;
			project.GetBook(0).GetChapter(1).GetDemand(0).ComplianceIndex = 2;
			project.GetBook(0).GetChapter(1).GetDemand(1).ComplianceIndex = 2;

			return project;
		}

		/// <summary>
		/// Sets both chapter weights directly and gives demand 2_1 the should key before writing
		/// the indexes. ver3 to ver7 repeat this setup and differ only in their index values.
		/// </summary>
		public static PTProject CreateTwoChapterBookWithTwoDemandsPerChapterWeightedChapters_ver2(
			string aProjectName = "TwoChapterBookWithTwoDemandsPerChapterWeightedChapters_ver2"
		)
		{
			PTProject project = CreateProjectTwoChapterBookWithTwoDemandsPerChapter(
				aProjectName,
				"Empty two chapter book",
				"Chapter 1",
				"Chapter 2",
				"Demand 1_1",
				"Demand 1_1",
				"Demand 2_1",
				"Demand 2_2"
			);
			// The two explicit weights are 0.25 and 0.75, which add up to 1.0. The chapters also
			// receive different recalculation modes: all for chapter 0 and chapters for chapter 1.
			project.GetBook(0).GetChapter(0).Weight = 0.25;
			project.GetBook(0).GetChapter(0).WeightRecalculation = EWeightRecalculation.all;
			project.GetBook(0).GetChapter(1).Weight = 0.75;
			project.GetBook(0).GetChapter(1).WeightRecalculation = EWeightRecalculation.chapters;
			// Same change as in WeightedChapters_ver1: demand 2_1, created with the shall key, is
			// passed the should key.
			PTBuilderOld.ChangeComplianceTypeForDemand(
				project,
				project.GetBook(0).GetChapter(1).GetDemand(0),
				_testComplianceTypes.ShouldCompliance_3_optionsKey
			);

			// Index pattern 1, 2, 0, 0.
			project.GetBook(0).GetChapter(0).GetDemand(0).ComplianceIndex = 1;
			project.GetBook(0).GetChapter(0).GetDemand(1).ComplianceIndex = 2;
			project.GetBook(0).GetChapter(1).GetDemand(0).ComplianceIndex = 0;
			project.GetBook(0).GetChapter(1).GetDemand(1).ComplianceIndex = 0;

			return project;
		}

		public static PTProject CreateTwoChapterBookWithTwoDemandsPerChapterWeightedChapters_ver3(
			string aProjectName = "TwoChapterBookWithTwoDemandsPerChapterWeightedChapters_ver3"
		)
		{
			PTProject project = CreateProjectTwoChapterBookWithTwoDemandsPerChapter(
				aProjectName,
				"Empty two chapter book",
				"Chapter 1",
				"Chapter 2",
				"Demand 1_1",
				"Demand 1_1",
				"Demand 2_1",
				"Demand 2_2"
			);
			// Weights 0.25 and 0.75 with recalculation modes all and chapters, the same setup as
			// ver2.
			project.GetBook(0).GetChapter(0).Weight = 0.25;
			project.GetBook(0).GetChapter(0).WeightRecalculation = EWeightRecalculation.all;
			project.GetBook(0).GetChapter(1).Weight = 0.75;
			project.GetBook(0).GetChapter(1).WeightRecalculation = EWeightRecalculation.chapters;
			PTBuilderOld.ChangeComplianceTypeForDemand(
				project,
				project.GetBook(0).GetChapter(1).GetDemand(0),
				_testComplianceTypes.ShouldCompliance_3_optionsKey
			);

			// Index pattern 1, 2, 2, 0.
			project.GetBook(0).GetChapter(0).GetDemand(0).ComplianceIndex = 1;
			project.GetBook(0).GetChapter(0).GetDemand(1).ComplianceIndex = 2;
			project.GetBook(0).GetChapter(1).GetDemand(0).ComplianceIndex = 2;
			project.GetBook(0).GetChapter(1).GetDemand(1).ComplianceIndex = 0;

			return project;
		}

		public static PTProject CreateTwoChapterBookWithTwoDemandsPerChapterWeightedChapters_ver4(
			string aProjectName = "TwoChapterBookWithTwoDemandsPerChapterWeightedChapters_ver4"
		)
		{
			PTProject project = CreateProjectTwoChapterBookWithTwoDemandsPerChapter(
				aProjectName,
				"Empty two chapter book",
				"Chapter 1",
				"Chapter 2",
				"Demand 1_1",
				"Demand 1_1",
				"Demand 2_1",
				"Demand 2_2"
			);
			// Same weight, recalculation and compliance-type setup as ver2.
			project.GetBook(0).GetChapter(0).Weight = 0.25;
			project.GetBook(0).GetChapter(0).WeightRecalculation = EWeightRecalculation.all;
			project.GetBook(0).GetChapter(1).Weight = 0.75;
			project.GetBook(0).GetChapter(1).WeightRecalculation = EWeightRecalculation.chapters;
			PTBuilderOld.ChangeComplianceTypeForDemand(
				project,
				project.GetBook(0).GetChapter(1).GetDemand(0),
				_testComplianceTypes.ShouldCompliance_3_optionsKey
			);

			// Index pattern 1, 2, 2, 1.
			project.GetBook(0).GetChapter(0).GetDemand(0).ComplianceIndex = 1;
			project.GetBook(0).GetChapter(0).GetDemand(1).ComplianceIndex = 2;
			project.GetBook(0).GetChapter(1).GetDemand(0).ComplianceIndex = 2;
			project.GetBook(0).GetChapter(1).GetDemand(1).ComplianceIndex = 1;

			return project;
		}

		public static PTProject CreateTwoChapterBookWithTwoDemandsPerChapterWeightedChapters_ver5(
			string aProjectName = "TwoChapterBookWithTwoDemandsPerChapterWeightedChapters_ver5"
		)
		{
			PTProject project = CreateProjectTwoChapterBookWithTwoDemandsPerChapter(
				aProjectName,
				"Empty two chapter book",
				"Chapter 1",
				"Chapter 2",
				"Demand 1_1",
				"Demand 1_1",
				"Demand 2_1",
				"Demand 2_2"
			);
			// Same weight, recalculation and compliance-type setup as ver2.
			project.GetBook(0).GetChapter(0).Weight = 0.25;
			project.GetBook(0).GetChapter(0).WeightRecalculation = EWeightRecalculation.all;
			project.GetBook(0).GetChapter(1).Weight = 0.75;
			project.GetBook(0).GetChapter(1).WeightRecalculation = EWeightRecalculation.chapters;
			PTBuilderOld.ChangeComplianceTypeForDemand(
				project,
				project.GetBook(0).GetChapter(1).GetDemand(0),
				_testComplianceTypes.ShouldCompliance_3_optionsKey
			);

			// Index pattern 1, 2, 1, 1.
			project.GetBook(0).GetChapter(0).GetDemand(0).ComplianceIndex = 1;
			project.GetBook(0).GetChapter(0).GetDemand(1).ComplianceIndex = 2;
			project.GetBook(0).GetChapter(1).GetDemand(0).ComplianceIndex = 1;
			project.GetBook(0).GetChapter(1).GetDemand(1).ComplianceIndex = 1;

			return project;
		}

		public static PTProject CreateTwoChapterBookWithTwoDemandsPerChapterWeightedChapters_ver6(
			string aProjectName = "TwoChapterBookWithTwoDemandsPerChapterWeightedChapters_ver6"
		)
		{
			PTProject project = CreateProjectTwoChapterBookWithTwoDemandsPerChapter(
				aProjectName,
				"Empty two chapter book",
				"Chapter 1",
				"Chapter 2",
				"Demand 1_1",
				"Demand 1_1",
				"Demand 2_1",
				"Demand 2_2"
			);
			// Same weight, recalculation and compliance-type setup as ver2.
			project.GetBook(0).GetChapter(0).Weight = 0.25;
			project.GetBook(0).GetChapter(0).WeightRecalculation = EWeightRecalculation.all;
			project.GetBook(0).GetChapter(1).Weight = 0.75;
			project.GetBook(0).GetChapter(1).WeightRecalculation = EWeightRecalculation.chapters;
			PTBuilderOld.ChangeComplianceTypeForDemand(
				project,
				project.GetBook(0).GetChapter(1).GetDemand(0),
				_testComplianceTypes.ShouldCompliance_3_optionsKey
			);

			// All four demands receive ComplianceIndex 1.
			project.GetBook(0).GetChapter(0).GetDemand(0).ComplianceIndex = 1;
			project.GetBook(0).GetChapter(0).GetDemand(1).ComplianceIndex = 1;
			project.GetBook(0).GetChapter(1).GetDemand(0).ComplianceIndex = 1;
			project.GetBook(0).GetChapter(1).GetDemand(1).ComplianceIndex = 1;

			return project;
		}

		public static PTProject CreateTwoChapterBookWithTwoDemandsPerChapterWeightedChapters_ver7(
			string aProjectName = "TwoChapterBookWithTwoDemandsPerChapterWeightedChapters_ver7"
		)
		{
			PTProject project = CreateProjectTwoChapterBookWithTwoDemandsPerChapter(
				aProjectName,
				"Empty two chapter book",
				"Chapter 1",
				"Chapter 2",
				"Demand 1_1",
				"Demand 1_1",
				"Demand 2_1",
				"Demand 2_2"
			);
			// Same weight, recalculation and compliance-type setup as ver2.
			project.GetBook(0).GetChapter(0).Weight = 0.25;
			project.GetBook(0).GetChapter(0).WeightRecalculation = EWeightRecalculation.all;
			project.GetBook(0).GetChapter(1).Weight = 0.75;
			project.GetBook(0).GetChapter(1).WeightRecalculation = EWeightRecalculation.chapters;
			PTBuilderOld.ChangeComplianceTypeForDemand(
				project,
				project.GetBook(0).GetChapter(1).GetDemand(0),
				_testComplianceTypes.ShouldCompliance_3_optionsKey
			);

			// Index pattern 0, 2, 2, 2, which differs from WeightedChapters_ver1 only in the first
			// demand, although here the chapter weights are set directly.
			project.GetBook(0).GetChapter(0).GetDemand(0).ComplianceIndex = 0;
			project.GetBook(0).GetChapter(0).GetDemand(1).ComplianceIndex = 2;
			project.GetBook(0).GetChapter(1).GetDemand(0).ComplianceIndex = 2;
			project.GetBook(0).GetChapter(1).GetDemand(1).ComplianceIndex = 2;

			return project;
		}
	}
}
