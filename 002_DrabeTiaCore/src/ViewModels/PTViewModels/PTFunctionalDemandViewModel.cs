using DrabeTia.Core.Data;
using DrabeTia.Core.Factories;
using DrabeTia.Core.Helpers;
using DrabeTia.Core.Localization;
using DrabeTia.Core.Models;
using DrabeTia.Core.MVVM;
using DrabeTia.Core.ViewModels.Proxies;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows.Input;


namespace DrabeTia.Core.ViewModels.PTViewModels
{
    /// <summary>
    /// The <see cref="PTViewModelBase"/> for the <see cref="PTFunctionalDemandModel"/> object.
    /// </summary>
    public class PTFunctionalDemandViewModel : PTViewModelBase
    {
        private PTFunctionalDemandModel _demand;
        /// <summary>
        /// The demand that if fulfilled is less important.
        /// </summary>
        public const double WeightLessImportant = 0.5;
        /// <summary>
        /// The demand that if fulfilled is more important.
        /// </summary>
        public const double WeightVeryImportant = 1.0;

        public DataChangedNotifier DCN_IsEvaluationDone {
            get { return DataChangedNotifier.NoValue; }
        }


        public PTFunctionalDemandViewModel(PTFunctionalDemandModel? aDemand)
        {
            // RFQResponses is built before Demand is assigned because the Demand setter writes
            // RFQResponses.ResponseList; reversing the order would dereference a null list view
            // model.
            RFQResponses = new PTRFQResponseListViewModel(aDemand?.RFQResponses) { Parent = this };
            RFQResponses.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnResponsePropertyChanged);
            // Hooked before Demand is set so the first BuildRequirementLevels already reports its
            // additions through the children-changed handler.
            RequirementLevels.CollectionChanged += (aSender, anEvent) => ViewModelHelpers.OnChildrenChangedHandler(this, aSender, anEvent);

            // A null demand is accepted here, but every property below dereferences _demand, so
            // they throw until a real model is assigned.
            Demand = aDemand!;
            ToggleIsEvaluationDoneCommand = new RelayCommand<PTRespondingCompanyViewModel>(ToggleIsEvaluationDoneAction);
            EvaluateDemandCommand = new RelayCommand(EvaluateDemandAction);
        }

        /// <summary>
        /// Gets or sets the <see cref="PTFunctionalDemandModel"/> that will be
        /// represented by this <see cref="PTFunctionalDemandViewModel"/>.
        /// </summary>
        public PTFunctionalDemandModel Demand {
            get => _demand;
            set {
                // Only when the model instance actually changes are the response list and level
                // view models rebuilt; reassigning the same model does nothing.
                if (SetProperty(ref _demand!, value)) {
                    RFQResponses.ResponseList = _demand?.RFQResponses!;
                    BuildRequirementLevels();
                    // An empty property name tells bindings that every property may have changed,
                    // since all of them read through the new model.
                    NotifyPropertyChanged(String.Empty);
                }
            }
        }
        /// <summary>
        /// Gets or sets the title.
        /// </summary>
        public string Title {
            get => _demand!.Title;
            set
            {
                if (!_demand!.Title.IsTantamount(value))
                {
                    _demand.Title = value;
                    NotifyPropertyChanged(nameof(Title));
                }
            }
        }

        /// <summary>
        /// Weight above WeightLessImportant (0.5) reads as very important, so 0.5 itself is "less
        /// important" and 0.75 is "very important".
        /// </summary>
        public double Weight
        {
            get => _demand!.Weight;
            set
            {
                if (_demand!.Weight != value)
                {
                    _demand.Weight = value;
                    NotifyPropertyChanged(nameof(Weight));
                    // Importance is derived from Weight, so it must be raised together with it.
                    NotifyPropertyChanged(nameof(Importance));
                }
            }
        }

        /// <summary>
        /// Gets a string representing how important a <see cref="PTFunctionalDemandModel"/> is.
        /// </summary>
        public LocString Importance => Weight > WeightLessImportant ? LocStrings.DemandTable_TableOption_VeryImportant : LocStrings.DemandTable_TableOption_LessImportant;

