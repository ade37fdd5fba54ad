/*
 * Supplies twenty-six string constants, each tagged TResourceKeyString, whose values follow one
 * pattern: the unit name "Borland.Vcl.WebConst", a colon, then the constant's own name. The class
 * keeps no state. Its static constructor only forces the Borland.Delphi.Units.System type
 * initializer and then calls Initialize, which has no body.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace Borland.Vcl.Units
{
	/// <summary>
	/// Sealed and made only of const fields and a static constructor, so nothing can derive from
	/// it.
	/// </summary>
	public sealed class WebConst
	{
		/// <summary>
		/// Because these are const, each value is compiled into every assembly that refers to it.
		/// Renaming a constant or editing its value has no effect on those callers until they are
		/// rebuilt.
		/// </summary>
		[TResourceKeyString]
		public const string sErrorDecodingURLText = "Borland.Vcl.WebConst:sErrorDecodingURLText";
		[TResourceKeyString]
		public const string sInvalidURLEncodedChar = "Borland.Vcl.WebConst:sInvalidURLEncodedChar";
		[TResourceKeyString]
		public const string sInvalidHTMLEncodedChar = "Borland.Vcl.WebConst:sInvalidHTMLEncodedChar";
		[TResourceKeyString]
		public const string sInvalidActionRegistration = "Borland.Vcl.WebConst:sInvalidActionRegistration";
		[TResourceKeyString]
		public const string sDuplicateActionName = "Borland.Vcl.WebConst:sDuplicateActionName";
		[TResourceKeyString]
		public const string sFactoryAlreadyRegistered = "Borland.Vcl.WebConst:sFactoryAlreadyRegistered";
		[TResourceKeyString]
		public const string sAppFactoryAlreadyRegistered = "Borland.Vcl.WebConst:sAppFactoryAlreadyRegistered";
		[TResourceKeyString]
		public const string sOnlyOneDispatcher = "Borland.Vcl.WebConst:sOnlyOneDispatcher";
		/// <summary>
		/// Every key stays distinct because it ends in the constant's own name. For example,
		/// sHTTPItemURI maps to "Borland.Vcl.WebConst:sHTTPItemURI", while sHTTPItemName differs
		/// only after the colon.
		/// </summary>
		[TResourceKeyString]
		public const string sHTTPItemName = "Borland.Vcl.WebConst:sHTTPItemName";
		[TResourceKeyString]
		public const string sHTTPItemURI = "Borland.Vcl.WebConst:sHTTPItemURI";
		[TResourceKeyString]
		public const string sHTTPItemEnabled = "Borland.Vcl.WebConst:sHTTPItemEnabled";
		[TResourceKeyString]
		public const string sHTTPItemDefault = "Borland.Vcl.WebConst:sHTTPItemDefault";
		[TResourceKeyString]
		public const string sHTTPItemProducer = "Borland.Vcl.WebConst:sHTTPItemProducer";
		[TResourceKeyString]
		public const string sResNotFound = "Borland.Vcl.WebConst:sResNotFound";
		/// <summary>
		/// A new constant added here should follow the same unit-colon-name pattern as its
		/// neighbours, so that its key does not collide with an existing one.
		/// </summary>
		[TResourceKeyString]
		public const string sTooManyColumns = "Borland.Vcl.WebConst:sTooManyColumns";
		[TResourceKeyString]
		public const string sFieldNameColumn = "Borland.Vcl.WebConst:sFieldNameColumn";
		[TResourceKeyString]
		public const string sFieldTypeColumn = "Borland.Vcl.WebConst:sFieldTypeColumn";
		[TResourceKeyString]
		public const string sInvalidWebComponentsRegistration = "Borland.Vcl.WebConst:sInvalidWebComponentsRegistration";
		[TResourceKeyString]
		public const string sInvalidWebComponentsEnumeration = "Borland.Vcl.WebConst:sInvalidWebComponentsEnumeration";
		[TResourceKeyString]
		public const string sInvalidWebParent = "Borland.Vcl.WebConst:sInvalidWebParent";
		[TResourceKeyString]
		public const string sVariableIsNotAContainer = "Borland.Vcl.WebConst:sVariableIsNotAContainer";
		[TResourceKeyString]
		public const string sInternalApplicationError = "Borland.Vcl.WebConst:sInternalApplicationError";
		[TResourceKeyString]
		public const string sInvalidParent = "Borland.Vcl.WebConst:sInvalidParent";
		[TResourceKeyString]
		public const string sActionDoesNotProvideResponse = "Borland.Vcl.WebConst:sActionDoesNotProvideResponse";
		[TResourceKeyString]
		public const string sActionCantRespondToUnkownHTTPMethod = "Borland.Vcl.WebConst:sActionCantRespondToUnkownHTTPMethod";
		[TResourceKeyString]
		public const string sActionCantRedirectToBlankURL = "Borland.Vcl.WebConst:sActionCantRedirectToBlankURL";
		/// <summary>
		/// The System initializer is forced before Initialize runs, so anything Initialize later
		/// uses from that type is already set up.
		/// </summary>
		static WebConst()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			Initialize();
		}

    public static void Initialize()
    {
    }
	}
}
