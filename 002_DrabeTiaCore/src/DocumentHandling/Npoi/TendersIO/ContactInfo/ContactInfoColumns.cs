namespace DrabeTia.Core.DocumentHandling.Npoi.TendersIO.ContactInfo;

/*
 * * pt top header row * * *

row 0   | PTTopHeader | PTTopHeader | PTTopHeader | PTTopHeader | PTTopHeader | PTTopHeader |

* * * * * * *  purchaser info  * * * * * *

row 1   | - empty row - | - empty row - | - empty row - | - empty row - | - empty row - | - empty row - |

row 2   | Name of procurement please fill in: | + procurementTitle + | - empty - | - empty - | - empty - | - empty - |

row 3   | Info | Please fill in info | - empty - | Disclaimer: | Please note that the information | - empty - |

row 4   | Name of purchaser | + purchaserTitle + | (0)ProjectNameRowLocation+1 | + ProjectName + | - empty - | any text        |

row 5   | Phone number | + purchaserPhoneNumber + | Date of tender publication | + projectDate + | - empty - | any text        |

row 6   | email | + purchaserEmail + | Tender currency | + tenderCurrency + | any text | any text        |

row 7   | Address | + purchaserAddress1 + | - empty - | any text | any text | any text      |

row 8   | - empty - | + purchaserAddress2 + | - empty - | any text | any text | any text      |

row 9   | Zip code | + purchaserZipCode + | - empty - | any text | any text | any text      |

row 10  | City | + purchaserCity + | - empty - | any text | any text | any text      |

row 11  | Country | + purchaserCountry + | - empty - | any text | any text | any text      |

row 12  | - empty row - | - empty row - | - empty row - | - empty row - | - empty row - | - empty row - |

* * * * * * *  supplier info  * * * * * *

row 13  | Supplier information - please fill in | - empty - | - empty - | - empty - | - empty - | - empty - |

row 14  | Company name | + businessTitle + | - empty - | - empty - | - empty - | - empty - |

row 15  | Company ID | + companyId + | - empty - | - empty - | - empty - | - empty - |

row 16  | VAT number | + vatId + | - empty - | - empty - | - empty - | - empty - |

row 17 | Company Registration number | + companyRegID + | - empty - | - empty - | - empty - | - empty - |

row 18  | D-U-N-S number | + Duns + | - empty - | - empty - | - empty - | - empty - |

row 19  | - empty row - | - empty row - | - empty row - | - empty row - | - empty row - | - empty row - |

row 20  | Bid manager | - empty - | - empty - | - empty - | - empty - | - empty - |

row 21  | Name | + biddingManagerFullName + | - empty - | - empty - | - empty - | - empty - |

row 22  | Title/Position | + biddingManagerTitleOrPosition + | - empty - | - empty - | - empty - | - empty - |

row 23  | Phone number | + biddingManagerPhoneNumber + | - empty - | - empty - | - empty - | - empty - |

row 24  | Email | + biddingManagerEmail + | - empty - | - empty - | - empty - | - empty - |

row 25  | Address | + biddingManagerAddress1 + | - empty - | - empty - | - empty - | - empty - |

row 26  | - empty - | + biddingManagerAddress2 + | - empty - | - empty - | - empty - | - empty - |

row 27  | Zip code | + biddingManagerZipCode + | - empty - | - empty - | - empty - | - empty - |

row 28  | City | + biddingManagerCity + | - empty - | - empty - | - empty - | - empty - |

row 29  | Country | + biddingManagerCountry + | - empty - | - empty - | - empty - | - empty - |

row 30  | - empty row - | - empty row - | - empty row - | - empty row - | - empty row - | - empty row - |

row 31  | Contract signee | - empty - | - empty - | - empty - | - empty - | - empty - |

row 32  | Name | + contractSigneeName + | - empty - | - empty - | - empty - | - empty - |

row 33  | Title/Position | + contractSigneeTitle/Position + | - empty - | - empty - | - empty - | - empty - |

row 34  | Phone number | + contractSigneePhoneNumber + | - empty - | - empty - | - empty - | - empty - |

row 35  | Email | + contractSigneeEmail + | - empty - | - empty - | - empty - | - empty - |

row 36  | Address | + contractSigneeAddress1 + | - empty - | - empty - | - empty - | - empty - |

row 37  | - empty - | + contractSigneeAddress2 + | - empty - | - empty - | - empty - | - empty - |

row 38  | Zip code | + contractSigneeZipCode + | - empty - | - empty - | - empty - | - empty - |

row 39  | City | + contractSigneeCity + | - empty - | - empty - | - empty - | - empty - |

row 40  | Country | + contractSigneeCountry + | - empty - | - empty - | - empty - | - empty - |

row 41  | - empty row - | - empty row - | - empty row - | - empty row - | - empty row - | - empty row - |

row 42 | Any additional required information | - empty - | - empty - | - empty - | - empty - | - empty - |

row 43 | + any list of additional required information separated by empty rows as needed + - empty - | - empty - | - empty - | - empty - | - empty - |
 */

internal enum ContactInfoColumns
{
    //contact info workbook sheet column locations
    StartColumn = 1,

    // Purchasers info / tender info 
    TitleColumn = 1,
    /// <summary>
    /// Several members share index 1 or 2 because different blocks reuse the same two label and
    /// value columns on different rows.
    /// </summary>
    PurchaserTitleColumn = 1,
    PurchaserDataColumn = 2,

    TenderTitleColumn = 1,
    TenderDataColumn = 2,

    /// <summary>
    /// Column 3 stays blank to separate the purchaser block (columns 1 to 2) from the project block
    /// (columns 4 to 5).
    /// </summary>
    EmptyBetweenTenderAndProjectColumn = 3,

    /// <summary>
    /// The project title and data sit in columns 4 to 5, to the right of the purchaser fields in
    /// the same rows.
    /// </summary>
    ProjectTitleColumn = 4,
    ProjectDataColumn = 5,

    /// <summary>
    /// Column 6 is the last column of the layout.
    /// </summary>
    EmptyColumn = 6,

    //Supplier info 
    InstructionColumn = 1,
    DataColumn = 2,

    //Disclaimer
    DisclaimerTitleColumn = 4,
    DisclaimerInfoColumn = 4,
    DisclaimerInfoExtraColumn = 5
}

/// <summary>
/// The columns of the contact-information sheet as their widths are set: the contacts' label
/// and value columns on either side of an empty spacer column.
/// </summary>
internal enum TenderContactInfoColumns
{
    BidManagerFullName = ContactInfoColumns.TenderTitleColumn,
    BidManagerTitleOrPosition = ContactInfoColumns.TenderDataColumn,
    EmptyInformation = ContactInfoColumns.EmptyBetweenTenderAndProjectColumn,
    ContractSigneeFullName = ContactInfoColumns.ProjectTitleColumn,
    ContractSigneeTitleOrPosition = ContactInfoColumns.ProjectDataColumn
}