        /// <summary>
        /// Gets or sets the text describing the <see cref="PTFunctionalDemandViewModel"/>.
        /// </summary>
        public string? DetailedDescription
        {
            get => _demand!.DetailedDescription;
            set
            {
                if (!_demand!.DetailedDescription.IsTantamount(value))
                {
                    _demand.DetailedDescription = value;
                    NotifyPropertyChanged(nameof(DetailedDescription));
                }
            }
        }

        /// <summary>
        /// Gets or sets the reference to a text description from a procurement standard
        /// containing the <see cref="PTFunctionalDemandModel"/>.
        /// </summary>
        public string Paragraph
        {
            get => _demand!.Paragraph;
            set
            {
                if (!_demand!.Paragraph.IsTantamount(value))
                {
                    _demand.Paragraph = value;
                    NotifyPropertyChanged(nameof(Paragraph));
                }
            }
        }

        /// <summary>
        /// Gets or sets the <see cref="PTFunctionalDemandModel"/>'s comment description.
        /// </summary>
        public string? CommentDescription
        {
            get => _demand!.CommentDescription;
            set
            {
                if (!_demand!.CommentDescription.IsTantamount(value))
                {
                    _demand.CommentDescription = value;
                    NotifyPropertyChanged(nameof(CommentDescription));
                }
            }
        }

        /// <summary>
        /// Gets or sets the <see cref="PTFunctionalDemandModel"/>'s attachment description.
        /// </summary>
        public string? AttachmentDescription
        {
            get => _demand!.AttachmentDescription;
            set
            {
                if (!_demand!.AttachmentDescription.IsTantamount(value))
                {
                    _demand.AttachmentDescription = value;
                    NotifyPropertyChanged(nameof(AttachmentDescription));
                }
            }
        }
        public List<PTFileAttachmentModel>? Attachments
        {
            // Setter only; the model's list is cleared then refilled, so passing the model's own
            // Attachments list would empty it before copying. A null value throws after the clear.
            set
            {
                _demand!.Attachments.Clear();
                _demand.Attachments.AddRange(value!);

                NotifyPropertyChanged(nameof(Attachments));
                // AttachmentNames is computed from the list, so it is raised with it.
                NotifyPropertyChanged(nameof(AttachmentNames));
            }
        }


        /// <summary>
        /// Retrieves the <see cref="PTFunctionalDemandModel"/>'s attachments as a string. 
        /// </summary>
        public string AttachmentNames
        {
            // Titles are joined with ", ", e.g. "a.pdf, b.docx"; no attachments yields an empty
            // string.
            get
            {
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                for (int i = 0; i < _demand!.Attachments.Count; i++)
                {
                    if (i > 0)
                    {
                        sb.Append(", ");
                    }
                    sb.Append(_demand.Attachments[i].Title);
                }
                return sb.ToString();
            }
        }

        /// <summary>
        /// Gets or sets the <see cref="PTFunctionalDemandModel"/>'s evaluation method.
        /// </summary>
        public string EvalMethod
        {
            get => _demand!.EvalMethod;
            set
            {
                if (!_demand!.EvalMethod.IsTantamount(value))
                {
                    _demand.EvalMethod = value;
                    NotifyPropertyChanged(nameof(EvalMethod));
                }
            }
        }

        /// <summary>
        /// Gets or sets the requirement description if this <see cref="PTFunctionalDemandModel"/>
        /// if met to a degree which merits 5 points.
        /// </summary>
        public string? RequirementFor5Points
        {
            // Level N is stored at index N - 1, so 5 points maps to level 6 (index 5) and 0 points
            // to level 1 (index 0); this holds only while levels are sorted by Points.
            get => GetRequirementLevel(6)?.RequirementDescription;
            set
            {
                // Passing no points means a missing level cannot be created here and
                // AddOrUpdateRequirementLevel throws; only existing levels can be edited through
                // these properties.
                if (AddOrUpdateRequirementLevel(6, value, null))
                {
                    NotifyPropertyChanged(nameof(RequirementFor5Points));
                }
            }
        }

