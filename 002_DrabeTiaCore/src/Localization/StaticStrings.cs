/*
 * Exposes 957 read-only string properties. Each one fetches its text on every read by passing the
 * LocStrings member of the same name to Root.Instance.LanguageManager.Resolve, so nothing is
 * cached and the result reflects the language manager's state at that moment. Bound views only
 * pick up a new language when NotifyPropertyChanged raises PropertyChanged; calling it with no
 * name signals that any property may have changed. The shared static Default instance is the usual
 * target for that call. Constructing an instance touches no language state, but Root.Instance and
 * its LanguageManager must be set before any getter is read.
 */
using System.ComponentModel;

namespace DrabeTia.Core.Localization
{
    /// <summary>
    /// The only field is the PropertyChanged event, and every string property is computed on read,
    /// so any two instances return the same text at the same moment. Notifications are not shared,
    /// though: raising PropertyChanged on Default refreshes only listeners attached to Default, not
    /// those bound to another instance made with the public constructor.
    /// </summary>
    public class StaticStrings : INotifyPropertyChanged
    {
        /// <summary>
        /// This is a field-like event, so C# allows only code inside this class to invoke it, and
        /// outside code must go through NotifyPropertyChanged. Default is held by a static property
        /// and lives for the whole process, so any object whose handler is attached here stays
        /// reachable until that handler is removed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// This shows the pattern used by every property below: an expression-bodied getter with no
        /// setter and no backing field, so each read calls Resolve again. Reading the Title and
        /// then the Message of a pair such as this one makes two separate lookups. If the language
        /// changes between the two reads, the pair can come back in different languages.
        /// </summary>
        public string About_AboutApp_Message =>
            Root.Instance.LanguageManager.Resolve(LocStrings.About_AboutApp_Message);
        /// <summary>
        /// This resolves through its own key, independently of the message above it. Changing the
        /// text behind one key has no effect on the other, even though a dialog would normally show
        /// them together.
        /// </summary>
        public string About_AboutApp_Title =>
            Root.Instance.LanguageManager.Resolve(LocStrings.About_AboutApp_Title);
        /// <summary>
        /// A missing Root.Instance or LanguageManager surfaces as a NullReferenceException on this
        /// read, not when the object is built, because the chain Root.Instance.LanguageManager is
        /// only evaluated inside the getter.
        /// </summary>
        public string ActivateLicenseDialog_Header =>
            Root.Instance.LanguageManager.Resolve(LocStrings.ActivateLicenseDialog_Header);
        /// <summary>
        /// The two author strings use separate keys, so each can be translated or left unchanged on
        /// its own. The getter adds no formatting around the text Resolve returns.
        /// </summary>
        public string Author_PoweredByDrabeTia =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Author_PoweredByDrabeTia);
        public string Author_DrabeTiaTeam =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Author_DrabeTiaTeam);
        /// <summary>
        /// The two backup options come back as display text that depends on the current language. A
        /// selection stored as this text matches the same getter's result only while the same
        /// language stays active, so the text is not a stable identifier for the option.
        /// </summary>
        public string Backups_Option_Incremental =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Backups_Option_Incremental);
        public string Backups_Option_NoBackups =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Backups_Option_NoBackups);
        /// <summary>
        /// Add and Edit headers for the chapter dialog use two separate keys. Whichever property a
        /// caller reads determines which header text is shown; nothing here chooses between them
        /// based on dialog state.
        /// </summary>
        public string ChapterDialogBox_Header_Add =>
            Root.Instance.LanguageManager.Resolve(LocStrings.ChapterDialogBox_Header_Add);
        public string ChapterDialogBox_Header_Edit =>
            Root.Instance.LanguageManager.Resolve(LocStrings.ChapterDialogBox_Header_Edit);
        /// <summary>
        /// The three chart labels each resolve their own key. The text returned for the divided,
        /// segmented and plain summaries has no link to one another, so renaming one chart's label
        /// does not touch the other two.
        /// </summary>
        public string Charts_Label_DividedSummaryPerSupplier =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Charts_Label_DividedSummaryPerSupplier);
        public string Charts_Label_SegmentedSummaryPerSupplier =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Charts_Label_SegmentedSummaryPerSupplier);
        public string Charts_Label_SummaryPerSupplier =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Charts_Label_SummaryPerSupplier);
        /// <summary>
        /// The CommonButton group runs from here to CommonButton_Yes. Several of its names also
        /// appear under other prefixes, such as CommonLabel_Yes and CommonLabel_No and
        /// CommonTableHeader_OK. Those use separate keys, so the button text and the label text for
        /// the same word can differ, and editing one key leaves the other unchanged.
        /// </summary>
        public string CommonButton_Abort =>
            Root.Instance.LanguageManager.Resolve(LocStrings.CommonButton_Abort);
        public string CommonButton_Add =>
            Root.Instance.LanguageManager.Resolve(LocStrings.CommonButton_Add);
        /// <summary>
        /// The combined actions in this group, such as AddAndNew, SaveAndNext and SaveAs, are
        /// single keys rather than compositions of smaller strings. A translation can therefore
        /// phrase each one freely instead of concatenating pieces.
        /// </summary>
        public string CommonButton_AddAndNew =>
            Root.Instance.LanguageManager.Resolve(LocStrings.CommonButton_AddAndNew);
        public string CommonButton_AddChapter =>
            Root.Instance.LanguageManager.Resolve(LocStrings.CommonButton_AddChapter);
        public string CommonButton_AddDemand =>
            Root.Instance.LanguageManager.Resolve(LocStrings.CommonButton_AddDemand);
        public string CommonButton_AddFunctionalDemand =>
            Root.Instance.LanguageManager.Resolve(LocStrings.CommonButton_AddFunctionalDemand);
        public string CommonButton_AddNewField =>
            Root.Instance.LanguageManager.Resolve(LocStrings.CommonButton_AddNewField);
        public string CommonButton_AddPhrase =>
            Root.Instance.LanguageManager.Resolve(LocStrings.CommonButton_AddPhrase);
        public string CommonButton_AddPhraseGroup =>
            Root.Instance.LanguageManager.Resolve(LocStrings.CommonButton_AddPhraseGroup);
        public string CommonButton_AddPriceComponent =>
            Root.Instance.LanguageManager.Resolve(LocStrings.CommonButton_AddPriceComponent);
        public string CommonButton_AddProfile =>
            Root.Instance.LanguageManager.Resolve(LocStrings.CommonButton_AddProfile);
        public string CommonButton_Apply =>
            Root.Instance.LanguageManager.Resolve(LocStrings.CommonButton_Apply);
        public string CommonButton_Back =>
            Root.Instance.LanguageManager.Resolve(LocStrings.CommonButton_Back);
        public string CommonButton_Browse =>
            Root.Instance.LanguageManager.Resolve(LocStrings.CommonButton_Browse);
        public string CommonButton_Cancel =>
            Root.Instance.LanguageManager.Resolve(LocStrings.CommonButton_Cancel);
        public string CommonButton_Close =>
            Root.Instance.LanguageManager.Resolve(LocStrings.CommonButton_Close);
        /// <summary>
        /// CloseApplication and CloseProject sit beside the plain Close key, and the UnsavedChanges
        /// group further down holds more close and quit wordings. Each is a distinct key, so the
        /// same action can be worded differently depending on which property a view binds.
        /// </summary>
        public string CommonButton_CloseApplication =>
            Root.Instance.LanguageManager.Resolve(LocStrings.CommonButton_CloseApplication);
        public string CommonButton_CloseProject =>
            Root.Instance.LanguageManager.Resolve(LocStrings.CommonButton_CloseProject);
        public string CommonButton_CollapseAll =>
            Root.Instance.LanguageManager.Resolve(LocStrings.CommonButton_CollapseAll);
        public string CommonButton_CollapseBranch =>
            Root.Instance.LanguageManager.Resolve(LocStrings.CommonButton_CollapseBranch);
        public string CommonButton_Continue =>
            Root.Instance.LanguageManager.Resolve(LocStrings.CommonButton_Continue);
        public string CommonButton_Convert =>
            Root.Instance.LanguageManager.Resolve(LocStrings.CommonButton_Convert);
        public string CommonButton_Copy =>
            Root.Instance.LanguageManager.Resolve(LocStrings.CommonButton_Copy);
        public string CommonButton_Delete =>
            Root.Instance.LanguageManager.Resolve(LocStrings.CommonButton_Delete);
        public string CommonButton_DeleteRecords =>
            Root.Instance.LanguageManager.Resolve(LocStrings.CommonButton_DeleteRecords);
        public string CommonButton_DeselectAll =>
            Root.Instance.LanguageManager.Resolve(LocStrings.CommonButton_DeselectAll);
        public string CommonButton_Edit =>
            Root.Instance.LanguageManager.Resolve(LocStrings.CommonButton_Edit);
        public string CommonButton_EditChapter =>
            Root.Instance.LanguageManager.Resolve(LocStrings.CommonButton_EditChapter);
        public string CommonButton_EditDemand =>
            Root.Instance.LanguageManager.Resolve(LocStrings.CommonButton_EditDemand);
        public string CommonButton_Evaluate =>
            Root.Instance.LanguageManager.Resolve(LocStrings.CommonButton_Evaluate);
        public string CommonButton_ExpandAll =>
            Root.Instance.LanguageManager.Resolve(LocStrings.CommonButton_ExpandAll);
        public string CommonButton_ExpandBranch =>
            Root.Instance.LanguageManager.Resolve(LocStrings.CommonButton_ExpandBranch);
        /// <summary>
        /// The export variants (All, Log, RawData, Visible) and the import variants further down
        /// are each their own key. A view that switches between them must read a different
        /// property, because none of these takes a parameter.
        /// </summary>
        public string CommonButton_Export =>
            Root.Instance.LanguageManager.Resolve(LocStrings.CommonButton_Export);
        public string CommonButton_ExportAll =>
            Root.Instance.LanguageManager.Resolve(LocStrings.CommonButton_ExportAll);
        public string CommonButton_ExportLog =>
            Root.Instance.LanguageManager.Resolve(LocStrings.CommonButton_ExportLog);
        public string CommonButton_ExportRawData =>
            Root.Instance.LanguageManager.Resolve(LocStrings.CommonButton_ExportRawData);
        public string CommonButton_ExportVisible =>
            Root.Instance.LanguageManager.Resolve(LocStrings.CommonButton_ExportVisible);
        public string CommonButton_File =>
            Root.Instance.LanguageManager.Resolve(LocStrings.CommonButton_File);
        public string CommonButton_Import =>
            Root.Instance.LanguageManager.Resolve(LocStrings.CommonButton_Import);
        /// <summary>
        /// ImportNewVersion, ImportOverWriteVersion and OverwriteVersion are three distinct keys
        /// with no shared text. Changing the wording of one does not update the others.
        /// </summary>
        public string CommonButton_ImportNewVersion =>
            Root.Instance.LanguageManager.Resolve(LocStrings.CommonButton_ImportNewVersion);
        public string CommonButton_ImportOverWriteVersion =>
            Root.Instance.LanguageManager.Resolve(LocStrings.CommonButton_ImportOverWriteVersion);
        public string CommonButton_KeepRecords =>
            Root.Instance.LanguageManager.Resolve(LocStrings.CommonButton_KeepRecords);
        public string CommonButton_MarkAll =>
            Root.Instance.LanguageManager.Resolve(LocStrings.CommonButton_MarkAll);
        public string CommonButton_More =>
            Root.Instance.LanguageManager.Resolve(LocStrings.CommonButton_More);
        public string CommonButton_No =>
            Root.Instance.LanguageManager.Resolve(LocStrings.CommonButton_No);
        public string CommonButton_OK =>
            Root.Instance.LanguageManager.Resolve(LocStrings.CommonButton_OK);
        public string CommonButton_Open =>
            Root.Instance.LanguageManager.Resolve(LocStrings.CommonButton_Open);
        public string CommonButton_OpenDocument =>
            Root.Instance.LanguageManager.Resolve(LocStrings.CommonButton_OpenDocument);
        public string CommonButton_OpenFromFolder =>
            Root.Instance.LanguageManager.Resolve(LocStrings.CommonButton_OpenFromFolder);
        public string CommonButton_OpenTemplate =>
            Root.Instance.LanguageManager.Resolve(LocStrings.CommonButton_OpenTemplate);
        public string CommonButton_Options =>
            Root.Instance.LanguageManager.Resolve(LocStrings.CommonButton_Options);
        public string CommonButton_OverwriteVersion =>
            Root.Instance.LanguageManager.Resolve(LocStrings.CommonButton_OverwriteVersion);
        public string CommonButton_Paste =>
            Root.Instance.LanguageManager.Resolve(LocStrings.CommonButton_Paste);
        public string CommonButton_RemoveFromProject =>
            Root.Instance.LanguageManager.Resolve(LocStrings.CommonButton_RemoveFromProject);
        public string CommonButton_RemoveFromRecent =>
            Root.Instance.LanguageManager.Resolve(LocStrings.CommonButton_RemoveFromRecent);
        public string CommonButton_Rename =>
            Root.Instance.LanguageManager.Resolve(LocStrings.CommonButton_Rename);
        /// <summary>
        /// The name carries the CommonButton prefix, but the getter is the same lookup as every
        /// other property. The prefix has no effect on how the text is resolved or where it may be
        /// used.
        /// </summary>
        public string CommonButton_Required =>
            Root.Instance.LanguageManager.Resolve(LocStrings.CommonButton_Required);
        public string CommonButton_Reset =>
            Root.Instance.LanguageManager.Resolve(LocStrings.CommonButton_Reset);
        public string CommonButton_Save =>
            Root.Instance.LanguageManager.Resolve(LocStrings.CommonButton_Save);
        public string CommonButton_SaveAndNext =>
            Root.Instance.LanguageManager.Resolve(LocStrings.CommonButton_SaveAndNext);
        public string CommonButton_SaveAs =>
            Root.Instance.LanguageManager.Resolve(LocStrings.CommonButton_SaveAs);
        public string CommonButton_SelectAll =>
            Root.Instance.LanguageManager.Resolve(LocStrings.CommonButton_SelectAll);
        /// <summary>
        /// The _Many suffix is part of the key name only. No count is passed in, so choosing
        /// between singular and plural wording is left to whichever property the caller reads.
        /// </summary>
        public string CommonButton_SelectFile_Many =>
            Root.Instance.LanguageManager.Resolve(LocStrings.CommonButton_SelectFile_Many);
        public string CommonButton_ShowInFolder =>
            Root.Instance.LanguageManager.Resolve(LocStrings.CommonButton_ShowInFolder);
        public string CommonButton_ShowLessDetails =>
            Root.Instance.LanguageManager.Resolve(LocStrings.CommonButton_ShowLessDetails);
        public string CommonButton_ShowMoreDetails =>
            Root.Instance.LanguageManager.Resolve(LocStrings.CommonButton_ShowMoreDetails);
        public string CommonButton_Start =>
            Root.Instance.LanguageManager.Resolve(LocStrings.CommonButton_Start);
        public string CommonButton_Yes =>
            Root.Instance.LanguageManager.Resolve(LocStrings.CommonButton_Yes);
        /// <summary>
        /// CommonHeader_LatestVersion and CommonTableHeader_LatestVersion further down are
        /// different keys. A header shown above content and a column header can therefore carry
        /// different text for the same idea.
        /// </summary>
        public string CommonHeader_Bid =>
            Root.Instance.LanguageManager.Resolve(LocStrings.CommonHeader_Bid);
        public string CommonHeader_LatestVersion =>
            Root.Instance.LanguageManager.Resolve(LocStrings.CommonHeader_LatestVersion);
        /// <summary>
        /// This is the only property with the CommonHelpertext prefix. Like the rest, it is
        /// resolved on each read with no argument, so any file name or context must be added by the
        /// caller.
        /// </summary>
        public string CommonHelpertext_ChooseFile =>
            Root.Instance.LanguageManager.Resolve(LocStrings.CommonHelpertext_ChooseFile);
        /// <summary>
        /// The CommonLabel group runs to CommonLabel_ZipCode. CommonLabel_Name is separate from
        /// CommonTableHeader_Name and ContactInfo_Label_CompanyName, so a form label and a column
        /// header for the same field can diverge.
        /// </summary>
        public string CommonLabel_ActivityLoading =>
            Root.Instance.LanguageManager.Resolve(LocStrings.CommonLabel_ActivityLoading);
        public string CommonLabel_Currency =>
            Root.Instance.LanguageManager.Resolve(LocStrings.CommonLabel_Currency);
        public string CommonLabel_Details =>
            Root.Instance.LanguageManager.Resolve(LocStrings.CommonLabel_Details);
        public string CommonLabel_Done =>
            Root.Instance.LanguageManager.Resolve(LocStrings.CommonLabel_Done);
        public string CommonLabel_FileLocation =>
            Root.Instance.LanguageManager.Resolve(LocStrings.CommonLabel_FileLocation);
        public string CommonLabel_Filter =>
            Root.Instance.LanguageManager.Resolve(LocStrings.CommonLabel_Filter);
        public string CommonLabel_Name =>
            Root.Instance.LanguageManager.Resolve(LocStrings.CommonLabel_Name);
        public string CommonLabel_No =>
            Root.Instance.LanguageManager.Resolve(LocStrings.CommonLabel_No);
        public string CommonLabel_ResponsibleInternal =>
            Root.Instance.LanguageManager.Resolve(LocStrings.CommonLabel_ResponsibleInternal);
        public string CommonLabel_Score =>
            Root.Instance.LanguageManager.Resolve(LocStrings.CommonLabel_Score);
        public string CommonLabel_Title =>
            Root.Instance.LanguageManager.Resolve(LocStrings.CommonLabel_Title);
        public string CommonLabel_Versions =>
            Root.Instance.LanguageManager.Resolve(LocStrings.CommonLabel_Versions);
        /// <summary>
        /// The getter takes no version number, so any actual version value must be combined with
        /// this text by the caller after it is resolved.
        /// </summary>
        public string CommonLabel_VersionString =>
            Root.Instance.LanguageManager.Resolve(LocStrings.CommonLabel_VersionString);
        public string CommonLabel_Yes =>
            Root.Instance.LanguageManager.Resolve(LocStrings.CommonLabel_Yes);
        public string CommonLabel_ZipCode =>
            Root.Instance.LanguageManager.Resolve(LocStrings.CommonLabel_ZipCode);
        /// <summary>
        /// The placeholder strings are resolved when read like the rest. A text box bound to one of
        /// them shows the new language only after PropertyChanged is raised with this name or with
        /// none.
        /// </summary>
        public string CommonPlaceholder_SearchRecent =>
            Root.Instance.LanguageManager.Resolve(LocStrings.CommonPlaceholder_SearchRecent);
        public string CommonPlaceholder_WriteAttachmentNameHere =>
            Root.Instance.LanguageManager.Resolve(LocStrings.CommonPlaceholder_WriteAttachmentNameHere);
        public string CommonPlaceholder_WriteCommentHere =>
            Root.Instance.LanguageManager.Resolve(LocStrings.CommonPlaceholder_WriteCommentHere);
        public string CommonPlaceholder_WriteInstruction =>
            Root.Instance.LanguageManager.Resolve(LocStrings.CommonPlaceholder_WriteInstruction);
        /// <summary>
        /// The CommonTableHeader group runs to CommonTableHeader_Visible. Column headers built once
        /// from these getters keep the text of the language active at that moment, because the
        /// returned string holds no link back to the language manager.
        /// </summary>
        public string CommonTableHeader_Added =>
            Root.Instance.LanguageManager.Resolve(LocStrings.CommonTableHeader_Added);
        public string CommonTableHeader_CompanyName =>
            Root.Instance.LanguageManager.Resolve(LocStrings.CommonTableHeader_CompanyName);
        public string CommonTableHeader_Description =>
            Root.Instance.LanguageManager.Resolve(LocStrings.CommonTableHeader_Description);
        public string CommonTableHeader_Filename =>
            Root.Instance.LanguageManager.Resolve(LocStrings.CommonTableHeader_Filename);
        public string CommonTableHeader_LatestVersion =>
            Root.Instance.LanguageManager.Resolve(LocStrings.CommonTableHeader_LatestVersion);
        public string CommonTableHeader_Modified =>
            Root.Instance.LanguageManager.Resolve(LocStrings.CommonTableHeader_Modified);
        public string CommonTableHeader_Name =>
            Root.Instance.LanguageManager.Resolve(LocStrings.CommonTableHeader_Name);
        public string CommonTableHeader_OK =>
            Root.Instance.LanguageManager.Resolve(LocStrings.CommonTableHeader_OK);
        public string CommonTableHeader_RecordId =>
            Root.Instance.LanguageManager.Resolve(LocStrings.CommonTableHeader_RecordId);
        public string CommonTableHeader_Status =>
            Root.Instance.LanguageManager.Resolve(LocStrings.CommonTableHeader_Status);
        public string CommonTableHeader_Visible =>
            Root.Instance.LanguageManager.Resolve(LocStrings.CommonTableHeader_Visible);
        /// <summary>
        /// This is the only property with the CompanyInfoDialogBox prefix. It provides an edit
        /// header only; there is no matching add key in this class.
        /// </summary>
        public string CompanyInfoDialogBox_Header_Edit =>
            Root.Instance.LanguageManager.Resolve(LocStrings.CompanyInfoDialogBox_Header_Edit);
        /// <summary>
        /// The Confirm group mixes a shared header key with specific messages. The _One and _Few
        /// suffixes are separate keys, so this class does not pick singular or plural itself;
        /// callers choose by reading one property or the other.
        /// </summary>
        public string Confirm_CommonHeader_Delete =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Confirm_CommonHeader_Delete);
        public string Confirm_DeleteDocument =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Confirm_DeleteDocument);
        public string Confirm_DeleteGroup_One =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Confirm_DeleteGroup_One);
        public string Confirm_DeletePhrase_One =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Confirm_DeletePhrase_One);
        public string Confirm_DeleteRecord_Few =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Confirm_DeleteRecord_Few);
        public string Confirm_DeleteRecord_One =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Confirm_DeleteRecord_One);
        /// <summary>
        /// The Message and Title for deleting a responding company form a pair, each resolved
        /// separately. As with the other pairs, a language change between the two reads can mix
        /// languages in one dialog.
        /// </summary>
        public string Confirm_DeleteRespondingCompany_Message =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Confirm_DeleteRespondingCompany_Message);
        public string Confirm_DeleteRespondingCompany_Title =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Confirm_DeleteRespondingCompany_Title);
        public string Confirm_DeleteSelected_Few =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Confirm_DeleteSelected_Few);
        /// <summary>
        /// The ContactInfo group runs to ContactInfo_Label_VATNr. Its headers and labels are
        /// separate keys from the similarly named ProjectProfile_Label and TenderImport fields.
        /// Identical field names in different screens can therefore show different text.
        /// </summary>
        public string ContactInfo_Header_Supplier =>
            Root.Instance.LanguageManager.Resolve(LocStrings.ContactInfo_Header_Supplier);
        public string ContactInfo_Header_SupplierAuthorizedToSign =>
            Root.Instance.LanguageManager.Resolve(LocStrings.ContactInfo_Header_SupplierAuthorizedToSign);
        public string ContactInfo_Header_Title =>
            Root.Instance.LanguageManager.Resolve(LocStrings.ContactInfo_Header_Title);
        public string ContactInfo_Label_AdditionalRequestedInformation =>
            Root.Instance.LanguageManager.Resolve(LocStrings.ContactInfo_Label_AdditionalRequestedInformation);
        /// <summary>
        /// The _Set suffix is a distinct key from ContactInfo_Label_Address1 and Address2 below.
        /// Reading it does not combine those two lines; it returns whatever single text the key
        /// resolves to.
        /// </summary>
        public string ContactInfo_Label_Address_Set =>
            Root.Instance.LanguageManager.Resolve(LocStrings.ContactInfo_Label_Address_Set);
        public string ContactInfo_Label_Address1 =>
            Root.Instance.LanguageManager.Resolve(LocStrings.ContactInfo_Label_Address1);
        public string ContactInfo_Label_Address2 =>
            Root.Instance.LanguageManager.Resolve(LocStrings.ContactInfo_Label_Address2);
        public string ContactInfo_Label_BidResponsible =>
            Root.Instance.LanguageManager.Resolve(LocStrings.ContactInfo_Label_BidResponsible);
        public string ContactInfo_Label_City =>
            Root.Instance.LanguageManager.Resolve(LocStrings.ContactInfo_Label_City);
        public string ContactInfo_Label_Company =>
            Root.Instance.LanguageManager.Resolve(LocStrings.ContactInfo_Label_Company);
        public string ContactInfo_Label_CompanyAbbreviation =>
            Root.Instance.LanguageManager.Resolve(LocStrings.ContactInfo_Label_CompanyAbbreviation);
        public string ContactInfo_Label_CompanyFullName =>
            Root.Instance.LanguageManager.Resolve(LocStrings.ContactInfo_Label_CompanyFullName);
        /// <summary>
        /// The name is used as it stands. The suffix is part of the key and has no effect on how
        /// this getter works.
        /// </summary>
        public string ContactInfo_Label_CompanyID_Min1 =>
            Root.Instance.LanguageManager.Resolve(LocStrings.ContactInfo_Label_CompanyID_Min1);
        public string ContactInfo_Label_CompanyName =>
            Root.Instance.LanguageManager.Resolve(LocStrings.ContactInfo_Label_CompanyName);
        public string ContactInfo_Label_CompanyNickname =>
            Root.Instance.LanguageManager.Resolve(LocStrings.ContactInfo_Label_CompanyNickname);
        public string ContactInfo_Label_CompanyRegNr =>
            Root.Instance.LanguageManager.Resolve(LocStrings.ContactInfo_Label_CompanyRegNr);
        public string ContactInfo_Label_CompanyShortName =>
            Root.Instance.LanguageManager.Resolve(LocStrings.ContactInfo_Label_CompanyShortName);
        public string ContactInfo_Label_ContactPerson =>
            Root.Instance.LanguageManager.Resolve(LocStrings.ContactInfo_Label_ContactPerson);
        public string ContactInfo_Label_Country =>
            Root.Instance.LanguageManager.Resolve(LocStrings.ContactInfo_Label_Country);
        /// <summary>
        /// The registration-number labels (CompanyRegNr, DUNSNr, OrganizationNr, VATNr) are
        /// separate keys. A translation can label each identifier in its own local form without
        /// affecting the others.
        /// </summary>
        public string ContactInfo_Label_DUNSNr =>
            Root.Instance.LanguageManager.Resolve(LocStrings.ContactInfo_Label_DUNSNr);
        public string ContactInfo_Label_Email =>
            Root.Instance.LanguageManager.Resolve(LocStrings.ContactInfo_Label_Email);
        public string ContactInfo_Label_FullName =>
            Root.Instance.LanguageManager.Resolve(LocStrings.ContactInfo_Label_FullName);
        public string ContactInfo_Label_OrganizationNr =>
            Root.Instance.LanguageManager.Resolve(LocStrings.ContactInfo_Label_OrganizationNr);
        public string ContactInfo_Label_PhoneNr =>
            Root.Instance.LanguageManager.Resolve(LocStrings.ContactInfo_Label_PhoneNr);
        public string ContactInfo_Label_SigneeInfo =>
            Root.Instance.LanguageManager.Resolve(LocStrings.ContactInfo_Label_SigneeInfo);
        public string ContactInfo_Label_TitlePosition =>
            Root.Instance.LanguageManager.Resolve(LocStrings.ContactInfo_Label_TitlePosition);
        public string ContactInfo_Label_VATNr =>
            Root.Instance.LanguageManager.Resolve(LocStrings.ContactInfo_Label_VATNr);
        /// <summary>
        /// These two keyword strings are resolved through the same language-dependent lookup as the
        /// visible text. Code reading them at different times can receive different keywords if the
        /// active language changes in between. WordParsing_Shall and WordParsing_Should further
        /// down are different keys and are not tied to these.
        /// </summary>
        public string CoreInternal_ShallDemandKeywords =>
            Root.Instance.LanguageManager.Resolve(LocStrings.CoreInternal_ShallDemandKeywords);
        public string CoreInternal_ShouldDemandKeywords =>
            Root.Instance.LanguageManager.Resolve(LocStrings.CoreInternal_ShouldDemandKeywords);
        /// <summary>
        /// The four create-document headers mirror the four DocumentsPriceLists create buttons
        /// further down, but each side has its own key. Renaming a button does not rename the
        /// matching dialog header.
        /// </summary>
        public string CreateDocumentDialogBox_Header_CreateDemandDocument =>
            Root.Instance.LanguageManager.Resolve(LocStrings.CreateDocumentDialogBox_Header_CreateDemandDocument);
        public string CreateDocumentDialogBox_Header_CreateFunctionalDemandDocument =>
            Root.Instance.LanguageManager.Resolve(LocStrings.CreateDocumentDialogBox_Header_CreateFunctionalDemandDocument);
        public string CreateDocumentDialogBox_Header_CreatePolicyRegulatoryDocument =>
            Root.Instance.LanguageManager.Resolve(LocStrings.CreateDocumentDialogBox_Header_CreatePolicyRegulatoryDocument);
        public string CreateDocumentDialogBox_Header_CreatePriceList =>
            Root.Instance.LanguageManager.Resolve(LocStrings.CreateDocumentDialogBox_Header_CreatePriceList);
        public string CreateDocumentDialogBox_Label_DocumentName =>
            Root.Instance.LanguageManager.Resolve(LocStrings.CreateDocumentDialogBox_Label_DocumentName);
        /// <summary>
        /// The _Single suffix is a separate key from
        /// TenderImport_Validation_MissingInformation_Single and _Multi further down. No count is
        /// passed in here, so wording by number is chosen only by which property the caller reads.
        /// </summary>
        public string CreateRFQ_Button_OpenRFQ =>
            Root.Instance.LanguageManager.Resolve(LocStrings.CreateRFQ_Button_OpenRFQ);
        public string CreateRFQ_Validation_MissingInformation_Single =>
            Root.Instance.LanguageManager.Resolve(LocStrings.CreateRFQ_Validation_MissingInformation_Single);
        /// <summary>
        /// The Currency group runs to Currency_ZWG: 165 properties, each named after an ISO 4217
        /// alphabetic code with the Currency_ prefix. There is no lookup by code string, so code
        /// that turns a code into display text needs its own mapping to these members. Adding a
        /// currency needs both a LocStrings key and a property here.
        /// </summary>
        public string Currency_AED =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_AED);
        public string Currency_AFN =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_AFN);
        public string Currency_ALL =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_ALL);
        public string Currency_AMD =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_AMD);
        public string Currency_AOA =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_AOA);
        public string Currency_ARS =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_ARS);
        public string Currency_AUD =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_AUD);
        public string Currency_AWG =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_AWG);
        public string Currency_AZN =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_AZN);
        public string Currency_BAM =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_BAM);
        public string Currency_BBD =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_BBD);
        public string Currency_BDT =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_BDT);
        public string Currency_BHD =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_BHD);
        public string Currency_BIF =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_BIF);
        public string Currency_BMD =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_BMD);
        public string Currency_BND =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_BND);
        public string Currency_BOB =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_BOB);
        public string Currency_BOV =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_BOV);
        public string Currency_BRL =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_BRL);
        public string Currency_BSD =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_BSD);
        public string Currency_BTN =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_BTN);
        public string Currency_BWP =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_BWP);
        public string Currency_BYN =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_BYN);
        public string Currency_BZD =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_BZD);
        public string Currency_CAD =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_CAD);
        public string Currency_CDF =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_CDF);
        public string Currency_CHE =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_CHE);
        public string Currency_CHF =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_CHF);
        public string Currency_CHW =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_CHW);
        public string Currency_CLF =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_CLF);
        public string Currency_CLP =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_CLP);
        public string Currency_CNY =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_CNY);
        public string Currency_COP =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_COP);
        public string Currency_COU =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_COU);
        public string Currency_CRC =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_CRC);
        public string Currency_CUP =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_CUP);
        public string Currency_CVE =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_CVE);
        public string Currency_CZK =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_CZK);
        public string Currency_DJF =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_DJF);
        public string Currency_DKK =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_DKK);
        public string Currency_DOP =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_DOP);
        public string Currency_DZD =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_DZD);
        public string Currency_EGP =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_EGP);
        public string Currency_ERN =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_ERN);
        public string Currency_ETB =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_ETB);
        /// <summary>
        /// Like every currency entry, this returns only the resolved display text. Amounts and
        /// symbols are not formatted here; any number shown beside it comes from elsewhere.
        /// </summary>
        public string Currency_EUR =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_EUR);
        public string Currency_FJD =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_FJD);
        public string Currency_FKP =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_FKP);
        public string Currency_GBP =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_GBP);
        public string Currency_GEL =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_GEL);
        public string Currency_GHS =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_GHS);
        public string Currency_GIP =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_GIP);
        public string Currency_GMD =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_GMD);
        public string Currency_GNF =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_GNF);
        public string Currency_GTQ =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_GTQ);
        public string Currency_GYD =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_GYD);
        public string Currency_HKD =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_HKD);
        public string Currency_HNL =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_HNL);
        public string Currency_HTG =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_HTG);
        public string Currency_HUF =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_HUF);
        public string Currency_IDR =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_IDR);
        public string Currency_ILS =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_ILS);
        public string Currency_INR =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_INR);
        public string Currency_IQD =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_IQD);
        public string Currency_IRR =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_IRR);
        public string Currency_ISK =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_ISK);
        public string Currency_JMD =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_JMD);
        public string Currency_JOD =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_JOD);
        public string Currency_JPY =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_JPY);
        public string Currency_KES =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_KES);
        public string Currency_KGS =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_KGS);
        public string Currency_KHR =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_KHR);
        public string Currency_KMF =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_KMF);
        public string Currency_KPW =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_KPW);
        public string Currency_KRW =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_KRW);
        public string Currency_KWD =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_KWD);
        public string Currency_KYD =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_KYD);
        public string Currency_KZT =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_KZT);
        public string Currency_LAK =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_LAK);
        public string Currency_LBP =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_LBP);
        public string Currency_LKR =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_LKR);
        public string Currency_LRD =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_LRD);
        public string Currency_LSL =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_LSL);
        public string Currency_LYD =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_LYD);
        public string Currency_MAD =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_MAD);
        public string Currency_MDL =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_MDL);
        public string Currency_MGA =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_MGA);
        public string Currency_MKD =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_MKD);
        public string Currency_MMK =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_MMK);
        public string Currency_MNT =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_MNT);
        public string Currency_MOP =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_MOP);
        public string Currency_MRU =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_MRU);
        public string Currency_MUR =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_MUR);
        public string Currency_MVR =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_MVR);
        public string Currency_MWK =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_MWK);
        public string Currency_MXN =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_MXN);
        public string Currency_MXV =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_MXV);
        public string Currency_MYR =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_MYR);
        public string Currency_MZN =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_MZN);
        public string Currency_NAD =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_NAD);
        public string Currency_NGN =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_NGN);
        public string Currency_NIO =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_NIO);
        public string Currency_NOK =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_NOK);
        public string Currency_NPR =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_NPR);
        public string Currency_NZD =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_NZD);
        public string Currency_OMR =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_OMR);
        public string Currency_PAB =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_PAB);
        public string Currency_PEN =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_PEN);
        public string Currency_PGK =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_PGK);
        public string Currency_PHP =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_PHP);
        public string Currency_PKR =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_PKR);
        public string Currency_PLN =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_PLN);
        public string Currency_PYG =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_PYG);
        public string Currency_QAR =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_QAR);
        public string Currency_RON =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_RON);
        public string Currency_RSD =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_RSD);
        public string Currency_RUB =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_RUB);
        public string Currency_RWF =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_RWF);
        public string Currency_SAR =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_SAR);
        public string Currency_SBD =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_SBD);
        public string Currency_SCR =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_SCR);
        public string Currency_SDG =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_SDG);
        public string Currency_SEK =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_SEK);
        public string Currency_SGD =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_SGD);
        public string Currency_SHP =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_SHP);
        public string Currency_SLE =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_SLE);
        public string Currency_SOS =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_SOS);
        public string Currency_SRD =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_SRD);
        public string Currency_SSP =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_SSP);
        public string Currency_STN =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_STN);
        public string Currency_SYP =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_SYP);
        public string Currency_SZL =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_SZL);
        public string Currency_THB =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_THB);
        public string Currency_TJS =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_TJS);
        public string Currency_TMT =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_TMT);
        public string Currency_TND =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_TND);
        public string Currency_TOP =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_TOP);
        public string Currency_TRY =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_TRY);
        public string Currency_TTD =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_TTD);
        public string Currency_TWD =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_TWD);
        public string Currency_TZS =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_TZS);
        public string Currency_UAH =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_UAH);
        public string Currency_UGX =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_UGX);
        /// <summary>
        /// The property name equals the currency code, but the returned value is whatever text the
        /// key resolves to in the current language. It is not the code itself, so it cannot be
        /// parsed back into a code.
        /// </summary>
        public string Currency_USD =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_USD);
        public string Currency_USN =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_USN);
        public string Currency_UYI =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_UYI);
        public string Currency_UYU =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_UYU);
        public string Currency_UZS =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_UZS);
        public string Currency_VED =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_VED);
        public string Currency_VES =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_VES);
        public string Currency_VND =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_VND);
        public string Currency_VUV =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_VUV);
        public string Currency_WST =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_WST);
        public string Currency_XAF =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_XAF);
        public string Currency_XCD =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_XCD);
        public string Currency_XCG =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_XCG);
        public string Currency_XDR =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_XDR);
        public string Currency_XOF =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_XOF);
        public string Currency_XPF =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_XPF);
        public string Currency_XSU =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_XSU);
        public string Currency_XUA =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_XUA);
        public string Currency_YER =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_YER);
        public string Currency_ZAR =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_ZAR);
        public string Currency_ZMW =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_ZMW);
        public string Currency_ZWG =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Currency_ZWG);
        /// <summary>
        /// The next and previous buttons here and ItemButton further down are separate pairs of
        /// keys. Demand navigation and item navigation can therefore be worded differently.
        /// </summary>
        public string DemandButton_NextDemand =>
            Root.Instance.LanguageManager.Resolve(LocStrings.DemandButton_NextDemand);
        public string DemandButton_PreviousDemand =>
            Root.Instance.LanguageManager.Resolve(LocStrings.DemandButton_PreviousDemand);
        /// <summary>
        /// The DemandComplianceType group has 21 properties. There are 4 FunctionalDemand levels, 1
        /// ShallDemand, and 16 ShouldDemand entries made of 4 levels times 4 variants (base,
        /// _2options, _3options, _4options). No method picks among them by level or option count,
        /// so code that needs the text for a given combination must select the matching property
        /// itself.
        /// </summary>
        public string DemandComplianceType_FunctionalDemand_Critical =>
            Root.Instance.LanguageManager.Resolve(LocStrings.DemandComplianceType_FunctionalDemand_Critical);
        public string DemandComplianceType_FunctionalDemand_Important =>
            Root.Instance.LanguageManager.Resolve(LocStrings.DemandComplianceType_FunctionalDemand_Important);
        public string DemandComplianceType_FunctionalDemand_LessImportant =>
            Root.Instance.LanguageManager.Resolve(LocStrings.DemandComplianceType_FunctionalDemand_LessImportant);
        public string DemandComplianceType_FunctionalDemand_VeryImportant =>
            Root.Instance.LanguageManager.Resolve(LocStrings.DemandComplianceType_FunctionalDemand_VeryImportant);
        /// <summary>
        /// ShallDemand has a single key with no importance or option variants, unlike ShouldDemand
        /// below. A caller holding a level or option count for a shall demand has no matching
        /// variant property to read.
        /// </summary>
        public string DemandComplianceType_ShallDemand =>
            Root.Instance.LanguageManager.Resolve(LocStrings.DemandComplianceType_ShallDemand);
        public string DemandComplianceType_ShouldDemand_Critical =>
            Root.Instance.LanguageManager.Resolve(LocStrings.DemandComplianceType_ShouldDemand_Critical);
        /// <summary>
        /// The _2options to _4options suffixes are part of the key names. Supporting a fifth
        /// variant would need a new LocStrings key and a new property here, because nothing builds
        /// the name from a number.
        /// </summary>
        public string DemandComplianceType_ShouldDemand_Critical_2options =>
            Root.Instance.LanguageManager.Resolve(LocStrings.DemandComplianceType_ShouldDemand_Critical_2options);
        public string DemandComplianceType_ShouldDemand_Critical_3options =>
            Root.Instance.LanguageManager.Resolve(LocStrings.DemandComplianceType_ShouldDemand_Critical_3options);
        public string DemandComplianceType_ShouldDemand_Critical_4options =>
            Root.Instance.LanguageManager.Resolve(LocStrings.DemandComplianceType_ShouldDemand_Critical_4options);
        public string DemandComplianceType_ShouldDemand_Important =>
            Root.Instance.LanguageManager.Resolve(LocStrings.DemandComplianceType_ShouldDemand_Important);
        public string DemandComplianceType_ShouldDemand_Important_2options =>
            Root.Instance.LanguageManager.Resolve(LocStrings.DemandComplianceType_ShouldDemand_Important_2options);
        public string DemandComplianceType_ShouldDemand_Important_3options =>
            Root.Instance.LanguageManager.Resolve(LocStrings.DemandComplianceType_ShouldDemand_Important_3options);
        public string DemandComplianceType_ShouldDemand_Important_4options =>
            Root.Instance.LanguageManager.Resolve(LocStrings.DemandComplianceType_ShouldDemand_Important_4options);
        public string DemandComplianceType_ShouldDemand_LessImportant =>
            Root.Instance.LanguageManager.Resolve(LocStrings.DemandComplianceType_ShouldDemand_LessImportant);
        public string DemandComplianceType_ShouldDemand_LessImportant_2options =>
            Root.Instance.LanguageManager.Resolve(LocStrings.DemandComplianceType_ShouldDemand_LessImportant_2options);
        public string DemandComplianceType_ShouldDemand_LessImportant_3options =>
            Root.Instance.LanguageManager.Resolve(LocStrings.DemandComplianceType_ShouldDemand_LessImportant_3options);
        public string DemandComplianceType_ShouldDemand_LessImportant_4options =>
            Root.Instance.LanguageManager.Resolve(LocStrings.DemandComplianceType_ShouldDemand_LessImportant_4options);
        public string DemandComplianceType_ShouldDemand_VeryImportant =>
            Root.Instance.LanguageManager.Resolve(LocStrings.DemandComplianceType_ShouldDemand_VeryImportant);
        public string DemandComplianceType_ShouldDemand_VeryImportant_2options =>
            Root.Instance.LanguageManager.Resolve(LocStrings.DemandComplianceType_ShouldDemand_VeryImportant_2options);
        public string DemandComplianceType_ShouldDemand_VeryImportant_3options =>
            Root.Instance.LanguageManager.Resolve(LocStrings.DemandComplianceType_ShouldDemand_VeryImportant_3options);
        public string DemandComplianceType_ShouldDemand_VeryImportant_4options =>
            Root.Instance.LanguageManager.Resolve(LocStrings.DemandComplianceType_ShouldDemand_VeryImportant_4options);
        /// <summary>
        /// The DemandDialogBox group runs to DemandDialogBox_Label_DescriptionOption. Its
        /// Attachment and Comment labels use separate keys from the DemandTable headers of similar
        /// names, so dialog and table can word the same field differently.
        /// </summary>
        public string DemandDialogBox_Header_Add =>
            Root.Instance.LanguageManager.Resolve(LocStrings.DemandDialogBox_Header_Add);
        public string DemandDialogBox_Header_Edit =>
            Root.Instance.LanguageManager.Resolve(LocStrings.DemandDialogBox_Header_Edit);
        public string DemandDialogBox_Header_MoreAboutDemand =>
            Root.Instance.LanguageManager.Resolve(LocStrings.DemandDialogBox_Header_MoreAboutDemand);
        public string DemandDialogBox_Label_AttachmentFromSupplier =>
            Root.Instance.LanguageManager.Resolve(LocStrings.DemandDialogBox_Label_AttachmentFromSupplier);
        public string DemandDialogBox_Label_AttachmentRequired =>
            Root.Instance.LanguageManager.Resolve(LocStrings.DemandDialogBox_Label_AttachmentRequired);
        public string DemandDialogBox_Label_Attachments =>
            Root.Instance.LanguageManager.Resolve(LocStrings.DemandDialogBox_Label_Attachments);
        public string DemandDialogBox_Label_CommentFromSupplier =>
            Root.Instance.LanguageManager.Resolve(LocStrings.DemandDialogBox_Label_CommentFromSupplier);
        public string DemandDialogBox_Label_CommentRequired =>
            Root.Instance.LanguageManager.Resolve(LocStrings.DemandDialogBox_Label_CommentRequired);
        public string DemandDialogBox_Label_DemandParagraph =>
            Root.Instance.LanguageManager.Resolve(LocStrings.DemandDialogBox_Label_DemandParagraph);
        public string DemandDialogBox_Label_DemandStatement =>
            Root.Instance.LanguageManager.Resolve(LocStrings.DemandDialogBox_Label_DemandStatement);
        public string DemandDialogBox_Label_DescriptionOption =>
            Root.Instance.LanguageManager.Resolve(LocStrings.DemandDialogBox_Label_DescriptionOption);
        /// <summary>
        /// The DemandResultsExportExcel strings are read when an export asks for them. Because the
        /// getter returns a plain string, any sheet or column name written into a file keeps the
        /// language active at that read, and later language changes do not alter a file already
        /// produced.
        /// </summary>
        public string DemandResultsExportExcel_ColumnName_Demand =>
            Root.Instance.LanguageManager.Resolve(LocStrings.DemandResultsExportExcel_ColumnName_Demand);
        public string DemandResultsExportExcel_ColumnName_TypeOrImportance =>
            Root.Instance.LanguageManager.Resolve(LocStrings.DemandResultsExportExcel_ColumnName_TypeOrImportance);
        public string DemandResultsExportExcel_SheetName =>
            Root.Instance.LanguageManager.Resolve(LocStrings.DemandResultsExportExcel_SheetName);
        /// <summary>
        /// The sheet-name keys are separate from each other. Two sheets in the same export can only
        /// share a name if the two keys resolve to the same text, because this class does nothing
        /// to keep them apart.
        /// </summary>
        public string DemandResultsExportExcel_SheetName_GroupedByMandatoryCompliance =>
            Root.Instance.LanguageManager.Resolve(LocStrings.DemandResultsExportExcel_SheetName_GroupedByMandatoryCompliance);
        public string DemandResultsExportExcel_TableHeader_MandatoryCompliance_Comply =>
            Root.Instance.LanguageManager.Resolve(LocStrings.DemandResultsExportExcel_TableHeader_MandatoryCompliance_Comply);
        public string DemandResultsExportExcel_TableHeader_MandatoryCompliance_DoNotComply =>
            Root.Instance.LanguageManager.Resolve(LocStrings.DemandResultsExportExcel_TableHeader_MandatoryCompliance_DoNotComply);
        /// <summary>
        /// The DemandTable_Header group runs to
        /// DemandTable_Header_WriteAttachmentInstructionsNoteExample.
        /// DemandTable_Header_EvalCompliance is a separate key from
        /// TenderEvaluation_TableHeader_EvalCompliance, so the same column can carry different
        /// headers on different screens.
        /// </summary>
        public string DemandTable_Header_AttachmentInstruction =>
            Root.Instance.LanguageManager.Resolve(LocStrings.DemandTable_Header_AttachmentInstruction);
        public string DemandTable_Header_AttachmentRequired =>
            Root.Instance.LanguageManager.Resolve(LocStrings.DemandTable_Header_AttachmentRequired);
        public string DemandTable_Header_Attachments =>
            Root.Instance.LanguageManager.Resolve(LocStrings.DemandTable_Header_Attachments);
        public string DemandTable_Header_ChapterLevel =>
            Root.Instance.LanguageManager.Resolve(LocStrings.DemandTable_Header_ChapterLevel);
        /// <summary>
        /// This is a separate key from DemandTable_Header_ChapterLevel above. The getter takes no
        /// argument, so any value meant to go with this text must be applied by the caller after
        /// resolving.
        /// </summary>
        public string DemandTable_Header_ChapterLevel_with_Placeholder =>
            Root.Instance.LanguageManager.Resolve(LocStrings.DemandTable_Header_ChapterLevel_with_Placeholder);
        public string DemandTable_Header_ChapterName =>
            Root.Instance.LanguageManager.Resolve(LocStrings.DemandTable_Header_ChapterName);
        public string DemandTable_Header_CommentInstruction =>
            Root.Instance.LanguageManager.Resolve(LocStrings.DemandTable_Header_CommentInstruction);
        public string DemandTable_Header_CommentPurchaser =>
            Root.Instance.LanguageManager.Resolve(LocStrings.DemandTable_Header_CommentPurchaser);
        public string DemandTable_Header_CommentRequired =>
            Root.Instance.LanguageManager.Resolve(LocStrings.DemandTable_Header_CommentRequired);
        public string DemandTable_Header_Compliance =>
            Root.Instance.LanguageManager.Resolve(LocStrings.DemandTable_Header_Compliance);
        public string DemandTable_Header_Compliance_HasIllegalValue =>
            Root.Instance.LanguageManager.Resolve(LocStrings.DemandTable_Header_Compliance_HasIllegalValue);
        public string DemandTable_Header_CompliancePurchaser =>
            Root.Instance.LanguageManager.Resolve(LocStrings.DemandTable_Header_CompliancePurchaser);
        public string DemandTable_Header_DemandStatement =>
            Root.Instance.LanguageManager.Resolve(LocStrings.DemandTable_Header_DemandStatement);
        public string DemandTable_Header_DemandType =>
            Root.Instance.LanguageManager.Resolve(LocStrings.DemandTable_Header_DemandType);
        public string DemandTable_Header_Description =>
            Root.Instance.LanguageManager.Resolve(LocStrings.DemandTable_Header_Description);
        public string DemandTable_Header_EvalCompliance =>
            Root.Instance.LanguageManager.Resolve(LocStrings.DemandTable_Header_EvalCompliance);
        public string DemandTable_Header_FeedbackMotivation =>
            Root.Instance.LanguageManager.Resolve(LocStrings.DemandTable_Header_FeedbackMotivation);
        public string DemandTable_Header_Importance =>
            Root.Instance.LanguageManager.Resolve(LocStrings.DemandTable_Header_Importance);
        public string DemandTable_Header_PointsFeedbackMotivation =>
            Root.Instance.LanguageManager.Resolve(LocStrings.DemandTable_Header_PointsFeedbackMotivation);
        public string DemandTable_Header_Responsible =>
            Root.Instance.LanguageManager.Resolve(LocStrings.DemandTable_Header_Responsible);
        public string DemandTable_Header_ResponsibleStatus =>
            Root.Instance.LanguageManager.Resolve(LocStrings.DemandTable_Header_ResponsibleStatus);
        public string DemandTable_Header_Section =>
            Root.Instance.LanguageManager.Resolve(LocStrings.DemandTable_Header_Section);
        public string DemandTable_Header_WriteAttachmentInstructionsNote =>
            Root.Instance.LanguageManager.Resolve(LocStrings.DemandTable_Header_WriteAttachmentInstructionsNote);
        public string DemandTable_Header_WriteAttachmentInstructionsNoteExample =>
            Root.Instance.LanguageManager.Resolve(LocStrings.DemandTable_Header_WriteAttachmentInstructionsNoteExample);
        /// <summary>
        /// The DemandTable_TableOption group runs to DemandTable_TableOption_VeryImportant. It
        /// holds both plain level keys such as Critical and combined keys such as
        /// ShouldDemandCritical. Each is independent, so the combined text is not built from the
        /// plain one.
        /// </summary>
        public string DemandTable_TableOption_AddDemandAbove =>
            Root.Instance.LanguageManager.Resolve(LocStrings.DemandTable_TableOption_AddDemandAbove);
        public string DemandTable_TableOption_AddDemandBelow =>
            Root.Instance.LanguageManager.Resolve(LocStrings.DemandTable_TableOption_AddDemandBelow);
        public string DemandTable_TableOption_AttachmentIsMandatory =>
            Root.Instance.LanguageManager.Resolve(LocStrings.DemandTable_TableOption_AttachmentIsMandatory);
        public string DemandTable_TableOption_CommentIsMandatory =>
            Root.Instance.LanguageManager.Resolve(LocStrings.DemandTable_TableOption_CommentIsMandatory);
        /// <summary>
        /// The four importance words in this group (Critical, VeryImportant, Important,
        /// LessImportant) also appear in DemandComplianceType and in Export_ImportanceOption. Each
        /// set has its own keys, so screen, menu and export can use different wordings for the same
        /// level.
        /// </summary>
        public string DemandTable_TableOption_Critical =>
            Root.Instance.LanguageManager.Resolve(LocStrings.DemandTable_TableOption_Critical);
        public string DemandTable_TableOption_DeleteDemand =>
            Root.Instance.LanguageManager.Resolve(LocStrings.DemandTable_TableOption_DeleteDemand);
        public string DemandTable_TableOption_EditDemand =>
            Root.Instance.LanguageManager.Resolve(LocStrings.DemandTable_TableOption_EditDemand);
        public string DemandTable_TableOption_Important =>
            Root.Instance.LanguageManager.Resolve(LocStrings.DemandTable_TableOption_Important);
        public string DemandTable_TableOption_LessImportant =>
            Root.Instance.LanguageManager.Resolve(LocStrings.DemandTable_TableOption_LessImportant);
        public string DemandTable_TableOption_Mandatory =>
            Root.Instance.LanguageManager.Resolve(LocStrings.DemandTable_TableOption_Mandatory);
        public string DemandTable_TableOption_NotApplicable =>
            Root.Instance.LanguageManager.Resolve(LocStrings.DemandTable_TableOption_NotApplicable);
        public string DemandTable_TableOption_ShallDemand =>
            Root.Instance.LanguageManager.Resolve(LocStrings.DemandTable_TableOption_ShallDemand);
        public string DemandTable_TableOption_ShouldDemand =>
            Root.Instance.LanguageManager.Resolve(LocStrings.DemandTable_TableOption_ShouldDemand);
        public string DemandTable_TableOption_ShouldDemandCritical =>
            Root.Instance.LanguageManager.Resolve(LocStrings.DemandTable_TableOption_ShouldDemandCritical);
        public string DemandTable_TableOption_ShouldDemandImportant =>
            Root.Instance.LanguageManager.Resolve(LocStrings.DemandTable_TableOption_ShouldDemandImportant);
        public string DemandTable_TableOption_ShouldDemandLessImportant =>
            Root.Instance.LanguageManager.Resolve(LocStrings.DemandTable_TableOption_ShouldDemandLessImportant);
        public string DemandTable_TableOption_ShouldDemandVeryImportant =>
            Root.Instance.LanguageManager.Resolve(LocStrings.DemandTable_TableOption_ShouldDemandVeryImportant);
        public string DemandTable_TableOption_VeryImportant =>
            Root.Instance.LanguageManager.Resolve(LocStrings.DemandTable_TableOption_VeryImportant);
        /// <summary>
        /// The two tooltip header keys differ only in the Choose prefix. Each resolves separately,
        /// so a tooltip title and its prompt form can be translated apart.
        /// </summary>
        public string DemandTable_TooltipHeader_ChooseImportanceLevel =>
            Root.Instance.LanguageManager.Resolve(LocStrings.DemandTable_TooltipHeader_ChooseImportanceLevel);
        public string DemandTable_TooltipHeader_ImportanceLevel =>
            Root.Instance.LanguageManager.Resolve(LocStrings.DemandTable_TooltipHeader_ImportanceLevel);
        /// <summary>
        /// The Disclaimer group runs to Disclaimer_Title. Its labels are separate keys read one at
        /// a time, and the class keeps no list of them. How many are shown, and in what order, is
        /// decided by whichever code reads them.
        /// </summary>
        public string Disclaimer_Description_Info =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Disclaimer_Description_Info);
        public string Disclaimer_Description_Title =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Disclaimer_Description_Title);
        public string Disclaimer_Label_DigitallyProcessed =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Disclaimer_Label_DigitallyProcessed);
        public string Disclaimer_Label_DropdownInstruction =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Disclaimer_Label_DropdownInstruction);
        public string Disclaimer_Label_ExcelCompatibility =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Disclaimer_Label_ExcelCompatibility);
        public string Disclaimer_Label_KeepColumnsIntact =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Disclaimer_Label_KeepColumnsIntact);
        public string Disclaimer_Label_KeepRowsIntact =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Disclaimer_Label_KeepRowsIntact);
        public string Disclaimer_Label_KeepTabsIntact =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Disclaimer_Label_KeepTabsIntact);
        public string Disclaimer_Label_NoChanges =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Disclaimer_Label_NoChanges);
        public string Disclaimer_Label_OnlyAnswersInYellowCells =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Disclaimer_Label_OnlyAnswersInYellowCells);
        public string Disclaimer_Label_OnlyChangeYellowCells =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Disclaimer_Label_OnlyChangeYellowCells);
        public string Disclaimer_Label_SheetsAreProtected =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Disclaimer_Label_SheetsAreProtected);
        public string Disclaimer_Label_UnauthorizedChanges =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Disclaimer_Label_UnauthorizedChanges);
        public string Disclaimer_Title =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Disclaimer_Title);
        /// <summary>
        /// The three weight buttons and the two dialog titles that follow use separate keys. The
        /// dialog title for editing a weight does not follow changes to the Edit Weight button
        /// text.
        /// </summary>
        public string Document_Button_EditWeight =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Document_Button_EditWeight);
        public string Document_Button_SaveLockedWeight =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Document_Button_SaveLockedWeight);
        public string Document_Button_UnlockWeight =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Document_Button_UnlockWeight);
        public string Document_DialogBox_EditName_Title =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Document_DialogBox_EditName_Title);
        public string Document_DialogBox_EditWeight_Title =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Document_DialogBox_EditWeight_Title);
        /// <summary>
        /// The DocumentsPriceLists group runs to DocumentsPriceLists_TableOption_RemoveRow. It has
        /// create, export-template and import buttons for the same four document kinds. Each kind
        /// and action is its own key, so adding a fifth document kind means new keys and properties
        /// for every action.
        /// </summary>
        public string DocumentsPriceLists_Button_CreateDemandDocument =>
            Root.Instance.LanguageManager.Resolve(LocStrings.DocumentsPriceLists_Button_CreateDemandDocument);
        public string DocumentsPriceLists_Button_CreateFunctionalDemandDocument =>
            Root.Instance.LanguageManager.Resolve(LocStrings.DocumentsPriceLists_Button_CreateFunctionalDemandDocument);
        public string DocumentsPriceLists_Button_CreatePolicyRegulatory =>
            Root.Instance.LanguageManager.Resolve(LocStrings.DocumentsPriceLists_Button_CreatePolicyRegulatory);
        public string DocumentsPriceLists_Button_CreatePriceList =>
            Root.Instance.LanguageManager.Resolve(LocStrings.DocumentsPriceLists_Button_CreatePriceList);
        public string DocumentsPriceLists_Button_Export_Template_DemandDocument =>
            Root.Instance.LanguageManager.Resolve(LocStrings.DocumentsPriceLists_Button_Export_Template_DemandDocument);
        public string DocumentsPriceLists_Button_Export_Template_FunctionalDemandDocument =>
            Root.Instance.LanguageManager.Resolve(LocStrings.DocumentsPriceLists_Button_Export_Template_FunctionalDemandDocument);
        public string DocumentsPriceLists_Button_Export_Template_PolicyDocument =>
            Root.Instance.LanguageManager.Resolve(LocStrings.DocumentsPriceLists_Button_Export_Template_PolicyDocument);
        public string DocumentsPriceLists_Button_Export_Template_PriceList =>
            Root.Instance.LanguageManager.Resolve(LocStrings.DocumentsPriceLists_Button_Export_Template_PriceList);
        public string DocumentsPriceLists_Button_ImportDemandDocuments =>
            Root.Instance.LanguageManager.Resolve(LocStrings.DocumentsPriceLists_Button_ImportDemandDocuments);
        public string DocumentsPriceLists_Button_ImportFunctionalDemandDocument =>
            Root.Instance.LanguageManager.Resolve(LocStrings.DocumentsPriceLists_Button_ImportFunctionalDemandDocument);
        public string DocumentsPriceLists_Button_ImportPolicyDocuments =>
            Root.Instance.LanguageManager.Resolve(LocStrings.DocumentsPriceLists_Button_ImportPolicyDocuments);
        public string DocumentsPriceLists_Button_ImportPriceList =>
            Root.Instance.LanguageManager.Resolve(LocStrings.DocumentsPriceLists_Button_ImportPriceList);
        /// <summary>
        /// The four row options are independent keys. Row actions in a price-list table do not
        /// share text with the demand-table options above, even where the action is the same.
        /// </summary>
        public string DocumentsPriceLists_TableOption_AddRowAbove =>
            Root.Instance.LanguageManager.Resolve(LocStrings.DocumentsPriceLists_TableOption_AddRowAbove);
        public string DocumentsPriceLists_TableOption_AddRowBelow =>
            Root.Instance.LanguageManager.Resolve(LocStrings.DocumentsPriceLists_TableOption_AddRowBelow);
        public string DocumentsPriceLists_TableOption_ClearRow =>
            Root.Instance.LanguageManager.Resolve(LocStrings.DocumentsPriceLists_TableOption_ClearRow);
        public string DocumentsPriceLists_TableOption_RemoveRow =>
            Root.Instance.LanguageManager.Resolve(LocStrings.DocumentsPriceLists_TableOption_RemoveRow);
        /// <summary>
        /// DocumentTemplateType_PriceList is a separate key from DocumentType_PriceList below. The
        /// template label and the document-type label can therefore differ.
        /// </summary>
        public string DocumentTemplateType_PriceList =>
            Root.Instance.LanguageManager.Resolve(LocStrings.DocumentTemplateType_PriceList);
        /// <summary>
        /// The DocumentType group mixes plain, _Full, _Multi and _Multi_Full keys. Not every type
        /// has every variant: PolicyRegulatory has a plain, _Full and _Multi_Full form, while
        /// PriceList has only plain and _Multi. A caller choosing a variant must check that the
        /// matching property exists.
        /// </summary>
        public string DocumentType_DemandDocument =>
            Root.Instance.LanguageManager.Resolve(LocStrings.DocumentType_DemandDocument);
        public string DocumentType_DemandDocument_Multi =>
            Root.Instance.LanguageManager.Resolve(LocStrings.DocumentType_DemandDocument_Multi);
        public string DocumentType_FunctionalDemandDocument =>
            Root.Instance.LanguageManager.Resolve(LocStrings.DocumentType_FunctionalDemandDocument);
        public string DocumentType_FunctionalDemandDocument_Full =>
            Root.Instance.LanguageManager.Resolve(LocStrings.DocumentType_FunctionalDemandDocument_Full);
        public string DocumentType_FunctionalDemandDocument_Multi_Full =>
            Root.Instance.LanguageManager.Resolve(LocStrings.DocumentType_FunctionalDemandDocument_Multi_Full);
        public string DocumentType_PolicyRegulatory =>
            Root.Instance.LanguageManager.Resolve(LocStrings.DocumentType_PolicyRegulatory);
        public string DocumentType_PolicyRegulatory_Full =>
            Root.Instance.LanguageManager.Resolve(LocStrings.DocumentType_PolicyRegulatory_Full);
        public string DocumentType_PolicyRegulatory_Multi_Full =>
            Root.Instance.LanguageManager.Resolve(LocStrings.DocumentType_PolicyRegulatory_Multi_Full);
        public string DocumentType_PriceList =>
            Root.Instance.LanguageManager.Resolve(LocStrings.DocumentType_PriceList);
        public string DocumentType_PriceList_Multi =>
            Root.Instance.LanguageManager.Resolve(LocStrings.DocumentType_PriceList_Multi);
        /// <summary>
        /// The Error group runs to Error_SaveProject_Title and holds 47 properties. Many come as
        /// Title and Message pairs, and several messages share a common title key such as
        /// Error_Export_Common_Title. Each read resolves independently, so a dialog built from two
        /// reads can mix languages if the language changes between them.
        /// </summary>
        public string Error_ApplicationUpdateRequired_Message =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Error_ApplicationUpdateRequired_Message);
        public string Error_ApplicationUpdateRequired_Title =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Error_ApplicationUpdateRequired_Title);
        public string Error_CalculateScores_Message =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Error_CalculateScores_Message);
        public string Error_CalculateScores_Title =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Error_CalculateScores_Title);
        public string Error_CalculateWeights_Message =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Error_CalculateWeights_Message);
        public string Error_CalculateWeights_Title =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Error_CalculateWeights_Title);
        public string Error_CommonForm_MissingRequired =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Error_CommonForm_MissingRequired);
        public string Error_CreateProject =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Error_CreateProject);
        public string Error_CreateProjectInfo =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Error_CreateProjectInfo);
        public string Error_CreateRFQ =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Error_CreateRFQ);
        public string Error_CreateRFQ_InvalidProjectProfile =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Error_CreateRFQ_InvalidProjectProfile);
        public string Error_EditCompanyInfo_DuplicateCompany =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Error_EditCompanyInfo_DuplicateCompany);
        public string Error_EditCompanyInfo_Title =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Error_EditCompanyInfo_Title);
        /// <summary>
        /// The export error messages come one per export kind, all sharing
        /// Error_Export_Common_Title. A new export kind needs its own message key and property
        /// here, but can reuse that shared title.
        /// </summary>
        public string Error_Export_Chapter_Message =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Error_Export_Chapter_Message);
        public string Error_Export_Common_Title =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Error_Export_Common_Title);
        public string Error_Export_Document_Demands_Message =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Error_Export_Document_Demands_Message);
        public string Error_Export_Document_FunctionalDemands_Message =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Error_Export_Document_FunctionalDemands_Message);
        public string Error_Export_Document_Policy_Message =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Error_Export_Document_Policy_Message);
        public string Error_Export_Document_PriceList_Message =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Error_Export_Document_PriceList_Message);
        public string Error_Export_Results_Demands_Message =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Error_Export_Results_Demands_Message);
        public string Error_Export_Results_FunctionalDemands_Message =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Error_Export_Results_FunctionalDemands_Message);
        public string Error_Export_Results_PriceLists_Message =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Error_Export_Results_PriceLists_Message);
        public string Error_Export_Results_RawPriceLists_Message =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Error_Export_Results_RawPriceLists_Message);
        public string Error_Export_Results_RawPriceLists_Title =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Error_Export_Results_RawPriceLists_Title);
        public string Error_Export_RevisionForm_Message =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Error_Export_RevisionForm_Message);
        public string Error_Export_RevisionForm_NoSelectedCompany_Message =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Error_Export_RevisionForm_NoSelectedCompany_Message);
        public string Error_Export_RevisionForm_Title =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Error_Export_RevisionForm_Title);
        public string Error_Export_Template_DemandDocument_Message =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Error_Export_Template_DemandDocument_Message);
        public string Error_Export_Template_FunctionalDemandDocument_Message =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Error_Export_Template_FunctionalDemandDocument_Message);
        public string Error_Export_Template_PolicyDocument_Message =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Error_Export_Template_PolicyDocument_Message);
        public string Error_Export_Template_PriceList_Message =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Error_Export_Template_PriceList_Message);
        public string Error_File_NotFound_Message =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Error_File_NotFound_Message);
        public string Error_File_NotFound_Title =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Error_File_NotFound_Title);
        public string Error_Import_Common_Title =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Error_Import_Common_Title);
        public string Error_Import_Document_Common_Message =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Error_Import_Document_Common_Message);
        public string Error_Import_Documents_DocumentAndSearchPhraseRequired_Message =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Error_Import_Documents_DocumentAndSearchPhraseRequired_Message);
        /// <summary>
        /// Error_ImportTender_DuplicateCompany is a separate key from
        /// Exception_ImportTender_DuplicateCompany further down. The user-facing error text and the
        /// exception text for the same case can differ.
        /// </summary>
        public string Error_ImportTender_DuplicateCompany =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Error_ImportTender_DuplicateCompany);
        public string Error_ImportTender_Message =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Error_ImportTender_Message);
        public string Error_ImportTender_Title =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Error_ImportTender_Title);
        /// <summary>
        /// Error_InvalidActivationCode and Error_ProductLicense_InvalidActivationCode_Message are
        /// distinct keys. Either can be changed without affecting the other.
        /// </summary>
        public string Error_InvalidActivationCode =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Error_InvalidActivationCode);
        public string Error_OpenProject =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Error_OpenProject);
        public string Error_PasteClipboardData_Message =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Error_PasteClipboardData_Message);
        public string Error_PasteClipboardData_Title =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Error_PasteClipboardData_Title);
        public string Error_ProductLicense_InvalidActivationCode_Message =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Error_ProductLicense_InvalidActivationCode_Message);
        public string Error_ReadFile =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Error_ReadFile);
        public string Error_SaveProject_Message =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Error_SaveProject_Message);
        public string Error_SaveProject_Title =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Error_SaveProject_Title);
        /// <summary>
        /// The four Excel strings form two title and message pairs. Text copied from them into a
        /// workbook keeps the language active at that read, because the returned string has no tie
        /// back to the language manager.
        /// </summary>
        public string Excel_ErrorBox_Message_NegativeInteger =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Excel_ErrorBox_Message_NegativeInteger);
        public string Excel_ErrorBox_Title_InvalidValue =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Excel_ErrorBox_Title_InvalidValue);
        public string Excel_PromptBox_Message_EnterPositiveInteger =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Excel_PromptBox_Message_EnterPositiveInteger);
        public string Excel_PromptBox_Title_NumberDataValidation =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Excel_PromptBox_Title_NumberDataValidation);
        /// <summary>
        /// The Exception group runs to Exception_UpdateOfDataModelNotInProjectHierarchy. A message
        /// read when an exception is created carries the language active at that moment. If
        /// Root.Instance or its LanguageManager is not available, reading one of these throws a
        /// NullReferenceException before the intended exception can be built.
        /// </summary>
        public string Exception_CorruptProjectFile =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Exception_CorruptProjectFile);
        public string Exception_CouldNotOpenFileStream =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Exception_CouldNotOpenFileStream);
        public string Exception_CouldNotWriteConfigFile =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Exception_CouldNotWriteConfigFile);
        public string Exception_DefaultDemandTypeNotFoundInDefaultTypeList =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Exception_DefaultDemandTypeNotFoundInDefaultTypeList);
        public string Exception_DefaultKeywordsCouldntBeResolved =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Exception_DefaultKeywordsCouldntBeResolved);
        public string Exception_DeletedNodeIsMissingReferenceToParentContainer =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Exception_DeletedNodeIsMissingReferenceToParentContainer);
        public string Exception_DeletedNodeParentContainerIsMissingDeleteHandler =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Exception_DeletedNodeParentContainerIsMissingDeleteHandler);
        public string Exception_DemandsAndComplianceTypeKeyCouldntBeResolved =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Exception_DemandsAndComplianceTypeKeyCouldntBeResolved);
        public string Exception_DemandsAndComplianceTypeKeyDuplicate =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Exception_DemandsAndComplianceTypeKeyDuplicate);
        public string Exception_DemandsAndComplianceTypeNotInProject =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Exception_DemandsAndComplianceTypeNotInProject);
        public string Exception_DemandsAndComplianceTypeOptionsKeyCouldntBeResolved =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Exception_DemandsAndComplianceTypeOptionsKeyCouldntBeResolved);
        /// <summary>
        /// The getter only returns text; it checks nothing. Any condition the name suggests must be
        /// tested by the code that throws.
        /// </summary>
        public string Exception_ExplicitWeightMustBeNormalized =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Exception_ExplicitWeightMustBeNormalized);
        public string Exception_Export_CouldNotExportFile =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Exception_Export_CouldNotExportFile);
        public string Exception_FailedToLoadProtectedData =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Exception_FailedToLoadProtectedData);
        public string Exception_FileStreamAlreadyOpened =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Exception_FileStreamAlreadyOpened);
        public string Exception_FileStreamNotOpened =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Exception_FileStreamNotOpened);
        public string Exception_FormNotChildOfDialog =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Exception_FormNotChildOfDialog);
        public string Exception_HiddenDialog =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Exception_HiddenDialog);
        /// <summary>
        /// This exception message has its own key, apart from Error_ImportTender_DuplicateCompany
        /// above. A change to the user-facing error wording does not reach this text.
        /// </summary>
        public string Exception_ImportTender_DuplicateCompany =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Exception_ImportTender_DuplicateCompany);
        public string Exception_InvalidArgument =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Exception_InvalidArgument);
        public string Exception_InvalidDateFormat =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Exception_InvalidDateFormat);
        public string Exception_InvalidSumOfPropertyInDocument =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Exception_InvalidSumOfPropertyInDocument);
        public string Exception_LanguageNotPartOfProject =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Exception_LanguageNotPartOfProject);
        public string Exception_LockedWeightToHighForDocumentType =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Exception_LockedWeightToHighForDocumentType);
        public string Exception_LockedWeightToLowForDocumentType =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Exception_LockedWeightToLowForDocumentType);
        /// <summary>
        /// The four Migration exception keys are independent of the four Migration_Status strings
        /// further down. Status display and error messages can be worded separately.
        /// </summary>
        public string Exception_Migration_InitializationInProgress =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Exception_Migration_InitializationInProgress);
        public string Exception_Migration_InvalidOrder =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Exception_Migration_InvalidOrder);
        public string Exception_Migration_Json_InvalidVersionProperty =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Exception_Migration_Json_InvalidVersionProperty);
        public string Exception_Migration_MissingMigrationTask =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Exception_Migration_MissingMigrationTask);
        public string Exception_MissingDocumentIndex =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Exception_MissingDocumentIndex);
        public string Exception_MissingLocalizationCulture =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Exception_MissingLocalizationCulture);
        public string Exception_MissingPriorRFQResponse =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Exception_MissingPriorRFQResponse);
        public string Exception_ModelAndViewModelMismatch =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Exception_ModelAndViewModelMismatch);
        public string Exception_NotImplemented =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Exception_NotImplemented);
        public string Exception_NotSupported =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Exception_NotSupported);
        public string Exception_NullReference =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Exception_NullReference);
        public string Exception_ObjectNotAtPosition =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Exception_ObjectNotAtPosition);
        public string Exception_ObjectOfWrongLevel =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Exception_ObjectOfWrongLevel);
        public string Exception_ObjectOfWrongType =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Exception_ObjectOfWrongType);
        public string Exception_ScoreCalculation_InvalidTotalWeight =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Exception_ScoreCalculation_InvalidTotalWeight);
        public string Exception_SubsectionIsNotAList =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Exception_SubsectionIsNotAList);
        public string Exception_SubsectionOutOfRange =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Exception_SubsectionOutOfRange);
        public string Exception_SumOfWeightDistribution =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Exception_SumOfWeightDistribution);
        public string Exception_ToDeepChapterLevel =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Exception_ToDeepChapterLevel);
        public string Exception_UnhandledCase =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Exception_UnhandledCase);
        public string Exception_UniqueIDIsAlreadySet =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Exception_UniqueIDIsAlreadySet);
        public string Exception_UnknownComplianceType =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Exception_UnknownComplianceType);
        public string Exception_UnknownCurrency =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Exception_UnknownCurrency);
        public string Exception_UnknownParentType =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Exception_UnknownParentType);
        public string Exception_UnsupportedFile =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Exception_UnsupportedFile);
        public string Exception_UnsupportedFileType =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Exception_UnsupportedFileType);
        public string Exception_UpdateOfDataModelNotInProjectHierarchy =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Exception_UpdateOfDataModelNotInProjectHierarchy);
        /// <summary>
        /// These four export importance options repeat the level names found in
        /// DemandComplianceType and DemandTable_TableOption, but under their own keys. Exported
        /// files can use different wording from the screens.
        /// </summary>
        public string Export_ImportanceOption_Critical =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Export_ImportanceOption_Critical);
        public string Export_ImportanceOption_Important =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Export_ImportanceOption_Important);
        public string Export_ImportanceOption_LessImportant =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Export_ImportanceOption_LessImportant);
        public string Export_ImportanceOption_VeryImportant =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Export_ImportanceOption_VeryImportant);
        /// <summary>
        /// This is the only property with the ExportPriceLists prefix. It pairs with
        /// Message_ExportPriceLists_Ok_Title and _Message further down only by name; each is
        /// resolved on its own.
        /// </summary>
        public string ExportPriceLists_Button_OpenPriceLists =>
            Root.Instance.LanguageManager.Resolve(LocStrings.ExportPriceLists_Button_OpenPriceLists);
        /// <summary>
        /// The FileData labels return text only. Dates and paths shown beside them are not
        /// formatted here, so the date format comes from whatever code produces the value.
        /// </summary>
        public string FileData_Created =>
            Root.Instance.LanguageManager.Resolve(LocStrings.FileData_Created);
        public string FileData_LastSave =>
            Root.Instance.LanguageManager.Resolve(LocStrings.FileData_LastSave);
        public string FileData_Modified =>
            Root.Instance.LanguageManager.Resolve(LocStrings.FileData_Modified);
        public string FileData_Path =>
            Root.Instance.LanguageManager.Resolve(LocStrings.FileData_Path);
        /// <summary>
        /// The three VisibleSuppliers strings share a prefix but not a key. The table total header
        /// can be renamed without touching the filter title or its edit button.
        /// </summary>
        public string Filter_VisibleSuppliers_Button_Edit =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Filter_VisibleSuppliers_Button_Edit);
        public string Filter_VisibleSuppliers_TableHeader_Total =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Filter_VisibleSuppliers_TableHeader_Total);
        public string Filter_VisibleSuppliers_Title =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Filter_VisibleSuppliers_Title);
        /// <summary>
        /// Fully, Mainly, Partly and None are unprefixed keys. TenderEvaluation_TableOption_Fully
        /// and its siblings are separate keys for the same words, so the two sets can diverge in
        /// any language.
        /// </summary>
        public string Fully =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Fully);
        /// <summary>
        /// The pre-written texts number 22: score 0p has two alternatives (Alt_01, Alt_02), and
        /// each of 1p through 5p has four (Alt_01 to Alt_04). Nothing here picks by score or
        /// alternative number, so code wanting, for example, 3p alternative 2 must read
        /// FunctionalDemand_PreWrittenText_3p_Good_Alt_02 directly.
        /// </summary>
        public string FunctionalDemand_PreWrittenText_0p_Unacceptable_Alt_01 =>
            Root.Instance.LanguageManager.Resolve(LocStrings.FunctionalDemand_PreWrittenText_0p_Unacceptable_Alt_01);
        public string FunctionalDemand_PreWrittenText_0p_Unacceptable_Alt_02 =>
            Root.Instance.LanguageManager.Resolve(LocStrings.FunctionalDemand_PreWrittenText_0p_Unacceptable_Alt_02);
        /// <summary>
        /// Score 1p has four alternatives, unlike 0p above. Code that cycles through alternatives
        /// must not assume every score has the same number, or it will look for a 0p Alt_03 or
        /// Alt_04 that does not exist.
        /// </summary>
        public string FunctionalDemand_PreWrittenText_1p_Poor_Alt_01 =>
            Root.Instance.LanguageManager.Resolve(LocStrings.FunctionalDemand_PreWrittenText_1p_Poor_Alt_01);
        public string FunctionalDemand_PreWrittenText_1p_Poor_Alt_02 =>
            Root.Instance.LanguageManager.Resolve(LocStrings.FunctionalDemand_PreWrittenText_1p_Poor_Alt_02);
        public string FunctionalDemand_PreWrittenText_1p_Poor_Alt_03 =>
            Root.Instance.LanguageManager.Resolve(LocStrings.FunctionalDemand_PreWrittenText_1p_Poor_Alt_03);
        public string FunctionalDemand_PreWrittenText_1p_Poor_Alt_04 =>
            Root.Instance.LanguageManager.Resolve(LocStrings.FunctionalDemand_PreWrittenText_1p_Poor_Alt_04);
        public string FunctionalDemand_PreWrittenText_2p_Acceptable_Alt_01 =>
            Root.Instance.LanguageManager.Resolve(LocStrings.FunctionalDemand_PreWrittenText_2p_Acceptable_Alt_01);
        public string FunctionalDemand_PreWrittenText_2p_Acceptable_Alt_02 =>
            Root.Instance.LanguageManager.Resolve(LocStrings.FunctionalDemand_PreWrittenText_2p_Acceptable_Alt_02);
        public string FunctionalDemand_PreWrittenText_2p_Acceptable_Alt_03 =>
            Root.Instance.LanguageManager.Resolve(LocStrings.FunctionalDemand_PreWrittenText_2p_Acceptable_Alt_03);
        public string FunctionalDemand_PreWrittenText_2p_Acceptable_Alt_04 =>
            Root.Instance.LanguageManager.Resolve(LocStrings.FunctionalDemand_PreWrittenText_2p_Acceptable_Alt_04);
        public string FunctionalDemand_PreWrittenText_3p_Good_Alt_01 =>
            Root.Instance.LanguageManager.Resolve(LocStrings.FunctionalDemand_PreWrittenText_3p_Good_Alt_01);
        public string FunctionalDemand_PreWrittenText_3p_Good_Alt_02 =>
            Root.Instance.LanguageManager.Resolve(LocStrings.FunctionalDemand_PreWrittenText_3p_Good_Alt_02);
        public string FunctionalDemand_PreWrittenText_3p_Good_Alt_03 =>
            Root.Instance.LanguageManager.Resolve(LocStrings.FunctionalDemand_PreWrittenText_3p_Good_Alt_03);
        public string FunctionalDemand_PreWrittenText_3p_Good_Alt_04 =>
            Root.Instance.LanguageManager.Resolve(LocStrings.FunctionalDemand_PreWrittenText_3p_Good_Alt_04);
        public string FunctionalDemand_PreWrittenText_4p_VeryGood_Alt_01 =>
            Root.Instance.LanguageManager.Resolve(LocStrings.FunctionalDemand_PreWrittenText_4p_VeryGood_Alt_01);
        public string FunctionalDemand_PreWrittenText_4p_VeryGood_Alt_02 =>
            Root.Instance.LanguageManager.Resolve(LocStrings.FunctionalDemand_PreWrittenText_4p_VeryGood_Alt_02);
        public string FunctionalDemand_PreWrittenText_4p_VeryGood_Alt_03 =>
            Root.Instance.LanguageManager.Resolve(LocStrings.FunctionalDemand_PreWrittenText_4p_VeryGood_Alt_03);
        public string FunctionalDemand_PreWrittenText_4p_VeryGood_Alt_04 =>
            Root.Instance.LanguageManager.Resolve(LocStrings.FunctionalDemand_PreWrittenText_4p_VeryGood_Alt_04);
        /// <summary>
        /// This is the highest score in the set. Adding a 6p level would need new keys and
        /// properties, because the score is fixed in the member names and not passed as a value.
        /// </summary>
        public string FunctionalDemand_PreWrittenText_5p_Excellent_Alt_01 =>
            Root.Instance.LanguageManager.Resolve(LocStrings.FunctionalDemand_PreWrittenText_5p_Excellent_Alt_01);
        public string FunctionalDemand_PreWrittenText_5p_Excellent_Alt_02 =>
            Root.Instance.LanguageManager.Resolve(LocStrings.FunctionalDemand_PreWrittenText_5p_Excellent_Alt_02);
        public string FunctionalDemand_PreWrittenText_5p_Excellent_Alt_03 =>
            Root.Instance.LanguageManager.Resolve(LocStrings.FunctionalDemand_PreWrittenText_5p_Excellent_Alt_03);
        public string FunctionalDemand_PreWrittenText_5p_Excellent_Alt_04 =>
            Root.Instance.LanguageManager.Resolve(LocStrings.FunctionalDemand_PreWrittenText_5p_Excellent_Alt_04);
        /// <summary>
        /// The FunctionalDemandDialogBox group runs to FunctionalDemandDialogBox_Label_Req_Single.
        /// Its headers use separate keys from DemandDialogBox_Header_Add and _Edit, so ordinary and
        /// functional demand dialogs can be titled differently.
        /// </summary>
        public string FunctionalDemandDialogBox_Header_Add =>
            Root.Instance.LanguageManager.Resolve(LocStrings.FunctionalDemandDialogBox_Header_Add);
        public string FunctionalDemandDialogBox_Header_Edit =>
            Root.Instance.LanguageManager.Resolve(LocStrings.FunctionalDemandDialogBox_Header_Edit);
        public string FunctionalDemandDialogBox_Label_AssignResponsible =>
            Root.Instance.LanguageManager.Resolve(LocStrings.FunctionalDemandDialogBox_Label_AssignResponsible);
        public string FunctionalDemandDialogBox_Label_EvaluationMethod =>
            Root.Instance.LanguageManager.Resolve(LocStrings.FunctionalDemandDialogBox_Label_EvaluationMethod);
        /// <summary>
        /// The requirement labels cover Req_2 to Req_5 plus Req_None and Req_Single, six keys in
        /// all, with no Req_1. A caller mapping a count to a label must send 1 to Req_Single and 0
        /// to Req_None; counts above 5 have no property.
        /// </summary>
        public string FunctionalDemandDialogBox_Label_Req_2 =>
            Root.Instance.LanguageManager.Resolve(LocStrings.FunctionalDemandDialogBox_Label_Req_2);
        public string FunctionalDemandDialogBox_Label_Req_3 =>
            Root.Instance.LanguageManager.Resolve(LocStrings.FunctionalDemandDialogBox_Label_Req_3);
        public string FunctionalDemandDialogBox_Label_Req_4 =>
            Root.Instance.LanguageManager.Resolve(LocStrings.FunctionalDemandDialogBox_Label_Req_4);
        public string FunctionalDemandDialogBox_Label_Req_5 =>
            Root.Instance.LanguageManager.Resolve(LocStrings.FunctionalDemandDialogBox_Label_Req_5);
        public string FunctionalDemandDialogBox_Label_Req_None =>
            Root.Instance.LanguageManager.Resolve(LocStrings.FunctionalDemandDialogBox_Label_Req_None);
        public string FunctionalDemandDialogBox_Label_Req_Single =>
            Root.Instance.LanguageManager.Resolve(LocStrings.FunctionalDemandDialogBox_Label_Req_Single);
        /// <summary>
        /// The table headers cover Req_Few, Req_None and Req_Single, a coarser split than the
        /// dialog's numbered labels above. The table and the dialog need separate mappings from a
        /// count to a key.
        /// </summary>
        public string FunctionalDemandTable_Header_EvaluationMethod =>
            Root.Instance.LanguageManager.Resolve(LocStrings.FunctionalDemandTable_Header_EvaluationMethod);
        public string FunctionalDemandTable_Header_Req_Few =>
            Root.Instance.LanguageManager.Resolve(LocStrings.FunctionalDemandTable_Header_Req_Few);
        public string FunctionalDemandTable_Header_Req_None =>
            Root.Instance.LanguageManager.Resolve(LocStrings.FunctionalDemandTable_Header_Req_None);
        public string FunctionalDemandTable_Header_Req_Single =>
            Root.Instance.LanguageManager.Resolve(LocStrings.FunctionalDemandTable_Header_Req_Single);
        /// <summary>
        /// The two Header strings are unscoped by screen. Any view reading them gets the same text,
        /// unlike the prefixed headers elsewhere in this class.
        /// </summary>
        public string Header_DocumentNumber =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Header_DocumentNumber);
        public string Header_DocumentTitle =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Header_DocumentTitle);
        /// <summary>
        /// The Import_TextDocuments strings include a dummy chapter title. If code writes that text
        /// into imported data, it stores the wording of the language active during the import, and
        /// later switches do not rewrite it.
        /// </summary>
        public string Import_TextDocuments_DummyChapterTitle =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Import_TextDocuments_DummyChapterTitle);
        public string Import_TextDocuments_NotUsingPhrasesForExcelDocuments_Message =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Import_TextDocuments_NotUsingPhrasesForExcelDocuments_Message);
        /// <summary>
        /// The shall and should phrase titles are separate keys from SearchPhrases_Standard_Title,
        /// SearchPhrases_Project_Title and SearchPhrases_Custom_Title further down.
        /// </summary>
        public string Import_TextDocuments_ShallPhrases_Title =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Import_TextDocuments_ShallPhrases_Title);
        public string Import_TextDocuments_ShouldPhrases_Title =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Import_TextDocuments_ShouldPhrases_Title);
        /// <summary>
        /// The import dialog titles for demands and policies each have a key, but there is none
        /// here for functional demands or price lists. Those dialogs draw their titles from other
        /// keys, or have none.
        /// </summary>
        public string ImportDemandsDialogBox_Title =>
            Root.Instance.LanguageManager.Resolve(LocStrings.ImportDemandsDialogBox_Title);
        public string ImportPoliciesDialogBox_Title =>
            Root.Instance.LanguageManager.Resolve(LocStrings.ImportPoliciesDialogBox_Title);
        /// <summary>
        /// Info_ImportTender is a Title and Message pair. Warning_ImportTender and
        /// Error_ImportTender further down are separate pairs, so the three severities can be
        /// worded independently.
        /// </summary>
        public string Info_ImportTender_Message =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Info_ImportTender_Message);
        public string Info_ImportTender_Title =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Info_ImportTender_Title);
        public string ItemButton_NextItem =>
            Root.Instance.LanguageManager.Resolve(LocStrings.ItemButton_NextItem);
        public string ItemButton_PreviousItem =>
            Root.Instance.LanguageManager.Resolve(LocStrings.ItemButton_PreviousItem);
        /// <summary>
        /// The seven Language names are looked up through the language manager like any text. Each
        /// language name therefore appears in the active language, not in its own, unless the
        /// translations say otherwise.
        /// </summary>
        public string Language_English =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Language_English);
        public string Language_Finnish =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Language_Finnish);
        public string Language_French =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Language_French);
        public string Language_German =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Language_German);
        public string Language_Norwegian =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Language_Norwegian);
        public string Language_Spanish =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Language_Spanish);
        public string Language_Swedish =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Language_Swedish);
        /// <summary>
        /// The license buttons are separate from Settings_ProductLicense_Button_Activate and
        /// SettingsButton_RenewLicense further down. The same license action can show different
        /// wording in different places.
        /// </summary>
        public string License_Button_Buy =>
            Root.Instance.LanguageManager.Resolve(LocStrings.License_Button_Buy);
        public string License_Button_EnterLicense =>
            Root.Instance.LanguageManager.Resolve(LocStrings.License_Button_EnterLicense);
        /// <summary>
        /// The seven Locale keys follow culture names with the hyphen replaced by an underscore,
        /// because a C# identifier cannot contain a hyphen. Locale_en carries no region part while
        /// the other six do, so code that builds a member name from a culture name cannot assume a
        /// region is always present.
        /// </summary>
        public string Locale_de_DE =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Locale_de_DE);
        public string Locale_en =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Locale_en);
        public string Locale_es_ES =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Locale_es_ES);
        public string Locale_fi_FI =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Locale_fi_FI);
        public string Locale_fr_FR =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Locale_fr_FR);
        public string Locale_nn_NO =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Locale_nn_NO);
        public string Locale_sv_SE =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Locale_sv_SE);
        /// <summary>
        /// The returned text comes as-is from Resolve with nothing added. If it is used as a prefix
        /// for list lines, any joining or spacing is up to the caller.
        /// </summary>
        public string LocString_Format_ListBullet =>
            Root.Instance.LanguageManager.Resolve(LocStrings.LocString_Format_ListBullet);
        public string Mainly =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Mainly);
        /// <summary>
        /// The six MainMenu entries are read one by one. The class does not group or order them, so
        /// menu order is set by whatever view binds them.
        /// </summary>
        public string MainMenu_DocumentsPriceLists =>
            Root.Instance.LanguageManager.Resolve(LocStrings.MainMenu_DocumentsPriceLists);
        public string MainMenu_ProjectProfile =>
            Root.Instance.LanguageManager.Resolve(LocStrings.MainMenu_ProjectProfile);
        public string MainMenu_ResultSummary =>
            Root.Instance.LanguageManager.Resolve(LocStrings.MainMenu_ResultSummary);
        public string MainMenu_SummaryRFQ =>
            Root.Instance.LanguageManager.Resolve(LocStrings.MainMenu_SummaryRFQ);
        public string MainMenu_TenderEvaluation =>
            Root.Instance.LanguageManager.Resolve(LocStrings.MainMenu_TenderEvaluation);
        public string MainMenu_TenderImport =>
            Root.Instance.LanguageManager.Resolve(LocStrings.MainMenu_TenderImport);
        /// <summary>
        /// The Message group runs to Message_ProductLicense_Activated_Title. It mirrors many Error_
        /// keys with success wording, but under separate keys, so the success and failure texts for
        /// one export are not kept in step.
        /// </summary>
        public string Message_CreateRFQ_Ok_Message =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Message_CreateRFQ_Ok_Message);
        public string Message_CreateRFQ_Ok_Title =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Message_CreateRFQ_Ok_Title);
        public string Message_Export_Chapter_Message =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Message_Export_Chapter_Message);
        /// <summary>
        /// Several export success messages share this one title key. Changing it renames the
        /// completion title for every export that reads it.
        /// </summary>
        public string Message_Export_Common_Complete_Title =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Message_Export_Common_Complete_Title);
        public string Message_Export_Document_Demands_Message =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Message_Export_Document_Demands_Message);
        public string Message_Export_Document_FunctionalDemands_Message =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Message_Export_Document_FunctionalDemands_Message);
        public string Message_Export_Document_Policy_Message =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Message_Export_Document_Policy_Message);
        public string Message_Export_Document_PriceList_Message =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Message_Export_Document_PriceList_Message);
        public string Message_Export_Results_Demands_Message =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Message_Export_Results_Demands_Message);
        public string Message_Export_Results_FunctionalDemands_Message =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Message_Export_Results_FunctionalDemands_Message);
        public string Message_Export_Results_PriceLists_Message =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Message_Export_Results_PriceLists_Message);
        public string Message_Export_RevisionForm_Message =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Message_Export_RevisionForm_Message);
        public string Message_Export_Template_DemandDocument_Message =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Message_Export_Template_DemandDocument_Message);
        public string Message_Export_Template_FunctionalDemandDocument_Message =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Message_Export_Template_FunctionalDemandDocument_Message);
        public string Message_Export_Template_PolicyDocument_Message =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Message_Export_Template_PolicyDocument_Message);
        public string Message_Export_Template_PriceList_Message =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Message_Export_Template_PriceList_Message);
        public string Message_ExportPriceLists_Ok_Message =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Message_ExportPriceLists_Ok_Message);
        public string Message_ExportPriceLists_Ok_Title =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Message_ExportPriceLists_Ok_Title);
        public string Message_ProductLicense_Activated_Message =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Message_ProductLicense_Activated_Message);
        public string Message_ProductLicense_Activated_Title =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Message_ProductLicense_Activated_Title);
        /// <summary>
        /// The four Migration_Status values are display text only. Code that compares a stored
        /// status against this text will stop matching after a language change, because the result
        /// depends on the active language.
        /// </summary>
        public string Migration_Status_Completed =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Migration_Status_Completed);
        public string Migration_Status_Failed =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Migration_Status_Failed);
        public string Migration_Status_InProgress =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Migration_Status_InProgress);
        public string Migration_Status_PendingStart =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Migration_Status_PendingStart);
        /// <summary>
        /// MyProfiles_Header and MyProfiles_SavedProfiles are separate from StartMenu_MyProfiles
        /// further down. The menu entry and the page header can differ.
        /// </summary>
        public string MyProfiles_Header =>
            Root.Instance.LanguageManager.Resolve(LocStrings.MyProfiles_Header);
        public string MyProfiles_SavedProfiles =>
            Root.Instance.LanguageManager.Resolve(LocStrings.MyProfiles_SavedProfiles);
        /// <summary>
        /// This unprefixed key is separate from TenderEvaluation_TableOption_None. Both may read
        /// the same in a given language, but they are resolved independently.
        /// </summary>
        public string None =>
            Root.Instance.LanguageManager.Resolve(LocStrings.None);
        /// <summary>
        /// The OpenRecent strings take no arguments. Project details shown in a list item or
        /// tooltip must be added by the caller after resolving.
        /// </summary>
        public string OpenRecent_Header =>
            Root.Instance.LanguageManager.Resolve(LocStrings.OpenRecent_Header);
        public string OpenRecent_ListItem_ProjectSummary =>
            Root.Instance.LanguageManager.Resolve(LocStrings.OpenRecent_ListItem_ProjectSummary);
        public string OpenRecent_ListItem_ProjectTooltip =>
            Root.Instance.LanguageManager.Resolve(LocStrings.OpenRecent_ListItem_ProjectTooltip);
        public string Partly =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Partly);
        /// <summary>
        /// Phrase dialogs have only an add header, while PhraseGroup dialogs have both add and edit
        /// headers. A phrase edit dialog has no header key here.
        /// </summary>
        public string PhraseDialogBox_Header_Add =>
            Root.Instance.LanguageManager.Resolve(LocStrings.PhraseDialogBox_Header_Add);
        public string PhraseDialogBox_Label_Phrase =>
            Root.Instance.LanguageManager.Resolve(LocStrings.PhraseDialogBox_Label_Phrase);
        public string PhraseGroupDialogBox_Header_Add =>
            Root.Instance.LanguageManager.Resolve(LocStrings.PhraseGroupDialogBox_Header_Add);
        public string PhraseGroupDialogBox_Header_Edit =>
            Root.Instance.LanguageManager.Resolve(LocStrings.PhraseGroupDialogBox_Header_Edit);
        /// <summary>
        /// The name is used as it stands. Like its neighbours, it has separate Add and Edit header
        /// keys.
        /// </summary>
        public string PRDialogBox_Header_Add =>
            Root.Instance.LanguageManager.Resolve(LocStrings.PRDialogBox_Header_Add);
        public string PRDialogBox_Header_Edit =>
            Root.Instance.LanguageManager.Resolve(LocStrings.PRDialogBox_Header_Edit);
        public string PriceComponentDialogBox_Header_Add =>
            Root.Instance.LanguageManager.Resolve(LocStrings.PriceComponentDialogBox_Header_Add);
        public string PriceComponentDialogBox_Header_Edit =>
            Root.Instance.LanguageManager.Resolve(LocStrings.PriceComponentDialogBox_Header_Edit);
        /// <summary>
        /// The PriceListDialogBox labels run to PriceListDialogBox_Label_VisibleInModel. Begin and
        /// end import row are separate keys, so the labels for a row range can be reworded
        /// independently.
        /// </summary>
        public string PriceListDialogBox_Label_BeginImportRow =>
            Root.Instance.LanguageManager.Resolve(LocStrings.PriceListDialogBox_Label_BeginImportRow);
        public string PriceListDialogBox_Label_ChooseFile =>
            Root.Instance.LanguageManager.Resolve(LocStrings.PriceListDialogBox_Label_ChooseFile);
        public string PriceListDialogBox_Label_EndImportRow =>
            Root.Instance.LanguageManager.Resolve(LocStrings.PriceListDialogBox_Label_EndImportRow);
        public string PriceListDialogBox_Label_ImportColumn =>
            Root.Instance.LanguageManager.Resolve(LocStrings.PriceListDialogBox_Label_ImportColumn);
        public string PriceListDialogBox_Label_IncludedInPT =>
            Root.Instance.LanguageManager.Resolve(LocStrings.PriceListDialogBox_Label_IncludedInPT);
        public string PriceListDialogBox_Label_TabName =>
            Root.Instance.LanguageManager.Resolve(LocStrings.PriceListDialogBox_Label_TabName);
        public string PriceListDialogBox_Label_VisibleForSupplier =>
            Root.Instance.LanguageManager.Resolve(LocStrings.PriceListDialogBox_Label_VisibleForSupplier);
        public string PriceListDialogBox_Label_VisibleInModel =>
            Root.Instance.LanguageManager.Resolve(LocStrings.PriceListDialogBox_Label_VisibleInModel);
        /// <summary>
        /// The PriceListTable_Header group runs to PriceListTable_Header_WeightedNormalizedSum.
        /// Several columns have both a short and a _Full key. A narrow column header and its longer
        /// description can differ, and reading one does not return the other.
        /// </summary>
        public string PriceListTable_Header_ActivityCode =>
            Root.Instance.LanguageManager.Resolve(LocStrings.PriceListTable_Header_ActivityCode);
        public string PriceListTable_Header_ArticleServiceNumber =>
            Root.Instance.LanguageManager.Resolve(LocStrings.PriceListTable_Header_ArticleServiceNumber);
        public string PriceListTable_Header_ArticleServiceNumber_Full =>
            Root.Instance.LanguageManager.Resolve(LocStrings.PriceListTable_Header_ArticleServiceNumber_Full);
        public string PriceListTable_Header_AveragePrice =>
            Root.Instance.LanguageManager.Resolve(LocStrings.PriceListTable_Header_AveragePrice);
        public string PriceListTable_Header_Description =>
            Root.Instance.LanguageManager.Resolve(LocStrings.PriceListTable_Header_Description);
        public string PriceListTable_Header_Evaluation =>
            Root.Instance.LanguageManager.Resolve(LocStrings.PriceListTable_Header_Evaluation);
        public string PriceListTable_Header_EvaluationComment =>
            Root.Instance.LanguageManager.Resolve(LocStrings.PriceListTable_Header_EvaluationComment);
        public string PriceListTable_Header_FigureOfMerit =>
            Root.Instance.LanguageManager.Resolve(LocStrings.PriceListTable_Header_FigureOfMerit);
        public string PriceListTable_Header_LineItemText =>
            Root.Instance.LanguageManager.Resolve(LocStrings.PriceListTable_Header_LineItemText);
        public string PriceListTable_Header_Netprice =>
            Root.Instance.LanguageManager.Resolve(LocStrings.PriceListTable_Header_Netprice);
        public string PriceListTable_Header_Normalization =>
            Root.Instance.LanguageManager.Resolve(LocStrings.PriceListTable_Header_Normalization);
        /// <summary>
        /// OrderingPriceUnit and OrderingUnit, each with a _Full variant, make four distinct keys.
        /// TenderEvaluation_TableHeader_OrderingPriceUnit is a fifth, separate key for a similar
        /// column.
        /// </summary>
        public string PriceListTable_Header_OrderingPriceUnit =>
            Root.Instance.LanguageManager.Resolve(LocStrings.PriceListTable_Header_OrderingPriceUnit);
        public string PriceListTable_Header_OrderingPriceUnit_Full =>
            Root.Instance.LanguageManager.Resolve(LocStrings.PriceListTable_Header_OrderingPriceUnit_Full);
        public string PriceListTable_Header_OrderingUnit =>
            Root.Instance.LanguageManager.Resolve(LocStrings.PriceListTable_Header_OrderingUnit);
        public string PriceListTable_Header_OrderingUnit_Full =>
            Root.Instance.LanguageManager.Resolve(LocStrings.PriceListTable_Header_OrderingUnit_Full);
        public string PriceListTable_Header_PlannedDelivery =>
            Root.Instance.LanguageManager.Resolve(LocStrings.PriceListTable_Header_PlannedDelivery);
        public string PriceListTable_Header_PlannedDelivery_Full =>
            Root.Instance.LanguageManager.Resolve(LocStrings.PriceListTable_Header_PlannedDelivery_Full);
        /// <summary>
        /// PlannedDeliveryTime is separate from PlannedDelivery and PlannedDelivery_Full above. It
        /// also differs from TenderEvaluation_TableHeader_PlannedDeliveryTime.
        /// </summary>
        public string PriceListTable_Header_PlannedDeliveryTime =>
            Root.Instance.LanguageManager.Resolve(LocStrings.PriceListTable_Header_PlannedDeliveryTime);
        public string PriceListTable_Header_PriceListWeight =>
            Root.Instance.LanguageManager.Resolve(LocStrings.PriceListTable_Header_PriceListWeight);
        public string PriceListTable_Header_ProductionUnit =>
            Root.Instance.LanguageManager.Resolve(LocStrings.PriceListTable_Header_ProductionUnit);
        public string PriceListTable_Header_ProductionUnit_Full =>
            Root.Instance.LanguageManager.Resolve(LocStrings.PriceListTable_Header_ProductionUnit_Full);
        public string PriceListTable_Header_QuantityConversion =>
            Root.Instance.LanguageManager.Resolve(LocStrings.PriceListTable_Header_QuantityConversion);
        public string PriceListTable_Header_QuantityConversion_Full =>
            Root.Instance.LanguageManager.Resolve(LocStrings.PriceListTable_Header_QuantityConversion_Full);
        public string PriceListTable_Header_TargetPrice =>
            Root.Instance.LanguageManager.Resolve(LocStrings.PriceListTable_Header_TargetPrice);
        public string PriceListTable_Header_TargetQuantity =>
            Root.Instance.LanguageManager.Resolve(LocStrings.PriceListTable_Header_TargetQuantity);
        public string PriceListTable_Header_TargetQuantity_Full =>
            Root.Instance.LanguageManager.Resolve(LocStrings.PriceListTable_Header_TargetQuantity_Full);
        public string PriceListTable_Header_TargetShareTotalBusiness =>
            Root.Instance.LanguageManager.Resolve(LocStrings.PriceListTable_Header_TargetShareTotalBusiness);
        public string PriceListTable_Header_TargetShareTotalBusiness_Full =>
            Root.Instance.LanguageManager.Resolve(LocStrings.PriceListTable_Header_TargetShareTotalBusiness_Full);
        public string PriceListTable_Header_Text =>
            Root.Instance.LanguageManager.Resolve(LocStrings.PriceListTable_Header_Text);
        public string PriceListTable_Header_VendorMaterialNumber =>
            Root.Instance.LanguageManager.Resolve(LocStrings.PriceListTable_Header_VendorMaterialNumber);
        public string PriceListTable_Header_VendorMaterialNumber_Full =>
            Root.Instance.LanguageManager.Resolve(LocStrings.PriceListTable_Header_VendorMaterialNumber_Full);
        public string PriceListTable_Header_Warehouse =>
            Root.Instance.LanguageManager.Resolve(LocStrings.PriceListTable_Header_Warehouse);
        public string PriceListTable_Header_WeightedNormalizedSum =>
            Root.Instance.LanguageManager.Resolve(LocStrings.PriceListTable_Header_WeightedNormalizedSum);
        /// <summary>
        /// The ProjectProfile group runs to ProjectProfile_Label_RequiredInfoFromSupplier. Its
        /// purchaser labels are separate keys from the TenderImport_Purchaser labels further down,
        /// so one field can be labelled differently on the profile screen and the import screen.
        /// </summary>
        public string ProjectProfile_Header =>
            Root.Instance.LanguageManager.Resolve(LocStrings.ProjectProfile_Header);
        public string ProjectProfile_Label_AdditionalInfo =>
            Root.Instance.LanguageManager.Resolve(LocStrings.ProjectProfile_Label_AdditionalInfo);
        public string ProjectProfile_Label_AdditionalInfoRequest =>
            Root.Instance.LanguageManager.Resolve(LocStrings.ProjectProfile_Label_AdditionalInfoRequest);
        public string ProjectProfile_Label_AnswerDateOpt =>
            Root.Instance.LanguageManager.Resolve(LocStrings.ProjectProfile_Label_AnswerDateOpt);
        public string ProjectProfile_Label_Currency =>
            Root.Instance.LanguageManager.Resolve(LocStrings.ProjectProfile_Label_Currency);
        /// <summary>
        /// The _set suffix is a separate key from ProjectProfile_Label_Currency above. It does not
        /// combine with the currency value, so any chosen currency text must be added by the
        /// caller.
        /// </summary>
        public string ProjectProfile_Label_Currency_set =>
            Root.Instance.LanguageManager.Resolve(LocStrings.ProjectProfile_Label_Currency_set);
        public string ProjectProfile_Label_Extra =>
            Root.Instance.LanguageManager.Resolve(LocStrings.ProjectProfile_Label_Extra);
        /// <summary>
        /// The name is used as it stands. The getter is the same lookup as its neighbours.
        /// </summary>
        public string ProjectProfile_Label_IncludeRaltevioRFQ =>
            Root.Instance.LanguageManager.Resolve(LocStrings.ProjectProfile_Label_IncludeRaltevioRFQ);
        public string ProjectProfile_Label_ProjectInfo =>
            Root.Instance.LanguageManager.Resolve(LocStrings.ProjectProfile_Label_ProjectInfo);
        public string ProjectProfile_Label_ProjectMembersOpt =>
            Root.Instance.LanguageManager.Resolve(LocStrings.ProjectProfile_Label_ProjectMembersOpt);
        public string ProjectProfile_Label_ProjectName =>
            Root.Instance.LanguageManager.Resolve(LocStrings.ProjectProfile_Label_ProjectName);
        public string ProjectProfile_Label_ProjectNumber =>
            Root.Instance.LanguageManager.Resolve(LocStrings.ProjectProfile_Label_ProjectNumber);
        public string ProjectProfile_Label_PublicProcurement =>
            Root.Instance.LanguageManager.Resolve(LocStrings.ProjectProfile_Label_PublicProcurement);
        public string ProjectProfile_Label_PurchaserAddress1 =>
            Root.Instance.LanguageManager.Resolve(LocStrings.ProjectProfile_Label_PurchaserAddress1);
        public string ProjectProfile_Label_PurchaserAddress2 =>
            Root.Instance.LanguageManager.Resolve(LocStrings.ProjectProfile_Label_PurchaserAddress2);
        public string ProjectProfile_Label_PurchaserCity =>
            Root.Instance.LanguageManager.Resolve(LocStrings.ProjectProfile_Label_PurchaserCity);
        public string ProjectProfile_Label_PurchaserCountry =>
            Root.Instance.LanguageManager.Resolve(LocStrings.ProjectProfile_Label_PurchaserCountry);
        public string ProjectProfile_Label_PurchaserEmail =>
            Root.Instance.LanguageManager.Resolve(LocStrings.ProjectProfile_Label_PurchaserEmail);
        public string ProjectProfile_Label_PurchaserName =>
            Root.Instance.LanguageManager.Resolve(LocStrings.ProjectProfile_Label_PurchaserName);
        public string ProjectProfile_Label_PurchaserPhoneNumber =>
            Root.Instance.LanguageManager.Resolve(LocStrings.ProjectProfile_Label_PurchaserPhoneNumber);
        public string ProjectProfile_Label_PurchaserProfile =>
            Root.Instance.LanguageManager.Resolve(LocStrings.ProjectProfile_Label_PurchaserProfile);
        public string ProjectProfile_Label_RequiredInfoFromSupplier =>
            Root.Instance.LanguageManager.Resolve(LocStrings.ProjectProfile_Label_RequiredInfoFromSupplier);
        /// <summary>
        /// The ResultSummary buttons and tooltips are separate keys. The export tooltips here
        /// differ from the CommonButton_ExportAll, ExportVisible and ExportRawData texts.
        /// </summary>
        public string ResultSummary_Button_Demands =>
            Root.Instance.LanguageManager.Resolve(LocStrings.ResultSummary_Button_Demands);
        public string ResultSummary_Button_Export_RawData_All_Tooltip =>
            Root.Instance.LanguageManager.Resolve(LocStrings.ResultSummary_Button_Export_RawData_All_Tooltip);
        public string ResultSummary_Button_Export_Results_All_Tooltip =>
            Root.Instance.LanguageManager.Resolve(LocStrings.ResultSummary_Button_Export_Results_All_Tooltip);
        public string ResultSummary_Button_Export_Results_Visible_Tooltip =>
            Root.Instance.LanguageManager.Resolve(LocStrings.ResultSummary_Button_Export_Results_Visible_Tooltip);
        public string ResultSummary_Button_FunctionalDemands =>
            Root.Instance.LanguageManager.Resolve(LocStrings.ResultSummary_Button_FunctionalDemands);
        public string ResultSummary_Button_OpenResultsFile =>
            Root.Instance.LanguageManager.Resolve(LocStrings.ResultSummary_Button_OpenResultsFile);
        public string ResultSummary_Button_PriceLists =>
            Root.Instance.LanguageManager.Resolve(LocStrings.ResultSummary_Button_PriceLists);
        public string ResultSummary_Button_Summary =>
            Root.Instance.LanguageManager.Resolve(LocStrings.ResultSummary_Button_Summary);
        /// <summary>
        /// The two demand summary labels take no supplier or count. Any figures shown next to them
        /// are supplied by the caller.
        /// </summary>
        public string ResultSummary_Demands_Label_CompliedWithAllMandatoryDemands =>
            Root.Instance.LanguageManager.Resolve(LocStrings.ResultSummary_Demands_Label_CompliedWithAllMandatoryDemands);
        public string ResultSummary_Demands_Label_SummaryOfMandatoryDemands =>
            Root.Instance.LanguageManager.Resolve(LocStrings.ResultSummary_Demands_Label_SummaryOfMandatoryDemands);
        /// <summary>
        /// This is the only property with the RevisionExport prefix. It is separate from the
        /// TenderEvaluation revision-form keys.
        /// </summary>
        public string RevisionExport_Header_BiddersRevisionResponse =>
            Root.Instance.LanguageManager.Resolve(LocStrings.RevisionExport_Header_BiddersRevisionResponse);
        /// <summary>
        /// The two RFQ first-page strings are read when asked for. Text placed into a generated
        /// file keeps the language of that moment.
        /// </summary>
        public string RFQ_FirstPage_FillInInformation =>
            Root.Instance.LanguageManager.Resolve(LocStrings.RFQ_FirstPage_FillInInformation);
        public string RFQ_FirstPage_Header =>
            Root.Instance.LanguageManager.Resolve(LocStrings.RFQ_FirstPage_Header);
        /// <summary>
        /// The three SearchPhrases titles are distinct keys. They do not share text with
        /// Import_TextDocuments_ShallPhrases_Title or ShouldPhrases_Title.
        /// </summary>
        public string SearchPhrases_Custom_Title =>
            Root.Instance.LanguageManager.Resolve(LocStrings.SearchPhrases_Custom_Title);
        public string SearchPhrases_Project_Title =>
            Root.Instance.LanguageManager.Resolve(LocStrings.SearchPhrases_Project_Title);
        public string SearchPhrases_Standard_Title =>
            Root.Instance.LanguageManager.Resolve(LocStrings.SearchPhrases_Standard_Title);
        /// <summary>
        /// The SendFeedback strings include a button whose target is not set here. The getter
        /// returns only the label text.
        /// </summary>
        public string SendFeedback_Button_GoToFeedbackPlatform =>
            Root.Instance.LanguageManager.Resolve(LocStrings.SendFeedback_Button_GoToFeedbackPlatform);
        public string SendFeedback_Header =>
            Root.Instance.LanguageManager.Resolve(LocStrings.SendFeedback_Header);
        public string SendFeedback_Message =>
            Root.Instance.LanguageManager.Resolve(LocStrings.SendFeedback_Message);
        /// <summary>
        /// The Settings group runs to Settings_ScreenOption_DarkMode. The DefaultOption labels are
        /// plain text; the defaults they describe are not read or stored by this class.
        /// </summary>
        public string Settings_DefaultOption_Currency =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Settings_DefaultOption_Currency);
        public string Settings_DefaultOption_Language =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Settings_DefaultOption_Language);
        public string Settings_DefaultOption_PublicProcurement =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Settings_DefaultOption_PublicProcurement);
        public string Settings_Header =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Settings_Header);
        public string Settings_Label_Backups =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Settings_Label_Backups);
        public string Settings_Label_Language =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Settings_Label_Language);
        public string Settings_Label_LicenseExpiry =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Settings_Label_LicenseExpiry);
        public string Settings_Label_LicenseNr =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Settings_Label_LicenseNr);
        /// <summary>
        /// The Settings_ProductLicense keys hold license-screen text only. Machine keys, activation
        /// codes and expiry values shown beside these labels come from other code.
        /// </summary>
        public string Settings_ProductLicense_ActivationDetails =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Settings_ProductLicense_ActivationDetails);
        public string Settings_ProductLicense_ActivationInstructions_Message =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Settings_ProductLicense_ActivationInstructions_Message);
        public string Settings_ProductLicense_ActivationInstructions_Warning =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Settings_ProductLicense_ActivationInstructions_Warning);
        public string Settings_ProductLicense_Button_Activate =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Settings_ProductLicense_Button_Activate);
        public string Settings_ProductLicense_InactiveHeader =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Settings_ProductLicense_InactiveHeader);
        public string Settings_ProductLicense_Label_ActivationCode =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Settings_ProductLicense_Label_ActivationCode);
        public string Settings_ProductLicense_Label_EnterLicense =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Settings_ProductLicense_Label_EnterLicense);
        public string Settings_ProductLicense_Label_MachineKey =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Settings_ProductLicense_Label_MachineKey);
        public string Settings_ScreenOption_DarkMode =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Settings_ScreenOption_DarkMode);
        /// <summary>
        /// SettingsButton_RenewLicense uses a different prefix from the Settings_ keys above. It is
        /// still resolved the same way.
        /// </summary>
        public string SettingsButton_RenewLicense =>
            Root.Instance.LanguageManager.Resolve(LocStrings.SettingsButton_RenewLicense);
        /// <summary>
        /// The StartMenu entries are separate keys from the page headers they lead to, such as
        /// Settings_Header and MyProfiles_Header. A menu label and its page title can differ.
        /// </summary>
        public string StartMenu_MyProfiles =>
            Root.Instance.LanguageManager.Resolve(LocStrings.StartMenu_MyProfiles);
        public string StartMenu_NewProcurement =>
            Root.Instance.LanguageManager.Resolve(LocStrings.StartMenu_NewProcurement);
        public string StartMenu_OpenRecent =>
            Root.Instance.LanguageManager.Resolve(LocStrings.StartMenu_OpenRecent);
        public string StartMenu_SendFeedback =>
            Root.Instance.LanguageManager.Resolve(LocStrings.StartMenu_SendFeedback);
        public string StartMenu_Settings =>
            Root.Instance.LanguageManager.Resolve(LocStrings.StartMenu_Settings);
        /// <summary>
        /// The four Status values are display text. Status_ChangedToFrom is resolved with no
        /// arguments, so any old and new status values are joined by the caller.
        /// </summary>
        public string Status_Approved =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Status_Approved);
        public string Status_ChangedToFrom =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Status_ChangedToFrom);
        public string Status_Ongoing =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Status_Ongoing);
        public string Status_Pending =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Status_Pending);
        /// <summary>
        /// The two SummaryButton keys are independent of CommonButton. Their wording does not
        /// follow the common button set.
        /// </summary>
        public string SummaryButton_CalculateWeight =>
            Root.Instance.LanguageManager.Resolve(LocStrings.SummaryButton_CalculateWeight);
        public string SummaryButton_GenerateRFQ =>
            Root.Instance.LanguageManager.Resolve(LocStrings.SummaryButton_GenerateRFQ);
        /// <summary>
        /// SummaryOption and SummaryRFQ keys are read separately. The option header and the tooltip
        /// for the same evaluation setting can differ.
        /// </summary>
        public string SummaryOption_AllLevels =>
            Root.Instance.LanguageManager.Resolve(LocStrings.SummaryOption_AllLevels);
        public string SummaryOption_AttachmentLevel =>
            Root.Instance.LanguageManager.Resolve(LocStrings.SummaryOption_AttachmentLevel);
        public string SummaryOption_Header_ShowEvaluationInRFQ =>
            Root.Instance.LanguageManager.Resolve(LocStrings.SummaryOption_Header_ShowEvaluationInRFQ);
        public string SummaryRFQ_Tooltip_ShowEvaluation =>
            Root.Instance.LanguageManager.Resolve(LocStrings.SummaryRFQ_Tooltip_ShowEvaluation);
        /// <summary>
        /// The SummaryRFQTable headers run to SummaryRFQTable_Header_Weight.
        /// SummaryRFQWeightDistribution_Header is a separate key, so the table title and the weight
        /// distribution title do not share text.
        /// </summary>
        public string SummaryRFQTable_Header =>
            Root.Instance.LanguageManager.Resolve(LocStrings.SummaryRFQTable_Header);
        public string SummaryRFQTable_Header_Items =>
            Root.Instance.LanguageManager.Resolve(LocStrings.SummaryRFQTable_Header_Items);
        public string SummaryRFQTable_Header_ShallShould =>
            Root.Instance.LanguageManager.Resolve(LocStrings.SummaryRFQTable_Header_ShallShould);
        public string SummaryRFQTable_Header_Type =>
            Root.Instance.LanguageManager.Resolve(LocStrings.SummaryRFQTable_Header_Type);
        public string SummaryRFQTable_Header_Weight =>
            Root.Instance.LanguageManager.Resolve(LocStrings.SummaryRFQTable_Header_Weight);
        public string SummaryRFQWeightDistribution_Header =>
            Root.Instance.LanguageManager.Resolve(LocStrings.SummaryRFQWeightDistribution_Header);
        /// <summary>
        /// The TenderCommon labels include TenderCommon_ToolTip_Version, with no version value
        /// passed in. Any number shown in that tooltip is joined in by the caller.
        /// </summary>
        public string TenderCommon_Label_AttachmentName =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TenderCommon_Label_AttachmentName);
        public string TenderCommon_Label_Bid =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TenderCommon_Label_Bid);
        public string TenderCommon_Label_Comment =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TenderCommon_Label_Comment);
        public string TenderCommon_Label_Revision =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TenderCommon_Label_Revision);
        public string TenderCommon_ToolTip_Version =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TenderCommon_ToolTip_Version);
        /// <summary>
        /// The TenderEvaluation group runs to TenderEvaluation_TooltipText_ChooseCompliance. The
        /// getter takes no arguments, so if this text has slots for attachment details, filling
        /// them is left to the caller.
        /// </summary>
        public string TenderEvaluation_Attachments_Text_Format =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TenderEvaluation_Attachments_Text_Format);
        public string TenderEvaluation_Button_Export_RevisionForm =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TenderEvaluation_Button_Export_RevisionForm);
        public string TenderEvaluation_Button_Export_RevisionForm_Tooltip =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TenderEvaluation_Button_Export_RevisionForm_Tooltip);
        public string TenderEvaluation_Common_IsDone_Tooltip =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TenderEvaluation_Common_IsDone_Tooltip);
        public string TenderEvaluation_Common_ToggleIsEvaluationDone_Tooltip =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TenderEvaluation_Common_ToggleIsEvaluationDone_Tooltip);
        /// <summary>
        /// The four Compliance keys, FullyCompliant to PartlyCompliant, are separate from the
        /// TableOption keys Fully, Mainly, Partly and None further down and from the unprefixed
        /// Fully, Mainly and Partly. Three parallel sets of compliance words can therefore drift
        /// apart in translation.
        /// </summary>
        public string TenderEvaluation_Compliance_FullyCompliant =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TenderEvaluation_Compliance_FullyCompliant);
        public string TenderEvaluation_Compliance_MainlyCompliant =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TenderEvaluation_Compliance_MainlyCompliant);
        public string TenderEvaluation_Compliance_NonCompliant =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TenderEvaluation_Compliance_NonCompliant);
        public string TenderEvaluation_Compliance_PartlyCompliant =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TenderEvaluation_Compliance_PartlyCompliant);
        public string TenderEvaluation_EvaluateDemand_Header =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TenderEvaluation_EvaluateDemand_Header);
        public string TenderEvaluation_EvaluateFunctionalDemand_Header =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TenderEvaluation_EvaluateFunctionalDemand_Header);
        public string TenderEvaluation_EvaluatePriceListItem_Header =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TenderEvaluation_EvaluatePriceListItem_Header);
        public string TenderEvaluation_FeedbackMotivation_Placeholder =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TenderEvaluation_FeedbackMotivation_Placeholder);
        public string TenderEvaluation_Header_Evaluation =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TenderEvaluation_Header_Evaluation);
        public string TenderEvaluation_Header_PreviousResponses =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TenderEvaluation_Header_PreviousResponses);
        /// <summary>
        /// The header options for abbreviation and nickname are separate from
        /// ContactInfo_Label_CompanyAbbreviation and ContactInfo_Label_CompanyNickname. The
        /// tab-display choice and the contact field can be named differently.
        /// </summary>
        public string TenderEvaluation_HeaderOption_Abbreviation =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TenderEvaluation_HeaderOption_Abbreviation);
        public string TenderEvaluation_HeaderOption_Nickname =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TenderEvaluation_HeaderOption_Nickname);
        public string TenderEvaluation_HeaderOption_ShowTabsWith =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TenderEvaluation_HeaderOption_ShowTabsWith);
        public string TenderEvaluation_InternalNotes_Placeholder =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TenderEvaluation_InternalNotes_Placeholder);
        public string TenderEvaluation_Label_FeedbackToSupplier =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TenderEvaluation_Label_FeedbackToSupplier);
        public string TenderEvaluation_Label_InternalNotes =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TenderEvaluation_Label_InternalNotes);
        public string TenderEvaluation_Label_Score =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TenderEvaluation_Label_Score);
        public string TenderEvaluation_MissingSupplierResponse_Message =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TenderEvaluation_MissingSupplierResponse_Message);
        public string TenderEvaluation_Placeholder_ChooseComplianceLevel =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TenderEvaluation_Placeholder_ChooseComplianceLevel);
        public string TenderEvaluation_ShowRequirements =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TenderEvaluation_ShowRequirements);
        /// <summary>
        /// Most TenderEvaluation table headers come with a _Tooltip partner key. Each pair is
        /// resolved in two reads, so a header and its tooltip can come from different languages if
        /// a switch happens between them.
        /// </summary>
        public string TenderEvaluation_TableHeader_BidCompliance =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TenderEvaluation_TableHeader_BidCompliance);
        public string TenderEvaluation_TableHeader_BidCompliance_Tooltip =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TenderEvaluation_TableHeader_BidCompliance_Tooltip);
        public string TenderEvaluation_TableHeader_EvalCompliance =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TenderEvaluation_TableHeader_EvalCompliance);
        public string TenderEvaluation_TableHeader_EvalCompliance_Tooltip =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TenderEvaluation_TableHeader_EvalCompliance_Tooltip);
        public string TenderEvaluation_TableHeader_EvalPoints =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TenderEvaluation_TableHeader_EvalPoints);
        public string TenderEvaluation_TableHeader_EvalPoints_Tooltip =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TenderEvaluation_TableHeader_EvalPoints_Tooltip);
        public string TenderEvaluation_TableHeader_Feedback =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TenderEvaluation_TableHeader_Feedback);
        public string TenderEvaluation_TableHeader_Feedback_Tooltip =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TenderEvaluation_TableHeader_Feedback_Tooltip);
        public string TenderEvaluation_TableHeader_InternalNotes =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TenderEvaluation_TableHeader_InternalNotes);
        public string TenderEvaluation_TableHeader_InternalNotes_Tooltip =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TenderEvaluation_TableHeader_InternalNotes_Tooltip);
        public string TenderEvaluation_TableHeader_NetPrice =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TenderEvaluation_TableHeader_NetPrice);
        public string TenderEvaluation_TableHeader_NetPrice_Tooltip =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TenderEvaluation_TableHeader_NetPrice_Tooltip);
        public string TenderEvaluation_TableHeader_OrderingPriceUnit =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TenderEvaluation_TableHeader_OrderingPriceUnit);
        public string TenderEvaluation_TableHeader_OrderingPriceUnit_Tooltip =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TenderEvaluation_TableHeader_OrderingPriceUnit_Tooltip);
        public string TenderEvaluation_TableHeader_PlannedDeliveryTime =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TenderEvaluation_TableHeader_PlannedDeliveryTime);
        public string TenderEvaluation_TableHeader_PlannedDeliveryTime_Tooltip =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TenderEvaluation_TableHeader_PlannedDeliveryTime_Tooltip);
        public string TenderEvaluation_TableHeader_SupplierComment =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TenderEvaluation_TableHeader_SupplierComment);
        public string TenderEvaluation_TableHeader_SupplierComment_Tooltip =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TenderEvaluation_TableHeader_SupplierComment_Tooltip);
        public string TenderEvaluation_TableHeader_VendorMaterialNr =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TenderEvaluation_TableHeader_VendorMaterialNr);
        public string TenderEvaluation_TableHeader_VendorMaterialNr_Tooltip =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TenderEvaluation_TableHeader_VendorMaterialNr_Tooltip);
        /// <summary>
        /// The four TableOption compliance words are display text. A compliance choice stored as
        /// this text only matches while the same language is active.
        /// </summary>
        public string TenderEvaluation_TableOption_Fully =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TenderEvaluation_TableOption_Fully);
        public string TenderEvaluation_TableOption_Mainly =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TenderEvaluation_TableOption_Mainly);
        public string TenderEvaluation_TableOption_None =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TenderEvaluation_TableOption_None);
        public string TenderEvaluation_TableOption_Partly =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TenderEvaluation_TableOption_Partly);
        public string TenderEvaluation_TooltipHeader_LevelOfCompliance =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TenderEvaluation_TooltipHeader_LevelOfCompliance);
        public string TenderEvaluation_TooltipText_ChooseCompliance =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TenderEvaluation_TooltipText_ChooseCompliance);
        /// <summary>
        /// The TenderImport group runs to TenderImport_ValidationLabel_Warnings. The AnswerDate and
        /// AnswerDate_set keys are separate, and neither takes a date, so the date value is added
        /// by the caller.
        /// </summary>
        public string TenderImport_AnswerDate =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TenderImport_AnswerDate);
        public string TenderImport_AnswerDate_set =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TenderImport_AnswerDate_set);
        /// <summary>
        /// The bid-manager contact fields and the contract-signee fields below form two parallel
        /// sets of keys. A field renamed in one set is not renamed in the other.
        /// </summary>
        public string TenderImport_BidManagerContactAddress =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TenderImport_BidManagerContactAddress);
        public string TenderImport_BidManagerContactAddress_Set =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TenderImport_BidManagerContactAddress_Set);
        public string TenderImport_BidManagerContactCity =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TenderImport_BidManagerContactCity);
        public string TenderImport_BidManagerContactCountry =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TenderImport_BidManagerContactCountry);
        public string TenderImport_BidManagerContactEmail =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TenderImport_BidManagerContactEmail);
        public string TenderImport_BidManagerContactFullName =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TenderImport_BidManagerContactFullName);
        public string TenderImport_BidManagerContactPhoneNumber =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TenderImport_BidManagerContactPhoneNumber);
        public string TenderImport_BidManagerContactTitlePosition =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TenderImport_BidManagerContactTitlePosition);
        public string TenderImport_BidManagerContactZipCode =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TenderImport_BidManagerContactZipCode);
        /// <summary>
        /// The three TenderImport buttons are separate from CommonButton_Import and
        /// CommonButton_ImportNewVersion. Import actions on this screen can be worded differently.
        /// </summary>
        public string TenderImport_Button_ExportLatestVersion =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TenderImport_Button_ExportLatestVersion);
        public string TenderImport_Button_ImportNewTender =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TenderImport_Button_ImportNewTender);
        public string TenderImport_Button_ReImportTender =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TenderImport_Button_ReImportTender);
        public string TenderImport_ContractSigneeContactAddress =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TenderImport_ContractSigneeContactAddress);
        public string TenderImport_ContractSigneeContactAddress_Set =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TenderImport_ContractSigneeContactAddress_Set);
        public string TenderImport_ContractSigneeContactCity =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TenderImport_ContractSigneeContactCity);
        public string TenderImport_ContractSigneeContactCountry =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TenderImport_ContractSigneeContactCountry);
        public string TenderImport_ContractSigneeContactEmail =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TenderImport_ContractSigneeContactEmail);
        public string TenderImport_ContractSigneeContactFullName =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TenderImport_ContractSigneeContactFullName);
        public string TenderImport_ContractSigneeContactPhoneNumber =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TenderImport_ContractSigneeContactPhoneNumber);
        public string TenderImport_ContractSigneeContactTitlePosition =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TenderImport_ContractSigneeContactTitlePosition);
        public string TenderImport_ContractSigneeContactZipCode =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TenderImport_ContractSigneeContactZipCode);
        public string TenderImport_InfoText_EmptyInspectBox =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TenderImport_InfoText_EmptyInspectBox);
        /// <summary>
        /// The TenderImport purchaser fields are separate from ProjectProfile_Label_Purchaser keys.
        /// The imported purchaser data and the project profile can label the same field
        /// differently.
        /// </summary>
        public string TenderImport_Purchaser =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TenderImport_Purchaser);
        public string TenderImport_PurchaserAddress1 =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TenderImport_PurchaserAddress1);
        public string TenderImport_PurchaserAddress2 =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TenderImport_PurchaserAddress2);
        public string TenderImport_PurchaserCity =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TenderImport_PurchaserCity);
        public string TenderImport_PurchaserCountry =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TenderImport_PurchaserCountry);
        public string TenderImport_PurchaserEmail =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TenderImport_PurchaserEmail);
        public string TenderImport_PurchaserInfo =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TenderImport_PurchaserInfo);
        public string TenderImport_PurchaserName =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TenderImport_PurchaserName);
        public string TenderImport_PurchaserPhoneNumber =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TenderImport_PurchaserPhoneNumber);
        public string TenderImport_PurchaserZipCode =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TenderImport_PurchaserZipCode);
        public string TenderImport_TenderInfo =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TenderImport_TenderInfo);
        /// <summary>
        /// The three DocumentResult validation keys match the three ValidationLabel keys further
        /// down by severity name only. They are resolved separately and share no text.
        /// </summary>
        public string TenderImport_Validation_DocumentResult_Error =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TenderImport_Validation_DocumentResult_Error);
        public string TenderImport_Validation_DocumentResult_Information =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TenderImport_Validation_DocumentResult_Information);
        public string TenderImport_Validation_DocumentResult_Warning =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TenderImport_Validation_DocumentResult_Warning);
        public string TenderImport_Validation_DoesNotFulfillRequirements =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TenderImport_Validation_DoesNotFulfillRequirements);
        public string TenderImport_Validation_EmptyCellsNotEmpty =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TenderImport_Validation_EmptyCellsNotEmpty);
        public string TenderImport_Validation_MissingInformation_Multi =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TenderImport_Validation_MissingInformation_Multi);
        public string TenderImport_Validation_MissingInformation_Or_OldTenderForm =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TenderImport_Validation_MissingInformation_Or_OldTenderForm);
        public string TenderImport_Validation_MissingInformation_Single =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TenderImport_Validation_MissingInformation_Single);
        public string TenderImport_Validation_MissingInformationInProject =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TenderImport_Validation_MissingInformationInProject);
        /// <summary>
        /// The OnRow keys are separate from their general counterparts. No row number is passed in,
        /// so any row reference is added by the caller.
        /// </summary>
        public string TenderImport_Validation_MissingInformationOnRow =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TenderImport_Validation_MissingInformationOnRow);
        public string TenderImport_Validation_ModifiedReadonlyData =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TenderImport_Validation_ModifiedReadonlyData);
        public string TenderImport_Validation_ModifiedReadonlyDataOnRow =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TenderImport_Validation_ModifiedReadonlyDataOnRow);
        /// <summary>
        /// The mismatch messages take no counts. The expected and found numbers, if shown, are
        /// supplied around this text by the caller.
        /// </summary>
        public string TenderImport_Validation_NumberOfDisclaimerElementsMismatch =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TenderImport_Validation_NumberOfDisclaimerElementsMismatch);
        public string TenderImport_Validation_NumberOfRowsMismatch =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TenderImport_Validation_NumberOfRowsMismatch);
        public string TenderImport_Validation_UnknownTitle =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TenderImport_Validation_UnknownTitle);
        public string TenderImport_ValidationLabel_Errors =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TenderImport_ValidationLabel_Errors);
        public string TenderImport_ValidationLabel_Information =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TenderImport_ValidationLabel_Information);
        public string TenderImport_ValidationLabel_Warnings =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TenderImport_ValidationLabel_Warnings);
        /// <summary>
        /// This is the only TenderImportTable key. Its column header is separate from the
        /// TenderImport_ labels above.
        /// </summary>
        public string TenderImportTable_Header_UseInEvaluation =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TenderImportTable_Header_UseInEvaluation);
        /// <summary>
        /// The TextDocumentIO chapter level options are nine fixed keys, ChapterLevel1 to
        /// ChapterLevel9, plus a Demand option. Nothing maps a level number to a member, so level 4
        /// means reading TextDocumentIO_TableOption_Type_ChapterLevel4, and a tenth level needs a
        /// new key and property.
        /// </summary>
        public string TextDocumentIO_Label_ChapterNameDemandStatement =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TextDocumentIO_Label_ChapterNameDemandStatement);
        public string TextDocumentIO_Label_Type =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TextDocumentIO_Label_Type);
        public string TextDocumentIO_TableOption_Type_ChapterLevel1 =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TextDocumentIO_TableOption_Type_ChapterLevel1);
        public string TextDocumentIO_TableOption_Type_ChapterLevel2 =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TextDocumentIO_TableOption_Type_ChapterLevel2);
        public string TextDocumentIO_TableOption_Type_ChapterLevel3 =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TextDocumentIO_TableOption_Type_ChapterLevel3);
        public string TextDocumentIO_TableOption_Type_ChapterLevel4 =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TextDocumentIO_TableOption_Type_ChapterLevel4);
        public string TextDocumentIO_TableOption_Type_ChapterLevel5 =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TextDocumentIO_TableOption_Type_ChapterLevel5);
        public string TextDocumentIO_TableOption_Type_ChapterLevel6 =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TextDocumentIO_TableOption_Type_ChapterLevel6);
        public string TextDocumentIO_TableOption_Type_ChapterLevel7 =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TextDocumentIO_TableOption_Type_ChapterLevel7);
        public string TextDocumentIO_TableOption_Type_ChapterLevel8 =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TextDocumentIO_TableOption_Type_ChapterLevel8);
        public string TextDocumentIO_TableOption_Type_ChapterLevel9 =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TextDocumentIO_TableOption_Type_ChapterLevel9);
        public string TextDocumentIO_TableOption_Type_Demand =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TextDocumentIO_TableOption_Type_Demand);
        /// <summary>
        /// The two tooltip header pairs for chapter level and yes/no each differ only by the Choose
        /// prefix. All four keys resolve independently.
        /// </summary>
        public string TextDocumentIO_TooltipHeader_ChapterLevel =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TextDocumentIO_TooltipHeader_ChapterLevel);
        public string TextDocumentIO_TooltipHeader_ChooseChapterLevel =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TextDocumentIO_TooltipHeader_ChooseChapterLevel);
        public string TextDocumentIO_TooltipHeader_ChooseYesNo =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TextDocumentIO_TooltipHeader_ChooseYesNo);
        public string TextDocumentIO_TooltipHeader_YesNo =>
            Root.Instance.LanguageManager.Resolve(LocStrings.TextDocumentIO_TooltipHeader_YesNo);
        /// <summary>
        /// The six UnsavedChanges buttons come in three pairs (close, continue, quit), each with
        /// and without saving. Each is its own key, so the dialog variant decides which two a view
        /// binds.
        /// </summary>
        public string UnsavedChanges_Button_CloseWithoutSaving =>
            Root.Instance.LanguageManager.Resolve(LocStrings.UnsavedChanges_Button_CloseWithoutSaving);
        public string UnsavedChanges_Button_ContinueWithoutSaving =>
            Root.Instance.LanguageManager.Resolve(LocStrings.UnsavedChanges_Button_ContinueWithoutSaving);
        public string UnsavedChanges_Button_QuitWithoutSaving =>
            Root.Instance.LanguageManager.Resolve(LocStrings.UnsavedChanges_Button_QuitWithoutSaving);
        public string UnsavedChanges_Button_SaveClose =>
            Root.Instance.LanguageManager.Resolve(LocStrings.UnsavedChanges_Button_SaveClose);
        public string UnsavedChanges_Button_SaveContinue =>
            Root.Instance.LanguageManager.Resolve(LocStrings.UnsavedChanges_Button_SaveContinue);
        public string UnsavedChanges_Button_SaveQuit =>
            Root.Instance.LanguageManager.Resolve(LocStrings.UnsavedChanges_Button_SaveQuit);
        /// <summary>
        /// The Warning group runs to Warning_UnsavedEvaluation_Message. Warning_CommonTitle is a
        /// shared key, and the other Title and Message pairs are read separately, so a language
        /// switch between reads can mix languages in one dialog.
        /// </summary>
        public string Warning_ChangedDemand_Header =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Warning_ChangedDemand_Header);
        public string Warning_CommonTitle =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Warning_CommonTitle);
        public string Warning_ImportDocument_NewVersion_ConfirmDeleteRecords_Message =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Warning_ImportDocument_NewVersion_ConfirmDeleteRecords_Message);
        public string Warning_ImportSameFile_Header =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Warning_ImportSameFile_Header);
        public string Warning_ImportTender_Message =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Warning_ImportTender_Message);
        public string Warning_ImportTender_Title =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Warning_ImportTender_Title);
        /// <summary>
        /// The license warnings include an expired pair, an inactive pair and a locked-feature
        /// message. Each is resolved on its own, and no license state is checked here.
        /// </summary>
        public string Warning_License_Expired_Message =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Warning_License_Expired_Message);
        public string Warning_License_Expired_Title =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Warning_License_Expired_Title);
        public string Warning_License_Inactive_LockedFeature_Message =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Warning_License_Inactive_LockedFeature_Message);
        public string Warning_License_Inactive_Message =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Warning_License_Inactive_Message);
        public string Warning_License_Inactive_Title =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Warning_License_Inactive_Title);
        public string Warning_OpenLegacyProject_Message =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Warning_OpenLegacyProject_Message);
        public string Warning_PlaceholderAction_Header =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Warning_PlaceholderAction_Header);
        public string Warning_PlaceholderAction_Message =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Warning_PlaceholderAction_Message);
        public string Warning_UnsavedChanges_Message =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Warning_UnsavedChanges_Message);
        public string Warning_UnsavedChanges_Title =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Warning_UnsavedChanges_Title);
        public string Warning_UnsavedEvaluation_Message =>
            Root.Instance.LanguageManager.Resolve(LocStrings.Warning_UnsavedEvaluation_Message);
        /// <summary>
        /// The WordParsing keys are resolved like display text. WordParsing_Shall and
        /// WordParsing_Should are separate keys from CoreInternal_ShallDemandKeywords and
        /// CoreInternal_ShouldDemandKeywords, so code reading one pair does not see changes made to
        /// the other.
        /// </summary>
        public string WordParsing_EmptyStyle =>
            Root.Instance.LanguageManager.Resolve(LocStrings.WordParsing_EmptyStyle);
        public string WordParsing_Shall =>
            Root.Instance.LanguageManager.Resolve(LocStrings.WordParsing_Shall);
        public string WordParsing_Should =>
            Root.Instance.LanguageManager.Resolve(LocStrings.WordParsing_Should);
        /// <summary>
        /// The last three WordParsing keys have no underscore after the prefix, unlike the three
        /// above. The name has no effect on lookup, since the getter uses the LocStrings member of
        /// the same spelling.
        /// </summary>
        public string WordParsingDetailedDescriptionContent =>
            Root.Instance.LanguageManager.Resolve(LocStrings.WordParsingDetailedDescriptionContent);
        public string WordParsingTableCaption =>
            Root.Instance.LanguageManager.Resolve(LocStrings.WordParsingTableCaption);
        public string WordParsingTableWithoutCaption =>
            Root.Instance.LanguageManager.Resolve(LocStrings.WordParsingTableWithoutCaption);

        /// <summary>
        /// Callers must invoke this themselves, because nothing in this class raises
        /// PropertyChanged when the language changes. With the default null name, the event tells
        /// listeners that any property may have changed, so they re-read all of their bound
        /// getters, and each re-read calls Resolve once. Passing a single name, such as
        /// nameof(CommonButton_OK), refreshes only bindings to that property. Renaming a property
        /// makes an old string name refresh nothing.
        /// </summary>
        public void NotifyPropertyChanged(string propertyName = null)
        {
            // The null-conditional operator reads the delegate once. With no subscribers nothing
            // happens, and a handler removed during the call cannot cause a null dereference here.
            // Handlers run synchronously on the calling thread, in the order they were attached.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        // Default value is current language.
        public static StaticStrings Default { get; } = new StaticStrings();
    }
}
