/*
 * Builds and holds the application-wide set of services that the rest of the core reaches through
 * IRoot. Root.Init creates the single Root, stores it in the static Instance, and GetRoot falls
 * back to that Instance when an object gives no root of its own. The private constructor fills
 * most slots with either the passed service or a default and gives each service that needs one a
 * reference back to this root. It then builds one JSON configuration shared by the serializer and
 * PTJsonConvert, and initializes the application view model, language manager and data protector
 * last, in a fixed order. When no settings are passed, a nested serialization binder limits which
 * type names read from JSON may be resolved.
 */
using System;
using System.Globalization;

using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

using DrabeTia.Core.Converters;
using DrabeTia.Core.Factories;
using DrabeTia.Core.Helpers;
using DrabeTia.Core.Helpers.Json;
using DrabeTia.Core.Interfaces;
using DrabeTia.Core.Managers;
using DrabeTia.Core.Managers.DataProtectors;
using DrabeTia.Core.Managers.IO;
using DrabeTia.Core.ViewModels;


namespace DrabeTia.Core
{
    public interface IRoot
    {
        ILanguageManager LanguageManager { get; }
        IPTProjectIO IOManager { get; }
        IPTDataProtector DataProtector { get; }
        JsonSerializer JsonSerializer { get; }
        PTBuilder PTBuilder { get; }
        PTPhraseBuilder PTPhraseBuilder { get; }
        IExceptionFactory ExceptionFactory { get; }
        IModelMethods ModelHelpMethods { get; }
        PTDemandHelper DemandHelper { get; }
        ApplicationViewModel ApplicationViewModel { get; }
        IDialogHelper DialogHelper { get; }
        PTLicenseHelper LicenseHelper { get; }
        IPTPlatformManager PlatformManager { get; }
        IRichTextHelper RichTextHelper { get; }
        IShellHelper ShellHelper { get; }

        /// <summary>
        /// Extracts the Root-object from the relevant root-object.
        /// If no access to the Root-object can be achieved, return the default Root-object.
        /// </summary>
        /// <param name="anObject">object, whose corresponding Root-object is required</param>
        /// <returns>Root-object or, if not possible to reach, returns a default Root-object.</returns>
        public static IRoot GetRoot(object anObject)
        {
            // Cases are tried in order, so an object that is itself an IRoot wins over one that
            // only carries or redirects to a root.
            switch (anObject)
            {
                case IRoot aRoot:
                {
                    return aRoot;
                }
                case IGetRoot getRoot:
                {
                    return getRoot.Root;
                }
                case IGetRootRedirector getRootRedirector:
                {
                    return getRootRedirector.GetRoot();
                }
            }

            // Instance is null until Root.Init has returned, so objects resolved through this
            // fallback before then get null.
            return Root.Instance;
        }
    }

    public class Root : IRoot
    {
        #region Properties

        /// <summary>
        /// Set only by Init, and never replaced afterwards because a second Init throws.
        /// </summary>
        public static Root Instance { get; private set; }
        public static bool IsInitialized => Instance != null;

        public ILanguageManager LanguageManager { get; }
        public IPTProjectIO IOManager { get; }
        public IPTDataProtector DataProtector { get; }

        public JsonSerializer JsonSerializer { get; }

        public PTBuilder PTBuilder { get; }
        public PTPhraseBuilder PTPhraseBuilder { get; }

        public IExceptionFactory ExceptionFactory { get; }

        public IModelMethods ModelHelpMethods { get; }
        public PTDemandHelper DemandHelper { get; }
        public ApplicationViewModel ApplicationViewModel { get; }
        public IDialogHelper DialogHelper { get; }
        public PTLicenseHelper LicenseHelper { get; }
        public IPTPlatformManager PlatformManager { get; }
        public IRichTextHelper RichTextHelper { get; }
        public IShellHelper ShellHelper { get; }

        #endregion


        #region (De-)Initialization

