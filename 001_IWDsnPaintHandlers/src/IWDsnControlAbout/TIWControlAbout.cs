/*
 * Component editor that adds one verb to the designer's context menu: index 0 returns a fixed
 * caption, and any other index returns null. TIWTreeViewComponent in the tree view editor builds
 * on it by appending its own verb at index 1.
 */
#pragma warning disable 1591

namespace IWDsnControlAbout {
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Design;
    using IWDsnControlAbout.Units;
    
    
    //----------------------------------------------------------------------------------
    //  TIWControlAbout
    //----------------------------------------------------------------------------------
    [TUnitName("IWDsnControlAbout")]
    public class TIWControlAbout : TDefaultEditor {
        
        public override string GetVerb(int AIndex) {
            string result;
            result = default(string);
            if ((AIndex == 0)) {
                result = "VCL for the Web 9 for ZalveTor RAD Studio 2007";
            }
            return result;
        }
        
        public override int GetVerbCount() {
            int result;
            // The count of 1 means the designer asks only for index 0 here.
            result = 1;
            return result;
        }
        
        public TIWControlAbout(System.ComponentModel.Component AComponent, IDesigner ADesigner) : 
                base(AComponent, ADesigner) {
        }
    }
}
#pragma warning restore 1591
