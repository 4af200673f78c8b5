namespace DrabeTia.Core.ViewModels.Forms.Fields
{
    /// <summary>
    /// Date display formats. The values 0 and 1 line up with the Long and Short formats of the
    /// culture.
    /// </summary>
    public enum PTDatePickerFormat
    {
        //
        // Summary:
        //     Use the long date format string defined by the current System.Globalization.DateTimeFormatInfo.LongDatePattern
        //     property for the culture.
        Long = 0x0,
        //
        // Summary:
        //     Use the short date format string defined by the current System.Globalization.DateTimeFormatInfo.ShortDatePattern
        //     property for the culture.
        Short = 0x1
    }
}