        /// <summary>
        /// Gets or sets the requirement description if this <see cref="PTFunctionalDemandModel"/>
        /// if met to a degree which merits 4 points.
        /// </summary>
        public string? RequirementFor4Points
        {
            get => GetRequirementLevel(5)?.RequirementDescription;
            set
            {
                if (AddOrUpdateRequirementLevel(5, value, null))
                {
                    NotifyPropertyChanged(nameof(RequirementFor4Points));
                }
            }
        }

        /// <summary>
        /// Gets or sets the requirement description if this <see cref="PTFunctionalDemandModel"/>
        /// if met to a degree which merits 3 points.
        /// </summary>
        public string? RequirementFor3Points
        {
            get => GetRequirementLevel(4)?.RequirementDescription;
            set
            {
                if (AddOrUpdateRequirementLevel(4, value, null))
                {
                    NotifyPropertyChanged(nameof(RequirementFor3Points));
                }
            }
        }

        /// <summary>
        /// Gets or sets the requirement description if this <see cref="PTFunctionalDemandModel"/>
        /// if met to a degree which merits 2 points.
        /// </summary>
        public string? RequirementFor2Points
        {
            get => GetRequirementLevel(3)?.RequirementDescription;
            set
            {
                if (AddOrUpdateRequirementLevel(3, value, null))
                {
                    NotifyPropertyChanged(nameof(RequirementFor2Points));
                }
            }
        }

        /// <summary>
        /// Gets or sets the requirement description if this <see cref="PTFunctionalDemandModel"/>
        /// if met to a degree which merits 1 point.
        /// </summary>
        public string? RequirementFor1Point
        {
            get => GetRequirementLevel(2)?.RequirementDescription;
            set
            {
                if (AddOrUpdateRequirementLevel(2, value, null))
                {
                    NotifyPropertyChanged(nameof(RequirementFor1Point));
                }
            }
        }

        /// <summary>
        /// Gets or sets the requirement description if this <see cref="PTFunctionalDemandModel"/>
        /// if met to a degree which merits 0 points.
        /// </summary>
        public string? RequirementFor0Points
        {
            get => GetRequirementLevel(1)?.RequirementDescription;
            set
            {
                if (AddOrUpdateRequirementLevel(1, value, null))
                {
                    NotifyPropertyChanged(nameof(RequirementFor0Points));
                }
            }
        }

        /// <summary>
        /// Gets ot sets the person responsible for the <see cref="PTFunctionalDemandModel"/>.
        /// </summary>
        public PTContactModel? PersonResponsible
        {
            get => _demand!.PersonResponsible;
            set
            {
                if (_demand!.PersonResponsible != value)
                {
                    _demand.PersonResponsible = value!;
                    NotifyPropertyChanged(nameof(PersonResponsible));
                }
            }
        }
        /// <summary>
        /// Gets or sets whether the demand is applicable to the RFQ or
        /// if it be ignored.
        /// </summary>
        public bool IsApplicable
        {
            get => Demand.IsApplicable;
            set
            {
                if (Demand.IsApplicable != value)
                {
                    Demand.IsApplicable = value;
                    NotifyPropertyChanged(nameof(IsApplicable));
                }
            }
        }

        /// <summary>
        /// Gets the <see cref="PTRFQResponseListViewModel"/>.
        /// </summary>
        public PTRFQResponseListViewModel RFQResponses { get; }
        /// <summary>
        /// Gets a collection of <see cref="RequirementLevelViewModel"/>. 
        /// </summary>
        public PTObservableCollection<RequirementLevelViewModel> RequirementLevels { get; } = new();
        /// <summary>
        /// Gets a command that toggles the <see cref="PTRFQSingleCompanyResponseListViewModel{TResponse, TResponseProxy}.IsEvaluationDone"/> property
        /// in a <see cref="PTRFQSingleCompanyResponseListViewModel{TResponse, TResponseProxy}"/>.
        /// </summary>
        public ICommand ToggleIsEvaluationDoneCommand { get; }
        /// <summary>
        /// Gets a command that displays a UI for evaluating a particular <see cref="PTFunctionalDemandModel"/>. 
        /// </summary>
        public IPTCommand EvaluateDemandCommand { get; }

