/*
 * Exception whose message is a localizable string. The base Exception message is resolved once at
 * construction through the root's language manager, while LocalizedMessage resolves again on every
 * read and so follows the language in effect at that moment. Constructors without a root use
 * Root.Instance, and every constructor chains to one of the two that take a root, with or without
 * an inner exception.
 */
#nullable enable
using System;

using DrabeTia.Core.Models;

namespace DrabeTia.Core.Exceptions
{
    public class PTException : Exception
    {
        private readonly IRoot? _root;
        public LocString LocString { get; }
        public object?[]? LocStringArgs { get; }

        public string LocalizedMessage
        {
            get
            {
                // Falls back to Root.Instance when no root was stored; if neither exists, the
                // unresolved BaseString is returned.
                var aRoot = _root ?? Root.Instance;
                if (aRoot == null)
                    return LocString.BaseString;
                if (LocStringArgs == null)
                    return aRoot.LanguageManager.Resolve(LocString);
                return aRoot.LanguageManager.Resolve(LocString, LocStringArgs);
            }
        }

        public PTException(LocString aMessage) : this(Root.Instance, aMessage, null)
        {
            LocString = aMessage;
            LocStringArgs = null;
        }

        public PTException(LocString aMessage, params object?[]? varArgs) : this(Root.Instance, aMessage, varArgs)
        {
            LocString = aMessage;
            LocStringArgs = varArgs != null && varArgs.Length > 0 ? varArgs : null;
        }

        public PTException(IRoot aRoot, LocString aMessage) : this(aRoot, aMessage, null)
        {
        }

        /// <summary>
        /// If Resolve returns null, the base message falls back to the LocString's BaseString.
        /// </summary>
        public PTException(IRoot aRoot, LocString aMessage, params object?[]? varArgs) : base(aRoot.LanguageManager.Resolve(aMessage, varArgs) ?? aMessage.BaseString)
        {
            _root = aRoot;
            LocString = aMessage;
            // An empty argument array is stored as null, so LocalizedMessage later uses the
            // Resolve overload without arguments.
            LocStringArgs = varArgs != null && varArgs.Length > 0 ? varArgs : null;
        }

        public PTException(Exception anInnerException, LocString aMessage) : this(Root.Instance, anInnerException, aMessage, null)
        {
        }

        public PTException(Exception anInnerException, LocString aMessage, params object?[]? varArgs) : this(Root.Instance, anInnerException, aMessage, varArgs)
        {
        }

        public PTException(IRoot aRoot, Exception anInnerException, LocString aMessage) : this(aRoot, anInnerException, aMessage, null)
        {
        }

        public PTException(IRoot aRoot, Exception anInnerException, LocString aMessage, params object?[]? varArgs) : base(aRoot.LanguageManager.Resolve(aMessage, varArgs) ?? aMessage.BaseString, anInnerException)
        {
            _root = aRoot;
            LocString = aMessage;
            LocStringArgs = varArgs != null && varArgs.Length > 0 ? varArgs : null;
        }
    }

    public class PTExistingTenderException : Exception { }
}