        public static IRoot Init(IPTProjectIO anIOManager = null,
                                 IPTDataProtector aDataProtector = null,
                                 AppSettingsViewModel someAppSettings = null,
                                 JsonSerializerSettings someJsonSettings = null,
                                 ILanguageManager aLanguageManager = null,
                                 PTBuilder aPTBuilder = null,
                                 PTPhraseBuilder aPTPhraseBuilder = null,
                                 IExceptionFactory anExceptionFactory = null,
                                 IModelMethods someModelMethods = null,
                                 PTDemandHelper aDemandHelper = null,
                                 ApplicationViewModel anAppViewModel = null,
                                 IDialogHelper aDialogHelper = null,
                                 PTLicenseHelper aLicenseHelper = null,
                                 IPTPlatformManager aPlatformManager = null,
                                 IRichTextHelper aRichTextHelper = null,
                                 IShellHelper aShellHelper = null)
        {
            // A second initialization throws instead of replacing the root that services already
            // hold references to.
            if (Instance != null)
                throw new InvalidOperationException ("Root object is already initialized!");

            // Instance is assigned only after the constructor returns, so during construction
            // Root.Instance is still null and services must use the root passed to them.
            Instance = new Root (anIOManager,
                                 aDataProtector,
                                 someAppSettings,
                                 someJsonSettings,
                                 aLanguageManager,
                                 aPTBuilder,
                                 aPTPhraseBuilder,
                                 anExceptionFactory,
                                 someModelMethods,
                                 aDemandHelper,
                                 anAppViewModel,
                                 aDialogHelper,
                                 aLicenseHelper,
                                 aPlatformManager,
                                 aRichTextHelper,
                                 aShellHelper);
            return Instance;
        }

        private Root(IPTProjectIO anIOManager,
                     IPTDataProtector aDataProtector,
                     AppSettingsViewModel someAppSettings,
                     JsonSerializerSettings someJsonSettings,
                     ILanguageManager aLanguageManager,
                     PTBuilder aPTBuilder,
                     PTPhraseBuilder aPTPhraseBuilder,
                     IExceptionFactory anExceptionFactory,
                     IModelMethods someModelMethods,
                     PTDemandHelper aDemandHelper,
                     ApplicationViewModel anAppViewModel,
                     IDialogHelper aDialogHelper,
                     PTLicenseHelper aLicenseHelper,
                     IPTPlatformManager aPlatformManager,
                     IRichTextHelper aRichTextHelper,
                     IShellHelper aShellHelper)
        {
            // Without real implementations, IO and data protection fall back to dummy versions, so
            // these two slots are never null after construction.
            IOManager = anIOManager ?? new PTDummyIO ();
            DataProtector = aDataProtector ?? new PTDummyDataProtector ();
            // Set right away because later steps, such as ApplicationViewModel.Init loading the
            // app settings, go through IOManager.
            IOManager.Root = this;

            LanguageManager = aLanguageManager ?? new LanguageManager ();

            PTBuilder = aPTBuilder ?? new PTBuilder ();
            PTBuilder.Root = this;

            PTPhraseBuilder = aPTPhraseBuilder ?? new PTPhraseBuilder ();
            PTPhraseBuilder.Root = this;

            ExceptionFactory = anExceptionFactory ?? new ExceptionFactory ();
            ExceptionFactory.Root = this;

            ModelHelpMethods = someModelMethods ?? new ModelMethods ();
            ModelHelpMethods.Root = this;
            // Unlike the services above, these two helpers receive the root through their
            // constructors rather than through a Root property.
            DemandHelper = aDemandHelper ?? new PTDemandHelper (this);
            ApplicationViewModel = anAppViewModel ?? new ApplicationViewModel ();
            // DialogHelper, PlatformManager, RichTextHelper and ShellHelper have no default and
            // stay null when not passed, which is why their Init calls are null-conditional.
            DialogHelper = aDialogHelper;
            DialogHelper?.Init(this);
            LicenseHelper = aLicenseHelper ?? new PTLicenseHelper (this);
            PlatformManager = aPlatformManager;
            RichTextHelper = aRichTextHelper;
            RichTextHelper?.Init(this);
            ShellHelper = aShellHelper;

            // Supplied settings are used exactly as given, so the converters, invariant culture,
            // type-name handling and restricting binder below apply only to the default
            // configuration.
            var jsonSettings = someJsonSettings ?? new JsonSerializerSettings
            {
                ContractResolver = new DefaultContractResolver
                {
                    // Ignore IsSpecified members when serializing
                    IgnoreIsSpecifiedMembers = true
                },
                Converters =
                {
                    new PTModelConverter (),
                    new PTObjectKeyValuePairConverter (),
                    new LocStringConverter ()
                },
                Culture = CultureInfo.InvariantCulture,
                // store objects' types in json. This allows different list items to be of different type
                TypeNameHandling = TypeNameHandling.Objects,
                SerializationBinder = new PTSerializationBinder ()
            };
            // The same settings object also becomes PTJsonConvert.DefaultSettings, so both paths
            // read and write JSON with one configuration.
            JsonSerializer = JsonSerializer.CreateDefault(jsonSettings);
            PTJsonConvert.DefaultSettings = jsonSettings;

            // Runs before the language manager and data protector, and hands over the app
            // settings, which AppSettingsViewModel.Init loads through IOManager.
            ApplicationViewModel?.Init(this, someAppSettings);

            // NOTE: Not using a typical Init-method here for LanguageManager and DataProtector,
            // because their Init's are dependent on IOManager's Init and LanguageManager's Init.
            // Therefore, we call them at the at the end and in the correct order. DataProtector's Init is dependent on LanguageManager's Init.
            LanguageManager?.Init(this);
            // Not null-conditional because the DataProtector slot always holds at least the dummy
            // protector.
            DataProtector.Init(this);
        }

