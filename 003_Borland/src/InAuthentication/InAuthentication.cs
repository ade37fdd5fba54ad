/*
 * Declares authentication scheme and next-step enums. TIdAuthSchemeSet sets one bit per scheme
 * ordinal; for example, asNTLM is ordinal 2, giving 4.
 */
using System;
using Borland.Delphi;

namespace InAuthentication
{
	[Serializable]
	[Flags()]
	[TUnitName("InAuthentication")]
	[TSetElementType(typeof(TInAuthenticationSchemes))]
	public enum TIdAuthSchemeSet : byte { asBasic = 1, asDigest = 2, asNTLM = 4, asUnknown = 8 }
	[TUnitName("InAuthentication")]
	public enum TIdAuthWhatsNext : byte { wnAskTheProgram, wnDoRequest, wnFail }
	[TUnitName("InAuthentication")]
	public enum TInAuthenticationSchemes : byte { asBasic, asDigest, asNTLM, asUnknown }
}