        /// <summary>
        /// Sets all properties from a <see cref="PTFunctionalDemandModel"/> and notifies the
        /// UI.
        /// </summary>
        /// <param name="aDemand"></param>
        /// <exception cref="ArgumentException" />
        public void SetAllProperties(PTFunctionalDemandModel aDemand)
        {
            // Values are copied into the existing model rather than replacing it, so the model
            // must already be assigned.
            if (_demand is null) // data-model should have been inserted into project hierarchy by now.
            {
                throw Root.Instance.ExceptionFactory.CreateException<ArgumentException>(LocStrings.Exception_UpdateOfDataModelNotInProjectHierarchy);
            }
            Title = aDemand.Title;
            Weight = aDemand.Weight;
            DetailedDescription = aDemand.DetailedDescription;
            Paragraph = aDemand.Paragraph;
            CommentDescription = aDemand.CommentDescription;
            AttachmentDescription = aDemand.AttachmentDescription;
            // Runs the Attachments setter, which clears the current list before copying from
            // aDemand.
            Attachments = aDemand.Attachments;
            EvalMethod = aDemand.EvalMethod;
            PersonResponsible = aDemand.PersonResponsible;
            // Levels are applied by position: source index i becomes level i + 1, updating
            // existing ones and appending one past the end, which requires a description and
            // always has a point value here.
            for (int i = 0; i < aDemand.RequirementLevels.Count; i++)
            {
                int points = i + 1;
                AddOrUpdateRequirementLevel(points, aDemand.RequirementLevels[i].RequirementDescription, aDemand.RequirementLevels[i].Points);
            }
            // Sorting afterwards restores the index-to-points mapping the RequirementForNPoints
            // getters depend on.
            SortRequirementLevels();
        }

        /// <summary>
        /// Gets the <see cref="RequirementLevel"/> object correlating to a certain
        /// level where level >= 1 && level <= 6.
        /// </summary>
        /// <param name="aLevel">
        /// The requirement-level. Must be >= 1 && <= 6 else null is returned.
        /// </param>
        /// <returns>
        /// The <see cref="RequirementLevel"/> desired, else null if it doesn't exist or
        /// <paramref name="aLevel"/> is out of range.
        /// </returns>
        public RequirementLevel? GetRequirementLevel(int aLevel)
        {
            // Out-of-range levels, including 0 and anything beyond the current count, give null
            // instead of throwing.
            if (aLevel > 0 && aLevel <= _demand.RequirementLevels.Count)
            {
                return _demand.RequirementLevels[aLevel - 1];                
            }
            return null;
        }

        /// <summary>
        /// Sorts the RequirementLevels list by points.
        /// </summary>
        public void SortRequirementLevels()
        {
            // Subtraction comparer; fine for small point values but would misorder if the
            // difference overflowed int.
            _demand.RequirementLevels.Sort((x, y) => x.Points - y.Points);
            // Sorting may move every level, so all six derived properties are refreshed.
            NotifyPropertyChanged(nameof(RequirementFor5Points));
            NotifyPropertyChanged(nameof(RequirementFor4Points));
            NotifyPropertyChanged(nameof(RequirementFor3Points));
            NotifyPropertyChanged(nameof(RequirementFor2Points));
            NotifyPropertyChanged(nameof(RequirementFor1Point));
            NotifyPropertyChanged(nameof(RequirementFor0Points));
        }

        /// <summary>
        /// Obsolete - Delete via <see cref="PTProcurementProjectViewModel.RemoveModel(PTViewModelBase)"/>!<br/>
        /// Deletes a responding company by it's PTUniqueId from this <see cref="PTFunctionalDemandModel"/>.
        /// </summary>
        /// <param name="aRespondingCompanyID">The PTUniqueId of the responding company to delete</param>
        public void DeleteRespondingCompany(int aRespondingCompanyID)
        {
            RFQResponses.DeleteRespondingCompany(aRespondingCompanyID);
        }

