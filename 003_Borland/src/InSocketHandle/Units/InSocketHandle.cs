/*
 * Declares the empty sealed class InSocketHandle, which has no members of its own.
 */
using Borland.Vcl;

using InSocketHandle.Units;
using InException.Units;
using InStackConsts.Units;
using InGlobal.Units;
using InComponent.Units;
using InResourceStrings.Units;
using InStack.Units;
using InBaseComponent.Units;
using InAntiFreezeBase.Units;

namespace InSocketHandle.Units
{
    public sealed class InSocketHandle
    {
    }
}
