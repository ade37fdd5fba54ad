/*
 * Keeps a process-wide TStringList of WML reserved words, built from a single comma-separated
 * string when the class is first used. The static constructor sets the string, readies the
 * dependent units and registers Finalization, then runs Initialization to create and fill the
 * list. Finalization frees the list.
 */
using Borland.Delphi;

using Borland.Vcl.Units;

namespace IWWapTag
{
namespace Units
{
using System;
using System.Drawing;

using Borland.Vcl;
using IWMarkupLanguageTag;
using IWRenderContext;
using IWStreams;
using IWWAPRenderContext;
using IWExcept;

	#region IWWapTag
	/// <summary>
	/// <para>
  /// IWWapTag - Unit that holds the list of WML reserved words. <br/>
  /// </para>
	/// </summary>
	public sealed class IWWapTag
	{
    /// <summary>
    /// Source text for the list, decoded by StringDecoder with the given key and interned once in
    /// the static constructor.
    /// </summary>
    internal static readonly System.String WMLReservedWords;
    /// <summary>
    /// Shared list created by Initialization, so anything reading it depends on the static
    /// constructor having run.
    /// </summary>
    internal static TStringList FIWWMLReservedWordList;
    static IWWapTag()
    {
      // Set as the first step, because Initialization, called at the end of this constructor,
      // reads it.
      WMLReservedWords = System.String.Intern(Borland.Vcl.StringDecoder.Decode("룿쀍웽췶풾\uDBF1\uE2FE\uE9B5\uF0EC\uF7F5ﻡת\u0CDFᎣ᫜⇣⢚⿔㛕㷌䒎䯈勊姉惋柇湼疹粳莵誯", 515881118));
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWColor.Units.IWColor).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWMarkupLanguageTag.Units.IWMarkupLanguageTag).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SWSystem.Units.SWSystem).TypeHandle);
      // Registers Finalization with the Delphi runtime, so the list is freed during its
      // finalization phase.
      Borland.Delphi.Units.System.AddFinalization(new Borland.Delphi._FinalizeHandler(Finalization));
      Initialization();
    }

    public static void Finalization()
    {
      try
      {
        FIWWMLReservedWordList.Free();
      }
      finally
      {
      }
    }

    public static void Initialization()
    {
      FIWWMLReservedWordList = new TStringList();
      // CommaText splits the text into one list entry per comma-separated item.
      FIWWMLReservedWordList.CommaText = WMLReservedWords;
    }
	}
	#endregion
}
}
