/*
 * Implements IPTDataProtector so that every data member (defer saving, string and UTC date reads
 * and writes, delete) throws a NotImplementedException. Each exception is built through
 * AssertHelpers with a localized message. Init only stores the root that those calls receive.
 */
using System;
using DrabeTia.Core.Helpers;
using DrabeTia.Core.Localization;

namespace DrabeTia.Core.Managers.DataProtectors
{
    internal class PTDummyDataProtector : IPTDataProtector
    {
        /// <summary>
        /// Stays null until Init runs, and every throwing member passes it to AssertHelpers as it
        /// is.
        /// </summary>
        private IRoot _root;
        internal PTDummyDataProtector(){}
        public  void Init(IRoot aRoot) { _root = aRoot; }
        
        public IDisposable DeferSaving()                                => throw AssertHelpers.CreateException<NotImplementedException>(_root, LocStrings.Exception_NotImplemented);
        public string      ReadString(string             aKey)          => throw AssertHelpers.CreateException<NotImplementedException>(_root, LocStrings.Exception_NotImplemented);
        public void        WriteString(string            aKey, string aValue)     => throw AssertHelpers.CreateException<NotImplementedException>(_root, LocStrings.Exception_NotImplemented);
        public DateTime?   ReadUtcDateTime(string        aKey)          => throw AssertHelpers.CreateException<NotImplementedException>(_root, LocStrings.Exception_NotImplemented);
        public void        WriteUtcDateTime(string       aKey, DateTime aValue)   => throw AssertHelpers.CreateException<NotImplementedException>(_root, LocStrings.Exception_NotImplemented);
        public void        DeleteData(string             aKey)=> throw AssertHelpers.CreateException<NotImplementedException>(_root, LocStrings.Exception_NotImplemented);
    }
}
