/*
 * A string-list property editor whose class constructor first runs the IWRegister unit's class
 * constructor.
 */
using Borland.Delphi;

namespace IWRegister
{
    internal class TIWStringListProperty: Borland.Vcl.Design.TStringListProperty
    {
      
      public override void SetStrings(Borland.Vcl.TStrings Value)
      {
        // Assign copies Value's contents into the list that GetStrings returns, so that list
        // object is kept rather than replaced.
        base.GetStrings().Assign(Value);
      }
      
      //
      // class constructor
      //
      static TIWStringListProperty()
      {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWRegister.Units.IWRegister).TypeHandle);
      }
      
      public TIWStringListProperty(Borland.Vcl.Design.IDesigner ADesigner, int APropCount)
        : base(ADesigner, APropCount)
      {
      }
      
    }
}
