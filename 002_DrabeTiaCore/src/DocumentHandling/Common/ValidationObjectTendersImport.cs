/*
 * Collects the error, warning and information messages raised for one optional subject during an
 * import. The three lists start empty and are never replaced, only filled, and each Has flag just
 * tests whether its list holds anything.
 */
using System.Linq;
using System.Collections.Generic;
using DrabeTia.Core.Models;

namespace DrabeTia.Core.DocumentHandling.Common
{
    public class ValidationObjectTendersImport
    {
        public ValidationObjectTendersImport(string aSubject = null) => Subject = aSubject;

        public List<PTMessage> Errors          { get; } = new List<PTMessage>();
        public List<PTMessage> Warnings        { get; } = new List<PTMessage>();
        public List<PTMessage> Information     { get; } = new List<PTMessage>();

        public string Subject     { get; }
        public bool   HasErrors      => Errors.Any();
        public bool   HasWarnings    => Warnings.Any();
        public bool   HasInformation => Information.Any();
    }
}