        /// <summary>
        /// Because TypeNameHandling.Objects writes each object's type name into the JSON, this
        /// binder checks every named type before it is used during reading.
        /// </summary>
        private sealed class PTSerializationBinder : DefaultSerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                // The base binder resolves the name to a Type first, and the resolved type is then
                // checked, so a rejected name fails the whole deserialization with
                // JsonSerializationException.
                var type = base.BindToType(assemblyName, typeName);
                if (!IsAllowed(type))
                    throw new JsonSerializationException($"Type '{typeName}' is not allowed.");
                return type;
            }

            /// <summary>
            /// Checks are recursive: arrays are judged by their element type, closed generics by
            /// every type argument and then by their open definition. For example, List&lt;Guid&gt;
            /// passes because Guid is listed and List&lt;&gt; is in System.Collections.Generic, and
            /// int? passes because int is primitive and the definition is Nullable&lt;&gt;.
            /// </summary>
            private static bool IsAllowed(Type aType)
            {
                if (aType.IsArray)
                    return IsAllowed(aType.GetElementType());
                if (aType.IsGenericType && !aType.IsGenericTypeDefinition)
                {
                    foreach (var argument in aType.GetGenericArguments())
                        if (!IsAllowed(argument))
                            return false;
                    aType = aType.GetGenericTypeDefinition();
                }
                // Besides these listed value-like types, any type defined in the assembly that
                // holds Root is allowed.
                if (aType.IsPrimitive || aType.IsEnum || aType == typeof(string) || aType == typeof(decimal)
                    || aType == typeof(DateTime) || aType == typeof(DateTimeOffset) || aType == typeof(TimeSpan)
                    || aType == typeof(Guid) || aType == typeof(CultureInfo) || aType == typeof(Nullable<>) || aType.Assembly == typeof(Root).Assembly)
                    return true;
                // A type with no namespace gets the empty string and is rejected. The prefix test
                // requires the dot, so a namespace such as "DrabeTiaX" does not match, and only
                // the two exact collection namespaces are allowed.
                var ns = aType.Namespace ?? string.Empty;
                return ns == "DrabeTia" || ns.StartsWith("DrabeTia.", StringComparison.Ordinal)
                       || ns == "System.Collections.Generic" || ns == "System.Collections.ObjectModel";
            }
        }

        #endregion
    }
}
