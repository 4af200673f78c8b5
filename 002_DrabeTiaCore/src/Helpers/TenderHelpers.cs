namespace DrabeTia.Core.Helpers
{
    using JetBrains.Annotations;

    using DrabeTia.Core.Localization;
    using DrabeTia.Core.Models;

    public static class TenderHelpers
    {
        /// <summary>
        /// Retrieves an appropriate versioning label for a tender component.
        /// </summary>
        /// <remarks><para>
        /// Components in this domain do not have a signature that includes a <em>kind</em> property. Instead,
        /// revision 0 is labelled as a <em>bid</em>, revision -1 gets no label and any other revision number is labelled as a <em>revision</em>.
        /// </para></remarks>
        /// <see cref="LocStrings.TenderCommon_Label_Bid"/>
        /// <see cref="LocStrings.TenderCommon_Label_Revision"/>
        /// <example>
        /// return new ViewModelPerRevision
        /// {
        ///     { -1, TenderHelpers.GetVersionLabel(-1) },
        ///     { 0, TenderHelpers.GetVersionLabel(0) }
        /// }
        /// </example>
        /// <param name="aRevisionNumber">The revision number for which the type label shall be returned.</param>
        /// <returns>The type label, or null for revision -1.</returns>
        [CanBeNull]
        public static LocString GetVersionLabel(in int aRevisionNumber)
            => aRevisionNumber switch
            {
                -1 => null,
                0 => LocStrings.TenderCommon_Label_Bid,
                _ => LocStrings.TenderCommon_Label_Revision
            };
    }
}
