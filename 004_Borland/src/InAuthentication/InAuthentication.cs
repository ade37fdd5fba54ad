/*
 * Declares the authentication schemes as ordinals and their bitmask set, where scheme n is bit 1
 * << n (asNTLM, ordinal 2, becomes 4). Also declares a three-way choice for the next step.
 */
using System;
using Borland.Delphi;

namespace InAuthentication {
    [Serializable]
    [Borland.Delphi.TSetElementType(typeof(TInAuthenticationSchemes))]
    [Flags]
    public enum TIdAuthSchemeSet : byte {
        asBasic = 1,
        asDigest = 2,
        asNTLM = 4,
        asUnknown = 8,
    }
    public enum TIdAuthWhatsNext : byte {
        wnAskTheProgram = 0,
        wnDoRequest = 1,
        wnFail = 2,
    }
    public enum TInAuthenticationSchemes : byte {
        asBasic = 0,
        asDigest = 1,
        asNTLM = 2,
        asUnknown = 3,
    }
}
