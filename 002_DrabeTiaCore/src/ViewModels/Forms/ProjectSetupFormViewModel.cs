/*
 * Holds the editable fields of a project setup form as separate field objects, loads them from a
 * procurement project, copies them between forms and reports whether they differ from a project.
 * The constructor first builds the currency list, then subscribes one handler to the form's own
 * PropertyChanged and to each editable field's PropertyChanged. That handler makes the Save and
 * Reset commands re-evaluate whether they can run. The overridden SetProperty keeps the handler
 * attached when a field object is swapped for another. The two header fields are read-only: they
 * are not subscribed, copied or compared.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using DrabeTia.Core.Data;
using DrabeTia.Core.Helpers;
using DrabeTia.Core.Models;
using DrabeTia.Core.MVVM;
using DrabeTia.Core.ViewModels.Forms.Fields;

namespace DrabeTia.Core.ViewModels.Forms
{
    /// <summary>
    /// Each public field property exposes a field object rather than a raw value. Bindings read and
    /// write that object's Value, and only replacing the whole object goes through this class's
    /// SetProperty.
    /// </summary>
    public class ProjectSetupFormViewModel : ViewModelBase
    {
        public FileFieldViewModel FileLocation
        {
            get => _fileLocation;
            set => SetProperty(ref _fileLocation, value);
        }

        public StringFieldViewModel ProjectName
        {
            get => _projectName;
            set => SetProperty(ref _projectName, value);
        }

        public StringFieldViewModel ProjectNumber
        {
            get => _projectNumber;
            set => SetProperty(ref _projectNumber, value);
        }

        public StringFieldViewModel ProjectMembers
        {
            get => _projectMembers;
            set => SetProperty(ref _projectMembers, value);
        }

        public DateFieldViewModel AnswerDate
        {
            get => _answerDate;
            set => SetProperty(ref _answerDate, value);
        }

        /// <summary>
        /// Replaced as a whole by InitializeCurrencies and by Copy. Assigning it through this
        /// setter moves the change subscription from the old combo box to the new one when that
        /// object is a ViewModelBase.
        /// </summary>
        public ComboBoxFieldViewModel Currency
        {
            get => _currency;
            set => SetProperty(ref _currency, value);
        }

        public BoolFieldViewModel IsPublicProcurement
        {
            get => _isPublicProcurement;
            set => SetProperty(ref _isPublicProcurement, value);
        }

        public BoolFieldViewModel UseRaltevioInRfq
        {
            get => _useRaltevioInRfq;
            set => SetProperty(ref _useRaltevioInRfq, value);
        }

        /// <summary>
        /// Display-only header with no setter; it never takes part in copying, loading or change
        /// detection.
        /// </summary>
        public HeaderFieldViewModel PurchaserProfileHeader => _purchaserProfileHeader;

        public StringFieldViewModel PurchaserProfileName
        {
            get => _purchaserProfileName;
            set => SetProperty(ref _purchaserProfileName, value);
        }

        public StringFieldViewModel PurchaserProfileEmail
        {
            get => _purchaserProfileEmail;
            set => SetProperty(ref _purchaserProfileEmail, value);
        }

        public StringFieldViewModel PurchaserProfilePhoneNumber
        {
            get => _purchaserProfilePhoneNumber;
            set => SetProperty(ref _purchaserProfilePhoneNumber, value);
        }

        public StringFieldViewModel PurchaserProfileAddress1
        {
            get => _purchaserProfileAddress1;
            set => SetProperty(ref _purchaserProfileAddress1, value);
        }

        public StringFieldViewModel PurchaserProfileAddress2
        {
            get => _purchaserProfileAddress2;
            set => SetProperty(ref _purchaserProfileAddress2, value);
        }

        public StringFieldViewModel PurchaserProfileCity
        {
            get => _purchaserProfileCity;
            set => SetProperty(ref _purchaserProfileCity, value);
        }

        public StringFieldViewModel PurchaserProfileZipCode
        {
            get => _purchaserProfileZipCode;
            set => SetProperty(ref _purchaserProfileZipCode, value);
        }

        public StringFieldViewModel PurchaserProfileCountry
        {
            get => _purchaserProfileCountry;
            set => SetProperty(ref _purchaserProfileCountry, value);
        }

        /// <summary>
        /// Display-only header, handled like PurchaserProfileHeader: never copied, loaded or
        /// compared.
        /// </summary>
        public HeaderFieldViewModel ExtraHeader => _extraHeader;

        public StringFieldViewModel AdditionalInfo
        {
            get => _additionalInfo;
            set => SetProperty(ref _additionalInfo, value);
        }

        public LocString ResetLabel
        {
            get => _resetLabel;
            set => SetProperty(ref _resetLabel, value);
        }

        /// <summary>
        /// The labels and commands start null until a caller assigns them, which is why the change
        /// handler calls both commands through ?.
        /// </summary>
        public IPTCommand ResetCommand
        {
            get => _resetCommand;
            set => SetProperty(ref _resetCommand, value);
        }

        public LocString SaveLabel
        {
            get => _saveLabel;
            set => SetProperty(ref _saveLabel, value);
        }

        public IPTCommand SaveCommand
        {
            get => _saveCommand;
            set => SetProperty(ref _saveCommand, value);
        }

        /// <summary>
        /// Save-type dialog limited to .pt files. Value holds a Uri, which stays null until a path
        /// is chosen or loaded from a project.
        /// </summary>
        private FileFieldViewModel _fileLocation = new FileFieldViewModel
        {
            Label = Localization.LocStrings.CommonLabel_FileLocation,
            ButtonLabel = Localization.LocStrings.CommonButton_Browse,
            FileDialogType = FileDialogType.Save,
            FileFilter = "DrabeTia (*.pt)|*.pt",
            Value = null
        };

        private StringFieldViewModel _projectName = new StringFieldViewModel
        {
            Label = Localization.LocStrings.ProjectProfile_Label_ProjectName
        };

        private StringFieldViewModel _projectNumber = new StringFieldViewModel
        {
            Label = Localization.LocStrings.ProjectProfile_Label_ProjectNumber
        };

        private StringFieldViewModel _projectMembers = new StringFieldViewModel
        {
            Label = Localization.LocStrings.ProjectProfile_Label_ProjectMembersOpt
        };

        /// <summary>
        /// No date is selected at first. DisplayDate is captured once, when the form object is
        /// built, so a form that lives a long time keeps showing that moment.
        /// </summary>
        private DateFieldViewModel _answerDate = new DateFieldViewModel
        {
            Label = Localization.LocStrings.ProjectProfile_Label_AnswerDateOpt,
            Value = null,
            DateFormat = PTDatePickerFormat.Short,
            DisplayDate = DateTime.Now
        };

        /// <summary>
        /// Left unset here; InitializeCurrencies assigns it during construction. That must happen
        /// before the constructor subscribes to its PropertyChanged, or that subscription
        /// dereferences null.
        /// </summary>
        private ComboBoxFieldViewModel _currency;

        /// <summary>
        /// Both flags start false, the same fallback SetValues uses when no project is given.
        /// </summary>
        private BoolFieldViewModel _isPublicProcurement = new BoolFieldViewModel(Localization.LocStrings.ProjectProfile_Label_PublicProcurement, false);
        private BoolFieldViewModel _useRaltevioInRfq = new BoolFieldViewModel(Localization.LocStrings.ProjectProfile_Label_IncludeRaltevioRFQ, false);

        private HeaderFieldViewModel _purchaserProfileHeader = new HeaderFieldViewModel(Localization.LocStrings.ProjectProfile_Label_PurchaserProfile);

        private StringFieldViewModel _purchaserProfileName = new StringFieldViewModel
        {
            Label = Localization.LocStrings.ProjectProfile_Label_PurchaserName
        };

        private StringFieldViewModel _purchaserProfileEmail = new StringFieldViewModel
        {
            Label = Localization.LocStrings.ProjectProfile_Label_PurchaserEmail
        };

        private StringFieldViewModel _purchaserProfilePhoneNumber = new StringFieldViewModel
        {
            Label = Localization.LocStrings.ProjectProfile_Label_PurchaserPhoneNumber
        };

        private StringFieldViewModel _purchaserProfileAddress1 = new StringFieldViewModel
        {
            Label = Localization.LocStrings.ProjectProfile_Label_PurchaserAddress1
        };

        private StringFieldViewModel _purchaserProfileAddress2 = new StringFieldViewModel
        {
            Label = Localization.LocStrings.ProjectProfile_Label_PurchaserAddress2
        };

        private StringFieldViewModel _purchaserProfileCity = new StringFieldViewModel
        {
            Label = Localization.LocStrings.ProjectProfile_Label_PurchaserCity
        };

        private StringFieldViewModel _purchaserProfileZipCode = new StringFieldViewModel
        {
            Label = Localization.LocStrings.CommonLabel_ZipCode
        };

        private StringFieldViewModel _purchaserProfileCountry = new StringFieldViewModel
        {
            Label = Localization.LocStrings.ProjectProfile_Label_PurchaserCountry
        };

        private HeaderFieldViewModel _extraHeader = new HeaderFieldViewModel(Localization.LocStrings.ProjectProfile_Label_Extra);

        private StringFieldViewModel _additionalInfo = new StringFieldViewModel
        {
            Label = Localization.LocStrings.ProjectProfile_Label_AdditionalInfo,
        };

        private LocString _resetLabel;
        private IPTCommand _resetCommand;
        private LocString _saveLabel;
        private IPTCommand _saveCommand;

        public ProjectSetupFormViewModel(IRoot aRoot)
        {
            // Must run first: it creates _currency, which the subscription list below
            // dereferences. Because the form's own PropertyChanged is not yet subscribed at this
            // point, creating the currency list does not notify the commands.
            InitializeCurrencies(aRoot);

            // Subscribing to the form's own PropertyChanged means that replacing a field object,
            // command or label through a setter also re-evaluates the commands. The handler
            // filters out changes to LocString-typed properties.
            PropertyChanged           += OnPropertyChangedHandler;
            _fileLocation.PropertyChanged        += OnPropertyChangedHandler;
            _projectName.PropertyChanged         += OnPropertyChangedHandler;
            _projectNumber.PropertyChanged       += OnPropertyChangedHandler;
            _projectMembers.PropertyChanged      += OnPropertyChangedHandler;
            _answerDate.PropertyChanged          += OnPropertyChangedHandler;
            _currency.PropertyChanged            += OnPropertyChangedHandler;
            _isPublicProcurement.PropertyChanged += OnPropertyChangedHandler;
            _useRaltevioInRfq.PropertyChanged      += OnPropertyChangedHandler;
            _purchaserProfileName.PropertyChanged    += OnPropertyChangedHandler;
            _purchaserProfileEmail.PropertyChanged   += OnPropertyChangedHandler;
            _purchaserProfilePhoneNumber.PropertyChanged      += OnPropertyChangedHandler;
            _purchaserProfileAddress1.PropertyChanged += OnPropertyChangedHandler;
            _purchaserProfileAddress2.PropertyChanged += OnPropertyChangedHandler;
            _purchaserProfileCity.PropertyChanged    += OnPropertyChangedHandler;
            _purchaserProfileZipCode.PropertyChanged  += OnPropertyChangedHandler;
            _purchaserProfileCountry.PropertyChanged += OnPropertyChangedHandler;
            _additionalInfo.PropertyChanged      += OnPropertyChangedHandler;
        }

        /// <summary>
        /// Builds a fresh form, with its own currency list and subscriptions, and copies values
        /// into it. The nested X = { Value = ... } initializers do not call the property setters;
        /// they read the copy's existing field object and set its Value, so the copy keeps its own
        /// field instances. Currency, by contrast, is replaced through the setter with
        /// _currency.Copy(). Labels and commands are shared by reference, not duplicated.
        /// </summary>
        public ProjectSetupFormViewModel Copy()
        {
            var copy = new ProjectSetupFormViewModel(GetRoot())
            {
                FileLocation                  = {  Value = _fileLocation.Value },
                ProjectName                   = {  Value = _projectName.Value },
                ProjectNumber                 = {  Value = _projectNumber.Value },
                ProjectMembers                = {  Value = _projectMembers.Value },
                AnswerDate                    = {  Value = _answerDate.Value },
                Currency                      = _currency.Copy(),
                IsPublicProcurement           = {  Value = _isPublicProcurement.Value},
                UseRaltevioInRfq                = {  Value = _useRaltevioInRfq.Value },
                PurchaserProfileName          = {  Value = _purchaserProfileName.Value },
                PurchaserProfileEmail         = {  Value = _purchaserProfileEmail.Value },
                PurchaserProfilePhoneNumber   = {  Value = _purchaserProfilePhoneNumber.Value },
                PurchaserProfileAddress1      = {  Value = _purchaserProfileAddress1.Value },
                PurchaserProfileAddress2      = {  Value = _purchaserProfileAddress2.Value },
                PurchaserProfileCity          = {  Value = _purchaserProfileCity.Value },
                PurchaserProfileZipCode       = {  Value = _purchaserProfileZipCode.Value },
                PurchaserProfileCountry       = {  Value = _purchaserProfileCountry.Value },
                AdditionalInfo                = {  Value = _additionalInfo.Value },
                ResetLabel                    = _resetLabel,
                ResetCommand                  = _resetCommand,
                SaveLabel                     = _saveLabel,
                SaveCommand                   = _saveCommand
            };

            return copy;
        }

        /// <summary>
        /// Copies values into this form's existing field objects, so bindings to them stay valid.
        /// The in modifier on a reference type only stops the parameter from being reassigned. The
        /// four label and command fields are written directly, bypassing SetProperty, so no
        /// PropertyChanged is raised for them here. Any change event raised by a field's Value
        /// still reaches the constructor's handler.
        /// </summary>
        public void SetValues(in ProjectSetupFormViewModel anotherViewModel)
        {
            _fileLocation.Value             = anotherViewModel.FileLocation.Value;
            _projectName.Value              = anotherViewModel.ProjectName.Value;
            _projectNumber.Value            = anotherViewModel.ProjectNumber.Value;
            _projectMembers.Value           = anotherViewModel.ProjectMembers.Value;
            _answerDate.Value               = anotherViewModel.AnswerDate.Value;
            // Delegates to the combo box's own SetValues instead of replacing the object, so this
            // form's subscription on it stays in place.
            _currency.SetValues(anotherViewModel.Currency);
            _isPublicProcurement.Value       = anotherViewModel.IsPublicProcurement.Value;
            _useRaltevioInRfq.Value               = anotherViewModel.UseRaltevioInRfq.Value;
            _purchaserProfileName.Value         = anotherViewModel.PurchaserProfileName.Value;
            _purchaserProfileEmail.Value        = anotherViewModel.PurchaserProfileEmail.Value;
            _purchaserProfilePhoneNumber.Value  = anotherViewModel.PurchaserProfilePhoneNumber.Value;
            _purchaserProfileAddress1.Value     = anotherViewModel.PurchaserProfileAddress1.Value;
            _purchaserProfileAddress2.Value     = anotherViewModel.PurchaserProfileAddress2.Value;
            _purchaserProfileCity.Value         = anotherViewModel.PurchaserProfileCity.Value;
            _purchaserProfileZipCode.Value      = anotherViewModel.PurchaserProfileZipCode.Value;
            _purchaserProfileCountry.Value      = anotherViewModel.PurchaserProfileCountry.Value;
            _additionalInfo.Value            = anotherViewModel.AdditionalInfo.Value;
            _resetLabel                         = anotherViewModel.ResetLabel;
            _resetCommand                       = anotherViewModel.ResetCommand;
            _saveLabel                          = anotherViewModel.SaveLabel;
            _saveCommand                        = anotherViewModel.SaveCommand;
        }

        /// <summary>
        /// Loads a project into the form. A null project sets every text, date and file field to
        /// null, sets both flags to false and passes null to SelectByData.
        /// </summary>
        public void SetValues(in PTViewModels.PTProcurementProjectViewModel aProject)
        {
            // The project stores the path as a string, while the field holds a Uri. new
            // Uri(string) throws UriFormatException for a string it cannot parse as an absolute
            // URI.
            _fileLocation.Value            = aProject?.FilePath != null ? new Uri(aProject.FilePath) : null;
            _projectName.Value             = aProject?.ProjectName;
            _projectNumber.Value           = aProject?.ProjectCode;
            _projectMembers.Value          = aProject?.ProjectMembers;
            _answerDate.Value              = aProject?.AnswerDate;
            // Matches against the project's currency code. Each combo item was created in
            // InitializeCurrencies with the currency code as its second argument.
            _currency.SelectByData(aProject?.Currency);
            _isPublicProcurement.Value      = aProject?.IsPublicProcurement ?? false;
            _useRaltevioInRfq.Value              = aProject?.UseRaltevioInRFQ     ?? false;
            _purchaserProfileName.Value        = aProject?.PurchaserProfile?.FullName;
            _purchaserProfileEmail.Value       = aProject?.PurchaserProfile?.Email;
            _purchaserProfilePhoneNumber.Value = aProject?.PurchaserProfile?.PhoneNumber;
            _purchaserProfileAddress1.Value    = aProject?.PurchaserProfile?.Address?.Address1;
            _purchaserProfileAddress2.Value    = aProject?.PurchaserProfile?.Address?.Address2;
            _purchaserProfileCity.Value        = aProject?.PurchaserProfile?.Address?.City;
            _purchaserProfileZipCode.Value     = aProject?.PurchaserProfile?.Address?.ZipCode;
            _purchaserProfileCountry.Value     = aProject?.PurchaserProfile?.Address?.Country;
            // The null-conditional short-circuits the whole chain, so a null project yields null
            // here without AdditionalInfoField1 being read.
            _additionalInfo.Value            = aProject?.AdditionalInfoField1.Value;
        }

        /// <summary>
        /// Evaluates the comparisons left to right and returns true at the first form value that
        /// differs from the project. A null project returns false, so a form with no project never
        /// reports changes. Strings are compared with the IsTantamount extension, which, being an
        /// extension method, can be invoked on a null receiver. Other values use static
        /// object.Equals, which accepts null on either side. Example: if only the city was edited,
        /// every earlier comparison passes and the city comparison makes the result true.
        /// </summary>
        public bool HasChanges(PTViewModels.PTProcurementProjectViewModel aProject)
        {
            if (aProject == null) return false;

            // HasChanges treats the selected item's Data as the currency code. Data that is not a
            // string becomes null through as.
            var currency = _currency.SelectedValue.Data as string;

            // The project path is turned into a Uri the same way SetValues does, so a path loaded
            // from the project compares equal to itself.
            return
                !Equals(_fileLocation.Value,                               aProject?.FilePath != null ? new Uri(aProject.FilePath) : null) ||
                !aProject.ProjectName.IsTantamount(                        ProjectName.Value         ) ||
                !_projectNumber.Value.IsTantamount(                        aProject?.ProjectCode     ) ||
                !_projectMembers.Value.IsTantamount(                       aProject?.ProjectMembers  ) ||
                !Equals(_answerDate.Value,                                 aProject?.AnswerDate      ) ||
                !currency.IsTantamount(                                    aProject?.Currency        ) ||
                !Equals(_isPublicProcurement.Value,                        aProject?.IsPublicProcurement) ||
                !Equals(_useRaltevioInRfq.Value,                                aProject?.UseRaltevioInRFQ) ||
                !(aProject.PurchaserProfile?.FullName).IsTantamount(         PurchaserProfileName.Value) ||
                !(aProject.PurchaserProfile?.Email).IsTantamount(            PurchaserProfileEmail.Value) ||
                !(aProject.PurchaserProfile?.PhoneNumber).IsTantamount(      PurchaserProfilePhoneNumber.Value) ||
                !(aProject.PurchaserProfile?.Address?.Address1).IsTantamount(PurchaserProfileAddress1.Value) ||
                !(aProject.PurchaserProfile?.Address?.Address2).IsTantamount(PurchaserProfileAddress2.Value) ||
                !(aProject.PurchaserProfile?.Address?.City).IsTantamount(    PurchaserProfileCity.Value) ||
                !(aProject.PurchaserProfile?.Address?.ZipCode).IsTantamount( PurchaserProfileZipCode.Value) ||
                !(aProject.PurchaserProfile?.Address?.Country).IsTantamount( PurchaserProfileCountry.Value) ||
                !_additionalInfo.Value.IsTantamount(                       aProject?.AdditionalInfoField1.Value);
        }

        /// <summary>
        /// Keeps the change handler attached to whichever sub view model a property currently
        /// holds. Equal values return false early, so the handler is neither removed nor added.
        /// Otherwise the handler is removed from the old object, the base call runs, and field is
        /// inspected again so the handler goes onto the object it now holds. Values that are not a
        /// ViewModelBase, such as labels and commands, fail both type tests and are left alone.
        /// </summary>
        protected override bool SetProperty<T>(
            ref T field, T newValue, [CallerMemberName] string? propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, newValue)) return false;
            if (field is ViewModelBase subViewModel1)
                subViewModel1.PropertyChanged -= OnPropertyChangedHandler;
            
            bool result = base.SetProperty(ref field, newValue, propertyName);
            
            if (field is ViewModelBase subViewModel2) 
                subViewModel2.PropertyChanged += OnPropertyChangedHandler;

            return result;
        }

        /// <summary>
        /// Builds the currency choices in three parts: the application's top currencies, then a
        /// separator item, then every entry of CurrencyInfo.AllCurrencies. Each item uses the
        /// common currency label, with the code, localized name and symbol as label arguments, and
        /// takes the code as its second constructor argument.
        /// </summary>
        private void InitializeCurrencies(IRoot aRoot)
        {
            var currencies = new ObservableCollection<ComboBoxItemViewModel>();

            foreach (var code in aRoot.ApplicationViewModel.AppSettings.TopCurrencies)
            {
                var currency = CurrencyInfo.GetCurrencyByCode(code);
                
                // An unrecognized code in the settings is skipped whenever Ensure returns false,
                // so one bad entry does not stop the rest of the list.
                if (!AssertHelpers.Ensure<ArgumentNullException>(
                        this,
                        currency != null,
                        Localization.LocStrings.Exception_UnknownCurrency,
                        code
                    ))
                    continue;

                currencies.Add(new ComboBoxItemViewModel(Localization.LocStrings.CommonLabel_Currency, currency.GetCode())
                {
                    LabelArgs = new ObservableCollection<object>()
                    {
                        currency.GetCode(), 
                        currency.GetNameLocalized(),
                        currency.GetSymbol()
                    }
                });
            }
            
            // Parameterless item marked as a separator between the top currencies and the full
            // list; it is given no code.
            currencies.Add(new ComboBoxItemViewModel
            {
                IsSeparator = true
            });

            foreach (var currency in CurrencyInfo.AllCurrencies)
            {
                currencies.Add(new ComboBoxItemViewModel(Localization.LocStrings.CommonLabel_Currency, currency.GetCode())
                {
                    LabelArgs = new ObservableCollection<object>()
                    {
                        currency.GetCode(), 
                        currency.GetNameLocalized(),
                        currency.GetSymbol()
                    }
                });
            }

            // Assigned through the Currency setter, so the overridden SetProperty runs for it. The
            // last argument is 0. Position 0 in the list is the first resolved top currency, or
            // the separator when no top code resolved.
            Currency = new ComboBoxFieldViewModel(
                Localization.LocStrings.ProjectProfile_Label_Currency,
                currencies,
                0
            );
        }

        /// <summary>
        /// Shared handler for the form and all its subscribed field objects. Reflection looks up
        /// the changed property on the sender's runtime type. A change to a LocString-typed
        /// property, such as a label, returns early because it cannot affect whether Save or Reset
        /// can run. A property name not found on the sender yields null and is treated as a value
        /// change.
        /// </summary>
        private void OnPropertyChangedHandler(object sender, PropertyChangedEventArgs e)
        {
            if (sender.GetType().GetProperty(e.PropertyName)?.PropertyType == typeof(LocString)) return;

            // Both commands are called through ?. because they stay null until a caller assigns
            // them.
            SaveCommand?.OnCanExecuteChanged();
            ResetCommand?.OnCanExecuteChanged();
        }
    }
}
