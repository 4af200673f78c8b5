namespace DrabeTia.Core.Models;

public enum EOrgNumType
{
    /// <summary>
    /// The trailing comments give the short codes of the identifier types.
    /// </summary>
    AustralianBusinessNumber, //ABN
    CAGE,                     //CAGE
    DUNS,                     //DUNS
    EIN,                      //EIN
    VATIN,                    //VATIN
    CompanyRegNumber,         //CompanyReg
    TPIN                      //TPIN
}
