using DrabeTia.Core.Models;
using System.Runtime.CompilerServices;

using static DrabeTia.Core.Localization.LocStrings;

namespace DrabeTia.Core.Localization;

/// <summary>
/// Provides loc strings that can be considered constant.
/// </summary>
public class LocStrings
{
    /// <exclude />
    public static LocString About_AboutApp_Message => new LocString(nameof(About_AboutApp_Message));
    /// <exclude />
    public static LocString About_AboutApp_Title => new LocString(nameof(About_AboutApp_Title));
    /// <exclude />
    public static LocString ActivateLicenseDialog_Header => new LocString(nameof(ActivateLicenseDialog_Header));
    /// <exclude />
    public static LocString Author_PoweredByDrabeTia => new LocString(nameof(Author_PoweredByDrabeTia));
    /// <exclude />
    public static LocString Author_DrabeTiaTeam => new LocString(nameof(Author_DrabeTiaTeam));
    /// <exclude />
    public static LocString Backups_Option_Incremental => new LocString(nameof(Backups_Option_Incremental));
    /// <exclude />
    public static LocString Backups_Option_NoBackups => new LocString(nameof(Backups_Option_NoBackups));
    /// <exclude />
    public static LocString ChapterDialogBox_Header_Add => new LocString(nameof(ChapterDialogBox_Header_Add));
    /// <exclude />
    public static LocString ChapterDialogBox_Header_Edit => new LocString(nameof(ChapterDialogBox_Header_Edit));
    /// <exclude />
    public static LocString Charts_Label_DividedSummaryPerSupplier => new LocString(nameof(Charts_Label_DividedSummaryPerSupplier));
    /// <exclude />
    public static LocString Charts_Label_SegmentedSummaryPerSupplier => new LocString(nameof(Charts_Label_SegmentedSummaryPerSupplier));
    /// <exclude />
    public static LocString Charts_Label_SummaryPerSupplier => new LocString(nameof(Charts_Label_SummaryPerSupplier));
    /// <exclude />
    public static LocString CommonButton_Abort => new LocString(nameof(CommonButton_Abort));
    /// <exclude />
    public static LocString CommonButton_Add => new LocString(nameof(CommonButton_Add));
    /// <exclude />
    public static LocString CommonButton_AddAndNew => new LocString(nameof(CommonButton_AddAndNew));
    /// <exclude />
    public static LocString CommonButton_AddChapter => new LocString(nameof(CommonButton_AddChapter));
    /// <exclude />
    public static LocString CommonButton_AddDemand => new LocString(nameof(CommonButton_AddDemand));
    /// <exclude />
    public static LocString CommonButton_AddFunctionalDemand => new LocString(nameof(CommonButton_AddFunctionalDemand));
    /// <exclude />
    public static LocString CommonButton_AddNewField => new LocString(nameof(CommonButton_AddNewField));
    /// <exclude />
    public static LocString CommonButton_AddPhrase => new LocString(nameof(CommonButton_AddPhrase));
    /// <exclude />
    public static LocString CommonButton_AddPhraseGroup => new LocString(nameof(CommonButton_AddPhraseGroup));
    /// <exclude />
    public static LocString CommonButton_AddPriceComponent => new LocString(nameof(CommonButton_AddPriceComponent));
    /// <exclude />
    public static LocString CommonButton_AddProfile => new LocString(nameof(CommonButton_AddProfile));
    /// <exclude />
    public static LocString CommonButton_Apply => new LocString(nameof(CommonButton_Apply));
    /// <exclude />
    public static LocString CommonButton_Back => new LocString(nameof(CommonButton_Back));
    /// <exclude />
    public static LocString CommonButton_Browse => new LocString(nameof(CommonButton_Browse));
    /// <exclude />
    public static LocString CommonButton_Cancel => new LocString(nameof(CommonButton_Cancel));
    /// <exclude />
    public static LocString CommonButton_Close => new LocString(nameof(CommonButton_Close));
    /// <exclude />
    public static LocString CommonButton_CloseApplication => new LocString(nameof(CommonButton_CloseApplication));
    /// <exclude />
    public static LocString CommonButton_CloseProject => new LocString(nameof(CommonButton_CloseProject));
    /// <exclude />
    public static LocString CommonButton_CollapseAll => new LocString(nameof(CommonButton_CollapseAll));
    /// <exclude />
    public static LocString CommonButton_CollapseBranch => new LocString(nameof(CommonButton_CollapseBranch));
    /// <exclude />
    public static LocString CommonButton_Continue => new LocString(nameof(CommonButton_Continue));
    /// <exclude />
    public static LocString CommonButton_Convert => new LocString(nameof(CommonButton_Convert));
    /// <exclude />
    public static LocString CommonButton_Copy => new LocString(nameof(CommonButton_Copy));
    /// <exclude />
    public static LocString CommonButton_Delete => new LocString(nameof(CommonButton_Delete));
    /// <exclude />
    public static LocString CommonButton_DeleteRecords => new LocString(nameof(CommonButton_DeleteRecords));
    /// <exclude />
    public static LocString CommonButton_DeselectAll => new LocString(nameof(CommonButton_DeselectAll));
    /// <exclude />
    public static LocString CommonButton_Edit => new LocString(nameof(CommonButton_Edit));
    /// <exclude />
    public static LocString CommonButton_EditChapter => new LocString(nameof(CommonButton_EditChapter));
    /// <exclude />
    public static LocString CommonButton_EditDemand => new LocString(nameof(CommonButton_EditDemand));
    /// <exclude />
    public static LocString CommonButton_Evaluate => new LocString(nameof(CommonButton_Evaluate));
    /// <exclude />
    public static LocString CommonButton_ExpandAll => new LocString(nameof(CommonButton_ExpandAll));
    /// <exclude />
    public static LocString CommonButton_ExpandBranch => new LocString(nameof(CommonButton_ExpandBranch));
    /// <exclude />
    public static LocString CommonButton_Export => new LocString(nameof(CommonButton_Export));
    /// <exclude />
    public static LocString CommonButton_ExportAll => new LocString(nameof(CommonButton_ExportAll));
    /// <exclude />
    public static LocString CommonButton_ExportLog => new LocString(nameof(CommonButton_ExportLog));
    /// <exclude />
    public static LocString CommonButton_ExportRawData => new LocString(nameof(CommonButton_ExportRawData));
    /// <exclude />
    public static LocString CommonButton_ExportVisible => new LocString(nameof(CommonButton_ExportVisible));
    /// <exclude />
    public static LocString CommonButton_File => new LocString(nameof(CommonButton_File));
    /// <exclude />
    public static LocString CommonButton_Import => new LocString(nameof(CommonButton_Import));
    /// <exclude />
    public static LocString CommonButton_ImportNewVersion => new LocString(nameof(CommonButton_ImportNewVersion));
    /// <exclude />
    public static LocString CommonButton_ImportOverWriteVersion => new LocString(nameof(CommonButton_ImportOverWriteVersion));
    /// <exclude />
    public static LocString CommonButton_KeepRecords => new LocString(nameof(CommonButton_KeepRecords));
    /// <exclude />
    public static LocString CommonButton_MarkAll => new LocString(nameof(CommonButton_MarkAll));
    /// <exclude />
    public static LocString CommonButton_More => new LocString(nameof(CommonButton_More));
    /// <exclude />
    public static LocString CommonButton_No => new LocString(nameof(CommonButton_No));
    /// <exclude />
    public static LocString CommonButton_OK => new LocString(nameof(CommonButton_OK));
    /// <exclude />
    public static LocString CommonButton_Open => new LocString(nameof(CommonButton_Open));
    /// <exclude />
    public static LocString CommonButton_OpenDocument => new LocString(nameof(CommonButton_OpenDocument));
    /// <exclude />
    public static LocString CommonButton_OpenFromFolder => new LocString(nameof(CommonButton_OpenFromFolder));
    /// <exclude />
    public static LocString CommonButton_OpenTemplate => new LocString(nameof(CommonButton_OpenTemplate));
    /// <exclude />
    public static LocString CommonButton_Options => new LocString(nameof(CommonButton_Options));
    /// <exclude />
    public static LocString CommonButton_OverwriteVersion => new LocString(nameof(CommonButton_OverwriteVersion));
    /// <exclude />
    public static LocString CommonButton_Paste => new LocString(nameof(CommonButton_Paste));
    /// <exclude />
    public static LocString CommonButton_RemoveFromProject => new LocString(nameof(CommonButton_RemoveFromProject));
    /// <exclude />
    public static LocString CommonButton_RemoveFromRecent => new LocString(nameof(CommonButton_RemoveFromRecent));
    /// <exclude />
    public static LocString CommonButton_Rename => new LocString(nameof(CommonButton_Rename));
    /// <exclude />
    public static LocString CommonButton_Required => new LocString(nameof(CommonButton_Required));
    /// <exclude />
    public static LocString CommonButton_Reset => new LocString(nameof(CommonButton_Reset));
    /// <exclude />
    public static LocString CommonButton_Save => new LocString(nameof(CommonButton_Save));
    /// <exclude />
    public static LocString CommonButton_SaveAndNext => new LocString(nameof(CommonButton_SaveAndNext));
    /// <exclude />
    public static LocString CommonButton_SaveAs => new LocString(nameof(CommonButton_SaveAs));
    /// <exclude />
    public static LocString CommonButton_SelectAll => new LocString(nameof(CommonButton_SelectAll));
    /// <exclude />
    public static LocString CommonButton_SelectFile_Many => new LocString(nameof(CommonButton_SelectFile_Many));
    /// <exclude />
    public static LocString CommonButton_ShowInFolder => new LocString(nameof(CommonButton_ShowInFolder));
    /// <exclude />
    public static LocString CommonButton_ShowLessDetails => new LocString(nameof(CommonButton_ShowLessDetails));
    /// <exclude />
    public static LocString CommonButton_ShowMoreDetails => new LocString(nameof(CommonButton_ShowMoreDetails));
    /// <exclude />
    public static LocString CommonButton_Start => new LocString(nameof(CommonButton_Start));
    /// <exclude />
    public static LocString CommonButton_Yes => new LocString(nameof(CommonButton_Yes));
    /// <exclude />
    public static LocString CommonHeader_Bid => new LocString(nameof(CommonHeader_Bid));
    /// <exclude />
    public static LocString CommonHeader_LatestVersion => new LocString(nameof(CommonHeader_LatestVersion));
    /// <exclude />
    public static LocString CommonHelpertext_ChooseFile => new LocString(nameof(CommonHelpertext_ChooseFile));
    /// <exclude />
    public static LocString CommonLabel_ActivityLoading => new LocString(nameof(CommonLabel_ActivityLoading));
    /// <exclude />
    public static LocString CommonLabel_Currency => new LocString(nameof(CommonLabel_Currency));
    /// <exclude />
    public static LocString CommonLabel_Details => new LocString(nameof(CommonLabel_Details));
    /// <exclude />
    public static LocString CommonLabel_Done => new LocString(nameof(CommonLabel_Done));
    /// <exclude />
    public static LocString CommonLabel_FileLocation => new LocString(nameof(CommonLabel_FileLocation));
    /// <exclude />
    public static LocString CommonLabel_Filter => new LocString(nameof(CommonLabel_Filter));
    /// <exclude />
    public static LocString CommonLabel_Name => new LocString(nameof(CommonLabel_Name));
    /// <exclude />
    public static LocString CommonLabel_No => new LocString(nameof(CommonLabel_No));
    /// <exclude />
    public static LocString CommonLabel_ResponsibleInternal => new LocString(nameof(CommonLabel_ResponsibleInternal));
    /// <exclude />
    public static LocString CommonLabel_Score => new LocString(nameof(CommonLabel_Score));
    /// <exclude />
    public static LocString CommonLabel_Title => new LocString(nameof(CommonLabel_Title));
    /// <exclude />
    public static LocString CommonLabel_Versions => new LocString(nameof(CommonLabel_Versions));
    /// <exclude />
    public static LocString CommonLabel_VersionString => new LocString(nameof(CommonLabel_VersionString));
    /// <exclude />
    public static LocString CommonLabel_Yes => new LocString(nameof(CommonLabel_Yes));
    /// <exclude />
    public static LocString CommonLabel_ZipCode => new LocString(nameof(CommonLabel_ZipCode));
    /// <exclude />
    public static LocString CommonPlaceholder_SearchRecent => new LocString(nameof(CommonPlaceholder_SearchRecent));
    /// <exclude />
    public static LocString CommonPlaceholder_WriteAttachmentNameHere => new LocString(nameof(CommonPlaceholder_WriteAttachmentNameHere));
    /// <exclude />
    public static LocString CommonPlaceholder_WriteCommentHere => new LocString(nameof(CommonPlaceholder_WriteCommentHere));
    /// <exclude />
    public static LocString CommonPlaceholder_WriteInstruction => new LocString(nameof(CommonPlaceholder_WriteInstruction));
    /// <exclude />
    public static LocString CommonTableHeader_Added => new LocString(nameof(CommonTableHeader_Added));
    /// <exclude />
    public static LocString CommonTableHeader_CompanyName => new LocString(nameof(CommonTableHeader_CompanyName));
    /// <exclude />
    public static LocString CommonTableHeader_Description => new LocString(nameof(CommonTableHeader_Description));
    /// <exclude />
    public static LocString CommonTableHeader_Filename => new LocString(nameof(CommonTableHeader_Filename));
    /// <exclude />
    public static LocString CommonTableHeader_LatestVersion => new LocString(nameof(CommonTableHeader_LatestVersion));
    /// <exclude />
    public static LocString CommonTableHeader_Modified => new LocString(nameof(CommonTableHeader_Modified));
    /// <exclude />
    public static LocString CommonTableHeader_Name => new LocString(nameof(CommonTableHeader_Name));
    /// <exclude />
    public static LocString CommonTableHeader_OK => new LocString(nameof(CommonTableHeader_OK));
    /// <exclude />
    public static LocString CommonTableHeader_RecordId => new LocString(nameof(CommonTableHeader_RecordId));
    /// <exclude />
    public static LocString CommonTableHeader_Status => new LocString(nameof(CommonTableHeader_Status));
    /// <exclude />
    public static LocString CommonTableHeader_Visible => new LocString(nameof(CommonTableHeader_Visible));
    /// <exclude />
    public static LocString CompanyInfoDialogBox_Header_Edit => new LocString(nameof(CompanyInfoDialogBox_Header_Edit));
    /// <exclude />
    public static LocString Confirm_CommonHeader_Delete => new LocString(nameof(Confirm_CommonHeader_Delete));
    /// <exclude />
    public static LocString Confirm_DeleteDocument => new LocString(nameof(Confirm_DeleteDocument));
    /// <exclude />
    public static LocString Confirm_DeleteGroup_One => new LocString(nameof(Confirm_DeleteGroup_One));
    /// <exclude />
    public static LocString Confirm_DeletePhrase_One => new LocString(nameof(Confirm_DeletePhrase_One));
    /// <exclude />
    public static LocString Confirm_DeleteRecord_Few => new LocString(nameof(Confirm_DeleteRecord_Few));
    /// <exclude />
    public static LocString Confirm_DeleteRecord_One => new LocString(nameof(Confirm_DeleteRecord_One));
    /// <exclude />
    public static LocString Confirm_DeleteRespondingCompany_Message => new LocString(nameof(Confirm_DeleteRespondingCompany_Message));
    /// <exclude />
    public static LocString Confirm_DeleteRespondingCompany_Title => new LocString(nameof(Confirm_DeleteRespondingCompany_Title));
    /// <exclude />
    public static LocString Confirm_DeleteSelected_Few => new LocString(nameof(Confirm_DeleteSelected_Few));
    /// <exclude />
    public static LocString ContactInfo_Header_Supplier => new LocString(nameof(ContactInfo_Header_Supplier));
    /// <exclude />
    public static LocString ContactInfo_Header_SupplierAuthorizedToSign => new LocString(nameof(ContactInfo_Header_SupplierAuthorizedToSign));
    /// <exclude />
    public static LocString ContactInfo_Header_Title => new LocString(nameof(ContactInfo_Header_Title));
    /// <exclude />
    public static LocString ContactInfo_Label_AdditionalRequestedInformation => new LocString(nameof(ContactInfo_Label_AdditionalRequestedInformation));
    /// <exclude />
    public static LocString ContactInfo_Label_Address_Set => new LocString(nameof(ContactInfo_Label_Address_Set));
    /// <exclude />
    public static LocString ContactInfo_Label_Address1 => new LocString(nameof(ContactInfo_Label_Address1));
    /// <exclude />
    public static LocString ContactInfo_Label_Address2 => new LocString(nameof(ContactInfo_Label_Address2));
    /// <exclude />
    public static LocString ContactInfo_Label_BidResponsible => new LocString(nameof(ContactInfo_Label_BidResponsible));
    /// <exclude />
    public static LocString ContactInfo_Label_City => new LocString(nameof(ContactInfo_Label_City));
    /// <exclude />
    public static LocString ContactInfo_Label_Company => new LocString(nameof(ContactInfo_Label_Company));
    /// <exclude />
    public static LocString ContactInfo_Label_CompanyAbbreviation => new LocString(nameof(ContactInfo_Label_CompanyAbbreviation));
    /// <exclude />
    public static LocString ContactInfo_Label_CompanyFullName => new LocString(nameof(ContactInfo_Label_CompanyFullName));
    /// <exclude />
    public static LocString ContactInfo_Label_CompanyID_Min1 => new LocString(nameof(ContactInfo_Label_CompanyID_Min1));
    /// <exclude />
    public static LocString ContactInfo_Label_CompanyName => new LocString(nameof(ContactInfo_Label_CompanyName));
    /// <exclude />
    public static LocString ContactInfo_Label_CompanyNickname => new LocString(nameof(ContactInfo_Label_CompanyNickname));
    /// <exclude />
    public static LocString ContactInfo_Label_CompanyRegNr => new LocString(nameof(ContactInfo_Label_CompanyRegNr));
    /// <exclude />
    public static LocString ContactInfo_Label_CompanyShortName => new LocString(nameof(ContactInfo_Label_CompanyShortName));
    /// <exclude />
    public static LocString ContactInfo_Label_ContactPerson => new LocString(nameof(ContactInfo_Label_ContactPerson));
    /// <exclude />
    public static LocString ContactInfo_Label_Country => new LocString(nameof(ContactInfo_Label_Country));
    /// <exclude />
    public static LocString ContactInfo_Label_DUNSNr => new LocString(nameof(ContactInfo_Label_DUNSNr));
    /// <exclude />
    public static LocString ContactInfo_Label_Email => new LocString(nameof(ContactInfo_Label_Email));
    /// <exclude />
    public static LocString ContactInfo_Label_FullName => new LocString(nameof(ContactInfo_Label_FullName));
    /// <exclude />
    public static LocString ContactInfo_Label_OrganizationNr => new LocString(nameof(ContactInfo_Label_OrganizationNr));
    /// <exclude />
    public static LocString ContactInfo_Label_PhoneNr => new LocString(nameof(ContactInfo_Label_PhoneNr));
    /// <exclude />
    public static LocString ContactInfo_Label_SigneeInfo => new LocString(nameof(ContactInfo_Label_SigneeInfo));
    /// <exclude />
    public static LocString ContactInfo_Label_TitlePosition => new LocString(nameof(ContactInfo_Label_TitlePosition));
    /// <exclude />
    public static LocString ContactInfo_Label_VATNr => new LocString(nameof(ContactInfo_Label_VATNr));
    /// <exclude />
    public static LocString CoreInternal_ShallDemandKeywords => new LocString(nameof(CoreInternal_ShallDemandKeywords));
    /// <exclude />
    public static LocString CoreInternal_ShouldDemandKeywords => new LocString(nameof(CoreInternal_ShouldDemandKeywords));
    /// <exclude />
    public static LocString CreateDocumentDialogBox_Header_CreateDemandDocument => new LocString(nameof(CreateDocumentDialogBox_Header_CreateDemandDocument));
    /// <exclude />
    public static LocString CreateDocumentDialogBox_Header_CreateFunctionalDemandDocument => new LocString(nameof(CreateDocumentDialogBox_Header_CreateFunctionalDemandDocument));
    /// <exclude />
    public static LocString CreateDocumentDialogBox_Header_CreatePolicyRegulatoryDocument => new LocString(nameof(CreateDocumentDialogBox_Header_CreatePolicyRegulatoryDocument));
    /// <exclude />
    public static LocString CreateDocumentDialogBox_Header_CreatePriceList => new LocString(nameof(CreateDocumentDialogBox_Header_CreatePriceList));
    /// <exclude />
    public static LocString CreateDocumentDialogBox_Label_DocumentName => new LocString(nameof(CreateDocumentDialogBox_Label_DocumentName));
    /// <exclude />
    public static LocString CreateRFQ_Button_OpenRFQ => new LocString(nameof(CreateRFQ_Button_OpenRFQ));
    /// <exclude />
    public static LocString CreateRFQ_Validation_MissingInformation_Single => new LocString(nameof(CreateRFQ_Validation_MissingInformation_Single));
    /// <exclude />
    public static LocString Currency_AED => new LocString(nameof(Currency_AED));
    /// <exclude />
    public static LocString Currency_AFN => new LocString(nameof(Currency_AFN));
    /// <exclude />
    public static LocString Currency_ALL => new LocString(nameof(Currency_ALL));
    /// <exclude />
    public static LocString Currency_AMD => new LocString(nameof(Currency_AMD));
    /// <exclude />
    public static LocString Currency_AOA => new LocString(nameof(Currency_AOA));
    /// <exclude />
    public static LocString Currency_ARS => new LocString(nameof(Currency_ARS));
    /// <exclude />
    public static LocString Currency_AUD => new LocString(nameof(Currency_AUD));
    /// <exclude />
    public static LocString Currency_AWG => new LocString(nameof(Currency_AWG));
    /// <exclude />
    public static LocString Currency_AZN => new LocString(nameof(Currency_AZN));
    /// <exclude />
    public static LocString Currency_BAM => new LocString(nameof(Currency_BAM));
    /// <exclude />
    public static LocString Currency_BBD => new LocString(nameof(Currency_BBD));
    /// <exclude />
    public static LocString Currency_BDT => new LocString(nameof(Currency_BDT));
    /// <exclude />
    public static LocString Currency_BHD => new LocString(nameof(Currency_BHD));
    /// <exclude />
    public static LocString Currency_BIF => new LocString(nameof(Currency_BIF));
    /// <exclude />
    public static LocString Currency_BMD => new LocString(nameof(Currency_BMD));
    /// <exclude />
    public static LocString Currency_BND => new LocString(nameof(Currency_BND));
    /// <exclude />
    public static LocString Currency_BOB => new LocString(nameof(Currency_BOB));
    /// <exclude />
    public static LocString Currency_BOV => new LocString(nameof(Currency_BOV));
    /// <exclude />
    public static LocString Currency_BRL => new LocString(nameof(Currency_BRL));
    /// <exclude />
    public static LocString Currency_BSD => new LocString(nameof(Currency_BSD));
    /// <exclude />
    public static LocString Currency_BTN => new LocString(nameof(Currency_BTN));
    /// <exclude />
    public static LocString Currency_BWP => new LocString(nameof(Currency_BWP));
    /// <exclude />
    public static LocString Currency_BYN => new LocString(nameof(Currency_BYN));
    /// <exclude />
    public static LocString Currency_BZD => new LocString(nameof(Currency_BZD));
    /// <exclude />
    public static LocString Currency_CAD => new LocString(nameof(Currency_CAD));
    /// <exclude />
    public static LocString Currency_CDF => new LocString(nameof(Currency_CDF));
    /// <exclude />
    public static LocString Currency_CHE => new LocString(nameof(Currency_CHE));
    /// <exclude />
    public static LocString Currency_CHF => new LocString(nameof(Currency_CHF));
    /// <exclude />
    public static LocString Currency_CHW => new LocString(nameof(Currency_CHW));
    /// <exclude />
    public static LocString Currency_CLF => new LocString(nameof(Currency_CLF));
    /// <exclude />
    public static LocString Currency_CLP => new LocString(nameof(Currency_CLP));
    /// <exclude />
    public static LocString Currency_CNY => new LocString(nameof(Currency_CNY));
    /// <exclude />
    public static LocString Currency_COP => new LocString(nameof(Currency_COP));
    /// <exclude />
    public static LocString Currency_COU => new LocString(nameof(Currency_COU));
    /// <exclude />
    public static LocString Currency_CRC => new LocString(nameof(Currency_CRC));
    /// <exclude />
    public static LocString Currency_CUP => new LocString(nameof(Currency_CUP));
    /// <exclude />
    public static LocString Currency_CVE => new LocString(nameof(Currency_CVE));
    /// <exclude />
    public static LocString Currency_CZK => new LocString(nameof(Currency_CZK));
    /// <exclude />
    public static LocString Currency_DJF => new LocString(nameof(Currency_DJF));
    /// <exclude />
    public static LocString Currency_DKK => new LocString(nameof(Currency_DKK));
    /// <exclude />
    public static LocString Currency_DOP => new LocString(nameof(Currency_DOP));
    /// <exclude />
    public static LocString Currency_DZD => new LocString(nameof(Currency_DZD));
    /// <exclude />
    public static LocString Currency_EGP => new LocString(nameof(Currency_EGP));
    /// <exclude />
    public static LocString Currency_ERN => new LocString(nameof(Currency_ERN));
    /// <exclude />
    public static LocString Currency_ETB => new LocString(nameof(Currency_ETB));
    /// <exclude />
    public static LocString Currency_EUR => new LocString(nameof(Currency_EUR));
    /// <exclude />
    public static LocString Currency_FJD => new LocString(nameof(Currency_FJD));
    /// <exclude />
    public static LocString Currency_FKP => new LocString(nameof(Currency_FKP));
    /// <exclude />
    public static LocString Currency_GBP => new LocString(nameof(Currency_GBP));
    /// <exclude />
    public static LocString Currency_GEL => new LocString(nameof(Currency_GEL));
    /// <exclude />
    public static LocString Currency_GHS => new LocString(nameof(Currency_GHS));
    /// <exclude />
    public static LocString Currency_GIP => new LocString(nameof(Currency_GIP));
    /// <exclude />
    public static LocString Currency_GMD => new LocString(nameof(Currency_GMD));
    /// <exclude />
    public static LocString Currency_GNF => new LocString(nameof(Currency_GNF));
    /// <exclude />
    public static LocString Currency_GTQ => new LocString(nameof(Currency_GTQ));
    /// <exclude />
    public static LocString Currency_GYD => new LocString(nameof(Currency_GYD));
    /// <exclude />
    public static LocString Currency_HKD => new LocString(nameof(Currency_HKD));
    /// <exclude />
    public static LocString Currency_HNL => new LocString(nameof(Currency_HNL));
    /// <exclude />
    public static LocString Currency_HTG => new LocString(nameof(Currency_HTG));
    /// <exclude />
    public static LocString Currency_HUF => new LocString(nameof(Currency_HUF));
    /// <exclude />
    public static LocString Currency_IDR => new LocString(nameof(Currency_IDR));
    /// <exclude />
    public static LocString Currency_ILS => new LocString(nameof(Currency_ILS));
    /// <exclude />
    public static LocString Currency_INR => new LocString(nameof(Currency_INR));
    /// <exclude />
    public static LocString Currency_IQD => new LocString(nameof(Currency_IQD));
    /// <exclude />
    public static LocString Currency_IRR => new LocString(nameof(Currency_IRR));
    /// <exclude />
    public static LocString Currency_ISK => new LocString(nameof(Currency_ISK));
    /// <exclude />
    public static LocString Currency_JMD => new LocString(nameof(Currency_JMD));
    /// <exclude />
    public static LocString Currency_JOD => new LocString(nameof(Currency_JOD));
    /// <exclude />
    public static LocString Currency_JPY => new LocString(nameof(Currency_JPY));
    /// <exclude />
    public static LocString Currency_KES => new LocString(nameof(Currency_KES));
    /// <exclude />
    public static LocString Currency_KGS => new LocString(nameof(Currency_KGS));
    /// <exclude />
    public static LocString Currency_KHR => new LocString(nameof(Currency_KHR));
    /// <exclude />
    public static LocString Currency_KMF => new LocString(nameof(Currency_KMF));
    /// <exclude />
    public static LocString Currency_KPW => new LocString(nameof(Currency_KPW));
    /// <exclude />
    public static LocString Currency_KRW => new LocString(nameof(Currency_KRW));
    /// <exclude />
    public static LocString Currency_KWD => new LocString(nameof(Currency_KWD));
    /// <exclude />
    public static LocString Currency_KYD => new LocString(nameof(Currency_KYD));
    /// <exclude />
    public static LocString Currency_KZT => new LocString(nameof(Currency_KZT));
    /// <exclude />
    public static LocString Currency_LAK => new LocString(nameof(Currency_LAK));
    /// <exclude />
    public static LocString Currency_LBP => new LocString(nameof(Currency_LBP));
    /// <exclude />
    public static LocString Currency_LKR => new LocString(nameof(Currency_LKR));
    /// <exclude />
    public static LocString Currency_LRD => new LocString(nameof(Currency_LRD));
    /// <exclude />
    public static LocString Currency_LSL => new LocString(nameof(Currency_LSL));
    /// <exclude />
    public static LocString Currency_LYD => new LocString(nameof(Currency_LYD));
    /// <exclude />
    public static LocString Currency_MAD => new LocString(nameof(Currency_MAD));
    /// <exclude />
    public static LocString Currency_MDL => new LocString(nameof(Currency_MDL));
    /// <exclude />
    public static LocString Currency_MGA => new LocString(nameof(Currency_MGA));
    /// <exclude />
    public static LocString Currency_MKD => new LocString(nameof(Currency_MKD));
    /// <exclude />
    public static LocString Currency_MMK => new LocString(nameof(Currency_MMK));
    /// <exclude />
    public static LocString Currency_MNT => new LocString(nameof(Currency_MNT));
    /// <exclude />
    public static LocString Currency_MOP => new LocString(nameof(Currency_MOP));
    /// <exclude />
    public static LocString Currency_MRU => new LocString(nameof(Currency_MRU));
    /// <exclude />
    public static LocString Currency_MUR => new LocString(nameof(Currency_MUR));
    /// <exclude />
    public static LocString Currency_MVR => new LocString(nameof(Currency_MVR));
    /// <exclude />
    public static LocString Currency_MWK => new LocString(nameof(Currency_MWK));
    /// <exclude />
    public static LocString Currency_MXN => new LocString(nameof(Currency_MXN));
    /// <exclude />
    public static LocString Currency_MXV => new LocString(nameof(Currency_MXV));
    /// <exclude />
    public static LocString Currency_MYR => new LocString(nameof(Currency_MYR));
    /// <exclude />
    public static LocString Currency_MZN => new LocString(nameof(Currency_MZN));
    /// <exclude />
    public static LocString Currency_NAD => new LocString(nameof(Currency_NAD));
    /// <exclude />
    public static LocString Currency_NGN => new LocString(nameof(Currency_NGN));
    /// <exclude />
    public static LocString Currency_NIO => new LocString(nameof(Currency_NIO));
    /// <exclude />
    public static LocString Currency_NOK => new LocString(nameof(Currency_NOK));
    /// <exclude />
    public static LocString Currency_NPR => new LocString(nameof(Currency_NPR));
    /// <exclude />
    public static LocString Currency_NZD => new LocString(nameof(Currency_NZD));
    /// <exclude />
    public static LocString Currency_OMR => new LocString(nameof(Currency_OMR));
    /// <exclude />
    public static LocString Currency_PAB => new LocString(nameof(Currency_PAB));
    /// <exclude />
    public static LocString Currency_PEN => new LocString(nameof(Currency_PEN));
    /// <exclude />
    public static LocString Currency_PGK => new LocString(nameof(Currency_PGK));
    /// <exclude />
    public static LocString Currency_PHP => new LocString(nameof(Currency_PHP));
    /// <exclude />
    public static LocString Currency_PKR => new LocString(nameof(Currency_PKR));
    /// <exclude />
    public static LocString Currency_PLN => new LocString(nameof(Currency_PLN));
    /// <exclude />
    public static LocString Currency_PYG => new LocString(nameof(Currency_PYG));
    /// <exclude />
    public static LocString Currency_QAR => new LocString(nameof(Currency_QAR));
    /// <exclude />
    public static LocString Currency_RON => new LocString(nameof(Currency_RON));
    /// <exclude />
    public static LocString Currency_RSD => new LocString(nameof(Currency_RSD));
    /// <exclude />
    public static LocString Currency_RUB => new LocString(nameof(Currency_RUB));
    /// <exclude />
    public static LocString Currency_RWF => new LocString(nameof(Currency_RWF));
    /// <exclude />
    public static LocString Currency_SAR => new LocString(nameof(Currency_SAR));
    /// <exclude />
    public static LocString Currency_SBD => new LocString(nameof(Currency_SBD));
    /// <exclude />
    public static LocString Currency_SCR => new LocString(nameof(Currency_SCR));
    /// <exclude />
    public static LocString Currency_SDG => new LocString(nameof(Currency_SDG));
    /// <exclude />
    public static LocString Currency_SEK => new LocString(nameof(Currency_SEK));
    /// <exclude />
    public static LocString Currency_SGD => new LocString(nameof(Currency_SGD));
    /// <exclude />
    public static LocString Currency_SHP => new LocString(nameof(Currency_SHP));
    /// <exclude />
    public static LocString Currency_SLE => new LocString(nameof(Currency_SLE));
    /// <exclude />
    public static LocString Currency_SOS => new LocString(nameof(Currency_SOS));
    /// <exclude />
    public static LocString Currency_SRD => new LocString(nameof(Currency_SRD));
    /// <exclude />
    public static LocString Currency_SSP => new LocString(nameof(Currency_SSP));
    /// <exclude />
    public static LocString Currency_STN => new LocString(nameof(Currency_STN));
    /// <exclude />
    public static LocString Currency_SYP => new LocString(nameof(Currency_SYP));
    /// <exclude />
    public static LocString Currency_SZL => new LocString(nameof(Currency_SZL));
    /// <exclude />
    public static LocString Currency_THB => new LocString(nameof(Currency_THB));
    /// <exclude />
    public static LocString Currency_TJS => new LocString(nameof(Currency_TJS));
    /// <exclude />
    public static LocString Currency_TMT => new LocString(nameof(Currency_TMT));
    /// <exclude />
    public static LocString Currency_TND => new LocString(nameof(Currency_TND));
    /// <exclude />
    public static LocString Currency_TOP => new LocString(nameof(Currency_TOP));
    /// <exclude />
    public static LocString Currency_TRY => new LocString(nameof(Currency_TRY));
    /// <exclude />
    public static LocString Currency_TTD => new LocString(nameof(Currency_TTD));
    /// <exclude />
    public static LocString Currency_TWD => new LocString(nameof(Currency_TWD));
    /// <exclude />
    public static LocString Currency_TZS => new LocString(nameof(Currency_TZS));
    /// <exclude />
    public static LocString Currency_UAH => new LocString(nameof(Currency_UAH));
    /// <exclude />
    public static LocString Currency_UGX => new LocString(nameof(Currency_UGX));
    /// <exclude />
    public static LocString Currency_USD => new LocString(nameof(Currency_USD));
    /// <exclude />
    public static LocString Currency_USN => new LocString(nameof(Currency_USN));
    /// <exclude />
    public static LocString Currency_UYI => new LocString(nameof(Currency_UYI));
    /// <exclude />
    public static LocString Currency_UYU => new LocString(nameof(Currency_UYU));
    /// <exclude />
    public static LocString Currency_UZS => new LocString(nameof(Currency_UZS));
    /// <exclude />
    public static LocString Currency_VED => new LocString(nameof(Currency_VED));
    /// <exclude />
    public static LocString Currency_VES => new LocString(nameof(Currency_VES));
    /// <exclude />
    public static LocString Currency_VND => new LocString(nameof(Currency_VND));
    /// <exclude />
    public static LocString Currency_VUV => new LocString(nameof(Currency_VUV));
    /// <exclude />
    public static LocString Currency_WST => new LocString(nameof(Currency_WST));
    /// <exclude />
    public static LocString Currency_XAF => new LocString(nameof(Currency_XAF));
    /// <exclude />
    public static LocString Currency_XCD => new LocString(nameof(Currency_XCD));
    /// <exclude />
    public static LocString Currency_XCG => new LocString(nameof(Currency_XCG));
    /// <exclude />
    public static LocString Currency_XDR => new LocString(nameof(Currency_XDR));
    /// <exclude />
    public static LocString Currency_XOF => new LocString(nameof(Currency_XOF));
    /// <exclude />
    public static LocString Currency_XPF => new LocString(nameof(Currency_XPF));
    /// <exclude />
    public static LocString Currency_XSU => new LocString(nameof(Currency_XSU));
    /// <exclude />
    public static LocString Currency_XUA => new LocString(nameof(Currency_XUA));
    /// <exclude />
    public static LocString Currency_YER => new LocString(nameof(Currency_YER));
    /// <exclude />
    public static LocString Currency_ZAR => new LocString(nameof(Currency_ZAR));
    /// <exclude />
    public static LocString Currency_ZMW => new LocString(nameof(Currency_ZMW));
    /// <exclude />
    public static LocString Currency_ZWG => new LocString(nameof(Currency_ZWG));
    /// <exclude />
    public static LocString DemandButton_NextDemand => new LocString(nameof(DemandButton_NextDemand));
    /// <exclude />
    public static LocString DemandButton_PreviousDemand => new LocString(nameof(DemandButton_PreviousDemand));
    /// <exclude />
    public static LocString DemandComplianceType_FunctionalDemand_Critical => new LocString(nameof(DemandComplianceType_FunctionalDemand_Critical));
    /// <exclude />
    public static LocString DemandComplianceType_FunctionalDemand_Important => new LocString(nameof(DemandComplianceType_FunctionalDemand_Important));
    /// <exclude />
    public static LocString DemandComplianceType_FunctionalDemand_LessImportant => new LocString(nameof(DemandComplianceType_FunctionalDemand_LessImportant));
    /// <exclude />
    public static LocString DemandComplianceType_FunctionalDemand_VeryImportant => new LocString(nameof(DemandComplianceType_FunctionalDemand_VeryImportant));
    /// <exclude />
    public static LocString DemandComplianceType_ShallDemand => new LocString(nameof(DemandComplianceType_ShallDemand));
    /// <exclude />
    public static LocString DemandComplianceType_ShouldDemand_Critical => new LocString(nameof(DemandComplianceType_ShouldDemand_Critical));
    /// <exclude />
    public static LocString DemandComplianceType_ShouldDemand_Critical_2options => new LocString(nameof(DemandComplianceType_ShouldDemand_Critical_2options));
    /// <exclude />
    public static LocString DemandComplianceType_ShouldDemand_Critical_3options => new LocString(nameof(DemandComplianceType_ShouldDemand_Critical_3options));
    /// <exclude />
    public static LocString DemandComplianceType_ShouldDemand_Critical_4options => new LocString(nameof(DemandComplianceType_ShouldDemand_Critical_4options));
    /// <exclude />
    public static LocString DemandComplianceType_ShouldDemand_Important => new LocString(nameof(DemandComplianceType_ShouldDemand_Important));
    /// <exclude />
    public static LocString DemandComplianceType_ShouldDemand_Important_2options => new LocString(nameof(DemandComplianceType_ShouldDemand_Important_2options));
    /// <exclude />
    public static LocString DemandComplianceType_ShouldDemand_Important_3options => new LocString(nameof(DemandComplianceType_ShouldDemand_Important_3options));
    /// <exclude />
    public static LocString DemandComplianceType_ShouldDemand_Important_4options => new LocString(nameof(DemandComplianceType_ShouldDemand_Important_4options));
    /// <exclude />
    public static LocString DemandComplianceType_ShouldDemand_LessImportant => new LocString(nameof(DemandComplianceType_ShouldDemand_LessImportant));
    /// <exclude />
    public static LocString DemandComplianceType_ShouldDemand_LessImportant_2options => new LocString(nameof(DemandComplianceType_ShouldDemand_LessImportant_2options));
    /// <exclude />
    public static LocString DemandComplianceType_ShouldDemand_LessImportant_3options => new LocString(nameof(DemandComplianceType_ShouldDemand_LessImportant_3options));
    /// <exclude />
    public static LocString DemandComplianceType_ShouldDemand_LessImportant_4options => new LocString(nameof(DemandComplianceType_ShouldDemand_LessImportant_4options));
    /// <exclude />
    public static LocString DemandComplianceType_ShouldDemand_VeryImportant => new LocString(nameof(DemandComplianceType_ShouldDemand_VeryImportant));
    /// <exclude />
    public static LocString DemandComplianceType_ShouldDemand_VeryImportant_2options => new LocString(nameof(DemandComplianceType_ShouldDemand_VeryImportant_2options));
    /// <exclude />
    public static LocString DemandComplianceType_ShouldDemand_VeryImportant_3options => new LocString(nameof(DemandComplianceType_ShouldDemand_VeryImportant_3options));
    /// <exclude />
    public static LocString DemandComplianceType_ShouldDemand_VeryImportant_4options => new LocString(nameof(DemandComplianceType_ShouldDemand_VeryImportant_4options));
    /// <exclude />
    public static LocString DemandDialogBox_Header_Add => new LocString(nameof(DemandDialogBox_Header_Add));
    /// <exclude />
    public static LocString DemandDialogBox_Header_Edit => new LocString(nameof(DemandDialogBox_Header_Edit));
    /// <exclude />
    public static LocString DemandDialogBox_Header_MoreAboutDemand => new LocString(nameof(DemandDialogBox_Header_MoreAboutDemand));
    /// <exclude />
    public static LocString DemandDialogBox_Label_AttachmentFromSupplier => new LocString(nameof(DemandDialogBox_Label_AttachmentFromSupplier));
    /// <exclude />
    public static LocString DemandDialogBox_Label_AttachmentRequired => new LocString(nameof(DemandDialogBox_Label_AttachmentRequired));
    /// <exclude />
    public static LocString DemandDialogBox_Label_Attachments => new LocString(nameof(DemandDialogBox_Label_Attachments));
    /// <exclude />
    public static LocString DemandDialogBox_Label_CommentFromSupplier => new LocString(nameof(DemandDialogBox_Label_CommentFromSupplier));
    /// <exclude />
    public static LocString DemandDialogBox_Label_CommentRequired => new LocString(nameof(DemandDialogBox_Label_CommentRequired));
    /// <exclude />
    public static LocString DemandDialogBox_Label_DemandParagraph => new LocString(nameof(DemandDialogBox_Label_DemandParagraph));
    /// <exclude />
    public static LocString DemandDialogBox_Label_DemandStatement => new LocString(nameof(DemandDialogBox_Label_DemandStatement));
    /// <exclude />
    public static LocString DemandDialogBox_Label_DescriptionOption => new LocString(nameof(DemandDialogBox_Label_DescriptionOption));
    /// <exclude />
    public static LocString DemandResultsExportExcel_ColumnName_Demand => new LocString(nameof(DemandResultsExportExcel_ColumnName_Demand));
    /// <exclude />
    public static LocString DemandResultsExportExcel_ColumnName_TypeOrImportance => new LocString(nameof(DemandResultsExportExcel_ColumnName_TypeOrImportance));
    /// <exclude />
    public static LocString DemandResultsExportExcel_SheetName => new LocString(nameof(DemandResultsExportExcel_SheetName));
    /// <exclude />
    public static LocString DemandResultsExportExcel_SheetName_GroupedByMandatoryCompliance => new LocString(nameof(DemandResultsExportExcel_SheetName_GroupedByMandatoryCompliance));
    /// <exclude />
    public static LocString DemandResultsExportExcel_TableHeader_MandatoryCompliance_Comply => new LocString(nameof(DemandResultsExportExcel_TableHeader_MandatoryCompliance_Comply));
    /// <exclude />
    public static LocString DemandResultsExportExcel_TableHeader_MandatoryCompliance_DoNotComply => new LocString(nameof(DemandResultsExportExcel_TableHeader_MandatoryCompliance_DoNotComply));
    /// <exclude />
    public static LocString DemandTable_Header_AttachmentInstruction => new LocString(nameof(DemandTable_Header_AttachmentInstruction));
    /// <exclude />
    public static LocString DemandTable_Header_AttachmentRequired => new LocString(nameof(DemandTable_Header_AttachmentRequired));
    /// <exclude />
    public static LocString DemandTable_Header_Attachments => new LocString(nameof(DemandTable_Header_Attachments));
    /// <exclude />
    public static LocString DemandTable_Header_ChapterLevel => new LocString(nameof(DemandTable_Header_ChapterLevel));
    /// <exclude />
    public static LocString DemandTable_Header_ChapterLevel_with_Placeholder => new LocString(nameof(DemandTable_Header_ChapterLevel_with_Placeholder));
    /// <exclude />
    public static LocString DemandTable_Header_ChapterName => new LocString(nameof(DemandTable_Header_ChapterName));
    /// <exclude />
    public static LocString DemandTable_Header_CommentInstruction => new LocString(nameof(DemandTable_Header_CommentInstruction));
    /// <exclude />
    public static LocString DemandTable_Header_CommentPurchaser => new LocString(nameof(DemandTable_Header_CommentPurchaser));
    /// <exclude />
    public static LocString DemandTable_Header_CommentRequired => new LocString(nameof(DemandTable_Header_CommentRequired));
    /// <exclude />
    public static LocString DemandTable_Header_Compliance => new LocString(nameof(DemandTable_Header_Compliance));
    /// <exclude />
    public static LocString DemandTable_Header_Compliance_HasIllegalValue => new LocString(nameof(DemandTable_Header_Compliance_HasIllegalValue));
    /// <exclude />
    public static LocString DemandTable_Header_CompliancePurchaser => new LocString(nameof(DemandTable_Header_CompliancePurchaser));
    /// <exclude />
    public static LocString DemandTable_Header_DemandStatement => new LocString(nameof(DemandTable_Header_DemandStatement));
    /// <exclude />
    public static LocString DemandTable_Header_DemandType => new LocString(nameof(DemandTable_Header_DemandType));
    /// <exclude />
    public static LocString DemandTable_Header_Description => new LocString(nameof(DemandTable_Header_Description));
    /// <exclude />
    public static LocString DemandTable_Header_EvalCompliance => new LocString(nameof(DemandTable_Header_EvalCompliance));
    /// <exclude />
    public static LocString DemandTable_Header_FeedbackMotivation => new LocString(nameof(DemandTable_Header_FeedbackMotivation));
    /// <exclude />
    public static LocString DemandTable_Header_Importance => new LocString(nameof(DemandTable_Header_Importance));
    /// <exclude />
    public static LocString DemandTable_Header_PointsFeedbackMotivation => new LocString(nameof(DemandTable_Header_PointsFeedbackMotivation));
    /// <exclude />
    public static LocString DemandTable_Header_Responsible => new LocString(nameof(DemandTable_Header_Responsible));
    /// <exclude />
    public static LocString DemandTable_Header_ResponsibleStatus => new LocString(nameof(DemandTable_Header_ResponsibleStatus));
    /// <exclude />
    public static LocString DemandTable_Header_Section => new LocString(nameof(DemandTable_Header_Section));
    /// <exclude />
    public static LocString DemandTable_Header_WriteAttachmentInstructionsNote => new LocString(nameof(DemandTable_Header_WriteAttachmentInstructionsNote));
    /// <exclude />
    public static LocString DemandTable_Header_WriteAttachmentInstructionsNoteExample => new LocString(nameof(DemandTable_Header_WriteAttachmentInstructionsNoteExample));
    /// <exclude />
    public static LocString DemandTable_TableOption_AddDemandAbove => new LocString(nameof(DemandTable_TableOption_AddDemandAbove));
    /// <exclude />
    public static LocString DemandTable_TableOption_AddDemandBelow => new LocString(nameof(DemandTable_TableOption_AddDemandBelow));
    /// <exclude />
    public static LocString DemandTable_TableOption_AttachmentIsMandatory => new LocString(nameof(DemandTable_TableOption_AttachmentIsMandatory));
    /// <exclude />
    public static LocString DemandTable_TableOption_CommentIsMandatory => new LocString(nameof(DemandTable_TableOption_CommentIsMandatory));
    /// <exclude />
    public static LocString DemandTable_TableOption_Critical => new LocString(nameof(DemandTable_TableOption_Critical));
    /// <exclude />
    public static LocString DemandTable_TableOption_DeleteDemand => new LocString(nameof(DemandTable_TableOption_DeleteDemand));
    /// <exclude />
    public static LocString DemandTable_TableOption_EditDemand => new LocString(nameof(DemandTable_TableOption_EditDemand));
    /// <exclude />
    public static LocString DemandTable_TableOption_Important => new LocString(nameof(DemandTable_TableOption_Important));
    /// <exclude />
    public static LocString DemandTable_TableOption_LessImportant => new LocString(nameof(DemandTable_TableOption_LessImportant));
    /// <exclude />
    public static LocString DemandTable_TableOption_Mandatory => new LocString(nameof(DemandTable_TableOption_Mandatory));
    /// <exclude />
    public static LocString DemandTable_TableOption_NotApplicable => new LocString(nameof(DemandTable_TableOption_NotApplicable));
    /// <exclude />
    public static LocString DemandTable_TableOption_ShallDemand => new LocString(nameof(DemandTable_TableOption_ShallDemand));
    /// <exclude />
    public static LocString DemandTable_TableOption_ShouldDemand => new LocString(nameof(DemandTable_TableOption_ShouldDemand));
    /// <exclude />
    public static LocString DemandTable_TableOption_ShouldDemandCritical => new LocString(nameof(DemandTable_TableOption_ShouldDemandCritical));
    /// <exclude />
    public static LocString DemandTable_TableOption_ShouldDemandImportant => new LocString(nameof(DemandTable_TableOption_ShouldDemandImportant));
    /// <exclude />
    public static LocString DemandTable_TableOption_ShouldDemandLessImportant => new LocString(nameof(DemandTable_TableOption_ShouldDemandLessImportant));
    /// <exclude />
    public static LocString DemandTable_TableOption_ShouldDemandVeryImportant => new LocString(nameof(DemandTable_TableOption_ShouldDemandVeryImportant));
    /// <exclude />
    public static LocString DemandTable_TableOption_VeryImportant => new LocString(nameof(DemandTable_TableOption_VeryImportant));
    /// <exclude />
    public static LocString DemandTable_TooltipHeader_ChooseImportanceLevel => new LocString(nameof(DemandTable_TooltipHeader_ChooseImportanceLevel));
    /// <exclude />
    public static LocString DemandTable_TooltipHeader_ImportanceLevel => new LocString(nameof(DemandTable_TooltipHeader_ImportanceLevel));
    /// <exclude />
    public static LocString Disclaimer_Description_Info => new LocString(nameof(Disclaimer_Description_Info));
    /// <exclude />
    public static LocString Disclaimer_Description_Title => new LocString(nameof(Disclaimer_Description_Title));
    /// <exclude />
    public static LocString Disclaimer_Label_DigitallyProcessed => new LocString(nameof(Disclaimer_Label_DigitallyProcessed));
    /// <exclude />
    public static LocString Disclaimer_Label_DropdownInstruction => new LocString(nameof(Disclaimer_Label_DropdownInstruction));
    /// <exclude />
    public static LocString Disclaimer_Label_ExcelCompatibility => new LocString(nameof(Disclaimer_Label_ExcelCompatibility));
    /// <exclude />
    public static LocString Disclaimer_Label_KeepColumnsIntact => new LocString(nameof(Disclaimer_Label_KeepColumnsIntact));
    /// <exclude />
    public static LocString Disclaimer_Label_KeepRowsIntact => new LocString(nameof(Disclaimer_Label_KeepRowsIntact));
    /// <exclude />
    public static LocString Disclaimer_Label_KeepTabsIntact => new LocString(nameof(Disclaimer_Label_KeepTabsIntact));
    /// <exclude />
    public static LocString Disclaimer_Label_NoChanges => new LocString(nameof(Disclaimer_Label_NoChanges));
    /// <exclude />
    public static LocString Disclaimer_Label_OnlyAnswersInYellowCells => new LocString(nameof(Disclaimer_Label_OnlyAnswersInYellowCells));
    /// <exclude />
    public static LocString Disclaimer_Label_OnlyChangeYellowCells => new LocString(nameof(Disclaimer_Label_OnlyChangeYellowCells));
    /// <exclude />
    public static LocString Disclaimer_Label_SheetsAreProtected => new LocString(nameof(Disclaimer_Label_SheetsAreProtected));
    /// <exclude />
    public static LocString Disclaimer_Label_UnauthorizedChanges => new LocString(nameof(Disclaimer_Label_UnauthorizedChanges));
    /// <exclude />
    public static LocString Disclaimer_Title => new LocString(nameof(Disclaimer_Title));
    /// <exclude />
    public static LocString Document_Button_EditWeight => new LocString(nameof(Document_Button_EditWeight));
    /// <exclude />
    public static LocString Document_Button_SaveLockedWeight => new LocString(nameof(Document_Button_SaveLockedWeight));
    /// <exclude />
    public static LocString Document_Button_UnlockWeight => new LocString(nameof(Document_Button_UnlockWeight));
    /// <exclude />
    public static LocString Document_DialogBox_EditName_Title => new LocString(nameof(Document_DialogBox_EditName_Title));
    /// <exclude />
    public static LocString Document_DialogBox_EditWeight_Title => new LocString(nameof(Document_DialogBox_EditWeight_Title));
    /// <exclude />
    public static LocString DocumentsPriceLists_Button_CreateDemandDocument => new LocString(nameof(DocumentsPriceLists_Button_CreateDemandDocument));
    /// <exclude />
    public static LocString DocumentsPriceLists_Button_CreateFunctionalDemandDocument => new LocString(nameof(DocumentsPriceLists_Button_CreateFunctionalDemandDocument));
    /// <exclude />
    public static LocString DocumentsPriceLists_Button_CreatePolicyRegulatory => new LocString(nameof(DocumentsPriceLists_Button_CreatePolicyRegulatory));
    /// <exclude />
    public static LocString DocumentsPriceLists_Button_CreatePriceList => new LocString(nameof(DocumentsPriceLists_Button_CreatePriceList));
    /// <exclude />
    public static LocString DocumentsPriceLists_Button_Export_Template_DemandDocument => new LocString(nameof(DocumentsPriceLists_Button_Export_Template_DemandDocument));
    /// <exclude />
    public static LocString DocumentsPriceLists_Button_Export_Template_FunctionalDemandDocument => new LocString(nameof(DocumentsPriceLists_Button_Export_Template_FunctionalDemandDocument));
    /// <exclude />
    public static LocString DocumentsPriceLists_Button_Export_Template_PolicyDocument => new LocString(nameof(DocumentsPriceLists_Button_Export_Template_PolicyDocument));
    /// <exclude />
    public static LocString DocumentsPriceLists_Button_Export_Template_PriceList => new LocString(nameof(DocumentsPriceLists_Button_Export_Template_PriceList));
    /// <exclude />
    public static LocString DocumentsPriceLists_Button_ImportDemandDocuments => new LocString(nameof(DocumentsPriceLists_Button_ImportDemandDocuments));
    /// <exclude />
    public static LocString DocumentsPriceLists_Button_ImportFunctionalDemandDocument => new LocString(nameof(DocumentsPriceLists_Button_ImportFunctionalDemandDocument));
    /// <exclude />
    public static LocString DocumentsPriceLists_Button_ImportPolicyDocuments => new LocString(nameof(DocumentsPriceLists_Button_ImportPolicyDocuments));
    /// <exclude />
    public static LocString DocumentsPriceLists_Button_ImportPriceList => new LocString(nameof(DocumentsPriceLists_Button_ImportPriceList));
    /// <exclude />
    public static LocString DocumentsPriceLists_TableOption_AddRowAbove => new LocString(nameof(DocumentsPriceLists_TableOption_AddRowAbove));
    /// <exclude />
    public static LocString DocumentsPriceLists_TableOption_AddRowBelow => new LocString(nameof(DocumentsPriceLists_TableOption_AddRowBelow));
    /// <exclude />
    public static LocString DocumentsPriceLists_TableOption_ClearRow => new LocString(nameof(DocumentsPriceLists_TableOption_ClearRow));
    /// <exclude />
    public static LocString DocumentsPriceLists_TableOption_RemoveRow => new LocString(nameof(DocumentsPriceLists_TableOption_RemoveRow));
    /// <exclude />
    public static LocString DocumentTemplateType_PriceList => new LocString(nameof(DocumentTemplateType_PriceList));
    /// <exclude />
    public static LocString DocumentType_DemandDocument => new LocString(nameof(DocumentType_DemandDocument));
    /// <exclude />
    public static LocString DocumentType_DemandDocument_Multi => new LocString(nameof(DocumentType_DemandDocument_Multi));
    /// <exclude />
    public static LocString DocumentType_FunctionalDemandDocument => new LocString(nameof(DocumentType_FunctionalDemandDocument));
    /// <exclude />
    public static LocString DocumentType_FunctionalDemandDocument_Full => new LocString(nameof(DocumentType_FunctionalDemandDocument_Full));
    /// <exclude />
    public static LocString DocumentType_FunctionalDemandDocument_Multi_Full => new LocString(nameof(DocumentType_FunctionalDemandDocument_Multi_Full));
    /// <exclude />
    public static LocString DocumentType_PolicyRegulatory => new LocString(nameof(DocumentType_PolicyRegulatory));
    /// <exclude />
    public static LocString DocumentType_PolicyRegulatory_Full => new LocString(nameof(DocumentType_PolicyRegulatory_Full));
    /// <exclude />
    public static LocString DocumentType_PolicyRegulatory_Multi_Full => new LocString(nameof(DocumentType_PolicyRegulatory_Multi_Full));
    /// <exclude />
    public static LocString DocumentType_PriceList => new LocString(nameof(DocumentType_PriceList));
    /// <exclude />
    public static LocString DocumentType_PriceList_Multi => new LocString(nameof(DocumentType_PriceList_Multi));
    /// <exclude />
    public static LocString Error_ApplicationUpdateRequired_Message => new LocString(nameof(Error_ApplicationUpdateRequired_Message));
    /// <exclude />
    public static LocString Error_ApplicationUpdateRequired_Title => new LocString(nameof(Error_ApplicationUpdateRequired_Title));
    /// <exclude />
    public static LocString Error_CalculateScores_Message => new LocString(nameof(Error_CalculateScores_Message));
    /// <exclude />
    public static LocString Error_CalculateScores_Title => new LocString(nameof(Error_CalculateScores_Title));
    /// <exclude />
    public static LocString Error_CalculateWeights_Message => new LocString(nameof(Error_CalculateWeights_Message));
    /// <exclude />
    public static LocString Error_CalculateWeights_Title => new LocString(nameof(Error_CalculateWeights_Title));
    /// <exclude />
    public static LocString Error_CommonForm_MissingRequired => new LocString(nameof(Error_CommonForm_MissingRequired));
    /// <exclude />
    public static LocString Error_CreateProject => new LocString(nameof(Error_CreateProject));
    /// <exclude />
    public static LocString Error_CreateProjectInfo => new LocString(nameof(Error_CreateProjectInfo));
    /// <exclude />
    public static LocString Error_CreateRFQ => new LocString(nameof(Error_CreateRFQ));
    /// <exclude />
    public static LocString Error_CreateRFQ_InvalidProjectProfile => new LocString(nameof(Error_CreateRFQ_InvalidProjectProfile));
    /// <exclude />
    public static LocString Error_EditCompanyInfo_DuplicateCompany => new LocString(nameof(Error_EditCompanyInfo_DuplicateCompany));
    /// <exclude />
    public static LocString Error_EditCompanyInfo_Title => new LocString(nameof(Error_EditCompanyInfo_Title));
    /// <exclude />
    public static LocString Error_Export_Chapter_Message => new LocString(nameof(Error_Export_Chapter_Message));
    /// <exclude />
    public static LocString Error_Export_Common_Title => new LocString(nameof(Error_Export_Common_Title));
    /// <exclude />
    public static LocString Error_Export_Document_Demands_Message => new LocString(nameof(Error_Export_Document_Demands_Message));
    /// <exclude />
    public static LocString Error_Export_Document_FunctionalDemands_Message => new LocString(nameof(Error_Export_Document_FunctionalDemands_Message));
    /// <exclude />
    public static LocString Error_Export_Document_Policy_Message => new LocString(nameof(Error_Export_Document_Policy_Message));
    /// <exclude />
    public static LocString Error_Export_Document_PriceList_Message => new LocString(nameof(Error_Export_Document_PriceList_Message));
    /// <exclude />
    public static LocString Error_Export_Results_Demands_Message => new LocString(nameof(Error_Export_Results_Demands_Message));
    /// <exclude />
    public static LocString Error_Export_Results_FunctionalDemands_Message => new LocString(nameof(Error_Export_Results_FunctionalDemands_Message));
    /// <exclude />
    public static LocString Error_Export_Results_PriceLists_Message => new LocString(nameof(Error_Export_Results_PriceLists_Message));
    /// <exclude />
    public static LocString Error_Export_Results_RawPriceLists_Message => new LocString(nameof(Error_Export_Results_RawPriceLists_Message));
    /// <exclude />
    public static LocString Error_Export_Results_RawPriceLists_Title => new LocString(nameof(Error_Export_Results_RawPriceLists_Title));
    /// <exclude />
    public static LocString Error_Export_RevisionForm_Message => new LocString(nameof(Error_Export_RevisionForm_Message));
    /// <exclude />
    public static LocString Error_Export_RevisionForm_NoSelectedCompany_Message => new LocString(nameof(Error_Export_RevisionForm_NoSelectedCompany_Message));
    /// <exclude />
    public static LocString Error_Export_RevisionForm_Title => new LocString(nameof(Error_Export_RevisionForm_Title));
    /// <exclude />
    public static LocString Error_Export_Template_DemandDocument_Message => new LocString(nameof(Error_Export_Template_DemandDocument_Message));
    /// <exclude />
    public static LocString Error_Export_Template_FunctionalDemandDocument_Message => new LocString(nameof(Error_Export_Template_FunctionalDemandDocument_Message));
    /// <exclude />
    public static LocString Error_Export_Template_PolicyDocument_Message => new LocString(nameof(Error_Export_Template_PolicyDocument_Message));
    /// <exclude />
    public static LocString Error_Export_Template_PriceList_Message => new LocString(nameof(Error_Export_Template_PriceList_Message));
    /// <exclude />
    public static LocString Error_File_NotFound_Message => new LocString(nameof(Error_File_NotFound_Message));
    /// <exclude />
    public static LocString Error_File_NotFound_Title => new LocString(nameof(Error_File_NotFound_Title));
    /// <exclude />
    public static LocString Error_Import_Common_Title => new LocString(nameof(Error_Import_Common_Title));
    /// <exclude />
    public static LocString Error_Import_Document_Common_Message => new LocString(nameof(Error_Import_Document_Common_Message));
    /// <exclude />
    public static LocString Error_Import_Documents_DocumentAndSearchPhraseRequired_Message => new LocString(nameof(Error_Import_Documents_DocumentAndSearchPhraseRequired_Message));
    /// <exclude />
    public static LocString Error_ImportTender_DuplicateCompany => new LocString(nameof(Error_ImportTender_DuplicateCompany));
    /// <exclude />
    public static LocString Error_ImportTender_Message => new LocString(nameof(Error_ImportTender_Message));
    /// <exclude />
    public static LocString Error_ImportTender_Title => new LocString(nameof(Error_ImportTender_Title));
    /// <exclude />
    public static LocString Error_InvalidActivationCode => new LocString(nameof(Error_InvalidActivationCode));
    /// <exclude />
    public static LocString Error_OpenProject => new LocString(nameof(Error_OpenProject));
    /// <exclude />
    public static LocString Error_PasteClipboardData_Message => new LocString(nameof(Error_PasteClipboardData_Message));
    /// <exclude />
    public static LocString Error_PasteClipboardData_Title => new LocString(nameof(Error_PasteClipboardData_Title));
    /// <exclude />
    public static LocString Error_ProductLicense_InvalidActivationCode_Message => new LocString(nameof(Error_ProductLicense_InvalidActivationCode_Message));
    /// <exclude />
    public static LocString Error_ReadFile => new LocString(nameof(Error_ReadFile));
    /// <exclude />
    public static LocString Error_SaveProject_Message => new LocString(nameof(Error_SaveProject_Message));
    /// <exclude />
    public static LocString Error_SaveProject_Title => new LocString(nameof(Error_SaveProject_Title));
    /// <exclude />
    public static LocString Excel_ErrorBox_Message_NegativeInteger => new LocString(nameof(Excel_ErrorBox_Message_NegativeInteger));
    /// <exclude />
    public static LocString Excel_ErrorBox_Title_InvalidValue => new LocString(nameof(Excel_ErrorBox_Title_InvalidValue));
    /// <exclude />
    public static LocString Excel_PromptBox_Message_EnterPositiveInteger => new LocString(nameof(Excel_PromptBox_Message_EnterPositiveInteger));
    /// <exclude />
    public static LocString Excel_PromptBox_Title_NumberDataValidation => new LocString(nameof(Excel_PromptBox_Title_NumberDataValidation));
    /// <exclude />
    public static LocString Exception_CorruptProjectFile => new LocString(nameof(Exception_CorruptProjectFile));
    /// <exclude />
    public static LocString Exception_CouldNotOpenFileStream => new LocString(nameof(Exception_CouldNotOpenFileStream));
    /// <exclude />
    public static LocString Exception_CouldNotWriteConfigFile => new LocString(nameof(Exception_CouldNotWriteConfigFile));
    /// <exclude />
    public static LocString Exception_DefaultDemandTypeNotFoundInDefaultTypeList => new LocString(nameof(Exception_DefaultDemandTypeNotFoundInDefaultTypeList));
    /// <exclude />
    public static LocString Exception_DefaultKeywordsCouldntBeResolved => new LocString(nameof(Exception_DefaultKeywordsCouldntBeResolved));
    /// <exclude />
    public static LocString Exception_DeletedNodeIsMissingReferenceToParentContainer => new LocString(nameof(Exception_DeletedNodeIsMissingReferenceToParentContainer));
    /// <exclude />
    public static LocString Exception_DeletedNodeParentContainerIsMissingDeleteHandler => new LocString(nameof(Exception_DeletedNodeParentContainerIsMissingDeleteHandler));
    /// <exclude />
    public static LocString Exception_DemandsAndComplianceTypeKeyCouldntBeResolved => new LocString(nameof(Exception_DemandsAndComplianceTypeKeyCouldntBeResolved));
    /// <exclude />
    public static LocString Exception_DemandsAndComplianceTypeKeyDuplicate => new LocString(nameof(Exception_DemandsAndComplianceTypeKeyDuplicate));
    /// <exclude />
    public static LocString Exception_DemandsAndComplianceTypeNotInProject => new LocString(nameof(Exception_DemandsAndComplianceTypeNotInProject));
    /// <exclude />
    public static LocString Exception_DemandsAndComplianceTypeOptionsKeyCouldntBeResolved => new LocString(nameof(Exception_DemandsAndComplianceTypeOptionsKeyCouldntBeResolved));
    /// <exclude />
    public static LocString Exception_ExplicitWeightMustBeNormalized => new LocString(nameof(Exception_ExplicitWeightMustBeNormalized));
    /// <exclude />
    public static LocString Exception_Export_CouldNotExportFile => new LocString(nameof(Exception_Export_CouldNotExportFile));
    /// <exclude />
    public static LocString Exception_FailedToLoadProtectedData => new LocString(nameof(Exception_FailedToLoadProtectedData));
    /// <exclude />
    public static LocString Exception_FileStreamAlreadyOpened => new LocString(nameof(Exception_FileStreamAlreadyOpened));
    /// <exclude />
    public static LocString Exception_FileStreamNotOpened => new LocString(nameof(Exception_FileStreamNotOpened));
    /// <exclude />
    public static LocString Exception_FormNotChildOfDialog => new LocString(nameof(Exception_FormNotChildOfDialog));
    /// <exclude />
    public static LocString Exception_HiddenDialog => new LocString(nameof(Exception_HiddenDialog));
    /// <exclude />
    public static LocString Exception_ImportTender_DuplicateCompany => new LocString(nameof(Exception_ImportTender_DuplicateCompany));
    /// <exclude />
    public static LocString Exception_InvalidArgument => new LocString(nameof(Exception_InvalidArgument));
    /// <exclude />
    public static LocString Exception_InvalidDateFormat => new LocString(nameof(Exception_InvalidDateFormat));
    /// <exclude />
    public static LocString Exception_InvalidSumOfPropertyInDocument => new LocString(nameof(Exception_InvalidSumOfPropertyInDocument));
    /// <exclude />
    public static LocString Exception_LanguageNotPartOfProject => new LocString(nameof(Exception_LanguageNotPartOfProject));
    /// <exclude />
    public static LocString Exception_LockedWeightToHighForDocumentType => new LocString(nameof(Exception_LockedWeightToHighForDocumentType));
    /// <exclude />
    public static LocString Exception_LockedWeightToLowForDocumentType => new LocString(nameof(Exception_LockedWeightToLowForDocumentType));
    /// <exclude />
    public static LocString Exception_Migration_InitializationInProgress => new LocString(nameof(Exception_Migration_InitializationInProgress));
    /// <exclude />
    public static LocString Exception_Migration_InvalidOrder => new LocString(nameof(Exception_Migration_InvalidOrder));
    /// <exclude />
    public static LocString Exception_Migration_Json_InvalidVersionProperty => new LocString(nameof(Exception_Migration_Json_InvalidVersionProperty));
    /// <exclude />
    public static LocString Exception_Migration_MissingMigrationTask => new LocString(nameof(Exception_Migration_MissingMigrationTask));
    /// <exclude />
    public static LocString Exception_MissingDocumentIndex => new LocString(nameof(Exception_MissingDocumentIndex));
    /// <exclude />
    public static LocString Exception_MissingLocalizationCulture => new LocString(nameof(Exception_MissingLocalizationCulture));
    /// <exclude />
    public static LocString Exception_MissingPriorRFQResponse => new LocString(nameof(Exception_MissingPriorRFQResponse));
    /// <exclude />
    public static LocString Exception_ModelAndViewModelMismatch => new LocString(nameof(Exception_ModelAndViewModelMismatch));
    /// <exclude />
    public static LocString Exception_NotImplemented => new LocString(nameof(Exception_NotImplemented));
    /// <exclude />
    public static LocString Exception_NotSupported => new LocString(nameof(Exception_NotSupported));
    /// <exclude />
    public static LocString Exception_NullReference => new LocString(nameof(Exception_NullReference));
    /// <exclude />
    public static LocString Exception_ObjectNotAtPosition => new LocString(nameof(Exception_ObjectNotAtPosition));
    /// <exclude />
    public static LocString Exception_ObjectOfWrongLevel => new LocString(nameof(Exception_ObjectOfWrongLevel));
    /// <exclude />
    public static LocString Exception_ObjectOfWrongType => new LocString(nameof(Exception_ObjectOfWrongType));
    /// <exclude />
    public static LocString Exception_ScoreCalculation_InvalidTotalWeight => new LocString(nameof(Exception_ScoreCalculation_InvalidTotalWeight));
    /// <exclude />
    public static LocString Exception_SubsectionIsNotAList => new LocString(nameof(Exception_SubsectionIsNotAList));
    /// <exclude />
    public static LocString Exception_SubsectionOutOfRange => new LocString(nameof(Exception_SubsectionOutOfRange));
    /// <exclude />
    public static LocString Exception_SumOfWeightDistribution => new LocString(nameof(Exception_SumOfWeightDistribution));
    /// <exclude />
    public static LocString Exception_ToDeepChapterLevel => new LocString(nameof(Exception_ToDeepChapterLevel));
    /// <exclude />
    public static LocString Exception_UnhandledCase => new LocString(nameof(Exception_UnhandledCase));
    /// <exclude />
    public static LocString Exception_UniqueIDIsAlreadySet => new LocString(nameof(Exception_UniqueIDIsAlreadySet));
    /// <exclude />
    public static LocString Exception_UnknownComplianceType => new LocString(nameof(Exception_UnknownComplianceType));
    /// <exclude />
    public static LocString Exception_UnknownCurrency => new LocString(nameof(Exception_UnknownCurrency));
    /// <exclude />
    public static LocString Exception_UnknownParentType => new LocString(nameof(Exception_UnknownParentType));
    /// <exclude />
    public static LocString Exception_UnsupportedFile => new LocString(nameof(Exception_UnsupportedFile));
    /// <exclude />
    public static LocString Exception_UnsupportedFileType => new LocString(nameof(Exception_UnsupportedFileType));
    /// <exclude />
    public static LocString Exception_UpdateOfDataModelNotInProjectHierarchy => new LocString(nameof(Exception_UpdateOfDataModelNotInProjectHierarchy));
    /// <exclude />
    public static LocString Export_ImportanceOption_Critical => new LocString(nameof(Export_ImportanceOption_Critical));
    /// <exclude />
    public static LocString Export_ImportanceOption_Important => new LocString(nameof(Export_ImportanceOption_Important));
    /// <exclude />
    public static LocString Export_ImportanceOption_LessImportant => new LocString(nameof(Export_ImportanceOption_LessImportant));
    /// <exclude />
    public static LocString Export_ImportanceOption_VeryImportant => new LocString(nameof(Export_ImportanceOption_VeryImportant));
    /// <exclude />
    public static LocString ExportPriceLists_Button_OpenPriceLists => new LocString(nameof(ExportPriceLists_Button_OpenPriceLists));
    /// <exclude />
    public static LocString FileData_Created => new LocString(nameof(FileData_Created));
    /// <exclude />
    public static LocString FileData_LastSave => new LocString(nameof(FileData_LastSave));
    /// <exclude />
    public static LocString FileData_Modified => new LocString(nameof(FileData_Modified));
    /// <exclude />
    public static LocString FileData_Path => new LocString(nameof(FileData_Path));
    /// <exclude />
    public static LocString Filter_VisibleSuppliers_Button_Edit => new LocString(nameof(Filter_VisibleSuppliers_Button_Edit));
    /// <exclude />
    public static LocString Filter_VisibleSuppliers_TableHeader_Total => new LocString(nameof(Filter_VisibleSuppliers_TableHeader_Total));
    /// <exclude />
    public static LocString Filter_VisibleSuppliers_Title => new LocString(nameof(Filter_VisibleSuppliers_Title));
    /// <exclude />
    public static LocString Fully => new LocString(nameof(Fully));
    /// <exclude />
    public static LocString FunctionalDemand_PreWrittenText_0p_Unacceptable_Alt_01 => new LocString(nameof(FunctionalDemand_PreWrittenText_0p_Unacceptable_Alt_01));
    /// <exclude />
    public static LocString FunctionalDemand_PreWrittenText_0p_Unacceptable_Alt_02 => new LocString(nameof(FunctionalDemand_PreWrittenText_0p_Unacceptable_Alt_02));
    /// <exclude />
    public static LocString FunctionalDemand_PreWrittenText_1p_Poor_Alt_01 => new LocString(nameof(FunctionalDemand_PreWrittenText_1p_Poor_Alt_01));
    /// <exclude />
    public static LocString FunctionalDemand_PreWrittenText_1p_Poor_Alt_02 => new LocString(nameof(FunctionalDemand_PreWrittenText_1p_Poor_Alt_02));
    /// <exclude />
    public static LocString FunctionalDemand_PreWrittenText_1p_Poor_Alt_03 => new LocString(nameof(FunctionalDemand_PreWrittenText_1p_Poor_Alt_03));
    /// <exclude />
    public static LocString FunctionalDemand_PreWrittenText_1p_Poor_Alt_04 => new LocString(nameof(FunctionalDemand_PreWrittenText_1p_Poor_Alt_04));
    /// <exclude />
    public static LocString FunctionalDemand_PreWrittenText_2p_Acceptable_Alt_01 => new LocString(nameof(FunctionalDemand_PreWrittenText_2p_Acceptable_Alt_01));
    /// <exclude />
    public static LocString FunctionalDemand_PreWrittenText_2p_Acceptable_Alt_02 => new LocString(nameof(FunctionalDemand_PreWrittenText_2p_Acceptable_Alt_02));
    /// <exclude />
    public static LocString FunctionalDemand_PreWrittenText_2p_Acceptable_Alt_03 => new LocString(nameof(FunctionalDemand_PreWrittenText_2p_Acceptable_Alt_03));
    /// <exclude />
    public static LocString FunctionalDemand_PreWrittenText_2p_Acceptable_Alt_04 => new LocString(nameof(FunctionalDemand_PreWrittenText_2p_Acceptable_Alt_04));
    /// <exclude />
    public static LocString FunctionalDemand_PreWrittenText_3p_Good_Alt_01 => new LocString(nameof(FunctionalDemand_PreWrittenText_3p_Good_Alt_01));
    /// <exclude />
    public static LocString FunctionalDemand_PreWrittenText_3p_Good_Alt_02 => new LocString(nameof(FunctionalDemand_PreWrittenText_3p_Good_Alt_02));
    /// <exclude />
    public static LocString FunctionalDemand_PreWrittenText_3p_Good_Alt_03 => new LocString(nameof(FunctionalDemand_PreWrittenText_3p_Good_Alt_03));
    /// <exclude />
    public static LocString FunctionalDemand_PreWrittenText_3p_Good_Alt_04 => new LocString(nameof(FunctionalDemand_PreWrittenText_3p_Good_Alt_04));
    /// <exclude />
    public static LocString FunctionalDemand_PreWrittenText_4p_VeryGood_Alt_01 => new LocString(nameof(FunctionalDemand_PreWrittenText_4p_VeryGood_Alt_01));
    /// <exclude />
    public static LocString FunctionalDemand_PreWrittenText_4p_VeryGood_Alt_02 => new LocString(nameof(FunctionalDemand_PreWrittenText_4p_VeryGood_Alt_02));
    /// <exclude />
    public static LocString FunctionalDemand_PreWrittenText_4p_VeryGood_Alt_03 => new LocString(nameof(FunctionalDemand_PreWrittenText_4p_VeryGood_Alt_03));
    /// <exclude />
    public static LocString FunctionalDemand_PreWrittenText_4p_VeryGood_Alt_04 => new LocString(nameof(FunctionalDemand_PreWrittenText_4p_VeryGood_Alt_04));
    /// <exclude />
    public static LocString FunctionalDemand_PreWrittenText_5p_Excellent_Alt_01 => new LocString(nameof(FunctionalDemand_PreWrittenText_5p_Excellent_Alt_01));
    /// <exclude />
    public static LocString FunctionalDemand_PreWrittenText_5p_Excellent_Alt_02 => new LocString(nameof(FunctionalDemand_PreWrittenText_5p_Excellent_Alt_02));
    /// <exclude />
    public static LocString FunctionalDemand_PreWrittenText_5p_Excellent_Alt_03 => new LocString(nameof(FunctionalDemand_PreWrittenText_5p_Excellent_Alt_03));
    /// <exclude />
    public static LocString FunctionalDemand_PreWrittenText_5p_Excellent_Alt_04 => new LocString(nameof(FunctionalDemand_PreWrittenText_5p_Excellent_Alt_04));
    /// <exclude />
    public static LocString FunctionalDemandDialogBox_Header_Add => new LocString(nameof(FunctionalDemandDialogBox_Header_Add));
    /// <exclude />
    public static LocString FunctionalDemandDialogBox_Header_Edit => new LocString(nameof(FunctionalDemandDialogBox_Header_Edit));
    /// <exclude />
    public static LocString FunctionalDemandDialogBox_Label_AssignResponsible => new LocString(nameof(FunctionalDemandDialogBox_Label_AssignResponsible));
    /// <exclude />
    public static LocString FunctionalDemandDialogBox_Label_EvaluationMethod => new LocString(nameof(FunctionalDemandDialogBox_Label_EvaluationMethod));
    /// <exclude />
    public static LocString FunctionalDemandDialogBox_Label_Req_2 => new LocString(nameof(FunctionalDemandDialogBox_Label_Req_2));
    /// <exclude />
    public static LocString FunctionalDemandDialogBox_Label_Req_3 => new LocString(nameof(FunctionalDemandDialogBox_Label_Req_3));
    /// <exclude />
    public static LocString FunctionalDemandDialogBox_Label_Req_4 => new LocString(nameof(FunctionalDemandDialogBox_Label_Req_4));
    /// <exclude />
    public static LocString FunctionalDemandDialogBox_Label_Req_5 => new LocString(nameof(FunctionalDemandDialogBox_Label_Req_5));
    /// <exclude />
    public static LocString FunctionalDemandDialogBox_Label_Req_None => new LocString(nameof(FunctionalDemandDialogBox_Label_Req_None));
    /// <exclude />
    public static LocString FunctionalDemandDialogBox_Label_Req_Single => new LocString(nameof(FunctionalDemandDialogBox_Label_Req_Single));
    /// <exclude />
    public static LocString FunctionalDemandTable_Header_EvaluationMethod => new LocString(nameof(FunctionalDemandTable_Header_EvaluationMethod));
    /// <exclude />
    public static LocString FunctionalDemandTable_Header_Req_Few => new LocString(nameof(FunctionalDemandTable_Header_Req_Few));
    /// <exclude />
    public static LocString FunctionalDemandTable_Header_Req_None => new LocString(nameof(FunctionalDemandTable_Header_Req_None));
    /// <exclude />
    public static LocString FunctionalDemandTable_Header_Req_Single => new LocString(nameof(FunctionalDemandTable_Header_Req_Single));
    /// <exclude />
    public static LocString Header_DocumentNumber => new LocString(nameof(Header_DocumentNumber));
    /// <exclude />
    public static LocString Header_DocumentTitle => new LocString(nameof(Header_DocumentTitle));
    /// <exclude />
    public static LocString Import_TextDocuments_DummyChapterTitle => new LocString(nameof(Import_TextDocuments_DummyChapterTitle));
    /// <exclude />
    public static LocString Import_TextDocuments_NotUsingPhrasesForExcelDocuments_Message => new LocString(nameof(Import_TextDocuments_NotUsingPhrasesForExcelDocuments_Message));
    /// <exclude />
    public static LocString Import_TextDocuments_ShallPhrases_Title => new LocString(nameof(Import_TextDocuments_ShallPhrases_Title));
    /// <exclude />
    public static LocString Import_TextDocuments_ShouldPhrases_Title => new LocString(nameof(Import_TextDocuments_ShouldPhrases_Title));
    /// <exclude />
    public static LocString ImportDemandsDialogBox_Title => new LocString(nameof(ImportDemandsDialogBox_Title));
    /// <exclude />
    public static LocString ImportPoliciesDialogBox_Title => new LocString(nameof(ImportPoliciesDialogBox_Title));
    /// <exclude />
    public static LocString Info_ImportTender_Message => new LocString(nameof(Info_ImportTender_Message));
    /// <exclude />
    public static LocString Info_ImportTender_Title => new LocString(nameof(Info_ImportTender_Title));
    /// <exclude />
    public static LocString ItemButton_NextItem => new LocString(nameof(ItemButton_NextItem));
    /// <exclude />
    public static LocString ItemButton_PreviousItem => new LocString(nameof(ItemButton_PreviousItem));
    /// <exclude />
    public static LocString Language_English => new LocString(nameof(Language_English));
    /// <exclude />
    public static LocString Language_Finnish => new LocString(nameof(Language_Finnish));
    /// <exclude />
    public static LocString Language_French => new LocString(nameof(Language_French));
    /// <exclude />
    public static LocString Language_German => new LocString(nameof(Language_German));
    /// <exclude />
    public static LocString Language_Norwegian => new LocString(nameof(Language_Norwegian));
    /// <exclude />
    public static LocString Language_Spanish => new LocString(nameof(Language_Spanish));
    /// <exclude />
    public static LocString Language_Swedish => new LocString(nameof(Language_Swedish));
    /// <exclude />
    public static LocString License_Button_Buy => new LocString(nameof(License_Button_Buy));
    /// <exclude />
    public static LocString License_Button_EnterLicense => new LocString(nameof(License_Button_EnterLicense));
    /// <exclude />
    public static LocString Locale_de_DE => new LocString(nameof(Locale_de_DE));
    /// <exclude />
    public static LocString Locale_en => new LocString(nameof(Locale_en));
    /// <exclude />
    public static LocString Locale_es_ES => new LocString(nameof(Locale_es_ES));
    /// <exclude />
    public static LocString Locale_fi_FI => new LocString(nameof(Locale_fi_FI));
    /// <exclude />
    public static LocString Locale_fr_FR => new LocString(nameof(Locale_fr_FR));
    /// <exclude />
    public static LocString Locale_nn_NO => new LocString(nameof(Locale_nn_NO));
    /// <exclude />
    public static LocString Locale_sv_SE => new LocString(nameof(Locale_sv_SE));
    /// <exclude />
    public static LocString LocString_Format_ListBullet => new LocString(nameof(LocString_Format_ListBullet));
    /// <exclude />
    public static LocString Mainly => new LocString(nameof(Mainly));
    /// <exclude />
    public static LocString MainMenu_DocumentsPriceLists => new LocString(nameof(MainMenu_DocumentsPriceLists));
    /// <exclude />
    public static LocString MainMenu_ProjectProfile => new LocString(nameof(MainMenu_ProjectProfile));
    /// <exclude />
    public static LocString MainMenu_ResultSummary => new LocString(nameof(MainMenu_ResultSummary));
    /// <exclude />
    public static LocString MainMenu_SummaryRFQ => new LocString(nameof(MainMenu_SummaryRFQ));
    /// <exclude />
    public static LocString MainMenu_TenderEvaluation => new LocString(nameof(MainMenu_TenderEvaluation));
    /// <exclude />
    public static LocString MainMenu_TenderImport => new LocString(nameof(MainMenu_TenderImport));
    /// <exclude />
    public static LocString Message_CreateRFQ_Ok_Message => new LocString(nameof(Message_CreateRFQ_Ok_Message));
    /// <exclude />
    public static LocString Message_CreateRFQ_Ok_Title => new LocString(nameof(Message_CreateRFQ_Ok_Title));
    /// <exclude />
    public static LocString Message_Export_Chapter_Message => new LocString(nameof(Message_Export_Chapter_Message));
    /// <exclude />
    public static LocString Message_Export_Common_Complete_Title => new LocString(nameof(Message_Export_Common_Complete_Title));
    /// <exclude />
    public static LocString Message_Export_Document_Demands_Message => new LocString(nameof(Message_Export_Document_Demands_Message));
    /// <exclude />
    public static LocString Message_Export_Document_FunctionalDemands_Message => new LocString(nameof(Message_Export_Document_FunctionalDemands_Message));
    /// <exclude />
    public static LocString Message_Export_Document_Policy_Message => new LocString(nameof(Message_Export_Document_Policy_Message));
    /// <exclude />
    public static LocString Message_Export_Document_PriceList_Message => new LocString(nameof(Message_Export_Document_PriceList_Message));
    /// <exclude />
    public static LocString Message_Export_Results_Demands_Message => new LocString(nameof(Message_Export_Results_Demands_Message));
    /// <exclude />
    public static LocString Message_Export_Results_FunctionalDemands_Message => new LocString(nameof(Message_Export_Results_FunctionalDemands_Message));
    /// <exclude />
    public static LocString Message_Export_Results_PriceLists_Message => new LocString(nameof(Message_Export_Results_PriceLists_Message));
    /// <exclude />
    public static LocString Message_Export_RevisionForm_Message => new LocString(nameof(Message_Export_RevisionForm_Message));
    /// <exclude />
    public static LocString Message_Export_Template_DemandDocument_Message => new LocString(nameof(Message_Export_Template_DemandDocument_Message));
    /// <exclude />
    public static LocString Message_Export_Template_FunctionalDemandDocument_Message => new LocString(nameof(Message_Export_Template_FunctionalDemandDocument_Message));
    /// <exclude />
    public static LocString Message_Export_Template_PolicyDocument_Message => new LocString(nameof(Message_Export_Template_PolicyDocument_Message));
    /// <exclude />
    public static LocString Message_Export_Template_PriceList_Message => new LocString(nameof(Message_Export_Template_PriceList_Message));
    /// <exclude />
    public static LocString Message_ExportPriceLists_Ok_Message => new LocString(nameof(Message_ExportPriceLists_Ok_Message));
    /// <exclude />
    public static LocString Message_ExportPriceLists_Ok_Title => new LocString(nameof(Message_ExportPriceLists_Ok_Title));
    /// <exclude />
    public static LocString Message_ProductLicense_Activated_Message => new LocString(nameof(Message_ProductLicense_Activated_Message));
    /// <exclude />
    public static LocString Message_ProductLicense_Activated_Title => new LocString(nameof(Message_ProductLicense_Activated_Title));
    /// <exclude />
    public static LocString Migration_Status_Completed => new LocString(nameof(Migration_Status_Completed));
    /// <exclude />
    public static LocString Migration_Status_Failed => new LocString(nameof(Migration_Status_Failed));
    /// <exclude />
    public static LocString Migration_Status_InProgress => new LocString(nameof(Migration_Status_InProgress));
    /// <exclude />
    public static LocString Migration_Status_PendingStart => new LocString(nameof(Migration_Status_PendingStart));
    /// <exclude />
    public static LocString MyProfiles_Header => new LocString(nameof(MyProfiles_Header));
    /// <exclude />
    public static LocString MyProfiles_SavedProfiles => new LocString(nameof(MyProfiles_SavedProfiles));
    /// <exclude />
    public static LocString None => new LocString(nameof(None));
    /// <exclude />
    public static LocString OpenRecent_Header => new LocString(nameof(OpenRecent_Header));
    /// <exclude />
    public static LocString OpenRecent_ListItem_ProjectSummary => new LocString(nameof(OpenRecent_ListItem_ProjectSummary));
    /// <exclude />
    public static LocString OpenRecent_ListItem_ProjectTooltip => new LocString(nameof(OpenRecent_ListItem_ProjectTooltip));
    /// <exclude />
    public static LocString Partly => new LocString(nameof(Partly));
    /// <exclude />
    public static LocString PhraseDialogBox_Header_Add => new LocString(nameof(PhraseDialogBox_Header_Add));
    /// <exclude />
    public static LocString PhraseDialogBox_Label_Phrase => new LocString(nameof(PhraseDialogBox_Label_Phrase));
    /// <exclude />
    public static LocString PhraseGroupDialogBox_Header_Add => new LocString(nameof(PhraseGroupDialogBox_Header_Add));
    /// <exclude />
    public static LocString PhraseGroupDialogBox_Header_Edit => new LocString(nameof(PhraseGroupDialogBox_Header_Edit));
    /// <exclude />
    public static LocString PRDialogBox_Header_Add => new LocString(nameof(PRDialogBox_Header_Add));
    /// <exclude />
    public static LocString PRDialogBox_Header_Edit => new LocString(nameof(PRDialogBox_Header_Edit));
    /// <exclude />
    public static LocString PriceComponentDialogBox_Header_Add => new LocString(nameof(PriceComponentDialogBox_Header_Add));
    /// <exclude />
    public static LocString PriceComponentDialogBox_Header_Edit => new LocString(nameof(PriceComponentDialogBox_Header_Edit));
    /// <exclude />
    public static LocString PriceListDialogBox_Label_BeginImportRow => new LocString(nameof(PriceListDialogBox_Label_BeginImportRow));
    /// <exclude />
    public static LocString PriceListDialogBox_Label_ChooseFile => new LocString(nameof(PriceListDialogBox_Label_ChooseFile));
    /// <exclude />
    public static LocString PriceListDialogBox_Label_EndImportRow => new LocString(nameof(PriceListDialogBox_Label_EndImportRow));
    /// <exclude />
    public static LocString PriceListDialogBox_Label_ImportColumn => new LocString(nameof(PriceListDialogBox_Label_ImportColumn));
    /// <exclude />
    public static LocString PriceListDialogBox_Label_IncludedInPT => new LocString(nameof(PriceListDialogBox_Label_IncludedInPT));
    /// <exclude />
    public static LocString PriceListDialogBox_Label_TabName => new LocString(nameof(PriceListDialogBox_Label_TabName));
    /// <exclude />
    public static LocString PriceListDialogBox_Label_VisibleForSupplier => new LocString(nameof(PriceListDialogBox_Label_VisibleForSupplier));
    /// <exclude />
    public static LocString PriceListDialogBox_Label_VisibleInModel => new LocString(nameof(PriceListDialogBox_Label_VisibleInModel));
    /// <exclude />
    public static LocString PriceListTable_Header_ActivityCode => new LocString(nameof(PriceListTable_Header_ActivityCode));
    /// <exclude />
    public static LocString PriceListTable_Header_ArticleServiceNumber => new LocString(nameof(PriceListTable_Header_ArticleServiceNumber));
    /// <exclude />
    public static LocString PriceListTable_Header_ArticleServiceNumber_Full => new LocString(nameof(PriceListTable_Header_ArticleServiceNumber_Full));
    /// <exclude />
    public static LocString PriceListTable_Header_AveragePrice => new LocString(nameof(PriceListTable_Header_AveragePrice));
    /// <exclude />
    public static LocString PriceListTable_Header_Description => new LocString(nameof(PriceListTable_Header_Description));
    /// <exclude />
    public static LocString PriceListTable_Header_Evaluation => new LocString(nameof(PriceListTable_Header_Evaluation));
    /// <exclude />
    public static LocString PriceListTable_Header_EvaluationComment => new LocString(nameof(PriceListTable_Header_EvaluationComment));
    /// <exclude />
    public static LocString PriceListTable_Header_FigureOfMerit => new LocString(nameof(PriceListTable_Header_FigureOfMerit));
    /// <exclude />
    public static LocString PriceListTable_Header_LineItemText => new LocString(nameof(PriceListTable_Header_LineItemText));
    /// <exclude />
    public static LocString PriceListTable_Header_Netprice => new LocString(nameof(PriceListTable_Header_Netprice));
    /// <exclude />
    public static LocString PriceListTable_Header_Normalization => new LocString(nameof(PriceListTable_Header_Normalization));
    /// <exclude />
    public static LocString PriceListTable_Header_OrderingPriceUnit => new LocString(nameof(PriceListTable_Header_OrderingPriceUnit));
    /// <exclude />
    public static LocString PriceListTable_Header_OrderingPriceUnit_Full => new LocString(nameof(PriceListTable_Header_OrderingPriceUnit_Full));
    /// <exclude />
    public static LocString PriceListTable_Header_OrderingUnit => new LocString(nameof(PriceListTable_Header_OrderingUnit));
    /// <exclude />
    public static LocString PriceListTable_Header_OrderingUnit_Full => new LocString(nameof(PriceListTable_Header_OrderingUnit_Full));
    /// <exclude />
    public static LocString PriceListTable_Header_PlannedDelivery => new LocString(nameof(PriceListTable_Header_PlannedDelivery));
    /// <exclude />
    public static LocString PriceListTable_Header_PlannedDelivery_Full => new LocString(nameof(PriceListTable_Header_PlannedDelivery_Full));
    /// <exclude />
    public static LocString PriceListTable_Header_PlannedDeliveryTime => new LocString(nameof(PriceListTable_Header_PlannedDeliveryTime));
    /// <exclude />
    public static LocString PriceListTable_Header_PriceListWeight => new LocString(nameof(PriceListTable_Header_PriceListWeight));
    /// <exclude />
    public static LocString PriceListTable_Header_ProductionUnit => new LocString(nameof(PriceListTable_Header_ProductionUnit));
    /// <exclude />
    public static LocString PriceListTable_Header_ProductionUnit_Full => new LocString(nameof(PriceListTable_Header_ProductionUnit_Full));
    /// <exclude />
    public static LocString PriceListTable_Header_QuantityConversion => new LocString(nameof(PriceListTable_Header_QuantityConversion));
    /// <exclude />
    public static LocString PriceListTable_Header_QuantityConversion_Full => new LocString(nameof(PriceListTable_Header_QuantityConversion_Full));
    /// <exclude />
    public static LocString PriceListTable_Header_TargetPrice => new LocString(nameof(PriceListTable_Header_TargetPrice));
    /// <exclude />
    public static LocString PriceListTable_Header_TargetQuantity => new LocString(nameof(PriceListTable_Header_TargetQuantity));
    /// <exclude />
    public static LocString PriceListTable_Header_TargetQuantity_Full => new LocString(nameof(PriceListTable_Header_TargetQuantity_Full));
    /// <exclude />
    public static LocString PriceListTable_Header_TargetShareTotalBusiness => new LocString(nameof(PriceListTable_Header_TargetShareTotalBusiness));
    /// <exclude />
    public static LocString PriceListTable_Header_TargetShareTotalBusiness_Full => new LocString(nameof(PriceListTable_Header_TargetShareTotalBusiness_Full));
    /// <exclude />
    public static LocString PriceListTable_Header_Text => new LocString(nameof(PriceListTable_Header_Text));
    /// <exclude />
    public static LocString PriceListTable_Header_VendorMaterialNumber => new LocString(nameof(PriceListTable_Header_VendorMaterialNumber));
    /// <exclude />
    public static LocString PriceListTable_Header_VendorMaterialNumber_Full => new LocString(nameof(PriceListTable_Header_VendorMaterialNumber_Full));
    /// <exclude />
    public static LocString PriceListTable_Header_Warehouse => new LocString(nameof(PriceListTable_Header_Warehouse));
    /// <exclude />
    public static LocString PriceListTable_Header_WeightedNormalizedSum => new LocString(nameof(PriceListTable_Header_WeightedNormalizedSum));
    /// <exclude />
    public static LocString ProjectProfile_Header => new LocString(nameof(ProjectProfile_Header));
    /// <exclude />
    public static LocString ProjectProfile_Label_AdditionalInfo => new LocString(nameof(ProjectProfile_Label_AdditionalInfo));
    /// <exclude />
    public static LocString ProjectProfile_Label_AdditionalInfoRequest => new LocString(nameof(ProjectProfile_Label_AdditionalInfoRequest));
    /// <exclude />
    public static LocString ProjectProfile_Label_AnswerDateOpt => new LocString(nameof(ProjectProfile_Label_AnswerDateOpt));
    /// <exclude />
    public static LocString ProjectProfile_Label_Currency => new LocString(nameof(ProjectProfile_Label_Currency));
    /// <exclude />
    public static LocString ProjectProfile_Label_Currency_set => new LocString(nameof(ProjectProfile_Label_Currency_set));
    /// <exclude />
    public static LocString ProjectProfile_Label_Extra => new LocString(nameof(ProjectProfile_Label_Extra));
    /// <exclude />
    public static LocString ProjectProfile_Label_IncludeRaltevioRFQ => new LocString(nameof(ProjectProfile_Label_IncludeRaltevioRFQ));
    /// <exclude />
    public static LocString ProjectProfile_Label_ProjectInfo => new LocString(nameof(ProjectProfile_Label_ProjectInfo));
    /// <exclude />
    public static LocString ProjectProfile_Label_ProjectMembersOpt => new LocString(nameof(ProjectProfile_Label_ProjectMembersOpt));
    /// <exclude />
    public static LocString ProjectProfile_Label_ProjectName => new LocString(nameof(ProjectProfile_Label_ProjectName));
    /// <exclude />
    public static LocString ProjectProfile_Label_ProjectNumber => new LocString(nameof(ProjectProfile_Label_ProjectNumber));
    /// <exclude />
    public static LocString ProjectProfile_Label_PublicProcurement => new LocString(nameof(ProjectProfile_Label_PublicProcurement));
    /// <exclude />
    public static LocString ProjectProfile_Label_PurchaserAddress1 => new LocString(nameof(ProjectProfile_Label_PurchaserAddress1));
    /// <exclude />
    public static LocString ProjectProfile_Label_PurchaserAddress2 => new LocString(nameof(ProjectProfile_Label_PurchaserAddress2));
    /// <exclude />
    public static LocString ProjectProfile_Label_PurchaserCity => new LocString(nameof(ProjectProfile_Label_PurchaserCity));
    /// <exclude />
    public static LocString ProjectProfile_Label_PurchaserCountry => new LocString(nameof(ProjectProfile_Label_PurchaserCountry));
    /// <exclude />
    public static LocString ProjectProfile_Label_PurchaserEmail => new LocString(nameof(ProjectProfile_Label_PurchaserEmail));
    /// <exclude />
    public static LocString ProjectProfile_Label_PurchaserName => new LocString(nameof(ProjectProfile_Label_PurchaserName));
    /// <exclude />
    public static LocString ProjectProfile_Label_PurchaserPhoneNumber => new LocString(nameof(ProjectProfile_Label_PurchaserPhoneNumber));
    /// <exclude />
    public static LocString ProjectProfile_Label_PurchaserProfile => new LocString(nameof(ProjectProfile_Label_PurchaserProfile));
    /// <exclude />
    public static LocString ProjectProfile_Label_RequiredInfoFromSupplier => new LocString(nameof(ProjectProfile_Label_RequiredInfoFromSupplier));
    /// <exclude />
    public static LocString ResultSummary_Button_Demands => new LocString(nameof(ResultSummary_Button_Demands));
    /// <exclude />
    public static LocString ResultSummary_Button_Export_RawData_All_Tooltip => new LocString(nameof(ResultSummary_Button_Export_RawData_All_Tooltip));
    /// <exclude />
    public static LocString ResultSummary_Button_Export_Results_All_Tooltip => new LocString(nameof(ResultSummary_Button_Export_Results_All_Tooltip));
    /// <exclude />
    public static LocString ResultSummary_Button_Export_Results_Visible_Tooltip => new LocString(nameof(ResultSummary_Button_Export_Results_Visible_Tooltip));
    /// <exclude />
    public static LocString ResultSummary_Button_FunctionalDemands => new LocString(nameof(ResultSummary_Button_FunctionalDemands));
    /// <exclude />
    public static LocString ResultSummary_Button_OpenResultsFile => new LocString(nameof(ResultSummary_Button_OpenResultsFile));
    /// <exclude />
    public static LocString ResultSummary_Button_PriceLists => new LocString(nameof(ResultSummary_Button_PriceLists));
    /// <exclude />
    public static LocString ResultSummary_Button_Summary => new LocString(nameof(ResultSummary_Button_Summary));
    /// <exclude />
    public static LocString ResultSummary_Demands_Label_CompliedWithAllMandatoryDemands => new LocString(nameof(ResultSummary_Demands_Label_CompliedWithAllMandatoryDemands));
    /// <exclude />
    public static LocString ResultSummary_Demands_Label_SummaryOfMandatoryDemands => new LocString(nameof(ResultSummary_Demands_Label_SummaryOfMandatoryDemands));
    /// <exclude />
    public static LocString RevisionExport_Header_BiddersRevisionResponse => new LocString(nameof(RevisionExport_Header_BiddersRevisionResponse));
    /// <exclude />
    public static LocString RFQ_FirstPage_FillInInformation => new LocString(nameof(RFQ_FirstPage_FillInInformation));
    /// <exclude />
    public static LocString RFQ_FirstPage_Header => new LocString(nameof(RFQ_FirstPage_Header));
    /// <exclude />
    public static LocString SearchPhrases_Custom_Title => new LocString(nameof(SearchPhrases_Custom_Title));
    /// <exclude />
    public static LocString SearchPhrases_Project_Title => new LocString(nameof(SearchPhrases_Project_Title));
    /// <exclude />
    public static LocString SearchPhrases_Standard_Title => new LocString(nameof(SearchPhrases_Standard_Title));
    /// <exclude />
    public static LocString SendFeedback_Button_GoToFeedbackPlatform => new LocString(nameof(SendFeedback_Button_GoToFeedbackPlatform));
    /// <exclude />
    public static LocString SendFeedback_Header => new LocString(nameof(SendFeedback_Header));
    /// <exclude />
    public static LocString SendFeedback_Message => new LocString(nameof(SendFeedback_Message));
    /// <exclude />
    public static LocString Settings_DefaultOption_Currency => new LocString(nameof(Settings_DefaultOption_Currency));
    /// <exclude />
    public static LocString Settings_DefaultOption_Language => new LocString(nameof(Settings_DefaultOption_Language));
    /// <exclude />
    public static LocString Settings_DefaultOption_PublicProcurement => new LocString(nameof(Settings_DefaultOption_PublicProcurement));
    /// <exclude />
    public static LocString Settings_Header => new LocString(nameof(Settings_Header));
    /// <exclude />
    public static LocString Settings_Label_Backups => new LocString(nameof(Settings_Label_Backups));
    /// <exclude />
    public static LocString Settings_Label_Language => new LocString(nameof(Settings_Label_Language));
    /// <exclude />
    public static LocString Settings_Label_LicenseExpiry => new LocString(nameof(Settings_Label_LicenseExpiry));
    /// <exclude />
    public static LocString Settings_Label_LicenseNr => new LocString(nameof(Settings_Label_LicenseNr));
    /// <exclude />
    public static LocString Settings_ProductLicense_ActivationDetails => new LocString(nameof(Settings_ProductLicense_ActivationDetails));
    /// <exclude />
    public static LocString Settings_ProductLicense_ActivationInstructions_Message => new LocString(nameof(Settings_ProductLicense_ActivationInstructions_Message));
    /// <exclude />
    public static LocString Settings_ProductLicense_ActivationInstructions_Warning => new LocString(nameof(Settings_ProductLicense_ActivationInstructions_Warning));
    /// <exclude />
    public static LocString Settings_ProductLicense_Button_Activate => new LocString(nameof(Settings_ProductLicense_Button_Activate));
    /// <exclude />
    public static LocString Settings_ProductLicense_InactiveHeader => new LocString(nameof(Settings_ProductLicense_InactiveHeader));
    /// <exclude />
    public static LocString Settings_ProductLicense_Label_ActivationCode => new LocString(nameof(Settings_ProductLicense_Label_ActivationCode));
    /// <exclude />
    public static LocString Settings_ProductLicense_Label_EnterLicense => new LocString(nameof(Settings_ProductLicense_Label_EnterLicense));
    /// <exclude />
    public static LocString Settings_ProductLicense_Label_MachineKey => new LocString(nameof(Settings_ProductLicense_Label_MachineKey));
    /// <exclude />
    public static LocString Settings_ScreenOption_DarkMode => new LocString(nameof(Settings_ScreenOption_DarkMode));
    /// <exclude />
    public static LocString SettingsButton_RenewLicense => new LocString(nameof(SettingsButton_RenewLicense));
    /// <exclude />
    public static LocString StartMenu_MyProfiles => new LocString(nameof(StartMenu_MyProfiles));
    /// <exclude />
    public static LocString StartMenu_NewProcurement => new LocString(nameof(StartMenu_NewProcurement));
    /// <exclude />
    public static LocString StartMenu_OpenRecent => new LocString(nameof(StartMenu_OpenRecent));
    /// <exclude />
    public static LocString StartMenu_SendFeedback => new LocString(nameof(StartMenu_SendFeedback));
    /// <exclude />
    public static LocString StartMenu_Settings => new LocString(nameof(StartMenu_Settings));
    /// <exclude />
    public static LocString Status_Approved => new LocString(nameof(Status_Approved));
    /// <exclude />
    public static LocString Status_ChangedToFrom => new LocString(nameof(Status_ChangedToFrom));
    /// <exclude />
    public static LocString Status_Ongoing => new LocString(nameof(Status_Ongoing));
    /// <exclude />
    public static LocString Status_Pending => new LocString(nameof(Status_Pending));
    /// <exclude />
    public static LocString SummaryButton_CalculateWeight => new LocString(nameof(SummaryButton_CalculateWeight));
    /// <exclude />
    public static LocString SummaryButton_GenerateRFQ => new LocString(nameof(SummaryButton_GenerateRFQ));
    /// <exclude />
    public static LocString SummaryOption_AllLevels => new LocString(nameof(SummaryOption_AllLevels));
    /// <exclude />
    public static LocString SummaryOption_AttachmentLevel => new LocString(nameof(SummaryOption_AttachmentLevel));
    /// <exclude />
    public static LocString SummaryOption_Header_ShowEvaluationInRFQ => new LocString(nameof(SummaryOption_Header_ShowEvaluationInRFQ));
    /// <exclude />
    public static LocString SummaryRFQ_Tooltip_ShowEvaluation => new LocString(nameof(SummaryRFQ_Tooltip_ShowEvaluation));
    /// <exclude />
    public static LocString SummaryRFQTable_Header => new LocString(nameof(SummaryRFQTable_Header));
    /// <exclude />
    public static LocString SummaryRFQTable_Header_Items => new LocString(nameof(SummaryRFQTable_Header_Items));
    /// <exclude />
    public static LocString SummaryRFQTable_Header_ShallShould => new LocString(nameof(SummaryRFQTable_Header_ShallShould));
    /// <exclude />
    public static LocString SummaryRFQTable_Header_Type => new LocString(nameof(SummaryRFQTable_Header_Type));
    /// <exclude />
    public static LocString SummaryRFQTable_Header_Weight => new LocString(nameof(SummaryRFQTable_Header_Weight));
    /// <exclude />
    public static LocString SummaryRFQWeightDistribution_Header => new LocString(nameof(SummaryRFQWeightDistribution_Header));
    /// <exclude />
    public static LocString TenderCommon_Label_AttachmentName => new LocString(nameof(TenderCommon_Label_AttachmentName));
    /// <exclude />
    public static LocString TenderCommon_Label_Bid => new LocString(nameof(TenderCommon_Label_Bid));
    /// <exclude />
    public static LocString TenderCommon_Label_Comment => new LocString(nameof(TenderCommon_Label_Comment));
    /// <exclude />
    public static LocString TenderCommon_Label_Revision => new LocString(nameof(TenderCommon_Label_Revision));
    /// <exclude />
    public static LocString TenderCommon_ToolTip_Version => new LocString(nameof(TenderCommon_ToolTip_Version));
    /// <exclude />
    public static LocString TenderEvaluation_Attachments_Text_Format => new LocString(nameof(TenderEvaluation_Attachments_Text_Format));
    /// <exclude />
    public static LocString TenderEvaluation_Button_Export_RevisionForm => new LocString(nameof(TenderEvaluation_Button_Export_RevisionForm));
    /// <exclude />
    public static LocString TenderEvaluation_Button_Export_RevisionForm_Tooltip => new LocString(nameof(TenderEvaluation_Button_Export_RevisionForm_Tooltip));
    /// <exclude />
    public static LocString TenderEvaluation_Common_IsDone_Tooltip => new LocString(nameof(TenderEvaluation_Common_IsDone_Tooltip));
    /// <exclude />
    public static LocString TenderEvaluation_Common_ToggleIsEvaluationDone_Tooltip => new LocString(nameof(TenderEvaluation_Common_ToggleIsEvaluationDone_Tooltip));
    /// <exclude />
    public static LocString TenderEvaluation_Compliance_FullyCompliant => new LocString(nameof(TenderEvaluation_Compliance_FullyCompliant));
    /// <exclude />
    public static LocString TenderEvaluation_Compliance_MainlyCompliant => new LocString(nameof(TenderEvaluation_Compliance_MainlyCompliant));
    /// <exclude />
    public static LocString TenderEvaluation_Compliance_NonCompliant => new LocString(nameof(TenderEvaluation_Compliance_NonCompliant));
    /// <exclude />
    public static LocString TenderEvaluation_Compliance_PartlyCompliant => new LocString(nameof(TenderEvaluation_Compliance_PartlyCompliant));
    /// <exclude />
    public static LocString TenderEvaluation_EvaluateDemand_Header => new LocString(nameof(TenderEvaluation_EvaluateDemand_Header));
    /// <exclude />
    public static LocString TenderEvaluation_EvaluateFunctionalDemand_Header => new LocString(nameof(TenderEvaluation_EvaluateFunctionalDemand_Header));
    /// <exclude />
    public static LocString TenderEvaluation_EvaluatePriceListItem_Header => new LocString(nameof(TenderEvaluation_EvaluatePriceListItem_Header));
    /// <exclude />
    public static LocString TenderEvaluation_FeedbackMotivation_Placeholder => new LocString(nameof(TenderEvaluation_FeedbackMotivation_Placeholder));
    /// <exclude />
    public static LocString TenderEvaluation_Header_Evaluation => new LocString(nameof(TenderEvaluation_Header_Evaluation));
    /// <exclude />
    public static LocString TenderEvaluation_Header_PreviousResponses => new LocString(nameof(TenderEvaluation_Header_PreviousResponses));
    /// <exclude />
    public static LocString TenderEvaluation_HeaderOption_Abbreviation => new LocString(nameof(TenderEvaluation_HeaderOption_Abbreviation));
    /// <exclude />
    public static LocString TenderEvaluation_HeaderOption_Nickname => new LocString(nameof(TenderEvaluation_HeaderOption_Nickname));
    /// <exclude />
    public static LocString TenderEvaluation_HeaderOption_ShowTabsWith => new LocString(nameof(TenderEvaluation_HeaderOption_ShowTabsWith));
    /// <exclude />
    public static LocString TenderEvaluation_InternalNotes_Placeholder => new LocString(nameof(TenderEvaluation_InternalNotes_Placeholder));
    /// <exclude />
    public static LocString TenderEvaluation_Label_FeedbackToSupplier => new LocString(nameof(TenderEvaluation_Label_FeedbackToSupplier));
    /// <exclude />
    public static LocString TenderEvaluation_Label_InternalNotes => new LocString(nameof(TenderEvaluation_Label_InternalNotes));
    /// <exclude />
    public static LocString TenderEvaluation_Label_Score => new LocString(nameof(TenderEvaluation_Label_Score));
    /// <exclude />
    public static LocString TenderEvaluation_MissingSupplierResponse_Message => new LocString(nameof(TenderEvaluation_MissingSupplierResponse_Message));
    /// <exclude />
    public static LocString TenderEvaluation_Placeholder_ChooseComplianceLevel => new LocString(nameof(TenderEvaluation_Placeholder_ChooseComplianceLevel));
    /// <exclude />
    public static LocString TenderEvaluation_ShowRequirements => new LocString(nameof(TenderEvaluation_ShowRequirements));
    /// <exclude />
    public static LocString TenderEvaluation_TableHeader_BidCompliance => new LocString(nameof(TenderEvaluation_TableHeader_BidCompliance));
    /// <exclude />
    public static LocString TenderEvaluation_TableHeader_BidCompliance_Tooltip => new LocString(nameof(TenderEvaluation_TableHeader_BidCompliance_Tooltip));
    /// <exclude />
    public static LocString TenderEvaluation_TableHeader_EvalCompliance => new LocString(nameof(TenderEvaluation_TableHeader_EvalCompliance));
    /// <exclude />
    public static LocString TenderEvaluation_TableHeader_EvalCompliance_Tooltip => new LocString(nameof(TenderEvaluation_TableHeader_EvalCompliance_Tooltip));
    /// <exclude />
    public static LocString TenderEvaluation_TableHeader_EvalPoints => new LocString(nameof(TenderEvaluation_TableHeader_EvalPoints));
    /// <exclude />
    public static LocString TenderEvaluation_TableHeader_EvalPoints_Tooltip => new LocString(nameof(TenderEvaluation_TableHeader_EvalPoints_Tooltip));
    /// <exclude />
    public static LocString TenderEvaluation_TableHeader_Feedback => new LocString(nameof(TenderEvaluation_TableHeader_Feedback));
    /// <exclude />
    public static LocString TenderEvaluation_TableHeader_Feedback_Tooltip => new LocString(nameof(TenderEvaluation_TableHeader_Feedback_Tooltip));
    /// <exclude />
    public static LocString TenderEvaluation_TableHeader_InternalNotes => new LocString(nameof(TenderEvaluation_TableHeader_InternalNotes));
    /// <exclude />
    public static LocString TenderEvaluation_TableHeader_InternalNotes_Tooltip => new LocString(nameof(TenderEvaluation_TableHeader_InternalNotes_Tooltip));
    /// <exclude />
    public static LocString TenderEvaluation_TableHeader_NetPrice => new LocString(nameof(TenderEvaluation_TableHeader_NetPrice));
    /// <exclude />
    public static LocString TenderEvaluation_TableHeader_NetPrice_Tooltip => new LocString(nameof(TenderEvaluation_TableHeader_NetPrice_Tooltip));
    /// <exclude />
    public static LocString TenderEvaluation_TableHeader_OrderingPriceUnit => new LocString(nameof(TenderEvaluation_TableHeader_OrderingPriceUnit));
    /// <exclude />
    public static LocString TenderEvaluation_TableHeader_OrderingPriceUnit_Tooltip => new LocString(nameof(TenderEvaluation_TableHeader_OrderingPriceUnit_Tooltip));
    /// <exclude />
    public static LocString TenderEvaluation_TableHeader_PlannedDeliveryTime => new LocString(nameof(TenderEvaluation_TableHeader_PlannedDeliveryTime));
    /// <exclude />
    public static LocString TenderEvaluation_TableHeader_PlannedDeliveryTime_Tooltip => new LocString(nameof(TenderEvaluation_TableHeader_PlannedDeliveryTime_Tooltip));
    /// <exclude />
    public static LocString TenderEvaluation_TableHeader_SupplierComment => new LocString(nameof(TenderEvaluation_TableHeader_SupplierComment));
    /// <exclude />
    public static LocString TenderEvaluation_TableHeader_SupplierComment_Tooltip => new LocString(nameof(TenderEvaluation_TableHeader_SupplierComment_Tooltip));
    /// <exclude />
    public static LocString TenderEvaluation_TableHeader_VendorMaterialNr => new LocString(nameof(TenderEvaluation_TableHeader_VendorMaterialNr));
    /// <exclude />
    public static LocString TenderEvaluation_TableHeader_VendorMaterialNr_Tooltip => new LocString(nameof(TenderEvaluation_TableHeader_VendorMaterialNr_Tooltip));
    /// <exclude />
    public static LocString TenderEvaluation_TableOption_Fully => new LocString(nameof(TenderEvaluation_TableOption_Fully));
    /// <exclude />
    public static LocString TenderEvaluation_TableOption_Mainly => new LocString(nameof(TenderEvaluation_TableOption_Mainly));
    /// <exclude />
    public static LocString TenderEvaluation_TableOption_None => new LocString(nameof(TenderEvaluation_TableOption_None));
    /// <exclude />
    public static LocString TenderEvaluation_TableOption_Partly => new LocString(nameof(TenderEvaluation_TableOption_Partly));
    /// <exclude />
    public static LocString TenderEvaluation_TooltipHeader_LevelOfCompliance => new LocString(nameof(TenderEvaluation_TooltipHeader_LevelOfCompliance));
    /// <exclude />
    public static LocString TenderEvaluation_TooltipText_ChooseCompliance => new LocString(nameof(TenderEvaluation_TooltipText_ChooseCompliance));
    /// <exclude />
    public static LocString TenderImport_AnswerDate => new LocString(nameof(TenderImport_AnswerDate));
    /// <exclude />
    public static LocString TenderImport_AnswerDate_set => new LocString(nameof(TenderImport_AnswerDate_set));
    /// <exclude />
    public static LocString TenderImport_BidManagerContactAddress => new LocString(nameof(TenderImport_BidManagerContactAddress));
    /// <exclude />
    public static LocString TenderImport_BidManagerContactAddress_Set => new LocString(nameof(TenderImport_BidManagerContactAddress_Set));
    /// <exclude />
    public static LocString TenderImport_BidManagerContactCity => new LocString(nameof(TenderImport_BidManagerContactCity));
    /// <exclude />
    public static LocString TenderImport_BidManagerContactCountry => new LocString(nameof(TenderImport_BidManagerContactCountry));
    /// <exclude />
    public static LocString TenderImport_BidManagerContactEmail => new LocString(nameof(TenderImport_BidManagerContactEmail));
    /// <exclude />
    public static LocString TenderImport_BidManagerContactFullName => new LocString(nameof(TenderImport_BidManagerContactFullName));
    /// <exclude />
    public static LocString TenderImport_BidManagerContactPhoneNumber => new LocString(nameof(TenderImport_BidManagerContactPhoneNumber));
    /// <exclude />
    public static LocString TenderImport_BidManagerContactTitlePosition => new LocString(nameof(TenderImport_BidManagerContactTitlePosition));
    /// <exclude />
    public static LocString TenderImport_BidManagerContactZipCode => new LocString(nameof(TenderImport_BidManagerContactZipCode));
    /// <exclude />
    public static LocString TenderImport_Button_ExportLatestVersion => new LocString(nameof(TenderImport_Button_ExportLatestVersion));
    /// <exclude />
    public static LocString TenderImport_Button_ImportNewTender => new LocString(nameof(TenderImport_Button_ImportNewTender));
    /// <exclude />
    public static LocString TenderImport_Button_ReImportTender => new LocString(nameof(TenderImport_Button_ReImportTender));
    /// <exclude />
    public static LocString TenderImport_ContractSigneeContactAddress => new LocString(nameof(TenderImport_ContractSigneeContactAddress));
    /// <exclude />
    public static LocString TenderImport_ContractSigneeContactAddress_Set => new LocString(nameof(TenderImport_ContractSigneeContactAddress_Set));
    /// <exclude />
    public static LocString TenderImport_ContractSigneeContactCity => new LocString(nameof(TenderImport_ContractSigneeContactCity));
    /// <exclude />
    public static LocString TenderImport_ContractSigneeContactCountry => new LocString(nameof(TenderImport_ContractSigneeContactCountry));
    /// <exclude />
    public static LocString TenderImport_ContractSigneeContactEmail => new LocString(nameof(TenderImport_ContractSigneeContactEmail));
    /// <exclude />
    public static LocString TenderImport_ContractSigneeContactFullName => new LocString(nameof(TenderImport_ContractSigneeContactFullName));
    /// <exclude />
    public static LocString TenderImport_ContractSigneeContactPhoneNumber => new LocString(nameof(TenderImport_ContractSigneeContactPhoneNumber));
    /// <exclude />
    public static LocString TenderImport_ContractSigneeContactTitlePosition => new LocString(nameof(TenderImport_ContractSigneeContactTitlePosition));
    /// <exclude />
    public static LocString TenderImport_ContractSigneeContactZipCode => new LocString(nameof(TenderImport_ContractSigneeContactZipCode));
    /// <exclude />
    public static LocString TenderImport_InfoText_EmptyInspectBox => new LocString(nameof(TenderImport_InfoText_EmptyInspectBox));
    /// <exclude />
    public static LocString TenderImport_Purchaser => new LocString(nameof(TenderImport_Purchaser));
    /// <exclude />
    public static LocString TenderImport_PurchaserAddress1 => new LocString(nameof(TenderImport_PurchaserAddress1));
    /// <exclude />
    public static LocString TenderImport_PurchaserAddress2 => new LocString(nameof(TenderImport_PurchaserAddress2));
    /// <exclude />
    public static LocString TenderImport_PurchaserCity => new LocString(nameof(TenderImport_PurchaserCity));
    /// <exclude />
    public static LocString TenderImport_PurchaserCountry => new LocString(nameof(TenderImport_PurchaserCountry));
    /// <exclude />
    public static LocString TenderImport_PurchaserEmail => new LocString(nameof(TenderImport_PurchaserEmail));
    /// <exclude />
    public static LocString TenderImport_PurchaserInfo => new LocString(nameof(TenderImport_PurchaserInfo));
    /// <exclude />
    public static LocString TenderImport_PurchaserName => new LocString(nameof(TenderImport_PurchaserName));
    /// <exclude />
    public static LocString TenderImport_PurchaserPhoneNumber => new LocString(nameof(TenderImport_PurchaserPhoneNumber));
    /// <exclude />
    public static LocString TenderImport_PurchaserZipCode => new LocString(nameof(TenderImport_PurchaserZipCode));
    /// <exclude />
    public static LocString TenderImport_TenderInfo => new LocString(nameof(TenderImport_TenderInfo));
    /// <exclude />
    public static LocString TenderImport_Validation_DocumentResult_Error => new LocString(nameof(TenderImport_Validation_DocumentResult_Error));
    /// <exclude />
    public static LocString TenderImport_Validation_DocumentResult_Information => new LocString(nameof(TenderImport_Validation_DocumentResult_Information));
    /// <exclude />
    public static LocString TenderImport_Validation_DocumentResult_Warning => new LocString(nameof(TenderImport_Validation_DocumentResult_Warning));
    /// <exclude />
    public static LocString TenderImport_Validation_DoesNotFulfillRequirements => new LocString(nameof(TenderImport_Validation_DoesNotFulfillRequirements));
    /// <exclude />
    public static LocString TenderImport_Validation_EmptyCellsNotEmpty => new LocString(nameof(TenderImport_Validation_EmptyCellsNotEmpty));
    /// <exclude />
    public static LocString TenderImport_Validation_MissingInformation_Multi => new LocString(nameof(TenderImport_Validation_MissingInformation_Multi));
    /// <exclude />
    public static LocString TenderImport_Validation_MissingInformation_Or_OldTenderForm => new LocString(nameof(TenderImport_Validation_MissingInformation_Or_OldTenderForm));
    /// <exclude />
    public static LocString TenderImport_Validation_MissingInformation_Single => new LocString(nameof(TenderImport_Validation_MissingInformation_Single));
    /// <exclude />
    public static LocString TenderImport_Validation_MissingInformationInProject => new LocString(nameof(TenderImport_Validation_MissingInformationInProject));
    /// <exclude />
    public static LocString TenderImport_Validation_MissingInformationOnRow => new LocString(nameof(TenderImport_Validation_MissingInformationOnRow));
    /// <exclude />
    public static LocString TenderImport_Validation_ModifiedReadonlyData => new LocString(nameof(TenderImport_Validation_ModifiedReadonlyData));
    /// <exclude />
    public static LocString TenderImport_Validation_ModifiedReadonlyDataOnRow => new LocString(nameof(TenderImport_Validation_ModifiedReadonlyDataOnRow));
    /// <exclude />
    public static LocString TenderImport_Validation_NumberOfDisclaimerElementsMismatch => new LocString(nameof(TenderImport_Validation_NumberOfDisclaimerElementsMismatch));
    /// <exclude />
    public static LocString TenderImport_Validation_NumberOfRowsMismatch => new LocString(nameof(TenderImport_Validation_NumberOfRowsMismatch));
    /// <exclude />
    public static LocString TenderImport_Validation_UnknownTitle => new LocString(nameof(TenderImport_Validation_UnknownTitle));
    /// <exclude />
    public static LocString TenderImport_ValidationLabel_Errors => new LocString(nameof(TenderImport_ValidationLabel_Errors));
    /// <exclude />
    public static LocString TenderImport_ValidationLabel_Information => new LocString(nameof(TenderImport_ValidationLabel_Information));
    /// <exclude />
    public static LocString TenderImport_ValidationLabel_Warnings => new LocString(nameof(TenderImport_ValidationLabel_Warnings));
    /// <exclude />
    public static LocString TenderImportTable_Header_UseInEvaluation => new LocString(nameof(TenderImportTable_Header_UseInEvaluation));
    /// <exclude />
    public static LocString TextDocumentIO_Label_ChapterNameDemandStatement => new LocString(nameof(TextDocumentIO_Label_ChapterNameDemandStatement));
    /// <exclude />
    public static LocString TextDocumentIO_Label_Type => new LocString(nameof(TextDocumentIO_Label_Type));
    /// <exclude />
    public static LocString TextDocumentIO_TableOption_Type_ChapterLevel1 => new LocString(nameof(TextDocumentIO_TableOption_Type_ChapterLevel1));
    /// <exclude />
    public static LocString TextDocumentIO_TableOption_Type_ChapterLevel2 => new LocString(nameof(TextDocumentIO_TableOption_Type_ChapterLevel2));
    /// <exclude />
    public static LocString TextDocumentIO_TableOption_Type_ChapterLevel3 => new LocString(nameof(TextDocumentIO_TableOption_Type_ChapterLevel3));
    /// <exclude />
    public static LocString TextDocumentIO_TableOption_Type_ChapterLevel4 => new LocString(nameof(TextDocumentIO_TableOption_Type_ChapterLevel4));
    /// <exclude />
    public static LocString TextDocumentIO_TableOption_Type_ChapterLevel5 => new LocString(nameof(TextDocumentIO_TableOption_Type_ChapterLevel5));
    /// <exclude />
    public static LocString TextDocumentIO_TableOption_Type_ChapterLevel6 => new LocString(nameof(TextDocumentIO_TableOption_Type_ChapterLevel6));
    /// <exclude />
    public static LocString TextDocumentIO_TableOption_Type_ChapterLevel7 => new LocString(nameof(TextDocumentIO_TableOption_Type_ChapterLevel7));
    /// <exclude />
    public static LocString TextDocumentIO_TableOption_Type_ChapterLevel8 => new LocString(nameof(TextDocumentIO_TableOption_Type_ChapterLevel8));
    /// <exclude />
    public static LocString TextDocumentIO_TableOption_Type_ChapterLevel9 => new LocString(nameof(TextDocumentIO_TableOption_Type_ChapterLevel9));
    /// <exclude />
    public static LocString TextDocumentIO_TableOption_Type_Demand => new LocString(nameof(TextDocumentIO_TableOption_Type_Demand));
    /// <exclude />
    public static LocString TextDocumentIO_TooltipHeader_ChapterLevel => new LocString(nameof(TextDocumentIO_TooltipHeader_ChapterLevel));
    /// <exclude />
    public static LocString TextDocumentIO_TooltipHeader_ChooseChapterLevel => new LocString(nameof(TextDocumentIO_TooltipHeader_ChooseChapterLevel));
    /// <exclude />
    public static LocString TextDocumentIO_TooltipHeader_ChooseYesNo => new LocString(nameof(TextDocumentIO_TooltipHeader_ChooseYesNo));
    /// <exclude />
    public static LocString TextDocumentIO_TooltipHeader_YesNo => new LocString(nameof(TextDocumentIO_TooltipHeader_YesNo));
    /// <exclude />
    public static LocString UnsavedChanges_Button_CloseWithoutSaving => new LocString(nameof(UnsavedChanges_Button_CloseWithoutSaving));
    /// <exclude />
    public static LocString UnsavedChanges_Button_ContinueWithoutSaving => new LocString(nameof(UnsavedChanges_Button_ContinueWithoutSaving));
    /// <exclude />
    public static LocString UnsavedChanges_Button_QuitWithoutSaving => new LocString(nameof(UnsavedChanges_Button_QuitWithoutSaving));
    /// <exclude />
    public static LocString UnsavedChanges_Button_SaveClose => new LocString(nameof(UnsavedChanges_Button_SaveClose));
    /// <exclude />
    public static LocString UnsavedChanges_Button_SaveContinue => new LocString(nameof(UnsavedChanges_Button_SaveContinue));
    /// <exclude />
    public static LocString UnsavedChanges_Button_SaveQuit => new LocString(nameof(UnsavedChanges_Button_SaveQuit));
    /// <exclude />
    public static LocString Warning_ChangedDemand_Header => new LocString(nameof(Warning_ChangedDemand_Header));
    /// <exclude />
    public static LocString Warning_CommonTitle => new LocString(nameof(Warning_CommonTitle));
    /// <exclude />
    public static LocString Warning_ImportDocument_NewVersion_ConfirmDeleteRecords_Message => new LocString(nameof(Warning_ImportDocument_NewVersion_ConfirmDeleteRecords_Message));
    /// <exclude />
    public static LocString Warning_ImportSameFile_Header => new LocString(nameof(Warning_ImportSameFile_Header));
    /// <exclude />
    public static LocString Warning_ImportTender_Message => new LocString(nameof(Warning_ImportTender_Message));
    /// <exclude />
    public static LocString Warning_ImportTender_Title => new LocString(nameof(Warning_ImportTender_Title));
    /// <exclude />
    public static LocString Warning_License_Expired_Message => new LocString(nameof(Warning_License_Expired_Message));
    /// <exclude />
    public static LocString Warning_License_Expired_Title => new LocString(nameof(Warning_License_Expired_Title));
    /// <exclude />
    public static LocString Warning_License_Inactive_LockedFeature_Message => new LocString(nameof(Warning_License_Inactive_LockedFeature_Message));
    /// <exclude />
    public static LocString Warning_License_Inactive_Message => new LocString(nameof(Warning_License_Inactive_Message));
    /// <exclude />
    public static LocString Warning_License_Inactive_Title => new LocString(nameof(Warning_License_Inactive_Title));
    /// <exclude />
    public static LocString Warning_OpenLegacyProject_Message => new LocString(nameof(Warning_OpenLegacyProject_Message));
    /// <exclude />
    public static LocString Warning_PlaceholderAction_Header => new LocString(nameof(Warning_PlaceholderAction_Header));
    /// <exclude />
    public static LocString Warning_PlaceholderAction_Message => new LocString(nameof(Warning_PlaceholderAction_Message));
    /// <exclude />
    public static LocString Warning_UnsavedChanges_Message => new LocString(nameof(Warning_UnsavedChanges_Message));
    /// <exclude />
    public static LocString Warning_UnsavedChanges_Title => new LocString(nameof(Warning_UnsavedChanges_Title));
    /// <exclude />
    public static LocString Warning_UnsavedEvaluation_Message => new LocString(nameof(Warning_UnsavedEvaluation_Message));
    /// <exclude />
    public static LocString WordParsing_EmptyStyle => new LocString(nameof(WordParsing_EmptyStyle));
    /// <exclude />
    public static LocString WordParsing_Shall => new LocString(nameof(WordParsing_Shall));
    /// <exclude />
    public static LocString WordParsing_Should => new LocString(nameof(WordParsing_Should));
    /// <exclude />
    public static LocString WordParsingDetailedDescriptionContent => new LocString(nameof(WordParsingDetailedDescriptionContent));
    /// <exclude />
    public static LocString WordParsingTableCaption => new LocString(nameof(WordParsingTableCaption));
    /// <exclude />
    public static LocString WordParsingTableWithoutCaption => new LocString(nameof(WordParsingTableWithoutCaption));
}