        public override IPTModelBase GetDataModel()
        {
            return Demand;
        }

        /// <summary>
        /// Returns true only if the description or points actually changed. Level must be an
        /// existing position or exactly one past the end; any gap throws ArgumentException.
        /// </summary>
        private bool AddOrUpdateRequirementLevel(int aLevel, string? aRequirementDescription, int? aPoint)
        {
            if (_demand is null)
            {
                return false;
            }

            int positionInCollection = aLevel - 1;
            bool isChanged = false;

            RequirementLevel requirementLevel;

            if (positionInCollection >= 0 && positionInCollection < _demand.RequirementLevels.Count)
            {
                // It already exists so update it.
                requirementLevel = _demand.RequirementLevels[positionInCollection];
            }
            else if (positionInCollection == _demand.RequirementLevels.Count && !string.IsNullOrWhiteSpace(aRequirementDescription) && aPoint.HasValue)
            {
                // It doesn't exist yet so add a new requirement-level to the data-model.
                requirementLevel = new RequirementLevel();
                _demand.RequirementLevels.Add(requirementLevel);
            }
            else
            {
                throw new ArgumentException();
            }

            // Ordinal-culture string.Compare treats null and null as equal, so clearing an already
            // empty description reports no change.
            if (string.Compare(requirementLevel.RequirementDescription, aRequirementDescription) != 0)
            {
                requirementLevel.RequirementDescription = aRequirementDescription!;
                isChanged = true;
            }

            if (aPoint.HasValue && aPoint.Value != requirementLevel.Points)
            {
                requirementLevel.Points = aPoint.Value;
                isChanged = true;
            }
            if (isChanged)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// The view-model collection mirrors the model list in order; it is rebuilt on every Demand
        /// change and is not kept in sync by AddOrUpdateRequirementLevel.
        /// </summary>
        private void BuildRequirementLevels()
        {
            RequirementLevels.Clear();
            _demand.RequirementLevels.ForEach(rl => RequirementLevels.Add(new RequirementLevelViewModel(rl)));
        }

        // Changes 'IsEvaluationDone'
        private void ToggleIsEvaluationDoneAction(PTRespondingCompanyViewModel aRespondingCompany)
        {
            if (aRespondingCompany == null)
            {
                return;
            }

            // Responses for this particular company
            var responseListViewModel = RFQResponses.GetSingleCompanyResponseList(aRespondingCompany.PTUniqueID);
            // A company with no response list for this demand is ignored silently.
            if (responseListViewModel != null)
            {
                responseListViewModel.IsEvaluationDone = !responseListViewModel.IsEvaluationDone;
            }
        }

        private void OnResponsePropertyChanged(object? aSender, System.ComponentModel.PropertyChangedEventArgs someEventArgs)
        {
            // DCN_IsEvaluationDone carries no value; its change notification is forwarded only so
            // bindings on it re-evaluate evaluation state.
            if (someEventArgs.PropertyName == nameof(DCN_IsEvaluationDone))
            {
                // The property selector has changed so signal that 'IsEvaluationDone' has gotten news.
                NotifyPropertyChanged(nameof(DCN_IsEvaluationDone));
            }
        }

        private void EvaluateDemandAction()
        {
            // Assumes the window view model is the main window with a project open; the cast and
            // the null-forgiving access throw otherwise.
            PTProcurementProjectViewModel currentProject = ((PTMainWindowViewModel)(GetWindowViewModel())).CurrentProject!;
            PTRespondingCompanyViewModel? currentSelectedCompany = currentProject.TenderEvaluationSettings.SelectedCompany;

            // Without a selected company no evaluation form is opened.
            if (currentSelectedCompany != null)
            {
                FormBuilder.CreateEvaluateFunctionalDemandForm(GetWindowViewModel(), ref currentProject, this, currentSelectedCompany.PTUniqueID);
            }
        }
    }
}
